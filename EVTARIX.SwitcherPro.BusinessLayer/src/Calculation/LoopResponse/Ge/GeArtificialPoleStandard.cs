/*
 * Models a single real pole at PoleFreqHz, giving the response 1/(1 + s/ω) with ω = 2π·PoleFreqHz.
 * The pole frequency is validated against the behaviors inherited from the base classes each time
 * it is set.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge
{
    public class GeArtificialPoleStandard : GeBase
    {
        private double _PoleFreqHz;

        public double PoleFreqHz
        {
            get
            {
                return _PoleFreqHz;
            }
            set
            {
                _PoleFreqHz = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }

        public override Complex CalculateResponse(Complex s)
        {
            // At s = 0 the result is 1, and at s = j·2π·PoleFreqHz it is 1/(1 + j), whose
            // magnitude is 1/√2, about −3 dB.
            Complex ges = 1 / (1 + s / (2 * Math.PI * _PoleFreqHz));
            return ges;
        }

        public GeArtificialPoleStandard(double poleFreqHz)
        {
            // This must come before PoleFreqHz is assigned, because the setter validates against
            // the current ValueBehavior.
            ValueBehavior = ValidationUtilities.ValueBehavior.MustBeGreaterThanZero;
            PoleFreqHz = poleFreqHz;
        }

        public GeArtificialPoleStandard(double poleFreqHz, ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior)
        {
            // Both behaviors are set first, so the PoleFreqHz setter applies the caller's rules
            // rather than the base defaults.
            ValueBehavior = valueBehavior;
            ViolationBehavior = violationBehavior;
            PoleFreqHz = poleFreqHz;
        }
    }
}
