/*
 * Computes the RMS current through a boost converter's switch at both ends of the input voltage
 * range. Each entry point reads the channel's calculated duty cycle and the inductor socket's
 * peak-to-peak ripple for that input extreme. It gets the offset current from the shared RMS
 * helper and passes all three values to the static formula at the bottom. Both entry points need
 * the inductor socket's VinMin and VinMax calculations to be filled in first.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentSwitch
{
    public class RMSCurrentSwitchCalculationBoost : IRMSCurrentSwitchCalculation
    {
        #region IRMSCurrentSwitchCalculation Members

        public double CalculateRMSCurrentSwitchVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            //****************** Current_Switch_RMS_Vin_Min = sqrt(D_Max * (Ioffset^2 + Ioffset * Indpeak_Vin_Min_Pap + (Indpeak_Vin_Min_Pap^2)/3))
            DesignChannelCalculation calcs = elChannels.getCalculation(channelNum);
            DesignInputChannel channelInputs = inputs.GetChannel(channelNum);

            // Reads the ripple that was calculated for minimum input voltage, which goes with
            // DutyCycleMax for the low-line case.
            double InductorPeakPeakCurrent_MaximumVin = elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent;
            // The offset current comes from the helper using Vout, the maximum load current, the
            // same duty cycle and the same ripple, so the offset and the final formula stay
            // consistent.
            double Ioffset = RMSCurrentHelper.IoffsetBoost(channelInputs.Vout, channelInputs.IoutMax, calcs.DutyCycleMax, InductorPeakPeakCurrent_MaximumVin);
            double result = CalculateRMSCurrentSwitch(InductorPeakPeakCurrent_MaximumVin, calcs.DutyCycleMax, Ioffset);
            return result;
        }

        public double CalculateRMSCurrentSwitchVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            //****************** Current_Switch_RMS_Vin_Max = sqrt(D_Min * (Ioffset^2 + Ioffset * Indpeak_Vin_Max_Pap + (Indpeak_Vin_Max_Pap^2)/3))
            DesignChannelCalculation calcs = elChannels.getCalculation(channelNum);
            DesignInputChannel channelInputs = inputs.GetChannel(channelNum);
            
            // Reads the ripple calculated for maximum input voltage, which goes with DutyCycleMin
            // for the high-line case.
            double InductorPeakPeakCurrent_MinimumVin = elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;
            double Ioffset = RMSCurrentHelper.IoffsetBoost(channelInputs.Vout, channelInputs.IoutMax, calcs.DutyCycleMin, InductorPeakPeakCurrent_MinimumVin);
            double result = CalculateRMSCurrentSwitch(InductorPeakPeakCurrent_MinimumVin, calcs.DutyCycleMin, Ioffset);
            return result;
        }
        #endregion

        /// <summary>
        /// Integrates a trapezoid current of height Ioffset plus a ripple ramp over the on-time.
        /// Example: Ioffset 2, ripple 1, duty 0.5 gives 4 + 2 + 0.333 = 6.333, then 0.5 × 6.333 =
        /// 3.167, and the square root is about 1.78. A negative product makes Sqrt return NaN.
        /// </summary>
        public static double CalculateRMSCurrentSwitch(double InductorPeak_PeakCurrent, double Duty_Cycle, double Ioffset)
        {
            double OneTerm = System.Math.Pow(Ioffset, 2.0) + (Ioffset * InductorPeak_PeakCurrent) + (System.Math.Pow(InductorPeak_PeakCurrent, 2.0) / 3.0);
            double SwitchCurrentRMS = System.Math.Sqrt(Duty_Cycle * OneTerm);
            return SwitchCurrentRMS;
        }
    }
}
