/*
 * Computes the phase of a CMT compensation stage for voltage-mode buck designs by evaluating
 * CmtGeBlock's closed-loop response. It also runs the base gain-margin search from 1000 Hz up to
 * half the switching frequency.
 */
using System;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Calculator class supporting CMT compensation for voltage mode buck controllers.
    /// </summary>
    public class GainPhaseCalculatorCmtVoltageMode : GainPhaseCalculator
    {
        protected override OperationResult CalcPhaseCompensation(double freq, out double phase)
        {
            OperationResult result = new OperationResult(true, "CalcPhaseCompensation Complete.");

            double calcPhase = CmtGeBlock.CalculateResponseClosedLoop(2 * Math.PI * freq * _imaginaryNumber).phase;
            // A NaN phase is reported as a failed result with phase set to 0 rather than by
            // throwing, so callers must check Success.
            if (double.IsNaN(calcPhase))
            {
                phase = 0;
                result.Success = false;
                result.UserMessage = string.Format("Unable to calculate CMT phase compenesation stage phase at frequeny {0}", freq);
            }
            else
            {
                // Phases of 90 or more are wrapped down by 360 before the sign flip: 120 becomes
                // -240 and is returned as 240, while 45 is returned as -45.
                if (calcPhase >= 90)
                {
                    calcPhase = -360 + calcPhase;
                }
                phase = calcPhase * -1;
            }

            return result;
        }
        public override double CalculateGainMargin(out double PhaseXoverPoint)
        {
            double freq, maxFreq;

            freq = 1000.0;
            maxFreq = _freqSwitching/2.0;
            return CalculateGainMargin(freq, maxFreq, out PhaseXoverPoint);
        }
        Complex _imaginaryNumber = new Complex(0, -1);
    }
}
