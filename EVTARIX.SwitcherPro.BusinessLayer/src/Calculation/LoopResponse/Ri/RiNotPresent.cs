/*
 * Supplies a constant complex response of 0 + 0i for every frequency s, acting as an additive
 * identity.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ri
{
    public class RiNotPresent : LoopResponseBase
    {
        //
        //Implement the class LoopResponseBase
        //

        public override Mathematics.Complex CalculateResponse(Mathematics.Complex s)
        {
            return new Mathematics.Complex(0,0);
        }
    }
}
