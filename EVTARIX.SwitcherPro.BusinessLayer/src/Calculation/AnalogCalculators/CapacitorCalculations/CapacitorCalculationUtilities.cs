using System;
using System.Collections.Generic;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.CapacitorCalculations
{
    internal class CapacitorCalculationUtilities
    {
        /// <summary>
        /// Calculates the value of a capacitance for the form:  pow((((1/(2*PI()*capacitance1*switchFreq))*(sqrt((pow(REQ,2)*requiredAbsoluteImpedance)/(pow(REQ,2) + resistanceUnknown*resistance2))))),(0.25))/(2*PI()*switchFreq*SQRT(((4*pow(REQ,6))/(pow(resistance2,2)*(pow(REQ,4) + pow(resistance2,2)*pow(requiredAbsoluteImpedance,2))))))
        /// Which is used to calculate Cout2 for mixed output caps for buck, as long as a 1:1 C ratio is used for the mixed output caps
        /// http://www1.wolframalpha.com/input/?i=%2F%28sqrt%28%281%2F%282*PI*C1*SW%29%29*sqrt%28%28R%5E2*XRESCcalc%29%2F%28R%5E2%2BRESR*%2F2%29%29%29%29%2F%282*PI*SW*sqrt%284*R%5E6%2F%28%2F%282*%2F2%29%2C2*%28R%5E4%2B%2F%282*%2F2%29%2C2*XRESCcalc%2C2%29%29%29%29
        /// and also for Cout3 for mixed output caps using two different value caps and C2=C3*ratio.
        /// http://www1.wolframalpha.com/input/?i=%2F%284*%28R%5E2*SQRT%281%2F%28C1*W%29%29*SQRT%28%28IMP*R%5E2%29%2F%28RESR*RESC%2BR%5E2%29%29%29%5E0.5%29*2%5E0.5%2F%28PI*SQRT%281%2F%28R%5E6*W*%28IMP*RESC*RESR%5E2%2BIMP*RESR%5E2*R%5E2%2B2*RESC*RESR*R%5E3%2B2*RESR*R%5E4%2BRESC%5E2*RESR%5E2*R%5E2%2B2*RESC*RESR*R%5E3%2BRESC%5E2*R%5E4%29%29%29%29
        /// </summary>
        /// <param name="resistance1">ESR of the first capacitor.</param>
        /// <param name="capacitance1">Capacitance of first capacitor.</param>
        /// <param name="resistance2">ESR of the second, equal to the first capacitor, capacitor.</param>
        /// <param name="requiredAbsoluteImpedance">The absolute required impedance of the parallel combination of the first and second capacitor.</param>
        /// <param name="swFreq">Switching frequency of the converter.</param>
        /// <returns>Value of the second cap in the form a = 1/(2*PI()*swFreq*MAX(b,e)).</returns>
        public static double FindCapacitanceForImpedanceMagnitudeOfTwoParallelCapsWithESR(double resistance1,
             double capacitance1,
             double resistance2,
             double requiredAbsoluteImpedance,
             double swFreq)
        {
            // Both values divide in the reactance below, so zero would give an infinite reactance.
            if (capacitance1 == 0 || swFreq == 0)
            {
                throw new ValidationException("Cannot calculate the high-frequency mixed output cap because the switching frequency or the bulk capacitance are zero.");
            }

            double result = -1;
            double capacitance2Plus = 0;
            double capacitance2Minus = 0;

            // The reactance magnitude, a positive value, is used here; the quadratic roots
            // below depend on that sign.
            double impedanceOfCapacitor1 = (1.0 / (2 * Math.PI * capacitance1 * swFreq));

            // a = R1
            // b = Rimp
            // c = Z1

            double a = resistance1;
            double b = requiredAbsoluteImpedance;
            double e = resistance2;

            double c2 = Math.Pow(impedanceOfCapacitor1, 2); // c squared
            double a2 = Math.Pow(a, 2); // a squared
            double b2 = Math.Pow(b, 2); // b squared 
            // This is the shared denominator of both roots, so an exact zero is rejected before
            // either root is computed.
            double divideByZeroTest = ((c2 + a2 - b2));
            if (divideByZeroTest == 0)
            {
                throw new ValidationException("Cannot calculate the high-frequency mixed output cap because the combination of the bulk capacitance, switching frequency, bulk ESR and required parallel cap impedance produces a devide-by-zero error.");
            }
            double partialEquationSqrtpart1 = c2 * b + e * c2 + a2 * b + e * a2 - a * b2 - e * b2;
            double partialEquationSqrtpart2 = c2 * b - e * c2 + a2 * b - e * a2 + a * b2 + e * b2;

            // A negative product under the root gives NaN; Math.Max then passes NaN through, and
            // the check below rejects NaN.
            capacitance2Minus = (impedanceOfCapacitor1 * b2 - Math.Sqrt(partialEquationSqrtpart1 * partialEquationSqrtpart2)) / divideByZeroTest;
            double vz1zMC4 = Math.Pow(impedanceOfCapacitor1, 4); // c4
            double vz1zMR = Math.Pow(e, 2);
            double vz1zMA4 = Math.Pow(a, 4);
            double vz1zMA3 = Math.Pow(a, 3);
            double vz1zMB4 = Math.Pow(b, 4);

            double partialEquationSqrtpart1Plus = (vz1zMC4 * b2 -
                vz1zMC4 * vz1zMR - 2 *
                c2 * a2 * vz1zMR + 2 * c2 * a2 * b2 + 2 *
                c2 * a * e * b2 + 2 *
                c2 * vz1zMR * b2 - vz1zMA4 * vz1zMR +
                vz1zMA4 * b2 + 2 * vz1zMA3 *
                e * b2 + 2 *
                a2 * vz1zMR * b2 - a2 * vz1zMB4 - 2 *
                a * e * vz1zMB4 - vz1zMR *
                vz1zMB4
                );

            capacitance2Plus = (impedanceOfCapacitor1 * b2 + Math.Sqrt(partialEquationSqrtpart1Plus)) / divideByZeroTest;
            // The larger root is converted back to a capacitance through C = 1/(2*PI*f*X).
            // Example: X = 0.01 ohm at 500 kHz gives about 31.8 uF.
            double maxOfC3C2 = Math.Max(capacitance2Minus, capacitance2Plus);
            result = 1.0 / (2 * Math.PI * swFreq * maxOfC3C2);


            // A non-positive chosen root produces a non-positive capacitance, which is reported as
            // an error instead of being returned.
            if (result <= 0 || double.IsNaN(result))
            {
                throw new ValidationException("Unknown error in HF cap calculation returned a value <= 0uF.");
            }
            return result;
        }

        /// <summary>
        /// Calculates the effective ESR of the paralleled capacitors as a result.
        /// </summary>
        /// <param name="list">List of the caps to combine the ESR for.</param>
        /// <returns>The result of the calculation.</returns>
        public static double FindESRofMultipleParallelCapacitors(List<Capacitor> list)
        {
            // Returns NaN when the list has no capacitor with Quantity > 0, so callers must expect
            // NaN for an empty selection.
            double result = Double.NaN;
            int i = 0;
            foreach (Capacitor cap in list)
            {
                if (cap.Quantity > 0)
                {
                    i++;
                    // Identical parts in parallel divide their ESR by the count. Example: 3 caps
                    // at 30 mohm give 10 mohm.
                    double ESR = cap.MaxESR / cap.Quantity;
                    if (i > 1)
                    {
                        // Folds each group in as a pair of resistors in parallel. Example: 10 mohm
                        // with 10 mohm gives 5 mohm.
                        result = (result * ESR) / (result + ESR);
                    }
                    else
                    {
                        result = ESR;
                    }
                }
            }
            return result;
        }
    }
}
