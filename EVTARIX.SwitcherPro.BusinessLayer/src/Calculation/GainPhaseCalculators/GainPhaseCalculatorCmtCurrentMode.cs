using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// contains the methods for CMT converter freq and R3 calcs
    /// 
    /// the Iout.pl function is used in many places of the legacy code but was always verbatim
    /// currentOut.
    /// </summary>
    public class GainPhaseCalculatorCmtCurrentMode : GainPhaseCalculator
    {
        protected override void calcFreqCrossover()
        {
            // this is a replacement function for range_f_converter()
            
            double midF, Phase;
            
            var minF = 1000.0;
            // Upper search bound is a fraction of the switching frequency, not the fixed 70 kHz
            // used elsewhere.
            var maxF = _kAgressive * freqSwitching;
           
            midF = maxF;
            double TERM1 = -175 + _phaseMarginTarget;

            int counter = 0;

            CalcPhasePowerStage(midF, out Phase);

            // A NaN phase leaves the previous crossover target unchanged.
            if (double.IsNaN(Phase)) return;

            // within Phase margin, use maximum
            if (Phase > TERM1)
            {
                _freqCrossOverTarget = midF;
                return;
            }

            while (counter < 20)
            {
                //BinarySearch
                counter = counter + 1;

                midF = (minF + maxF) / 2;
            
                CalcPhasePowerStage(midF, out Phase);

                // A 0.5 degree band on either side of the threshold ends the search early.
                if (Phase > (TERM1 + .5))
                {
                    minF = midF;
                }
                else if ((Phase + .5) < TERM1)
                {
                    maxF = midF;
                }
                else
                {
                    _freqCrossOverTarget = midF;
                    break;
                }
            }


            // This also runs after the break, but midF is the same value, so the target is
            // unchanged.
            _freqCrossOverTarget = midF;
        }

        protected override double CalcLowLimitForCrossOver()
        {
            CalcFreqLCCorner();//FOR setting LCCornerF, UNNECESSARY BUT HERE FOR SAFETY
            var a = 1000; //LCCornerF
            return a;
        }

        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
           //within the Kit code, the _voltsReference
            // should be a ratio of VDDFB/VREF, and VREF was then always 1.0
            // HOWEVER, attenuation is included in the error amp HF gain

            _R3 = CalcValueForR3Type2CompBasedOnCrossOverFreq_CurrentModeCMT();
        }
    }
}
