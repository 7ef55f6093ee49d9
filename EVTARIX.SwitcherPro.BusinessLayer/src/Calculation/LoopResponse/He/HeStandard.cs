/*
 * Evaluates the complex frequency term H(s) = sT / (e^(sT) − 1), where T is the switching period 1
 * / FreqSwitching. The switching frequency passes through ValidationUtilities.ValidateDouble each
 * time it is assigned, under the ValueBehavior and ViolationBehavior in force at that moment.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.He
{
    public class HeStandard : LoopResponseBase
    {
        private double _FreqSwitching;

        public double FreqSwitching
        {
            get { return _FreqSwitching; }
            protected set 
            { 
                _FreqSwitching = ValidationUtilities.ValidateDouble(value, this.ValueBehavior, this.ViolationBehavior); 
            }
        }

        public override Complex CalculateResponse(Complex s)
        {
            // T is the switching period. For example, FreqSwitching = 100000 gives T = 1e-5 s, so
            // s = j·2π·10000 makes sa = j·0.2π ≈ j0.628.
            double t = 1 / _FreqSwitching;
             
            Complex sa = s * t;
            Complex saexpmin1 = (Complex.Pow(Math.E, sa) - 1);
            
            // At s = 0 both sa and e^sa − 1 are zero, so the expression is 0/0 there.
            Complex H = sa / saexpmin1;


            return H;
        }

        public HeStandard(double freqSwitching)
        {
            // ValueBehavior is set before FreqSwitching because the setter validates against it.
            // ViolationBehavior keeps whatever value the base class already holds.
            this.ValueBehavior = ValidationUtilities.ValueBehavior.MustBeGreaterThanZero;
            this.FreqSwitching = freqSwitching;
        }

        public HeStandard(double freqSwitching, ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior)
        {
            // Both behaviours are assigned before FreqSwitching because its setter reads them
            // during validation.
            this.ValueBehavior = valueBehavior;
            this.ViolationBehavior = violationBehavior;

            this.FreqSwitching = freqSwitching;
        }

    }
}
