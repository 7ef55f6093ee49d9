using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Calculates the gain margin of the 56x21 over a fixed frequency range.
    /// </summary>
    public class GainPhaseCalculatorTPS56x21 : GainPhaseCalculatorCMTBase
    {
        public override double CalculateGainMargin(out double phaseXoverPoint)
        {//the power stage gain will always be negative after crossover. do not need to minimize our range
            double startPhaseIterationFrequency = 1000.0;
            double endPhaseIterationFrequency = 500000.0;

            return CalculateGainMargin(startPhaseIterationFrequency, endPhaseIterationFrequency, out phaseXoverPoint);
        }
    }
}
