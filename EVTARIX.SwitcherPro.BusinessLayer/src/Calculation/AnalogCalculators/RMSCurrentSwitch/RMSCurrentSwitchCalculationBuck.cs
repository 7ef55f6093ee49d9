/*
 * Computes the RMS current through the switch of one channel at the lowest and highest input
 * voltages. Each instance method reads the channel's maximum load current, the inductor ripple
 * current calculated at that input voltage and the matching duty cycle. It then passes them to the
 * shared static formula. Minimum input voltage is paired with the maximum duty cycle, and maximum
 * input voltage with the minimum duty cycle.
 */
using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentSwitch
{
    public class RMSCurrentSwitchCalculationBuck : IRMSCurrentSwitchCalculation
    {
        /// <summary>
        /// The ripple comes from the inductor socket's VinMin calculation and the duty cycle from
        /// DutyCycleMax, so both inputs describe the same operating point.
        /// </summary>
        public double CalculateRMSCurrentSwitchVinMin(EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInput inputs,
            EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignCalculations designCalcs,
            EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementChannels elChannels, int channelNum)
        {
            double rmsCurrentSwitch = RMSCurrentSwitchCalculationBuck.CalculateRMSCurrentSwitch
                (inputs.GetChannel(channelNum).IoutMax,
                 elChannels.getSocket(channelNum, Engine.ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent,
                 elChannels.getCalculation(channelNum).DutyCycleMax
                );
            return rmsCurrentSwitch;
        }

        /// <summary>
        /// Mirrors the VinMin case: the ripple comes from the VinMax calculation and is paired with
        /// DutyCycleMin.
        /// </summary>
        public double CalculateRMSCurrentSwitchVinMax(EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInput inputs,
            EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignCalculations designCalcs,
            EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementChannels elChannels, int channelNum)
        {
            double rmsCurrentSwitch =
                RMSCurrentSwitchCalculationBuck.CalculateRMSCurrentSwitch(inputs.GetChannel(channelNum).IoutMax,
                elChannels.getSocket(channelNum, Engine.ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent,
                elChannels.getCalculation(channelNum).DutyCycleMin
                );
            return rmsCurrentSwitch;
        }


        /// <summary>
        /// Calculates the RMS current in a switch. IRMS, switch = sqrt[D*(Iout^2 + Ipp^2/12)]
        /// where Ipp = inductor peak-to-peak current, Iout = max output load current, D = Duty cycle.
        /// </summary>
        /// <param name="IoutMax">Max output load current</param>
        /// <param name="InductorPeak_PeakCurrent">I_Peak_Peak for the selected element</param>
        /// <param name="Duty_Cycle">Drop-out duty cycle</param>
        /// <returns>RMSCurrentSwitch[A]</returns>
        public static double CalculateRMSCurrentSwitch(double IoutMax, double InductorPeak_PeakCurrent, double Duty_Cycle)
        {
            double RMSCurrentSwitch;
            // Example: Iout = 3, Ipp = 1.2, D = 0.5 gives sqrt((9 + 0.12) * 0.5) ≈ 2.135 A. D = 0
            // gives 0, and a negative D gives NaN.
            RMSCurrentSwitch = Math.Sqrt(
                ((
                Math.Pow(IoutMax, 2)) +
                ((Math.Pow(InductorPeak_PeakCurrent, 2)) / 12)
                ) * Duty_Cycle);
            

            return (RMSCurrentSwitch);
        }
    }
}
