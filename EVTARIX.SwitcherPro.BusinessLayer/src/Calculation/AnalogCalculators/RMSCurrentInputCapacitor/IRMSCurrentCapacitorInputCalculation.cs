using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInputCapacitor
{
    public interface IRMSCurrentCapacitorInputCalculation
    {
        /// <summary>
        /// Calculate the RMS Current of the capacitor at the input.
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        /// <returns></returns>
        double CalculateRMSCurrentCapacitorInputVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);

        /// <summary>
        /// Calculate the RMS Current of the capacitor at the input.
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        /// <returns></returns>
        double CalculateRMSCurrentCapacitorInputVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);
    }
}
