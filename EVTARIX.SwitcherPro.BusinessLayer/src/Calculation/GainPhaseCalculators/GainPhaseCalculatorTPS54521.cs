/*
 * Bounds the gain-margin search for this part between 1 kHz and half the switching frequency, then
 * runs the inherited search over that band.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    class GainPhaseCalculatorTPS54521 : GainPhaseCalculatorCmtCurrentMode
    {

        public override double CalculateGainMargin(out double phaseXoverPoint)
        {
            double minFreq = 1000;
            double maxFreq = _freqSwitching / 2;

            return CalculateGainMargin(minFreq, maxFreq, out phaseXoverPoint);
        }
    }
}
