/*
 * Overrides Setgm so this TPS5429x-derived calculator stores a gm of 0.00032.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54292 : GainPhaseCalculatorTPS5429x
    {
        public override void Setgm()
        {
            this.gm = 0.00032; 
        }
    }
}
