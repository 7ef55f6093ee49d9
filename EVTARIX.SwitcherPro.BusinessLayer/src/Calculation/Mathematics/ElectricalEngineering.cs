/*
 * Converts gain between decibels and linear volts-per-volt using the 20·log10 amplitude rule, and
 * reads gain and phase from a Complex value; the methods keep no state.
 */
using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics
{
    public static class ElectricalEngineering
    {
        public static double ConvertDecibelsToVoltsPerVolt(double DecibelValue)
        {
            // Example: 6 dB gives 10^0.3 ≈ 1.995 V/V, and 20 dB gives exactly 10 V/V.
            return Math.Pow(10.0, DecibelValue / 20.0);
        }

        public static double ConvertVoltsPerVoltToDecibels(double VoltsPerVolt)
        {
            return 20.0 * Math.Log10(VoltsPerVolt);
        }

        public static double PhaseDeg(Complex ComplexNumber)
        {
            return 180.0 / Math.PI * ComplexNumber.phase;
        }

        public static double PhaseRadians(Complex ComplexNumber)
        {
            return ComplexNumber.phase;
        }

        public static double GainDB(Complex ComplexNumber)
        {
            // Math.Abs removes only the sign, so a magnitude of zero still gives negative
            // infinity.
            return 20.0 * Math.Log10(Math.Abs(ComplexNumber.mag));  
        }

        public static double GainVoltsPerVolt(Complex ComplexNumber)
        {
            return ComplexNumber.mag;
        }
    }
}
