/*
 * Current-mode type-3 calculator that changes two capacitor values: C7 puts its corner at ten
 * times the crossover target against R3, and C8 is forced to a negligible value when Vout is at
 * most 1.33 × Vref.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54519 : GainPhaseCalculatorCmtCurrentModeWithType3Comp
    {
        #region Public properties and methods
        #endregion

        #region Protected and private methods
        protected override void CalcValueForC7Type3Comp_CurrentModeCMT()
        {
            this._C7 = 1 / (2.0 * Math.PI * this._freqCrossOverTarget * 10 * this._R3);
        }

        protected override void CalcValueForC8Type3CompBasedOnR3_CurrentModeCMT()
        {
            base.CalcValueForC8Type3CompBasedOnR3_CurrentModeCMT();

            if (this._voltsOut <= this._Controller.Vref * 1.33)
            {
                // Replaces the base C8 with 1e-17 F, small enough to have almost no effect.
                this._C8 = 0.00000000000000001;
            }

        }
        #endregion
    }
}
