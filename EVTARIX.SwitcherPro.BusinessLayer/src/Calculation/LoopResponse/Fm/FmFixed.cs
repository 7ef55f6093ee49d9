/*
 * Models a loop-response block that is a constant real number, returned unchanged for every
 * complex frequency s passed to CalculateResponse.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Fm
{
    public class FmFixed : LoopResponseBase
    {
        private double _fixedValue;

        protected double FixedValue
        {
            get
            { return _fixedValue; }

            set
            { _fixedValue = value;}
        }

        /// <summary>
        /// The argument s is ignored, so the response is flat across frequency and has a zero
        /// imaginary part.
        /// </summary>
        public override Complex CalculateResponse(Complex s)
        {
            return new Complex(FixedValue, 0);
        }

        public FmFixed(double fixedValue)
        {
            FixedValue = fixedValue;
        }
    }
}
