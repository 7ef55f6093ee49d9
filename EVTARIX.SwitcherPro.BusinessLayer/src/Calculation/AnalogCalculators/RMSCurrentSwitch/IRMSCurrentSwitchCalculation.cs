using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentSwitch
{
    public interface IRMSCurrentSwitchCalculation
    {
        /// <summary>
        /// Calculate the RMS current of the switch parts
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        double CalculateRMSCurrentSwitchVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);

        /// <summary>
        /// Calculate the RMS current of the switch parts
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        double CalculateRMSCurrentSwitchVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);
    }
}
