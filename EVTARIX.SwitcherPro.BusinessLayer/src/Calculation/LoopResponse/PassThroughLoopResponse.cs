/*
 * Implements a loop response that ignores its argument S and returns the same complex unity value,
 * 1 + 0j, which the constructor builds once.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse
{
    public class PassThroughLoopResponse : LoopResponseBase
    {
        Complex unity;
        public PassThroughLoopResponse() : base()
        {
            this.unity = new Complex(1.0, 0);
        }
        #region ILoopResponse Members

        override public Complex CalculateResponse(Complex S)
        {
            return this.unity;
        }
        #endregion

    }
}
