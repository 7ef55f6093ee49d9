/*
 * Declares the output capacitor RMS current calculations for one channel, at minimum and at
 * maximum input voltage. Each uses the design inputs, earlier calculations and element channels.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor
{
    public interface IRMSCurrentCapacitorOutputCalculation
    {
        double CalculateRMSCurrentCapacitorOutputVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);
        double CalculateRMSCurrentCapacitorOutputVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum);
    }
}
