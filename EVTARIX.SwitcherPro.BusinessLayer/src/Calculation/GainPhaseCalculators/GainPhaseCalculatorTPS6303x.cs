/*
 * Models the loop of a converter that runs as a buck or a boost depending on whether Vin exceeds
 * Vout, with fixed internal compensation. SetInputParameters checks and stores the operating
 * point, then picks the mode, duty cycle and divider terms; the transfer functions read these
 * fields, so it has to run first. The power stage (Wpt, Angpt) combines a sense term, the output
 * capacitor and load network and, in boost, a right-half-plane zero, with the divider taken either
 * as a fixed ratio or as a frequency-dependent network. The error amplifier terms use hard-coded
 * values.
 */
using System;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS6303x : GainPhaseCalculator
    {
        /// <summary>
        /// gm, Rzi and Czi are initialized before the constructor body runs, which reads them.
        /// </summary>
        protected double gm = 0.000016;
        protected double Rzi = 250000;
        protected double Czi = 0.00000000002;
        protected double gca_buck_value;
        protected double fz_ca_buck;
        protected double Vs_buck;
        protected double G_div;
        protected bool boostMode;
        protected double Duty;
        protected double RLower;
        protected double RUpper;
        protected double ARfb;
        protected double Czero;
        protected double Rseries;

        #region Constructors
        public GainPhaseCalculatorTPS6303x()
            : base()
        {
            fz_ca_buck = calc_fz_ca_buck();
            // gm × Rzi = 16e-6 × 250000 = 4.
            gca_buck_value = cal_gca_Buck();
        }
        #endregion //Constructors


        /// <summary>
        /// Returns a failed result at the first bad input, leaving the fields stored up to that
        /// point.
        /// </summary>
        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout, 
          double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty, double CapESRMax,
          double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            this._Controller = _Cont;
            if (Vin <= 0)
                return new OperationResult(false, "Bad Vin");
            if (Vout <= 0)
                return new OperationResult(false, "Bad Vout");
            if (Iout <= 0)
                return new OperationResult(false, "Bad Iout");
            if (RdsonTtotal <= 0)
                return new OperationResult(false, "Bad RdsonTtotal");
            if (RdsonTtotal > 10)
                return new OperationResult(false, "Bad RdsonTtotal");
            if (FreqSW < 1)
                return new OperationResult(false, "Bad Freq Switching");
            if (L <= 0)
                return new OperationResult(false, "Bad L Value");
            if (ResistanceL <= 0)
                return new OperationResult(false, "Bad L resitance value");
            if (CapESRMax <= 0)
                return new OperationResult(false, "Bad ESRMax Value");
            if (CapValue <= 0)
                return new OperationResult(false, "Bad Cap Value");
            if (CapQty <= 0)
                return new OperationResult(false, "Bad Cap Qty");
            if (RTopDividerValue < 0 || RBotDividerValue <= 0)
                return new OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated.");

            this._R1 = RTopDividerValue;
            this._R2 = RBotDividerValue;
                      
            if (ErrorAmpInstance != null)
                this._errorAmplifier = ErrorAmpInstance;
            else
                return new OperationResult(false, "Bad Error Amplifier Instance");
            this._voltsIn = Vin;
            this._voltsOut = Vout;
            this._voltsReference = Vref;
            this._currentOut = Iout;
            this._resistanceFETtop = RdsonTtotal;
            this._freqSwitching = FreqSW;
            this._inductor.Value = L;
            this._inductor.DCR = ResistanceL;
            this._capacitor.Value = CapValue;
            this._capacitor.Quantity = CapQty;
            this._capacitor.MaxESR = CapESRMax;
            this._kAgressive = Kagr_Val;
            this._kPulseWidthModulator = KPWM_val;
            this._phaseMarginTarget = PhaseTarget;
            this._phaseMarginRequired = 30;
			// The fixed Czero, Rseries and RLower used by Rdiv; R2 is also fixed at 200 kΩ, and R1
			// below is derived from it.
			this.Czero = 0.000000000001;
			this.Rseries = 100000;
			this.R2 = 200000;
			
            // Equal Vin and Vout counts as boost.
            if (Vin > Vout)
                boostMode = false;
            else
                boostMode = true;

            // Boost: Vin 2.5, Vout 5 gives 0.5. Buck: 3.3 / 5 gives 0.66.
            if (boostMode)
                Duty = 1.0d - (double)Vin / (double)Vout;
            else
                Duty = (double)Vout / (double)Vin;

            Vs_buck = _voltsIn / 3.0d;
            // In boost the DC divider gain also carries the (1 − Duty) factor.
            if (boostMode)
                G_div = Vref / Vout * (1.0d - Duty);
            else
                G_div = Vref / Vout;

            RLower = 200000;
            // Vout 3.3 V, Vref 0.5 V gives RUpper = 200000 × 2.8 / 0.5 = 1.12 MΩ and ARfb = 200k /
            // 1.32M ≈ 0.15, which equals Vref / Vout.
            RUpper = RLower * (Vout - Vref) / Vref;
            ARfb = RLower / (RUpper + RLower);

            R1 =DesignCalculations.CalculateResistorDividerTopResistor(R2, Vout, Vref);
            _voltageDropDiode = LowSideDiodeVoltage;
            CalcFreqESRZero();
            calcFreqCrossover();
            CalcFreqDominantPole();
              
            return new OperationResult(true, "Set Inputs Completed Successfully");
        }

        #region analog
        protected double cal_gca_Buck()
        {
            double ret;
            // Also stores the gain in gca_buck_value, which GCA_Buck reads.
            ret = gca_buck_value = gm * Rzi;
            return ret;
        }

        /// <summary>
        /// GCA_Buck with an integrator zero at fz_ca_buck: (1 + 2π·fz / s).
        /// </summary>
        protected Complex GCA_Buck_Closed(Complex S)
        {
            Complex ret;

            ret = GCA_Buck(S) * (1.0d + fz_ca_buck * 2.0d * Math.PI / S);
            return ret;
        }
        protected double calc_fz_ca_buck()
        {
            double ret;

            // 1 / (2π × 250 kΩ × 20 pF) ≈ 31.8 kHz.
            ret = 1.0d / (2.0d * Math.PI * Rzi * Czi);
            return ret;
        }

        protected Complex GCA_Buck(Complex S)
        {
            Complex ret;

            // DC gain gca_buck_value, rolling off with one pole at the error amplifier bandwidth.
            ret = gca_buck_value * (1.0d / (1.0d + S / (2.0d * Math.PI * _errorAmplifier.freqBandwidth)));
            return ret;
        }

        protected Complex G_CA_Buck(Complex s)
        {
            return GCA_Buck(s) * (1.0d + fz_ca_buck * 2.0d * Math.PI / s);
        }

        protected override Complex WerrorAmp(Complex s)
        {
            return GVA(s);
        }

        protected override Complex Wcomp(Complex s)
        {
            return G_VA(s);
        }

        /// <summary>
        /// This part's compensation is internal, so every pole, zero and the integrator crossover
        /// are reported as 0, and the call always succeeds.
        /// </summary>
        public override OperationResult CalcPolesNZeroesInternalComponents()
        {
            _Fz1 = 0;
            _Fz2 = 0;
            _Fp1 = 0;
            _Fp2 = 0;
            this._freqIntegratorPoleCrossOver = 0;
            return new OperationResult(true, "Poles N Zeroes calculated successfully");
        }

        protected Complex Rs(Complex s)
        {
            Complex ret;

            double Rs1 = 0.8;
            double FreqZC3 = 2000000;

            // A sense gain of 0.8 with one pole at 2 MHz.
            ret = Rs1 * (1.0d / (1 + s / (2.0d * Math.PI * FreqZC3)));
            return ret;
        }

        protected Complex G_currentLoop_pwr_buck2(Complex s)
        {
            Complex result;

            // Rs scaled by Vin / (Vout · s · L), an integrating current-loop model.
            result = Rs(s) * _voltsIn / (_voltsOut * s * _inductor.Value);

            return result;
        }

        protected Complex G_currentLoop_pwr_buck(Complex s)
        {

            Complex result, result1, result2, result3;

            // RLoad = Vout / Iout; Iout was checked positive in SetInputParameters.
            double RLoad = _voltsOut / _currentOut;

            result1 = Rs(s) * (_voltsIn / Vs_buck);

            result2 = (_capacitor.MaxESR + 1.0d / (s * _capacitor.Value)) * RLoad;

            result3 = RLoad + _capacitor.MaxESR + 1.0d / (s * _capacitor.Value);

            // The inductor is in series with the output network (capacitor plus ESR in parallel
            // with RLoad), driven by Rs × Vin / Vs_buck.
            result = result1 / (s * _inductor.Value + result2 / result3);
            return result;
        }

        protected Complex Rdiv(Complex s)
        {
            Complex result;
                        
            Complex top = s * Czero * RUpper;
            Complex bottom = 1.0d + (s * Rseries * Czero);
            // Equals ARfb at DC; Czero adds a zero and a pole, so at high frequency the gain tends
            // to ARfb × (1 + RUpper / Rseries).
            result = ARfb * (1.0d + top / bottom);
            return result;
        }

        protected Complex GVA(Complex s)
        {
            Complex ret1, ret2;
            double Aol = 2000000;
            double _vramp = 0.05;
            double _gm = 800e-9;
            double _ro = 500000;
            // 800e-9 / 0.05 = 1.6e-5, so _gma = 1.6e-5 × 500000 × Vout = 8 × Vout, e.g. 26.4 at
            // 3.3 V.
            double _kva = _gm / _vramp;
            if (_ro <= 0)
                _ro = Get_Internal_R1();

            double _gma = _kva * _ro * voltsOut;

            // Aol is used here as the pole frequency in Hz.
            ret2 = 1.0d / (1.0d + (s / (2.0d * Math.PI * Aol)));

            ret1 = _gma * ret2;


            return ret1;

        }

        protected double Get_Internal_R1()
        {

            // Exact double comparison: only a Vout of exactly 5 gives 900 kΩ.
            if (_voltsOut == 5)
                return 900000;
            else
                return 560000;
        }
        protected Complex G_VA(Complex s)
        {
            Complex ret, GainVA, Zf;
            double _co = 0.00000000004;
            double _ro = 500000;
            if (_ro <= 0)
                _ro = Get_Internal_R1();
            double _fz1 = 0.0d;

            GainVA = GVA(s);
            // 1 / (2π × 500 kΩ × 40 pF) ≈ 7.96 kHz, the integrator zero added to GVA.
            _fz1 = 1.0d / (2.0d * Math.PI * _ro * _co);
            Zf = (1.0d + (_fz1 * 2.0d * Math.PI) / s);
            ret = GainVA * Zf;
            return ret;
        }

        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Complex s;
            double ph;
            Complex p = new Complex(0, -1);
            // s is built from −j, so s = −j·2π·f; CalcPhasePowerStage uses the same sign.
            s = 2.0d * Math.PI * p * freq;
            Complex result = this.G_VA(s);
            ph = result.Angle(true);
            Phase = ph;
            return (new OperationResult(true, "CalcPhaseCompensation Complete."));
        }

        protected Complex G_voltage_Loop_pwr_buck(Complex s)
        {
            Complex result, result1, result2, result3;
            result1 = _resistanceLoad / Rs(s);
            result2 = 1.0d + s * _capacitor.MaxESR * _capacitor.Value;
            result3 = 1.0d + s * _resistanceLoad * _capacitor.Value;
            // Load over the sense term, shaped by the ESR zero and the load-capacitor pole, times
            // the DC divider gain G_div.
            result = result1 * (result2 / result3) * G_div;

            return result;
        }

        protected Complex G_Rhpz(Complex s)
        {
            double Fz_rhpz;
            Complex result, result1;
            // R·(1 − D)² / (2π·L), then scaled by 1000 before it is used as the zero frequency.
            Fz_rhpz = _resistanceLoad * (1.0d - Duty) * (1.0d - Duty) / (2.0d * Math.PI * _inductor.Value);
            Fz_rhpz *= 1000.0d;

            // The minus sign makes this a right-half-plane zero: gain rises while phase falls.
            result1 = 1.0d - s / (Fz_rhpz * 2.0d * Math.PI);
            result = _voltsReference / _voltsOut * (1.0d - Duty) * result1;
            return result;
        }

        protected Complex G_voltage_Loop_pwr_boost(Complex s)
        {
            Complex result, result1, result2, result3, result4;
            result1 = _resistanceLoad / Rs(s);
            result2 = 1.0d + s * _capacitor.MaxESR * _capacitor.Value;
            result3 = 1.0d + s * _resistanceLoad * _capacitor.Value;
            result4 = G_Rhpz(s);
            result = result1 * (result2 / result3) * (result4);
            return result;
        }

        protected Complex G_voltage_Loop_buck_ff(Complex s)
        {
            Complex result, result1, result2;
            result1 = G_voltage_Loop_pwr_buck(s);
            result2 = Rdiv(s);
            // Dividing by G_div and multiplying by Rdiv replaces the fixed divider ratio with the
            // frequency-dependent network.
            result = result1 * (result2 / G_div);
            return result;
        }

        protected Complex G_voltage_Loop_boost_ff(Complex s)
        {
            Complex result, result1, result2;
            result1 = G_voltage_Loop_pwr_boost(s);
            result2 = Rdiv(s);
            // In boost, G_div already holds (1 − Duty), so that factor is put back on Rdiv before
            // the divide.
            result = result1 * (result2 * (1.0d - Duty) / G_div);
            return result;
        }

        protected override Complex Wpt(Complex s)
        {
            
            Complex result ,result2;

            // Picks the power-stage model by the mode fixed in SetInputParameters.
            if (boostMode)
                result2 = G_voltage_Loop_boost_ff(s);
            else
                result2 = G_voltage_Loop_buck_ff(s);
            result = result2;
            return result;
        }
        protected override double Angpt(Complex s)
        {
            Complex result, result2;
            if (boostMode)
                result = G_voltage_Loop_pwr_boost(s);
            else
                result = G_voltage_Loop_pwr_buck(s);

            double ph, ph2;
            ph = result.Angle(true);
            // Wraps the power-stage phase into the range up to 180 degrees.
            if (ph > 180)
                ph = (ph - 360);

            result2 = Rdiv(s);
            ph2 = result2.Angle(true);
            ph2 = (360 - ph2);
            // The divider phase is taken as 360 minus its angle, and that value is subtracted from
            // the power-stage phase.
            double  total = ph - ph2;
            return total;
        }

        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            double ph;
            Complex p = new Complex(0, -1);
            Complex s = 2.0d * Math.PI * freq * p;
            // Any exception from Angpt becomes a failed result with Phase set to 0.
            try
            {
                ph = Angpt(s);
            }
            catch (Exception )
            {
                Phase = 0;
                return (new OperationResult(false, "Failed attempting to calculate Phase of Power Stage"));
            }
           
            Phase = ph;
            return (new OperationResult(true, ""));
        }
        #endregion
    }
}
