/*
 * Computes a constant, real response for the trailing-edge case: the switching frequency divided
 * by the sum of the coil slope Sn and the slope-compensation ramp Se. Both constructors pass every
 * input to the base class and then check that this sum is not zero, recording the result in
 * IsDenominatorZero and DenominatorErrorMsg.
 */
using System.Linq;
using System.Text;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using static EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.ValidationUtilities;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Fm
{
    public class FmCurrentTrailingEdge : FmCurrent
    {
        /// <summary>
        /// Appended after the argument summary in the zero-denominator message.
        /// </summary>
        private static string errorMsgHeader = "Invalid inputs to FMCurrentTrailingEdge constructor: ";

        public FmCurrentTrailingEdge(double freqSwitching, double vin, double vout,
                                    double currentSenseResistor, double inductor, double dutyCycle
                                    , double dutySlopeCompStart, double slopeCompFactor)
            : base(freqSwitching, vin, vout, currentSenseResistor, inductor, dutyCycle
            , dutySlopeCompStart, slopeCompFactor)
        {
            // Runs after the base constructor has stored the inputs, because the check reads them
            // back through the inherited properties.
            validateSn(errorMsgHeader);
        }


        public FmCurrentTrailingEdge(double freqSwitching, double vin, double vout,
                                    double currentSenseResistor, double inductor, double dutyCycle
                                    , double dutySlopeCompStart, double slopeCompFactor,
                                        ValueBehavior valueBehavior, ViolationBehavior violationBehavior)
                                                    : base(freqSwitching, vin, vout, currentSenseResistor, inductor,
                                                            dutyCycle, dutySlopeCompStart, slopeCompFactor
                                                            , valueBehavior, violationBehavior)
        {
            validateSn(errorMsgHeader);
        }

        private void validateSn(string errorMsgHeader)
        {
            // Cleared first so the flag reflects only this check.
            IsDenominatorZero = false;

            double Se = this.Se(DutyCycle, FreqSwitching, DutySlopeCompStart, SlopeCompFactor, CurrentSenseResistor);
            double Sn = this.Sn(Vin, Vout, Inductor, CurrentSenseResistor);

            // Only an exact zero sum is caught, for example Sn = 70000 with Se = -70000; a sum
            // that is merely tiny passes.
            if ((Sn + Se) == 0)
            {
                IsDenominatorZero = true;
                StringBuilder errorMessage = new StringBuilder();
                // The message lists the constructor arguments first, then the header line.
                errorMessage.Append(ConstructorArgumentsString());
                errorMessage.AppendLine(errorMsgHeader);
                DenominatorErrorMsg = errorMessage.ToString();

                switch (ViolationBehavior)
                {
                    case ViolationBehavior.ThrowException:
                        throw new ValidationException(errorMessage.ToString());
                    // The flag and message stay set and construction completes normally.
                    case ViolationBehavior.ReplaceWithSmallestOrLargestValue:
                        // No implementation, keep going without exception
                        break;
                    // Any other enum value is rejected rather than ignored.
                    default:
                        throw new UnknownEnumException("Unknown ViolationBehavior in FmCurrentTrailingEdge class. Behvavior="
                                                                + ViolationBehavior);
                }
            }

        }

        /// <summary>
        /// The argument s is not used, so the result is the same real number at every frequency;
        /// for example FreqSwitching 500000, Sn 70000 and Se 30000 give 500000 / 100000 = 5 + 0i.
        /// </summary>
        public override Complex CalculateResponse(Complex s)
        {
            double Sn = this.Sn(Vin, Vout, Inductor, CurrentSenseResistor);// current rate of change in coil for the trailing edge
            double Se = this.Se(DutyCycle, FreqSwitching, DutySlopeCompStart, SlopeCompFactor,
                                                CurrentSenseResistor);// slope comp rate of change
            double response = FreqSwitching / (Se + Sn);

            return new Complex(response, 0);
        }

        /// <summary>
        /// Example: vin 12, vout 5, resistor 0.1 and inductor 0.00001 give (7 × 0.1) / 0.00001 =
        /// 70000; Sn turns negative when vout exceeds vin.
        /// </summary>
        protected double Sn(double vin, double vout, double inductor, double resistor)
        {
            double Sn = ((vin - vout) * resistor) / inductor;// current rate of change in coil for the trailing edge
            return Sn;
        }
    }
}
