/*
 * Models the small-signal loop of a converter that runs as a buck when Vin exceeds Vout and as a
 * boost otherwise, supplying the base GainPhaseCalculator with the transfer functions and phases
 * it asks for. SetInputParameters must run first. It validates the inputs and stores them in base
 * fields. It then fixes the mode, duty, divider gain and feedback divider resistors before calling
 * the base ESR-zero, crossover and dominant-pole steps. The power stage (Wpt, Angpt) combines a
 * current-sense term Rs, the output capacitor and load network, a divider term and, in boost mode,
 * a right-half-plane zero. The compensator (Wcomp, WerrorAmp) comes from GVA and G_VA, and both
 * phase methods evaluate at s = -j2πf.
 */
using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS6300x : GainPhaseCalculator
    {
        /// <summary>
        /// gm, Rzi and Czi are fixed in the constructor and feed only gca_buck_value and
        /// fz_ca_buck.
        /// </summary>
        protected double gm;
        protected double Rzi;
        protected double Czi;
        protected double gca_buck_value;
        protected double fz_ca_buck;
        /// <summary>
        /// Set to Vin/2 in SetInputParameters, so the Vin/Vs_buck ratio in G_currentLoop_pwr_buck
        /// is always 2.
        /// </summary>
        protected double Vs_buck;
        /// <summary>
        /// Divider gain at DC; in boost mode it also carries the (1 − Duty) factor.
        /// </summary>
        protected double G_div;
        /// <summary>
        /// True whenever Vin is not greater than Vout, so equal voltages select boost.
        /// </summary>
        protected bool boostMode;
        protected double Duty;
        /// <summary>
        /// RLower and RUpper are used only to form ARfb, and ARfb is used only by Rdiv.
        /// </summary>
        protected double RLower;
        protected double RUpper;
        protected double ARfb;

        /// <summary>
        /// Set in SetInputParameters and read only by Rdiv; G_VA declares its own local Czero.
        /// </summary>
        protected double Czero;
        protected double Rseries;

        /// <summary>
        /// fz_ca_buck needs only Rzi and Czi, so the order of the two calls does not matter; with
        /// these values gca_buck_value = 16e-6 × 250000 = 4 and fz_ca_buck = 1/(2π × 250000 ×
        /// 2e-11) ≈ 31831.
        /// </summary>
        public GainPhaseCalculatorTPS6300x()
        {
            gm = 16e-6;
            Rzi = 250000;
            Czi = 2e-11;
            fz_ca_buck = calc_fz_ca_buck();
            gca_buck_value = cal_gca_Buck();
        }

        public override Engine.OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout,
         double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty,
         double CapESRMax, double KPWM_val, Engine.Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget,
         double LowSideDiodeVoltage, Engine.Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            // Stored before any check, and _R1/_R2 are stored before the error-amplifier check, so
            // these survive a failed call while the other fields keep their previous values.
            _Controller = _Cont;
            if (Vin <= 0)
            {
                return new Engine.OperationResult(false, "Bad VinMin");
            }

            if (Vout <= 0)
            {
                return new Engine.OperationResult(false, "Bad Vout");
            }

            if (Iout <= 0)
            {
                return new Engine.OperationResult(false, "Bad Iout");
            }

            if (RdsonTtotal <= 0)
            {
                return new Engine.OperationResult(false, "Bad RdsonTtotal");
            }

            if (RdsonTtotal > 10)
            {
                return new Engine.OperationResult(false, "Bad RdsonTtotal");
            }

            if (FreqSW < 1)
            {
                return new Engine.OperationResult(false, "Bad Freq Switching");
            }

            if (L <= 0)
            {
                return new Engine.OperationResult(false, "Bad L Value");
            }

            if (ResistanceL <= 0)
            {
                return new Engine.OperationResult(false, "Bad L resitance value");
            }

            if (CapESRMax <= 0)
            {
                return new Engine.OperationResult(false, "Bad ESRMax Value");
            }

            if (CapValue <= 0)
            {
                return new Engine.OperationResult(false, "Bad Cap Value");
            }

            if (CapQty <= 0)
            {
                return new Engine.OperationResult(false, "Bad Cap Qty");
            }


            // The top divider resistor may be zero, which makes GVA and G_VA fall back to
            // Get_Internal_R1; the bottom one must be positive.
            if (RTopDividerValue < 0 || RBotDividerValue <= 0)
            {
                return new Engine.OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated.");
            }
            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;

            if (ErrorAmpInstance != null)
            {
                _errorAmplifier = ErrorAmpInstance;
            }
            else
            {
                return new Engine.OperationResult(false, "Bad Error Amplifier Instance");
            }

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
            _phaseMarginRequired = 30;

            Czero = 1E-12;
            Rseries = 5e4;

            // Example: Vin 3.6 and Vout 5 give boost with Duty = 1 − 0.72 = 0.28; Vin 12 and Vout
            // 3.3 give buck with Duty = 0.275; Vin equal to Vout gives boost with Duty 0.
            if (Vin > Vout)
            {
                boostMode = false;
            }
            else
            {
                boostMode = true;
            }

            if (boostMode)
            {
                Duty = 1 - (Vin / Vout);
            }
            else
            {
                Duty = Vout / Vin;
            }

            Vs_buck = _voltsIn / 2;
            // With Vref 0.5, Vout 5 and Duty 0.28, boost G_div = 0.1 × 0.72 = 0.072, which is also
            // the DC value of G_Rhpz's leading factor.
            if (boostMode)
                G_div = (Vref / Vout) * (1 - Duty);
            else
                G_div = Vref / Vout;

            // RUpper is chosen so that ARfb = RLower/(RUpper + RLower) reduces to Vref/Vout; for
            // Vout 5 and Vref 0.5, RUpper = 1.8e6 and ARfb = 0.1.
            RLower = 200000;
            RUpper = RLower * (Vout - Vref) / Vref;
            ARfb = RLower / (RUpper + RLower);

            // R1 and R2 are kept apart from the _R1/_R2 values stored above; the transfer
            // functions in this class read only _R1.
            R2 = 200000;
            R1 = Engine.DesignCalculations.CalculateResistorDividerTopResistor(R2, Vout, Vref);

            _voltageDropDiode = LowSideDiodeVoltage;

            // These base steps run only after every input field has been stored.
            CalcFreqESRZero();
            calcFreqCrossover();
            CalcFreqDominantPole();
            return new Engine.OperationResult(true, "Set Inputs Completed Successfully");
        }

        /// <summary>
        /// Writes gm × Rzi into gca_buck_value as well as returning it, so the constructor stores
        /// the same value twice.
        /// </summary>
        protected double cal_gca_Buck()
        {
            double ad = gca_buck_value = gm * Rzi;

            return ad;
        }

        /// <summary>
        /// Multiplies GCA_Buck by an integrator-zero factor 1 + 2π·fz_ca_buck/s, which grows
        /// without bound as s approaches zero; G_CA_Buck computes the same expression.
        /// </summary>
        protected Mathematics.Complex GCA_Buck_Closed(Mathematics.Complex S)
        {
            return GCA_Buck(S) * (1 + (fz_ca_buck * 2.0 * Math.PI / S));
        }

        protected double calc_fz_ca_buck()
        {
            double v = 1 / (2 * Math.PI * Rzi * Czi);

            return v;
        }

        /// <summary>
        /// Flat gain gca_buck_value with one pole at the error amplifier's freqBandwidth, so
        /// _errorAmplifier must already be set by SetInputParameters.
        /// </summary>
        protected Mathematics.Complex GCA_Buck(Mathematics.Complex S)
        {
            return gca_buck_value * (1 / (1 + (S / (2 * Math.PI * _errorAmplifier.freqBandwidth))));
        }

        protected Mathematics.Complex G_CA_Buck(Mathematics.Complex s)
        {
            return GCA_Buck(s) * (1 + (fz_ca_buck * 2 * Math.PI / s));
        }

        /// <summary>
        /// WerrorAmp returns GVA without the added zero, while Wcomp returns G_VA with it.
        /// </summary>
        protected override Mathematics.Complex WerrorAmp(Mathematics.Complex s)
        {
            return GVA(s);
        }

        protected override Mathematics.Complex Wcomp(Mathematics.Complex s)
        {
            return G_VA(s);
        }

        /// <summary>
        /// Keeps no external poles or zeros: every value is cleared and the result always reports
        /// success.
        /// </summary>
        public override Engine.OperationResult CalcPolesNZeroesInternalComponents()
        {
            _Fz1 = 0;
            _Fz2 = 0;
            _Fp1 = 0;
            _Fp2 = 0;
            _freqIntegratorPoleCrossOver = 0;

            return new Engine.OperationResult(true, "Poles N Zeroes calculated successfully");
        }

        /// <summary>
        /// Fixed gain 0.5 rolled off by one pole at freqQ; at s = −j2π·1e6 the magnitude drops to
        /// 0.5/√2 ≈ 0.354.
        /// </summary>
        protected Mathematics.Complex Rs(Mathematics.Complex s)
        {
            Mathematics.Complex rs;
            double rs_internal = 0.5;
            double freqQ = 1000000;

            rs = rs_internal * (1 / (1 + ((s / (2 * Math.PI * freqQ)))));

            return rs;
        }

        protected Mathematics.Complex G_currentLoop_pwr_buck2(Mathematics.Complex s)
        {
            return (Rs(s) * _voltsIn / (_voltsOut * s * _inductor.Value));
        }

        /// <summary>
        /// Load resistance is Vout/Iout, both kept positive by SetInputParameters. The capacitor
        /// branch ESR + 1/(sC) is placed in parallel with it and added to sL. Rs, doubled by the
        /// Vin/Vs_buck ratio, is then divided by that total.
        /// </summary>
        protected Mathematics.Complex G_currentLoop_pwr_buck(Mathematics.Complex s)
        {
            Mathematics.Complex Rs_, numerator, denominator, res;
            double Rload = _voltsOut / _currentOut;

            Rs_ = Rs(s) * (_voltsIn / Vs_buck);
            numerator = (_capacitor.MaxESR + (1 / (s * _capacitor.Value))) * Rload;
            denominator = Rload + _capacitor.MaxESR + (1 / (s * _capacitor.Value));

            res = Rs_ / ((s * _inductor.Value) + (numerator / denominator));

            return res;
        }

        /// <summary>
        /// Equals ARfb (Vref/Vout) at DC. It rewrites as ARfb(1 + sC(Rseries + RUpper))/(1 +
        /// sC·Rseries), a zero then a pole. Example: with RUpper 1.8e6 the zero sits near 86 kHz
        /// and the pole near 3.18 MHz.
        /// </summary>
        protected Mathematics.Complex Rdiv(Mathematics.Complex s)
        {
            Mathematics.Complex numerator = s * Czero * RUpper;
            Mathematics.Complex denominator = 1 + (s * Rseries * Czero);
            Mathematics.Complex res = ARfb * (1 + (numerator / denominator));
            return res;
        }
        /// <summary>
        /// Gain is internalR1 × R1 × voltsOut, where internalR1 = 0.4e-6/0.05 = 8e-6, with one pole
        /// at GargmABiasCurrent. A non-positive _R1 is replaced by Get_Internal_R1.
        /// </summary>
        protected Mathematics.Complex GVA(Mathematics.Complex s)
        {
            Mathematics.Complex res, denum;
            double numerator;
            double GargmABiasCurrent = 2e6;
            double GargmACondActInput = 0.05;
            double GargmATotalRevSatCurrent = 0.4E-6;
            double temp_R1 = _R1;
            double internalR1 = GargmATotalRevSatCurrent / GargmACondActInput;

            if (temp_R1 <= 0)
            {
                temp_R1 = Get_Internal_R1();
            }

            numerator = internalR1 * (temp_R1) * voltsOut;
            denum = 1 / (1 + s / (2 * Math.PI * GargmABiasCurrent));
            res = numerator * denum;
            return res;
        }

        protected double Get_Internal_R1()
        {
            // Exact floating-point comparison: only a Vout of exactly 5 gets 900000, and every
            // other value gets 560000.
            if (_voltsOut == 5)
            {
                return 900000;
            }
            else
            {
                return 560000;
            }
        }

        /// <summary>
        /// The local Czero (1e-10) hides the field, so this zero ignores the value set in
        /// SetInputParameters; the zero lies at 1/(2π·R1·1e-10), about 2842 for R1 = 560000.
        /// </summary>
        protected Mathematics.Complex G_VA(Mathematics.Complex s)
        {
            Mathematics.Complex gvaTmp, gvaTmp2;
            double gvaTmp3;
            double Czero = 1e-10;
            double temp_R1 = _R1;

            if (temp_R1 <= 0)
            {
                temp_R1 = Get_Internal_R1();
            }

            gvaTmp = GVA(s);
            gvaTmp3 = 1 / (2 * Math.PI * temp_R1 * Czero);
            gvaTmp2 = 1 + (gvaTmp3 * 2 * Math.PI / s);

            return gvaTmp * gvaTmp2;
        }

        /// <summary>
        /// Reports the angle of G_VA at s = −j2πf; it has no failure branch of its own, so an
        /// exception from G_VA propagates.
        /// </summary>
        protected override Engine.OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Mathematics.Complex compRes;
            double comp_ang;
            Mathematics.Complex imag = new Mathematics.Complex(0, -1);
            Mathematics.Complex res = 2 * Math.PI * imag * freq;
            compRes = G_VA(res);
            comp_ang = compRes.Angle(true, false);
            Phase = comp_ang;

            return new Engine.OperationResult(true, "CalcPhaseCompensation Complete.");
        }

        /// <summary>
        /// Output-network term (1 + s·ESR·C)/(1 + s·Rload·C) times Rload/Rs, scaled by the flat
        /// divider gain G_div; _resistanceLoad is a base field, unlike the local Rload in
        /// G_currentLoop_pwr_buck.
        /// </summary>
        protected Mathematics.Complex G_voltage_Loop_pwr_buck(Mathematics.Complex s)
        {
            Mathematics.Complex res, par1, par2;
            par1 = (_resistanceLoad / Rs(s));
            par2 = ((1 + (s * _capacitor.MaxESR * _capacitor.Value)) / (1 + (s * _resistanceLoad * _capacitor.Value)));
            res = par1 * par2 * G_div;
            return res;
        }

        /// <summary>
        /// The zero frequency Rload(1 − D)²/(2πL) is multiplied by 1000 before use. The factor
        /// (Vref/Vout)(1 − D) equals boost-mode G_div, so at DC this term matches G_div.
        /// </summary>
        protected Mathematics.Complex G_Rhpz(Mathematics.Complex s)
        {
            double Fz_rhp;
            Mathematics.Complex res;

            Fz_rhp = _resistanceLoad * (1 - Duty) * (1 - Duty) / (2 * Math.PI * _inductor.Value); //freq_rhpz_boost

            Fz_rhp *= 1000;

            res = 1 - (s / (Fz_rhp * 2 * Math.PI));
            res = (_voltsReference / _voltsOut) * (1 - Duty) * res;
            return res;
        }

        /// <summary>
        /// Same network as the buck path, with G_Rhpz in place of G_div, so the right-half-plane
        /// zero adds phase lag.
        /// </summary>
        protected Mathematics.Complex G_voltage_Loop_pwr_boost(Mathematics.Complex s)
        {
            Mathematics.Complex res, par1, par2, par3;
            par1 = (_resistanceLoad / Rs(s));
            par2 = (1 + (s * _capacitor.MaxESR * _capacitor.Value));
            par2 = par2 / (1 + (s * _resistanceLoad * _capacitor.Value));
            par3 = G_Rhpz(s);

            res = par1 * par2 * par3;

            return res;
        }

        /// <summary>
        /// Dividing Rdiv by G_div swaps the flat divider gain for the frequency-dependent one.
        /// Since Rdiv(0) = Vref/Vout = G_div in buck mode, the result equals
        /// G_voltage_Loop_pwr_buck at DC.
        /// </summary>
        protected Mathematics.Complex G_voltage_Loop_buck_ff(Mathematics.Complex s)
        {
            Mathematics.Complex res, par1, par2;
            par1 = G_voltage_Loop_pwr_buck(s);
            par2 = Rdiv(s);
            res = par1 * (par2 / G_div);

            return res;
        }

        /// <summary>
        /// Rdiv(0)·(1 − Duty) equals boost-mode G_div, so this factor is 1 at DC and contributes
        /// only Rdiv's zero and pole.
        /// </summary>
        protected Mathematics.Complex G_voltage_Loop_boost_ff(Mathematics.Complex s)
        {
            Mathematics.Complex res, par1, par2;
            par1 = G_voltage_Loop_pwr_boost(s);
            par2 = Rdiv(s);
            res = par1 * ((par2 * (1 - Duty)) / G_div);

            return res;
        }

        protected override Mathematics.Complex Wpt(Mathematics.Complex s)
        {
            Mathematics.Complex H;
            if (boostMode)
            {
                H = G_voltage_Loop_boost_ff(s);
            }
            else
            {
                H = G_voltage_Loop_buck_ff(s);
            }
            return H;
        }

        /// <summary>
        /// Takes the stage without the divider, wraps its angle to at most 180, then subtracts 360
        /// − angle(Rdiv). Example: a stage angle of 200 becomes −160, and an Rdiv angle of 10
        /// becomes 350, giving −510.
        /// </summary>
        protected override double Angpt(Mathematics.Complex s)
        {
            Mathematics.Complex GL;
            if (boostMode)
            {
                GL = G_voltage_Loop_pwr_boost(s);
            }
            else
            {
                GL = G_voltage_Loop_pwr_buck(s);
            }

            double ang_GL1 = GL.Angle(true, false);

            if (ang_GL1 > 180)
            {
                ang_GL1 -= 360;
            }

            Mathematics.Complex rdiv = Rdiv(s);

            double ang_GL2 = rdiv.Angle(true, false);
            ang_GL2 = 360 - ang_GL2;
            double ang_pointT = ang_GL1 - ang_GL2;

            return ang_pointT;
        }

        /// <summary>
        /// Any exception from Angpt becomes a failed result with Phase 0, so callers must check
        /// Success before using Phase.
        /// </summary>
        protected override Engine.OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            double Ang;
            Mathematics.Complex imag = new Mathematics.Complex(0, -1);
            try
            {
                Ang = Angpt(2 * Math.PI * freq * imag);
            }
            catch (Exception)
            {
                Phase = 0;
                return new Engine.OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
            }
            Phase = Ang;
            return new Engine.OperationResult(true, "");
        }
    }
}
