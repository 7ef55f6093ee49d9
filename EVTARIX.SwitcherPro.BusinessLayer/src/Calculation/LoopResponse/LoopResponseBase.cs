/*
 * Abstract base for loop-response models evaluated at a complex frequency s. Subclasses must
 * supply CalculateResponse, and each instance carries a value behavior and a violation behavior
 * that only subclasses can set.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse
{
    public abstract class LoopResponseBase
    {
        /// <summary>
        /// Starts as MustBeGreaterThanOrEqualToZero; the violation behavior keeps its enum default
        /// until a subclass assigns it.
        /// </summary>
        ValidationUtilities.ValueBehavior _valueBehavior = ValidationUtilities.ValueBehavior.MustBeGreaterThanOrEqualToZero;
        ValidationUtilities.ViolationBehavior _violationBehavior;

        public abstract Complex CalculateResponse(Complex s);

        public ValidationUtilities.ValueBehavior ValueBehavior 
        {
            get { return _valueBehavior; }
            protected set { _valueBehavior = value; }
        }

        public ValidationUtilities.ViolationBehavior ViolationBehavior
        {
            get { return _violationBehavior; }
            protected set { _violationBehavior = value; }
        }

        /// <summary>
        /// Unless a subclass overrides it, the closed-loop response is 1 + 0j at every s.
        /// </summary>
        public virtual Complex CalculateResponseClosedLoop(Complex s)
        {
            return new Complex(1, 0);
        }

        
    }
}
