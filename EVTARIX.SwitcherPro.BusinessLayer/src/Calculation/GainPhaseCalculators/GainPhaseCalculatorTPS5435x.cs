using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Uses fixed, fitted internal compensation values instead of user components. R3, R5, C6 and
    /// C8 are set in the constructor, and RF and CF are not exposed.
    /// </summary>
    public class GainPhaseCalculatorTPS5435x : GainPhaseCalculatorTPS54350
    {
        private double _RF;
        private double _CF;
        /// <summary>
        /// These are fixed pole, zero and integrator crossover frequencies in hertz.
        /// CalcPolesNZeroesInternalComponents reports them as they are, without computing them from
        /// the components.
        /// </summary>
        private double _FreqInt = 1631.0;
        private double _FreqZ1 = 2587.0;
        private double _FreqZ2 = 4777.0;
        private double _FreqP1 = 87488.0;
        private double _FreqP2 = 115330.0;

        /// <summary>
        /// GainPhaseCalculatorTPS5435x Class Constructor
        /// This class preforms calculations using the GainPhaseCalculator base class but 
        /// overrides the compensation calculations with fixed internal component values.
        /// </summary>
        public GainPhaseCalculatorTPS5435x()
        {
            //Overwrite the RC and CC values with the static values from the spec sheet since 
            //this system uses a fitted set of values
            // Internal Comp info
            _R3 = 2.27 * Math.Pow(10, 6);
            _R5 = 208 * 1000;
            _C6 = 27.1 * Math.Pow(10, -12);
            _C8 = 8.75 * Math.Pow(10, -12);

            // These external compensation components are not available to the user
            _RF = 2.3 * Math.Pow(10, 6);
            _CF = 0.6 * Math.Pow(10, -12);
        }

        public double FreqInt { get { return _FreqInt; } }
        public double FreqZ1 { get { return _FreqZ1; } }
        public double FreqZ2 { get { return _FreqZ2; } }
        public double FreqP1 { get { return _FreqP1; } }
        public double FreqP2 { get { return _FreqP2; } }

        /// <summary>
        /// The setters are empty, so assignments from shared code are silently ignored and the
        /// fitted values stay in place. R1, R2 and C7 keep whatever the base class holds.
        /// </summary>
        public override double R1 { get { return _R1; } set { } }
        public override double R2 { get { return _R2; } set { } }
        public override double R3 { get { return _R3; } set { } }
        public override double R5 { get { return _R5; } set { } }
        public override double C7 { get { return _C7; } set { } }
        public override double C8 { get { return _C8; } set { } }
        public override double C6 { get { return _C6; } set { } }

        protected override OperationResult CalcAmplitudeCompensation(double freq, out double Gain)
        {
            // The magnitude is the same for s and its conjugate, so using -j here gives the same
            // gain as +j. The phase method uses +j, and that sign does matter for phase.
            Complex cmpj = new Complex(0, -1);
            // s = j·2π·f. For example, f = 1 kHz gives a magnitude of
            // |s| ≈ 6283 rad/s.
            Complex gcompGain = gcomp1((Complex)Constants.TwoPi * freq * cmpj);

            //Calculate the amplitude of the gain.
            double mag = 20.0 * Math.Log10(Math.Abs(gcompGain.mag));
            Gain = mag;
            return new OperationResult(true, "CalcAmplitudeCompensation Complete.");
        }

        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Complex cmpj = new Complex(0, 1);
            Complex gcompGain = gcomp1((Complex)Constants.TwoPi * freq * cmpj);

            //Calculate the phase of the gain.
            double angle = gcompGain.Angle(true, false);
            Phase = angle;
            return new OperationResult(true, "CalcPhaseCompensation Complete.");
        }

        /// <summary>
        /// Computes the compensation transfer function at s. The error amplifier response
        /// WerrorAmp(s) is combined with the C6/R3 branch and the R5/C8 branch in parallel with R1.
        /// The result is then scaled by the divider formed by RF and CF, which gives (1/sCF)/(RF +
        /// 1/sCF).
        /// </summary>
        private Complex gcomp1(Complex s)
        {
            Complex Rc = new Complex();
            Complex Rb = new Complex();
            Complex Rx = new Complex();

            Rc = 1 / (s * this.C6) + R3;
            Rb = (R5 + 1 / (s * C8)) * R1;
            Rx = (1 / (s * C8) + R5 + R1);

            Complex Rt1 = new Complex();
            Complex Rt2 = new Complex();
            Complex Rt3 = new Complex();
            Complex Rt4 = new Complex();
            Complex Rt5 = new Complex();

            Rt5 = WerrorAmp(s);
            Complex outputVolts = new Complex();
            Rt1 = -1 * Rc / (Rc + Rb / Rx) * Rt5;
            Rt2 = Rb / Rx / (Rc + Rb / Rx) * Rt5 + 1;
            Rt3 = 1 / (s * this._CF);
            Rt4 = _RF + Rt3;
            outputVolts = Rt1 / Rt2 * (Rt3 / Rt4);
            return outputVolts;
        }

        /// <summary>
        /// Reports the fixed fitted frequencies instead of deriving them, because the internal
        /// components cannot be changed.
        /// </summary>
        public override OperationResult CalcPolesNZeroesInternalComponents()
        {
            _Fz1 = this.FreqZ1;
            _Fz2 = this.FreqZ2;
            _Fp1 = this.FreqP1;
            _Fp2 = this.FreqP2;
            _freqIntegratorPoleCrossOver = this.FreqInt;
            return new OperationResult(true, "Poles N Zeroes calculated successfully");
        }
    }
}
