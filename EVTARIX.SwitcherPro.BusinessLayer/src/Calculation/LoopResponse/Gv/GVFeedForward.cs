using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gv
{
    /// <summary>
    /// Feed forward block.
    /// </summary>
    public class GVFeedForward : LoopResponseBase
    {
        /// <summary>
        /// Fixed voltage.
        /// </summary>
        private double _VoltageFixed;
        /// <summary>
        /// Gets or sets the voltage fixed.
        /// </summary>
        protected double VoltageFixed
        {
            get { return _VoltageFixed; }
            set { _VoltageFixed = value; }
        }
        /// <summary>
        /// Compute loop response and return it as complex value.
        /// </summary>
        /// <param name="s">Laplace domain variable.</param>
        /// <returns></returns>
        public override Complex CalculateResponse(Complex s)
        {
            // The response is a pure real gain with the same value at every frequency, so s is
            // ignored.
            Complex response = new Complex(VoltageFixed, 0);
            return response;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GVFeedForward"/> class.
        /// </summary>
        public GVFeedForward(double voltageFixed)
        {
            // The value is stored without validation, unlike the validated double properties in
            // the buck model.
            VoltageFixed = voltageFixed;
        }
    }
}
