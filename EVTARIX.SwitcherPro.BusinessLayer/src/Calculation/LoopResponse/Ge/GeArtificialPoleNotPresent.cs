/*
 * Supplies a constant complex response of 1 + 0i for every frequency s, so it acts as a
 * multiplicative identity wherever this response is used.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge
{
    public class GeArtificialPoleNotPresent : GeBase
    {
        public override Complex CalculateResponse(Complex s)
        {
            return new Complex(1, 0);
        }
    }
}
