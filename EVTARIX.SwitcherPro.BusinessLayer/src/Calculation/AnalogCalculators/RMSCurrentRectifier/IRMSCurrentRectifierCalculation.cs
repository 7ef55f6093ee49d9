using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentRectifier
{
    public interface IRMSCurrentRectifierCalculation
    {        
        /// <summary>
        /// Calculate RMS current of rectifier for Vin max
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        double CalculateRMSCurrentRectifierVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);

        /// <summary>
        /// Calculate RMS current of rectifier for Vin min
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        double CalculateRMSCurrentRectifierVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);
    }
}
