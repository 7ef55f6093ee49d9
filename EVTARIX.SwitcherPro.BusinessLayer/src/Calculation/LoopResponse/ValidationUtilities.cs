using System.Diagnostics.CodeAnalysis;
using System.Text;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse
{
    /// <summary>
    /// Some functions for object validation
    /// </summary>
    public class ValidationUtilities
    {
        /// <summary>
        /// Method names inserted into the error messages built by buildErrorMsg.
        /// </summary>
        private const string ValidateDoubleStr = "validateDouble";
        private const string ValidateIntegerStr = "validateInteger";

        /// <summary>
        /// Enumeration of objection validation options.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum ValueBehavior
        {
            /// <summary>
            /// Value must be greater than zero.
            /// </summary>
            MustBeGreaterThanZero,

            /// <summary>
            /// Value must be greater than or equal to zero.
            /// </summary>
            MustBeGreaterThanOrEqualToZero,

            /// <summary>
            /// Value must be less than zero.
            /// </summary>
            MustBeLessThanZero,

            /// <summary>
            /// Value must be less than or equal to zero.
            /// </summary>
            MustBeLessThanOrEqualToZero,

            /// <summary>
            /// Value must not be infinity.
            /// </summary>
            NotInfinity,

            /// <summary>
            /// Value not restricted
            /// </summary>
            NotRestricted
        }

        /// <summary>
        /// Enumeration of options which may occur if a validation criteria
        /// is not met.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum ViolationBehavior
        {
            /// <summary>
            /// Replace the invalid object with the smallest or largest available
            /// object value of the set defined by the value behavior.
            /// </summary>
            ReplaceWithSmallestOrLargestValue,

            /// <summary>
            /// Throw exception when a validation criteria is not met.
            /// </summary>
            ThrowException
        }

        /// <summary>
        /// Assure that a double conforms to user specified rules or is an exact replacement
        /// for the caller's double value parameter.
        /// </summary>
        /// <param name="value">
        /// value to be validated using specified rules.
        /// </param>
        /// <param name="valueBehavior">
        /// list of rules for validating value.
        /// </param>
        /// <param name="violationBehavior">
        /// action to be taken if value does not conform to rule.
        /// </param>
        /// <returns>
        /// value if value is acceptable, otherwise an acceptable value for the rule.
        /// </returns>
        /// <exception cref="ValidationException">
        /// value does not conform to rule.
        /// </exception>
        public static double ValidateDouble(double value, ValueBehavior valueBehavior, ViolationBehavior violationBehavior)
        {
            // The value is returned unchanged unless it breaks the rule.
            double returnVal = value;
            switch (valueBehavior)
            {
                case ValueBehavior.MustBeGreaterThanOrEqualToZero:
                    // NaN fails every comparison, so it passes all of the sign rules unchanged.
                    if (value < 0)
                        returnVal = doubleAction(value, ValidateDoubleStr, valueBehavior, 0, violationBehavior);
                    break;

                case ValueBehavior.MustBeGreaterThanZero:
                    if (value <= 0)
                        returnVal = doubleAction(value, ValidateDoubleStr, valueBehavior,
                            LoopResponseUtilitiesDouble.ElementSmallestDoubleValue, violationBehavior);
                    break;

                case ValueBehavior.MustBeLessThanOrEqualToZero:
                    if (value > 0)
                        returnVal = doubleAction(value, ValidateDoubleStr, valueBehavior, 0, violationBehavior);
                    break;

                case ValueBehavior.MustBeLessThanZero:
                    if (value >= 0)
                        returnVal = doubleAction(value, ValidateDoubleStr, valueBehavior,
                            -LoopResponseUtilitiesDouble.ElementSmallestDoubleValue, violationBehavior);
                    break;

                case ValueBehavior.NotInfinity:
                    if (double.IsInfinity(value))
                        returnVal = doubleAction(value, ValidateDoubleStr, valueBehavior, 
                            LoopResponseUtilitiesDouble.ElementLargestDoubleValue, violationBehavior);
                    break;

                // An undefined enum value throws UnknownEnumException, whatever the violation
                // behaviour is.
                default:
                    StringBuilder msg =
                        new StringBuilder("ValidationUtilities.validateDouble: unknown valueBehavior = ");
                    msg.Append(valueBehavior.ToString());
                    throw new UnknownEnumException(msg.ToString());
                // NotRestricted accepts any value, including NaN and infinities. Its position
                // after default does not change how the switch behaves.
                case ValueBehavior.NotRestricted:
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Either returns the replacement or throws, depending on violationBehavior. It is only
        /// called once a rule has already failed.
        /// </summary>
        static private double doubleAction(double value, string methodName,
            ValueBehavior valueBehavior, double violationReplacementValue,
            ViolationBehavior violationBehavior)
        {
            double returnVal = value;
            switch (violationBehavior)
            {
                case ViolationBehavior.ReplaceWithSmallestOrLargestValue:
                    returnVal = violationReplacementValue;
                    break;
                
                case ViolationBehavior.ThrowException:
                    // The thrown message carries the original value, not the replacement.
                    throw new ValidationException(buildErrorMsg(methodName,
                        value.ToString(), valueBehavior));

                default:
                    StringBuilder msg =
                        new StringBuilder("ValidationUtilities.validateDouble: unknown violationBehavior = ");
                    msg.Append(violationBehavior.ToString());
                    throw new UnknownEnumException(msg.ToString());
            }
            return returnVal;
        }

        /// <summary>
        /// Assure that a integer conforms to user specified rules or is an exact replacement
        /// for the caller's integer value parameter.
        /// </summary>
        /// <param name="value">
        /// value to be validated using specified rules.
        /// </param>
        /// <param name="valueBehavior">
        /// list of rules for validating value.
        /// </param>
        /// <param name="violationBehavior">
        /// action to be taken if value does not conform to rule.
        /// </param>
        /// <returns>
        /// value if value is acceptable, otherwise an acceptable value for the rule.
        /// </returns>
        /// <exception cref="ValidationException">
        /// value does not conform to rule.
        /// </exception>
        public static int ValidateInteger(int value, ValueBehavior valueBehavior, 
            ViolationBehavior violationBehavior)
        {
            int returnVal = value;
            switch (valueBehavior)
            {
                case ValueBehavior.MustBeGreaterThanOrEqualToZero:
                    // Replacements for integers are 0, 1, 0 and -1, the nearest integers that
                    // satisfy each rule.
                    if (value < 0)
                        returnVal = integerAction(value, ValidateIntegerStr, valueBehavior,
                            0, violationBehavior);
                    break;

                case ValueBehavior.MustBeGreaterThanZero:
                    if (value <= 0)
                        returnVal = integerAction(value, ValidateIntegerStr, valueBehavior,
                            1, violationBehavior);
                    break;

                case ValueBehavior.MustBeLessThanOrEqualToZero:
                    if (value > 0)
                        returnVal = integerAction(value, ValidateIntegerStr, valueBehavior,
                            0, violationBehavior);
                    break;

                case ValueBehavior.MustBeLessThanZero:
                    if (value >= 0)
                        returnVal = integerAction(value, ValidateIntegerStr, valueBehavior,
                            -1, violationBehavior);
                    break;

                case ValueBehavior.NotInfinity:
                    // An int converted to double is never infinite, so NotInfinity always returns
                    // an integer unchanged.
                    if (double.IsInfinity(value))
                        returnVal = integerAction(value, ValidateIntegerStr, valueBehavior,
                            int.MaxValue, violationBehavior);
                    break;

                default:
                    StringBuilder msg =
                        new StringBuilder("ValidationUtilities.validateInteger: unknown valueBehavior = ");
                    msg.Append(valueBehavior.ToString());
                    throw new UnknownEnumException(msg.ToString());
                case ValueBehavior.NotRestricted:
                    break;
            }
            return returnVal;
        }

        static private int integerAction(int value, string methodName,
            ValueBehavior valueBehavior, int violationReplacementValue,
            ViolationBehavior violationBehavior)
        {
            int returnVal = value;
            switch (violationBehavior)
            {
                case ViolationBehavior.ReplaceWithSmallestOrLargestValue:
                    returnVal = violationReplacementValue;
                    break;

                case ViolationBehavior.ThrowException:
                    throw new ValidationException(buildErrorMsg(methodName,
                        value.ToString(), valueBehavior));

                default:
                    StringBuilder msg =
                        new StringBuilder("ValidationUtilities.validateDouble: unknown violationBehavior = ");
                    msg.Append(violationBehavior.ToString());
                    throw new UnknownEnumException(msg.ToString());
            }
            return returnVal;
        }

        /// <summary>
        /// No separator is added between the method name and "value=". For example, a failed check
        /// on -1 gives "ValidationUtilities.validateDoublevalue=-1 violates rule
        /// MustBeGreaterThanZero".
        /// </summary>
        static private string buildErrorMsg(string methodName, string value,
            ValueBehavior valueBehavior)
        {
            StringBuilder msg = new StringBuilder("ValidationUtilities.");
            msg.Append(methodName);
            msg.Append("value=");
            msg.Append(value);
            msg.Append(" violates rule ");
            msg.Append(valueBehavior.ToString());
            return msg.ToString();

        }
    }
}
