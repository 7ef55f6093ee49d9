using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Adds the 60-degree phase margin check for this device on top of the shared gain and phase
    /// calculation.
    /// </summary>
    public class GainPhaseCalculatorTPS54350 : GainPhaseCalculator
    {
        /// <summary>
        /// GainPhaseCalculatorTPS54350 Class Constructor
        /// This class preforms calculations using the GainPhaseCalculator base class and
        /// adds the part specific requirement checks.
        /// </summary>
        public GainPhaseCalculatorTPS54350() { }

        /// <summary>
        /// Check any special requirements for this link list or specific phases in calculation here.
        /// </summary>
        /// <param name="_Details"></param>
        /// <returns></returns>
        protected override OperationResult CheckPartSpecificRequirements(ref LoopDetails _Details)
        {

            // Check for Phase Margin less then 60 degress.
            if (_Details.PhaseMargin < 60.0)
            {
                // Both messages are added for any margin below 60 degrees. The check never fails
                // the operation, so the result is always success.
                _Details._DesignMessages.Add("This design has less than 60 degrees of Phase Margin. It's advised that you have at least 60 degrees of Phase Margin for a design with this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.PhaseMargin, 0);
                _Details._DesignMessages.Add("To achieve higher Phase Margin for this type of internally compensated device, it may be possible by raising your inductor or output capacitor value, which will lower the LC corner frequency.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.PhaseMarginIntComp, 0);
            }
            // All other cases
            return new OperationResult(true, "Success.");
        }
    }
}
