/*
 * Defines a loop-response block whose response is zero at every complex frequency s. Multiplying
 * by it zeroes a product, and adding it leaves a sum unchanged.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gi
{
    public class GiNotPresent : LoopResponseBase
    {
        //////////////////////////////////////////////////////////////////////////////////////
        //// INHERITED PUBLIC METHODS
        //////////////////////////////////////////////////////////////////////////////////////

        public override Complex CalculateResponse(Complex s)
        {
            // The input s is ignored, and each call builds a new zero value.
            return new Complex(0, 0);
        }// CalculateResponse


    }// class GiNotPresent
}
