/*
 * Supplies power-stage and compensation phase in degrees, evaluating CmtLoopResponseAngleFunction
 * and CmtGeBlock at s = 2π·freq·j, where j is (0, −1). A NaN result becomes phase 0 plus a failed
 * OperationResult naming the frequency, so callers must check Success rather than trust the phase.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    using System;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    public class GainPhaseCalculatorCMTBase:GainPhaseCalculator
    {
        protected override OperationResult CalcPhasePowerStage(double freq, out double phase)
        {
            OperationResult retValue = new OperationResult(true, "CalcPhasePowerStage complete");

            phase = CmtLoopResponseAngleFunction(2 * Math.PI * freq*j);
            if (double.IsNaN(phase))
            {
                phase = 0;
                retValue.Success = false;
                retValue.UserMessage = string.Format("Unable to calculate CMT power stage phase at frequency {0}",
                    freq);
            }

            // Converts radians to degrees with the sign flipped, so 1.0 rad becomes about −57.3°;
            // the NaN case arrives here as 0 and stays 0.
            phase = phase * (-180 / Math.PI);
            return retValue;
        }

        protected override OperationResult CalcPhaseCompensation(double freq, out double phase)
        {
            OperationResult retValue = new OperationResult(true, "CalcPhaseCompensation Complete.");

            double p = CmtGeBlock.CalculateResponseClosedLoop(2 * Math.PI * freq * j).phase;
            
            if (double.IsNaN(p))
            {
                phase = 0;
                retValue.Success = false;
                retValue.UserMessage = string.Format("Unable to calculate CMT phase compenesation stage phase at frequency {0}", 
                    freq);
            }
            else
            {
                // Phases of 90° or more are first lowered by 360°, so p = 120 yields 240 while p =
                // 45 yields −45.
                if (p >= 90)
                {
                    p = -360 + p;
                }
                phase = -p;
            }
            return retValue;
        }

        private Complex j = new Complex(0, -1);
    }
}
