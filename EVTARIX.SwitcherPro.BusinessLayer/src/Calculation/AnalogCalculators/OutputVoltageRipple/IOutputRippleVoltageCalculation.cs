using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.OutputVoltageRipple
{
    /// <summary>
    /// Ripple is evaluated at both input-voltage extremes because it changes with duty cycle. The
    /// caller compares the two results.
    /// </summary>
    public interface IOutputRippleVoltageCalculation
    {
        /// <summary>
        /// Calculate the output ripple voltage for the minimum input voltage.
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalc"></param>
        /// <param name="elChannels"></param>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        double CalculateOutputRippleVoltageVinMin(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum);

        /// <summary>
        /// Calculate the output ripple voltage for the maximum input voltage.
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalc"></param>
        /// <param name="elChannels"></param>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        double CalculateOutputRippleVoltageVinMax(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum);
    }
}
