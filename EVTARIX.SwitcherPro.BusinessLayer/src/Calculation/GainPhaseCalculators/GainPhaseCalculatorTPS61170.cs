/*
 * Computes the small-signal loop of a boost-type stage with an inner inductor-current loop and a
 * transconductance error amplifier. SetInputParameters must run first: it validates and stores the
 * operating point, binds the amplifier, and derives Roc and Coc from it. Wpt combines the
 * duty-to-output response Gvd and the duty-to-current response Gid with the modulator gain Fm and
 * the term He. WerrorAmp gives the bare amplifier and Wcomp the amplifier with its divider and
 * compensation network. _R3 is sized from the power-stage gain at the crossover target, and
 * CalcPhasePowerStage reports the stage phase in degrees.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS61170 : GainPhaseCalculator
    {
        /// <summary>
        /// Aol, Gma and Bw read and write straight through to _errorAmplifier, so they reflect
        /// whichever amplifier SetInputParameters last stored. Gma casts it to AmplifierTransAmp
        /// and throws InvalidCastException for any other amplifier type.
        /// </summary>
        public double Aol { get { return _errorAmplifier.gainDcVoltsPerVolt; } set { _errorAmplifier.gainDcVoltsPerVolt = value; } }
        public double Gma { get { return ((AmplifierTransAmp)_errorAmplifier).Gm; } set { ((AmplifierTransAmp)_errorAmplifier).Gm = value; } }
        public double Bw { get { return _errorAmplifier.freqBandwidth; } set { _errorAmplifier.freqBandwidth = value; } }

        /// <summary>
        /// SetInputParameters overwrites Ri, Vd, Roc and Coc, while Sn_Calculate and Se_Calculate
        /// return their results without writing the Sn or Se properties.
        /// </summary>
        public double Ri { get { return _Ri; } set { _Ri = value; } }
        public double Roc { get { return _Roc; } set { _Roc = value; } }
        public double Coc { get { return _Coc; } set { _Coc = value; } }
        public double Se { get { return _Se; } set { _Se = value; } }
        public double Sn { get { return _Sn; } set { _Sn = value; } }

        public double Vd { get { return _Vd; } set { _Vd = value; } }

        protected double r_timing;

        protected double _gma;
        protected double _Bw;
        protected double _Ri;
        protected double _Roc;
        protected double _Coc;
        protected double _Se;
        protected double _Sn;
        protected double _Vd;

        public double Rtiming { get { return r_timing; } set { r_timing = value; } }

        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout, double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty, double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            // _Controller and, further down, _R1 and _R2 are stored before later checks, so a call
            // that fails afterwards still leaves them changed.
            _Controller = _Cont;           //Added support for Mode switching parameters
            if (Vin <= 0) { return new OperationResult(false, "Bad Vin"); }
            if (Vout <= 0) { return new OperationResult(false, "Bad Vout"); }
            // Only Vout ≥ Vin passes; with Vin > 0 and a non-negative diode drop, this keeps Duty
            // = 1 − Vin/(Vout + drop) in [0, 1) for the stage models.
            if (Vout < Vin) { return new OperationResult(false, "Vin must be greater than Vout"); }
            if (Iout <= 0) { return new OperationResult(false, "Bad Iout"); }

            if (RdsonTtotal <= 0) { return new OperationResult(false, "Bad RdsonTtotal"); }
            // RdsonTtotal must lie in (0, 10], and FreqSW must be at least 1.
            if (RdsonTtotal > 10) { return new OperationResult(false, "Bad RdsonTtotal"); }
            if (FreqSW < 1) { return new OperationResult(false, "Bad Freq Switching"); }
            if (L <= 0) { return new OperationResult(false, "Bad L Value"); }
            if (ResistanceL <= 0) { return new OperationResult(false, "Bad L resitance value"); }
            if (CapESRMax <= 0) { return new OperationResult(false, "Bad ESRMax Value"); }
            if (CapValue <= 0) { return new OperationResult(false, "Bad Cap Value"); }
            if (CapQty <= 0) { return new OperationResult(false, "Bad Cap Qty"); }
            // The top divider resistor may be 0, but the bottom one must be positive.
            if (RTopDividerValue < 0 || RBotDividerValue <= 0) { return new OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated."); }
            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;

            if (ErrorAmpInstance != null)
            {
                _errorAmplifier = ErrorAmpInstance;
            }
            else
            {
                return new OperationResult(false, "Bad Error Amplifier Instance");
            }
            // These fixed values replace any Ri or Vd set earlier through the properties.
            Ri = .11;
            Vd = .42;

            // These read Aol, Gma and Bw from the amplifier just stored, so they must follow that
            // assignment. Roc = Aol/Gma and Coc = Gma/(2π·Bw); e.g. Aol 1000 and Gma 0.0001 give
            // Roc = 1e7.
            Roc = Aol / Gma;
            Coc = Gma / (2 * Math.PI * Bw);

            _voltsIn = Vin;
            _voltsOut = Vout;
            _voltsReference = Vref;
            _currentOut = Iout;
            _resistanceFETtop = RdsonTtotal;
            _freqSwitching = FreqSW;
            _inductor.Value = L;
            _inductor.DCR = ResistanceL;
            _capacitor.Value = CapValue;
            _capacitor.Quantity = CapQty;
            _capacitor.MaxESR = CapESRMax;
            _kAgressive = Kagr_Val;
            _kPulseWidthModulator = KPWM_val;
            _phaseMarginTarget = PhaseTarget;
            // The required phase margin is fixed at 45 whatever PhaseTarget is.
            _phaseMarginRequired = 45;
            _voltageDropDiode = LowSideDiodeVoltage;

           // These run last, after every field is stored, so they see the new operating point.
           CalcFreqESRZero();
           calcFreqCrossover();

            return new OperationResult(true, "Set Inputs Completed Successfully");

        }

        



        protected Complex GM(Complex s)
        {
            Complex Gm;
            double Cf = 7 * (Math.Pow(10, -12));
            double Ra = 150 * (Math.Pow(10, 3));
            double R5 = 10 * Math.Pow(10, 3);
            // Fixed network with Cf = 7e-12, Ra = 150e3 and R5 = 10e3. At DC it reduces to 2/(2·R5
            // + Ra) = 2/170000 ≈ 1.18e-5. The zero is at 1/(Cf·Ra) rad/s and the pole at (2·R5 +
            // Ra)/(Cf·2·R5·Ra) rad/s.
            Gm = 2 * ((1 + (s * Cf * Ra)) / ((2 * R5) + Ra + (s * Cf * 2 * R5 * Ra)));
            return Gm;
        }

        //Small Signal Gain power Stage
        protected Complex He(Complex S)
        {
            // Equals 1 at s = 0 and adds a first-order term s/(−2·fs) and a second-order term
            // s²/(π·fs)², both scaled by the switching frequency.
            Complex wpt = (1 + (S / (-2 * freqSwitching)) + (S * S) / (Math.Pow(Math.PI * freqSwitching, 2)));
            return wpt;
        }

        /// <summary>
        /// Sn = (Vout + Vd − Vin)·Ri / L. With Vin 5, Vout 12, L 10e-6, Vd 0.42 and Ri 0.11 this is
        /// 7.42·0.11/1e-5 ≈ 81,600. The local Sn shadows the property, which stays unchanged.
        /// </summary>
        protected double Sn_Calculate() { double Sn = 0;  Sn = ((_voltsOut + Vd - _voltsIn) * Ri) / (_inductor.Value); return Sn; }
        /// <summary>
        /// Here 1 − Dmax equals Vin/(Vout + Vd), so the same example gives 1 − Dmax ≈ 0.403 and Se
        /// = 1e-5/(0.403·2.38e-10) ≈ 104,000.
        /// </summary>
        protected double Se_Calculate() { double Se = 0; double Dmax; Dmax = 1 - (_voltsIn / (_voltsOut + Vd)); Se = 0.00001 / ((1 - Dmax) * 2 * 11.9 * 0.00000000001); return Se; }
        /// <summary>
        /// Fm = fs/(Sn + Se); with fs = 1 MHz and the numbers above this is 1e6/186,000 ≈ 5.4.
        /// </summary>
        protected double Fm() { double Fm = -1; Fm = freqSwitching / (Sn_Calculate() + Se_Calculate()); return Fm; }
        //Small Signal Gain Power Stage
        protected override Complex Wpt(Complex s)
        {
            Complex Ic;
            // Wpt = Fm·Gvd / (1 + Fm·Gid·0.11·He), so the inductor-current path divides the open
            // duty-to-output path. This 0.11 is a separate literal from the Ri property that Fm
            // depends on.
            double _current_emulated = .11;
            double Fm = this.Fm();
            Complex Num = Fm * Gvd(s);
            Complex Den = (1 + ((Gid(s) * _current_emulated * He(s)) * Fm));
            Ic = Num / Den;
            return Ic;
        }

        private Complex Gvd(Complex s)
        {

            Complex Vd;
            // Rload = Vout/Iout; SetInputParameters rejects Iout ≤ 0 before this can run on its
            // values.
            double Rload = _voltsOut / _currentOut;
            Complex Den = Rload * ((_capacitor.Value * _capacitor.MaxESR * s) + 1);
            double VdiodeDrop = _voltageDropDiode;
            // Duty uses the stored diode drop. With Vin 5, Vout 12 and 0.42 it is 1 − 5/12.42 ≈
            // 0.597, and Id = Iout/(1 − Duty) ≈ 2.48·Iout.
            double Duty = 1 - (_voltsIn / (_voltsOut + VdiodeDrop));
            double Duty2 = Math.Pow(Duty, 2);
            double Term1 = (Duty - 1) * _voltsOut;

            double Id = (_currentOut) / (1 - Duty);
            double Term2 = (Id) * _inductor.DCR;

            double Rds = _resistanceFETtop;
            double Term3 = ((2 * Duty) - Duty2) * Id * Rds;
            Complex Term4 = Id * _inductor.Value * s;

            Complex Num = Term1 + Term2 + Term3 + Term4;
            // The load-and-ESR factor multiplies the numerator rather than dividing it, so Num =
            // Rload·(C·ESR·s + 1)·(Term1 + Term2 + Term3 + Term4).
            Num = Den * Num;

            Complex TermDen1 = _capacitor.Value * _inductor.Value * (Rload + _capacitor.MaxESR) * Complex.Pow(s, 2);
            double TermDen2 = _inductor.Value + (_capacitor.Value * (Rload + _capacitor.MaxESR) * _inductor.DCR);
            double TermDen3 = _capacitor.Value * Math.Pow(1 - Duty, 2) * Rload * _capacitor.MaxESR;
            double TermDen4 = _capacitor.Value * Duty2 * (Rload + _capacitor.MaxESR) * Rds;
            Complex TermDen5 = ((TermDen2 + TermDen3 + TermDen4) * s);
            double TermDen6 = _inductor.DCR + (Math.Pow(1 - Duty, 2) * Rload) + (Duty2 * Rds);

            // Second order in s: L·C·(Rload + ESR)·s², a first-order term, and the DC sum DCR + (1
            // − D)²·Rload + D²·Rds. Gid rebuilds the same denominator from the same fields.
            Complex Den2 = TermDen1 + TermDen5 + TermDen6;

            Vd = Num / Den2;

            return Vd;

        }
        private Complex Gid(Complex s)

        {
            Complex Result;
            double Rload = _voltsOut / _currentOut;
            double CombinedRes = Rload + _capacitor.MaxESR;
            double Term1 = _capacitor.Value * CombinedRes * _voltsOut;
            double Duty = 1 - _voltsIn / (_voltsOut + _voltageDropDiode);
            double Id = (_currentOut) / (1 - Duty);
            double _term2 = (_capacitor.Value) * Id * Rload * _capacitor.MaxESR * (1 - Duty);
            double _term3 = 2 * _capacitor.Value * Duty * Id * CombinedRes * _resistanceFETtop;
            // The numerator is first order: s·C·(Rload + ESR)·Vout plus the ESR and Rds
            // corrections. Term6 adds the DC part (1 − D)·Id·Rload − 2·D·Id·Rds + Vout.
            Complex TermNum = (s * Term1) + _term2 - _term3;
            double Term4 = (1 - Duty) * Id * Rload;
            double Term5 = 2 * Duty * Id * _resistanceFETtop;
            double Term6 = Term4 - Term5 + _voltsOut;

            Complex Num = TermNum + Term6;

            Complex term3_den = _capacitor.Value * _inductor.Value * CombinedRes * Complex.Pow(s, 2);
            double term4_den = _inductor.Value + _capacitor.Value * CombinedRes * _inductor.DCR;
            double Term5_den = _capacitor.Value * Math.Pow(1 - Duty, 2) * Rload * _capacitor.MaxESR;
            double Term6_den = _capacitor.Value * Math.Pow(Duty, 2) * CombinedRes * _resistanceFETtop;
            Complex Term7_den = (term4_den + Term5_den + Term6_den) * s;
            double Term8_den = _inductor.DCR + (Math.Pow(1 - Duty, 2) * Rload) + (Math.Pow(Duty, 2) * _resistanceFETtop);
            Complex Den = term3_den + Term7_den + Term8_den;

            Result = Num / Den;
            return Result;
        }
        protected Complex gm_amp(Complex S)
        {
            Complex gm;
            double Ra = 1e-17;
            double Cf = 1e19;

            // Ro and Cp are rebuilt from the live amplifier properties rather than read from Roc
            // and Coc, so the two agree only while those properties are unchanged.
            double Ro = Aol / Gma;
            double Cp = Gma / (2 * Math.PI * Bw);
            // Reads _C6, _C7, _R1, _R2 and _R3 from the base state. _R1 and _R2 are set by
            // SetInputParameters and _R3 by CalcValueForR3Type2CompBasedOnCrossOverFreq, so those
            // must run first.
            Complex Xc1 = 1 / (S * (_C7 + Cp));
            Complex Xc2 = 1 / (S * _C6);

            // term1 is the reciprocal of the summed admittances 1/Xc1, 1/(R3 + Xc2), 1/Ro and
            // 1/Cf.
            Complex term1 = 1 / ((1 / Xc1) + ((1 / (_R3 + Xc2)) + (1 / Ro) + (1 / Cf)));
            // term2 is the ratio R2 / (R2 + Z), where Z is R1 in parallel with Cf + 1/(s·Ra).
            Complex term2 = _R2 / (_R2 + (1 / ((1 / _R1) + (1 / (Cf + (1 / (S * Ra)))))));
            gm = Gma * term2 * term1;

            return gm;

        }

        protected override double CalcLowLimitForCrossOver()
        {
            // Called for its effect on base-class state; the limit returned is always 100.
            this.CalcFreqLCCorner();
            double lowLimit;
            lowLimit = 100;

            return lowLimit;
        }

        protected double CalcFreqDominantPole(double TotalOutputCapacitance, double Vout, double Iout)
        {
            double FdominantPole = 0;
            double Rload = 0;

            // Returns −1 as a marker when Iout ≤ 0, or when Rload or the capacitance is not
            // positive. Otherwise the result is 1/(2π·C·Rload): 100e-6 F at 12 V and 0.1 A (120 Ω)
            // gives about 13.3 Hz.
            if (Iout > 0)
            {
                Rload = Vout / Iout;
            }
            else
            {
                return -1;
            }

            if ((Rload > 0) && (TotalOutputCapacitance > 0))
            {
                FdominantPole = 1 / (2 * Math.PI * TotalOutputCapacitance * Rload);
            }
            else
            {
                FdominantPole = -1;
            }
            return FdominantPole;
        }

        /// <summary>
        /// This method calculates the value of R3 based on the gain of the power stage at the crossover frequency target
        /// </summary>
        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double AmplitudeAtXoverFreq = 0;
            CalcAmplitudePowerStage(this._freqCrossOverTarget, out  AmplitudeAtXoverFreq);
            // Converts decibels back to a linear ratio, e.g. −20 dB becomes 0.1.
            double VoutAmplitude = Math.Pow(10, (AmplitudeAtXoverFreq / 20));

            // Since Roc = Aol/Gma from SetInputParameters, this solves Gma·R3·(Vref/Vout)·|G| = 1
            // for R3, giving Vout/(Gma·Vref·|G|).
            this._R3 = (_voltsOut * Roc) / (Aol * _voltsReference * VoutAmplitude);
        }

        protected Complex gm_amp_ideal(Complex S)
        {
            Complex gm;
            double Aol = this.Aol;
            double Bw = this.Bw;
            double Gm = this.Gma;

            double Ro = Aol / Gm;
            double Cp = Gm / (2 * Math.PI * Bw);
            Complex Xc1 = 1 / (S * (Cp));

            // term1 = Ro/(1 + s·Ro·Cp), so gm equals Gm·Ro = Aol at DC, with one pole at Bw/Aol
            // Hz; Aol 1000 and Bw 1 MHz put the pole at 1 kHz.
            Complex term1 = 1 / ((1 / Xc1) + (1 / Ro));
            gm = Gm * term1;

            return gm;

        }


        protected override Complex WerrorAmp(Complex s)
        {
            // The bare amplifier, without the divider and compensation network that Wcomp
            // includes.
            var result = gm_amp_ideal(s);
            return result;
        }

        protected override Complex Wcomp(Complex s)
        {
            return gm_amp(s);
        }
        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            double Angle;
            // The frequency is placed on the negative imaginary axis, s = −j·2πf.
            Complex Num = new Complex(0, -1);
            try
            {
                Angle = this.Angpt(2 * Math.PI * freq * Num);
                // Converts radians to degrees with the sign flipped, then shifts by 180; e.g. an
                // Angpt result of π/2 becomes −90 + 180 = 90.
                Angle = Angle * (-180 / Math.PI);
                Angle = Angle + 180;
            }
            catch (Exception)
            {
                // Any exception from Angpt gives Phase 0 and a failed result.
                Phase = 0;
                return new OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
            }
            Phase = Angle;

            // Positive angles are moved down by 360, so the 90 above is reported as −270; any
            // Angle up to 360 ends at or below 0.
            if (Angle > 0)
            {
                Phase = Angle - 360;
            }
            else
            {
                Phase = Angle;
            }

            return new OperationResult(true, "");
        }

    }
}
