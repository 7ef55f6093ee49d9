/*
 * Adapts the generic gain-phase calculator for the TPS54319. The crossover frequency is found by
 * bisection on the power-stage phase. The lower crossover limit is a fixed value returned after
 * the LC corner step runs. R3 of the type II compensator uses the inherited current-mode CMT
 * equation instead of the default one.
 */
#region Using Directives

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

#endregion Using Directives

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54319 : GainPhaseCalculator
    {

        #region Crossover Calculations
        protected override void calcFreqCrossover()
        {
            double pMargin;
            double UpperF = 1000.0;

            double lowF = _kAgressive * freqSwitching;

            double F = lowF;

            // With a phase margin target of 45, the required power-stage phase is -130 degrees.
            double PDrequired = -175 + _phaseMarginTarget;

            int counter = 0;

            CalcPhasePowerStage(F, out pMargin);

            // A NaN phase at the starting frequency returns early and leaves _freqCrossOverTarget
            // unchanged.
            if (double.IsNaN(pMargin))
                return;

            if (pMargin > PDrequired)
            {
                _freqCrossOverTarget = F;
                return;
            }

            // Runs up to 20 halvings. The bound on the side whose phase is more than 0.5 degree
            // too high or too low moves to F. A phase within 0.5 degree of the requirement is
            // accepted, and if none is found the last midpoint is kept.
            do
            {
                counter++;

                F = (UpperF + lowF) / 2;

                CalcPhasePowerStage(F, out pMargin);

                if (pMargin > PDrequired + 0.5)
                {
                    UpperF = F;
                }

                else if (pMargin + 0.5 < PDrequired)
                {
                    lowF = F;
                }
                else
                {
                    _freqCrossOverTarget = F;
                    break;
                }


            }
            while (counter < 20);

            _freqCrossOverTarget = F;
        }
        protected override double CalcLowLimitForCrossOver()
        {
            // CalcFreqLCCorner is run before returning; the limit returned is always 1000.
            CalcFreqLCCorner();
            double returnVal = 1000;
            return returnVal;
        }
        // this overrides parent class base method to use current mode equation (due to CMT feature)
        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            _R3 = CalcValueForR3Type2CompBasedOnCrossOverFreq_CurrentModeCMT();
        }

        #endregion
    }

}
