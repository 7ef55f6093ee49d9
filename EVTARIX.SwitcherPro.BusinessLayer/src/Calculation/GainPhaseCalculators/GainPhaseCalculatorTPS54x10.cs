/*
 * Skips any phase search: the crossover target is simply the aggressiveness factor times the
 * switching frequency.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54x10 : GainPhaseCalculator
    {
        public GainPhaseCalculatorTPS54x10()
            : base()
        { }

        protected override void calcFreqCrossover()
        {
            _freqCrossOverTarget = _kAgressive * freqSwitching;
        }
    }
}
