using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.He
{
    /// <summary>
    /// This class implements the Ridley H(e) block for the subranging topology
    /// </summary>
    public class HeRidley : LoopResponseBase
    {
        //////////////////////////////////////////////////////////////////////////////////////
        //// PRIVATE VARIABLES
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Switching frequency of converter
        /// </summary>
        private double _FreqSwitching;

        //////////////////////////////////////////////////////////////////////////////////////
        //// PUBLIC PROPERTIES
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Switching frequency of converter
        /// </summary>
        public double FreqSwitching
        {
            get
            {
                return _FreqSwitching;
            }
            protected set
            {
                _FreqSwitching = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }

        //////////////////////////////////////////////////////////////////////////////////////
        //// PUBLIC CONSTRUCTORS
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Use for determining the H(e) loop for subranging loads
        /// </summary>
        /// <param name="freqSwitching">Switching frequency of converter</param>
        public HeRidley(double freqSwitching)
        {
            // A zero or negative switching frequency would break the s/(2·fs) and s²/(π²·fs²)
            // terms.
            ValueBehavior = ValidationUtilities.ValueBehavior.MustBeGreaterThanZero;

            // Assigned after ValueBehavior so the setter validates against it.
            FreqSwitching = freqSwitching;
        }// HeRidley


        /// <summary>
        /// overloaded constructor
        /// </summary>
        /// <param name="freqSwitching">Switching frequency of converter</param>
        /// <param name="valueBehavior">Specifies behavior of property set methods</param>
        /// <param name="violationBehavior">Specifies behavior of property set methods</param>
        public HeRidley(double freqSwitching, ValidationUtilities.ValueBehavior valueBehavior,
                                                  ValidationUtilities.ViolationBehavior violationBehavior)
        {
            // Set before FreqSwitching, which runs validation with these behaviours.
            ValueBehavior = valueBehavior;
            ViolationBehavior = violationBehavior;

            FreqSwitching = freqSwitching;
        }// HeRidley


        //////////////////////////////////////////////////////////////////////////////////////
        //// INHERITED PUBLIC METHODS
        //////////////////////////////////////////////////////////////////////////////////////

        public override Complex CalculateResponse(Complex s)
        {
            // H(e)(s) = 1 − s/(2·fs) + s²/(π²·fs²); the constant is π², so with fs = 1 MHz the s²
            // coefficient is about 1.01e-13.
            Complex result = 1 +  s / (-2 * FreqSwitching) + s * s /(9.869604401089358 * FreqSwitching * FreqSwitching);
            return result;
        }// CalculateReponse


    }// class HeRidley
}
