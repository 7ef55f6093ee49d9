/*
 * Computes input capacitor RMS current for a boost channel as the RMS of a triangular ripple: half
 * the inductor's peak-to-peak current divided by √3. The two public methods differ only in reading
 * the inductor socket's VinMin or VinMax result.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInputCapacitor
{
    public class RMSCurrentCapacitorInputCalculationBoost : IRMSCurrentCapacitorInputCalculation
    {
        public double CalculateRMSCurrentCapacitorInputVinMin(DesignInput inputs,
                       DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            // The channel must have an inductor socket, since its result is read without a null
            // check.
            return CalculateRMSCurrentCapacitorInputBoost(elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent);
        }

        public double CalculateRMSCurrentCapacitorInputVinMax(DesignInput inputs,
                        DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            return CalculateRMSCurrentCapacitorInputBoost(elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent);
        }

        private double CalculateRMSCurrentCapacitorInputBoost(double InductorPeakToPeakCurrent)
        {
            // For example, 1.2 A peak-to-peak gives 0.6/1.732 ≈ 0.346 A.
            return (InductorPeakToPeakCurrent / 2) * (1 / Math.Sqrt(3.0));
        }
    }
}
