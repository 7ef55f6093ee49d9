/*
 * A loop-response term with no effect: CalculateResponse returns 1 + 0j for every s, so as a
 * factor it leaves any product unchanged.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.He
{
    public class HeNotPresent : LoopResponseBase
    {
        public HeNotPresent(ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior)
        {
            this.ValueBehavior = valueBehavior;
            this.ViolationBehavior = violationBehavior;
        }



        #region LoopResponseBase

        /// <summary>
        /// Leaves both validation behaviors at the base class defaults.
        /// </summary>
        public HeNotPresent()
        { }

        public override Complex CalculateResponse(Complex s)
        {
            return new Complex(1, 0);
        }

        #endregion
    }
}
