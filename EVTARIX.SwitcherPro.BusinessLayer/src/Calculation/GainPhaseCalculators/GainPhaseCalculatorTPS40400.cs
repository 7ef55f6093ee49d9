/*
 * Gain-margin search for this part: it passes 1000 and half the switching frequency as the two
 * target frequencies to the base overload and returns its result and phase crossover unchanged.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    internal class GainPhaseCalculatorTPS40400 : GainPhaseCalculatorCMTBase
    {
        #region Public Properties and methods
       
        public override double CalculateGainMargin(out double phaseXoverPoint)
        {
            double FreqTarget = 1000;
            double FreqTarget2 = freqSwitching / 2.0d;

            return CalculateGainMargin(FreqTarget, FreqTarget2, out phaseXoverPoint);
        }
        #endregion
    }
}
