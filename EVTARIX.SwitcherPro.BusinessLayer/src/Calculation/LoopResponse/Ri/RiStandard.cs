/*
 * Models a loop-response block whose value is a stored RsenseValue, returned as a real constant
 * for any s. The value is validated on assignment using the behaviors held on LoopResponseBase.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ri
{
    public class RiStandard : LoopResponseBase
    {
        private double _rSenseValue;

        public double RsenseValue
        {
            get
            { return _rSenseValue; }
            set
            {
                _rSenseValue = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }

        /// <summary>
        /// This response does not depend on frequency, because s is not used.
        /// </summary>
        public override Complex CalculateResponse(Complex s)
        {
            return new Complex(RsenseValue, 0);
        }

        public RiStandard(double rsenseValue)
        {
            // This overload keeps whatever ValueBehavior and ViolationBehavior LoopResponseBase
            // starts with, unlike the three-argument overload.
            RsenseValue = rsenseValue;
        }

        public RiStandard(double rsenseValue, ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior)
        {
            // The behaviors are set first so the RsenseValue setter validates with them.
            ValueBehavior = valueBehavior;
            ViolationBehavior = violationBehavior;
            RsenseValue = rsenseValue;
        }
    }
}
