/*
 * Gain of a leading-edge current-mode modulator: a real constant FreqSwitching / (Se + Sf), where
 * Sf = -Vout * CurrentSenseResistor / Inductor and Se comes from the base class. After the base
 * constructor assigns the properties, both constructors run validateSf. It flags a zero
 * denominator through IsDenominatorZero and DenominatorErrorMsg and then returns or throws,
 * depending on ViolationBehavior.
 */
using System.Text;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Fm
{
    public class FmCurrentLeadingEdge : FmCurrent
    {
        private static string errorMsgHeader = "Invalid inputs to FMCurrentLeadingEdge constructor: ";

        public FmCurrentLeadingEdge(double freqSwitching, double vin, double vout, double currentSenseResistor, double inductor, double dutyCycle, double dutySlopeCompStart, double slopeCompFactor)
            : base(freqSwitching, vin, vout, currentSenseResistor, inductor, dutyCycle, dutySlopeCompStart, slopeCompFactor)
        {
            // Runs after the base constructor, so it sees the validated property values.
            validateSf(errorMsgHeader);
        }

        public FmCurrentLeadingEdge(double freqSwitching, double vin, double vout, double currentSenseResistor, double inductor, double dutyCycle, double dutySlopeCompStart, double slopeCompFactor, ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior)
            : base(freqSwitching, vin, vout, currentSenseResistor, inductor, dutyCycle, dutySlopeCompStart, slopeCompFactor, valueBehavior, violationBehavior)
        {
            validateSf(errorMsgHeader);
        }

        /// <summary>
        /// The flag is cleared first and the test is exact equality, so a sum that is merely near
        /// zero passes.
        /// </summary>
        private void validateSf(string errorMsgHeader)
        {
            IsDenominatorZero = false;
            double se = Se(DutyCycle, FreqSwitching, DutySlopeCompStart, SlopeCompFactor, CurrentSenseResistor);
            double sf = Sf(Vout, Inductor, CurrentSenseResistor);
            if (sf + se == 0D)
            {
                IsDenominatorZero = true;
                StringBuilder message = new StringBuilder(ConstructorArgumentsString());
                // The header goes after the argument list, and the same text is stored and used
                // for any exception.
                message.AppendLine(errorMsgHeader);
                DenominatorErrorMsg = message.ToString();
                // ReplaceWithSmallestOrLargestValue keeps the flag and message and lets
                // construction finish. ThrowException raises ValidationException, and any other
                // value raises UnknownEnumException.
                switch (ViolationBehavior)
                {
                    case ValidationUtilities.ViolationBehavior.ReplaceWithSmallestOrLargestValue:
                        break;
                    case ValidationUtilities.ViolationBehavior.ThrowException:
                        throw new ValidationException(message.ToString());
                    default:
                        throw new UnknownEnumException("Unknown ViolationBehavior in FmCurrentLeadingEdge class. Behvavior=" + ViolationBehavior);
                }
            }
        }

        /// <summary>
        /// Ignores s. The slopes are recomputed on each call, so later property changes take effect
        /// without validateSf running again. If the sum is zero the double division gives Infinity
        /// or NaN. Example: Vout 3.3, resistor 0.1, inductor 10e-6 gives Sf of about -33000. With
        /// the duty cycle below the start, Se is 0, so 1e6 Hz yields about -30.3.
        /// </summary>
        public override Complex CalculateResponse(Complex s)
        {
            double sf = Sf(Vout, Inductor, CurrentSenseResistor);
            double se = Se(DutyCycle, FreqSwitching, DutySlopeCompStart, SlopeCompFactor, CurrentSenseResistor);
            double response = FreqSwitching / (se + sf);
            return new Complex(response, 0D);
        }

        /// <summary>
        /// Negative for positive inputs. No guard on the inductor here; division follows double
        /// rules.
        /// </summary>
        protected double Sf(double vout, double inductor, double resistor)
        {
            double slope = -vout * resistor / inductor;
            return slope;
        }
    }
}
