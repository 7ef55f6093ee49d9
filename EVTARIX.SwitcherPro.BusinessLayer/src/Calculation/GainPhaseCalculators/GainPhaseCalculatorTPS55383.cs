/*
 * Reuses the TPS5538x calculator unchanged, except that SetK1 stores 0.36 in k1.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS55383 : GainPhaseCalculatorTPS5538x
    {

        public override void SetK1()
        {
            k1 = 0.36;
        }
    }//End Class "GainPhaseCalculatorTPS55383"
}//End NameSpace
