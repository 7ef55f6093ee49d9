/*
 * Replaces Gvc with a second-order control-to-output model built from Rout, Vin, the inductor's
 * value and DCR, the capacitor's value and ESR, Ac and vf2i. The inherited Wpt still multiplies it
 * by the differential pole. Its DC value is Rout·Vin / (Vin·DCR·Ac + vf2i·Rout), and it does not
 * depend on the phase count.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
   public class GainPhaseCalculatorTPS40140DualOutput : GainPhaseCalculatorTPS40140
    {


       public GainPhaseCalculatorTPS40140DualOutput() : base(){ }

       public override Complex Gvc(Complex s)
       {
           Complex num = (s * _capacitor.Value * _capacitor.MaxESR + 1) * Rout() * _voltsIn;
           Complex den1 = vf2i * (Rout() + _capacitor.MaxESR) * _inductor.Value * _capacitor.Value * s * s;
           Complex den2 = (vf2i * (Rout() * _capacitor.MaxESR * _capacitor.Value - _inductor.Value) + _voltsIn * _inductor.DCR * Ac * (Rout() + _capacitor.MaxESR) * _capacitor.Value) * s;
           double den3 = _voltsIn * _inductor.DCR * Ac + vf2i*Rout() ;

           Complex den = den1 + den2 + den3;

           return (num / den);
       }
    }
}
