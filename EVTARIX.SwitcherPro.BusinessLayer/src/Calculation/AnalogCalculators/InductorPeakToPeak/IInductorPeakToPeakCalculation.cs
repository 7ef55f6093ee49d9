using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.InductorPeakToPeak
{
    public interface IInductorPeakToPeakCalculation
    {
        /// <summary>
        /// Calculate the peak to peak inductor current for the minimum input voltage.
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        /// <param name="channelNum"></param>
        /// <param name="ResistanceHighSide"></param>
        /// <param name="ResitanceLowSide"></param>
        /// <param name="RsenseValue">The value in Ohms of the current sense resistor as chosen by the design or "closest to" standard value.</param>
        /// <returns></returns>
        double CalculateIlppVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide, double RsenseValue);

        /// <summary>
        /// Calculate the peak to peak inductor current for the maximum input voltage.
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        /// <param name="channelNum"></param>
        /// <param name="ResistanceHighSide"></param>
        /// <param name="ResitanceLowSide"></param>
        /// <param name="RsenseValue">The value in Ohms of the current sense resistor as chosen by the design or "closest to" standard value.</param>
        /// <returns></returns>
        double CalculateIlppVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide, double RsenseValue);

        /// <summary>
        /// Estimate without switch or sense resistances, for use before those parts are known.
        /// </summary>
        double EstimateIlpp(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int ChannelNum);
        }
}
