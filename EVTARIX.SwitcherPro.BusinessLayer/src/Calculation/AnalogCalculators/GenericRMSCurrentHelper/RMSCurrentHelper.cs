using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper
{
    /// <summary>
    /// This Class is used to calculate the Input Parameter for the RMSCurrentCalculator Engine, if Node is a Boost Converter
    /// </summary>
    public static class RMSCurrentHelper
    {
        /// <summary>
        ///  Calculated Ioffset (used for channelcurrentbalance) dependant on Inductor Ripple Current and Iout (DC Current) in case of Boost
        /// </summary>
        /// <param name="Vin">[V] Input Voltage</param>
        /// <param name="Iout">[A] Output Current</param>
        /// <param name="DutyCycle">[-] DutyCylce</param>
        /// <param name="Ilpp">[A] Peak to Peak Ripple Current</param>
        public static double IoffsetBoost(double Vin, double Iout, double DutyCycle, double Ilpp)
        {
            double returnValue;
            // Exactly 1 is tested because the general formula divides by (1 - DutyCycle); at that
            // point the plain Iout minus half the ripple is used instead.
            if (DutyCycle == 1)
            {
                returnValue = Iout - (Ilpp / 2); //If Duty Cycle is 1, PWM Input Voltage Range exceed , so rered to old formula
            }
            else
            {
                // Example: Iout 2 A, DutyCycle 0.5, Ilpp 1 A gives 2 / 0.5 - 0.5 = 3.5 A. A duty
                // cycle above 1 makes the first term negative.
                returnValue = (Iout / (1 - DutyCycle)) - (Ilpp / 2);
            }
            // The offset is clamped at zero, so a ripple larger than twice the average current
            // never yields a negative offset.
            if (returnValue < 0)
            {
                returnValue = 0;
            }
            return returnValue;
        }

        /// <summary>
        /// Calculate Current Rise Slope
        /// </summary>
        /// <param name="Vin">[V] Input Voltage</param>
        /// <param name="Vout">[V] Output Voltage</param>
        /// <param name="Iout">[A] Output Current</param>
        /// <param name="DutyCycle">[-] Duty Cycle</param>
        /// <param name="ResInductor">[Ohm] Equivalent Series Resistance of Inductor</param>
        /// <param name="ResUpperFet">[Ohm] Equivalent Series Resistance of Upper Fet</param>
        /// <param name="ResRsense">[Ohm] Rsense Resistor</param>
        /// <param name="InductorValue">[H] Inductance of Inductor</param>
        public static double CalculateSlopeCurrentOnTimeBoost(double Vin, double Vout, double Iout, double DutyCycle,
            double ResInductor, double ResUpperFet, double ResRsense, double InductorValue)
        {
            double r = ResInductor + ResUpperFet + ResRsense;
            // Vout / Iout is the load resistance, so the middle term is the input-side current
            // Iout / (1 - DutyCycle) times the series resistance r. DutyCycle of 1, zero Iout or
            // zero InductorValue leave no finite result.
            double returnValue =
                ((Vin - (Vout / ((1 - DutyCycle) * (Vout / Iout))) * r) / InductorValue)
                ;
            return returnValue;
        }

        /// <summary>
        /// Calculate Current Fall Slope
        /// </summary>
        /// <param name="Vin">[V] Input Voltage</param>
        /// <param name="Vout">[V] Output Voltage</param>
        /// <param name="Iout">[A] Output Current</param>
        /// <param name="DutyCycle">[-] Duty Cycle</param>
        /// <param name="ResInductor">[Ohm] Equivalent Series Resistance of Inductor</param>
        /// <param name="InductorValue">[H] Inductance of Inductor</param>
        /// <param name="VoltageDropDiode">[V] Voltage Drop of Free Wheeling Diode </param>
        public static double CalculateSlopeCurrentOffTimeBoost(double Vin, double Vout, double Iout, double DutyCycle, double ResInductor,
            double InductorValue, double VoltageDropDiode)
        {
            // During the off time the slope is normally negative because Vout plus the diode drop
            // exceeds Vin; the inductor resistance drop uses the same Iout / (1 - DutyCycle) input
            // current.
            double returnValue =
                ((Vin - Vout - VoltageDropDiode - (Iout * (ResInductor / (1 - DutyCycle)))) / InductorValue)
                ;
            return returnValue;
        }

        /// <summary>
        /// Calculate Current Fall Time
        /// </summary>
        /// <param name="PeakToPeakInductorCurrent">[A] Ripple Peak to Peak Inductor Current</param>
        /// <param name="SlopeCurrentOffTime">[A/s] Current Fall Slope</param>
        public static double CalculateCurrentFallTime(double PeakToPeakInductorCurrent, double SlopeCurrentOffTime)
        {
            double returnValue =
                (
            PeakToPeakInductorCurrent / Math.Abs(SlopeCurrentOffTime)
                );
            return returnValue;
        }

    }
}
