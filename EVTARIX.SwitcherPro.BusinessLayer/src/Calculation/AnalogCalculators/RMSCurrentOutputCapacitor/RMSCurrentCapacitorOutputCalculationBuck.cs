/*
 * Converts the inductor's peak-to-peak ripple, already stored on its socket for each input
 * extreme, into output-capacitor RMS current by dividing by √12. That is the RMS of a zero-mean
 * triangular wave per unit peak-to-peak; for example 0.6 A gives about 0.173 A. The inductor
 * socket must exist.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor
{
    public class RMSCurrentCapacitorOutputCalculationBuck : IRMSCurrentCapacitorOutputCalculation
    {
        public double CalculateRMSCurrentCapacitorOutputVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            double rmsCurIout = elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent;

            rmsCurIout = rmsCurIout / Math.Sqrt(12);

            return rmsCurIout;
        }

        public double CalculateRMSCurrentCapacitorOutputVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            double rmsCurIout = elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;

            rmsCurIout = rmsCurIout / Math.Sqrt(12);

            return rmsCurIout;
        }
    }
}
