using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInputCapacitor
{
    /// <summary>
    /// Functions to calculate the RMS current through the input capacitors
    /// </summary>
    public class RMSCurrentCapacitorInputCalculationBuck : IRMSCurrentCapacitorInputCalculation
    {
        /// <summary>
        /// CalculateRMSCurrentCapacitorInputVinMin
        /// </summary>
        /// <param name="inputs">DesignInput</param>
        /// <param name="designCalcs">DesignCalculations</param>
        /// <param name="elChannels">ElementChannels</param>
        /// <param name="channelNum">channel number</param>
        /// <returns>double</returns>
        public double CalculateRMSCurrentCapacitorInputVinMin(DesignInput inputs, DesignCalculations designCalcs,
            ElementChannels elChannels, int channelNum)
        {
            // VinMin uses DutyCycleMax with the ripple at VinMin. The VinMax method pairs
            // DutyCycleMin with the ripple at VinMax.
            return CalculateRMSCurrentInputCaps(inputs.GetChannel(channelNum).IoutMax,    //IoutMax
                elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent,  //InductorPeak_PeakCurrent
                elChannels.getCalculation(channelNum).DutyCycleMax); //Duty_Cycle
        }

        /// <summary>
        /// CalculateRMSCurrentCapacitorInputVinMax
        /// </summary>
        /// <param name="inputs">DesignInput</param>
        /// <param name="designCalcs">DesignCalculations</param>
        /// <param name="elChannels">ElementChannels</param>
        /// <param name="channelNum">channel number</param>
        /// <returns>double</returns>
        public double CalculateRMSCurrentCapacitorInputVinMax(DesignInput inputs, DesignCalculations designCalcs,
            ElementChannels elChannels, int channelNum)
        {
            return CalculateRMSCurrentInputCaps(inputs.GetChannel(channelNum).IoutMax,   //IoutMax
                elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent,   //InductorPeak_PeakCurrent
                elChannels.getCalculation(channelNum).DutyCycleMin); //Duty_Cycle
        }

        /// <summary>
        /// Helper Function for both Vin min and Vin max (see related function above)
        /// </summary>
        /// <param name="IoutMax">Iout(max)</param>
        /// <param name="InductorPeak_PeakCurrent">Peak to Peak Current thru Inductor</param>
        /// <param name="Duty_Cycle">Duty Cycle</param>
        /// <returns>double</returns>
        public static double CalculateRMSCurrentInputCaps(double IoutMax, double InductorPeak_PeakCurrent, double Duty_Cycle)
        {
            // we use the triangle method for "infinitely large inductors"
            // and the trapezoidal method for "sensible inductors"
            // in order to decide, the ratio Delta_I / Iout is a very good "dividing line"
            // A finite, yet very small ratio of approx. 0.1 % can cause f. e. a reduction
            // in the input cap's RMS ripple by 3 Decibels.

            double A;
            double B;

            double Iout_Max = IoutMax;
            double Delta_I = InductorPeak_PeakCurrent;
            double LocalDuty = Duty_Cycle;


            double ReturnCurrent = 0.0;
            // Zero ripple reduces to Iout*sqrt(D(1-D)). For example, 2 A at D = 0.5 gives 1 A.
            if (Delta_I == 0.0)
            {
                ReturnCurrent = Math.Sqrt(LocalDuty * (Math.Pow(Iout_Max, 2) - LocalDuty * Math.Pow(Iout_Max, 2)));
            }
            else //"sensible type"
            {
                // A and B are the valley and peak of the trapezoidal inductor current.
                A = Iout_Max - 0.5 * Delta_I;
                B = Iout_Max + 0.5 * Delta_I;

                // For example, Iout 2 A, ripple 0.4 A and D = 0.5 give A = 1.8, B = 2.2 and about
                // 1.003 A. A duty outside 0 to 1 can make the root argument negative and yield
                // NaN.
                ReturnCurrent = Math.Sqrt((LocalDuty * (((A * A + A * B + B * B)) / 3 - LocalDuty / 4 * ((A + B) * (A + B)))));
            }

            return ReturnCurrent;
        }
    }
}
