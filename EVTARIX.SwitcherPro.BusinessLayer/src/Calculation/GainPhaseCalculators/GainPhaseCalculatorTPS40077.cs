/*
 * Models the small-signal loop of a buck regulator for gain and phase plots by overriding the base
 * calculator's hooks. The power stage goes through X_c_o, which multiplies Vin by a delayed
 * ramp-modulator gain and by an LC output divider. The error amplifier is a two-pole open-loop
 * gain, and Wcomp wraps that gain around the base class's R/C network. R3 is sized from the
 * power-stage gain at the target crossover, and the crossover low limit is a fixed 7 kHz.
 * SetAlcorParameters fills the voltage-mode and current-mode coefficients that the buckdvo_vmc and
 * buckdvo_cmc transfer functions read, in an order where later values read earlier ones.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// This is the gain and phase calculator for the TPS40077.
    /// </summary>
    class GainPhaseCalculatorTPS40077 : GainPhaseCalculator
    {
        #region #### Static Constants

        // --- Direct Plugs ---
        private const double t_delay1 = 30E-9;      // delay for propagation
        /// <summary>
        /// D turns t_delay1 and t_delay2 into a delay fraction (t_delay1 + t_delay2)/T of the
        /// switching period; at 500 kHz that is 60 ns / 2 µs = 0.03. t_delay uses a shorter local
        /// t_delay1 instead of this constant.
        /// </summary>
        private const double t_delay2 = 30E-9;      // delay for propagation

        private const double Vbais = 7;             // bias voltage
        /// <summary>
        /// Read by I_G1, I_G2, t1, t2 and V_GS_Miller, so it shifts every part of the switching-FET
        /// delay.
        /// </summary>
        private const double Vth_FET_sw = 1;        // threshold voltage of switching FET
        private const double Vramp_vly = 0.7;       // ramp valley

        /// <summary>
        /// With Vbais 7 V, Vth 1 V and 1 Ω of gate resistance, t1 = 60e-9 * (7 - 1) / 6 = 60e-9.
        /// </summary>
        private const double Qg_sw = 6.000000000000001E-08;     // total gate charge of switching FET
        private const double Qgd_sw = 20E-9;        // gate-drain charge of switching FET
        private const double Qgs_sw = 2.2999999999999998E-08;   // gate-source charge of switching FET

        /// <summary>
        /// Rg_sw + Rgd_hi = 1 Ω is the divisor of I_G1, I_G2 and I_G3. If both were zero, every
        /// gate current would be infinite.
        /// </summary>
        private const double Rg_sw = 0;          // gate resistance of switching FET
        private const double Rgd_hi = 1;            // high-side driver ON resistance
        private const double Rs_2 = 10E+9;          // lower series input resistance of error amplifier - 10G, since it's 'inf'
        private const double Rs_1_user = 9.1E+3;    // upper series input resistance (9.1 kOhm)

        private const double Resr_2 = 0;            // ESR of the second capacitor(In --V Loop)
        private const double Resr_1 = 10E-3;        // ESR of the first capacitor(In --I Loop)

        private const double NumFET_sw = 1;         // number of switching FET in parallel
        private const double NumFET_sr = 1;         // number of sychronous FET in parallel

        /// <summary>
        /// Zin weights these two values by D and 1 - D. Because they are equal, Zin stays 53 mΩ for
        /// any duty.
        /// </summary>
        private const double RdsON_sw = 53E-3;      // FET on resistance
        private const double RdsON_sr = 53E-3;      // FET on resistance

        private const double Cis = 100E-9;          // Gate source capacitor of switching FET

        private const double Vfr_r = 1;             // Sychronous FET body diode forward voltage

        private const double Cout_1 = 101;          // Output capacitance of bank 1 -- In V-Loop
        private const double Cout_2 = 1E-11;        // Output capacitance of bank 2 -- In I-Loop

        private const double td_mod = 100E-9;      // Modulator input-to-output propagation delay

        /// <summary>
        /// Adds in series to the X_LC divider and appears in both DeltaIL_on and D.
        /// </summary>
        private const double Rsense = 560E-6;       // Sensing resistance from DCR AND/OR series resistance of external current sensing resistor

        private const double Kff = 0.1;             // Feedforward coefficient
        
        /// <summary>
        /// Divides Iout in Isw_pk, DeltaIL_on and D. Iout is a double, so the division is not
        /// integer division.
        /// </summary>
        private const int Numphase = 1;                     // Number of multiple phase (set to 1 to get transfer gain at 0 phase shift)
        
        /// <summary>
        /// Xea_ol converts this to a linear 10^(70/20) ≈ 3162, which shadows Aol there. Its low
        /// pole then sits at UGBW_ea / 3162 ≈ 1.58 kHz.
        /// </summary>
        private const double AVOL = 70;                     // Open loop gain in DB from the specification sheet
        private const double UGBW_ea = 5E+6;                // Open loop bandwith in Hz
        private const double EAP = 10E+6;                   // Error Amp pole frequency in Hz
        
        /// <summary>
        /// SlopeComp compares with a strict greater-than, so a Duty of exactly 0.1 gets no slope
        /// compensation.
        /// </summary>
        private const double SLOPESTART = 0.1;              // Fixed duty ratio above which the slope compensation is added

        /// <summary>
        /// Scales Sn, Sf, Kr, Kf, Ti and the slope compensation, so the whole current-mode branch
        /// depends on it.
        /// </summary>
        private const double RI = 0.152;                    // V-I gain of error amplifier in Amps/V
        
        private const double gma = 97E-6;                   // Error amplifier open loop transconductance
        /// <summary>
        /// Only the R3 sizing reads this value, because Xea_ol declares its own Aol.
        /// </summary>
        private const double Aol = 10E+3;                   // OL DC gain
        private const double gmCom = 6;                     // Compensator OTA transconductance in Amps/V

        private const double BW = 2.7E+6;                   // Small signal BW of error amplifier
        /// <summary>
        /// V_GS_Miller adds Isw_pk / g_fs to the threshold. A 10 A peak gives 1 + 10/50 = 1.2 V.
        /// </summary>
        private const double g_fs = 50;                     // 1 / Rdson

        #endregion

        #region #### Variables
        private double _Roc;				//Opamp output resistance
        private double _Coc;				//Opamp output capacitance
        private double _Sn;					//Slope of rising current sense signal
        private double _sf;					//Slope of falling current sense signal
        private double _kr;					//Equivalent voltage-to-current in current loop
        private double _kf;					//High-frequency power stage gain
        private double _wz1;				//Zeros parasitic effects in COT control
        private double _Qcm;				//Quality factor for current control
        private double _wo;					//Output corner frequency in rad/sec
        private double _Zesr;				//Zeros parasitic effects in Voltage control
        private double _Q;					//Quality factor
        private double _Gv;					//DC gain for voltage control
        private double _K;					//Intermediate variable
        private double _Ddcm;				//Duty cycle in DCM operation
        private double _Hd;					//DC gain for current control
        private double _a1;					//Intermediate variable
        private double _a2;					//Intermediate variable
        private double _Vramp;				//Valley Voltage of Vramp for transfer function calculation
        /// <summary>
        /// SetAlcorParameters computes this from the output and input voltage drops. SlopeComp
        /// reads it, so it must be set before Se.
        /// </summary>
        private double _Duty;
        private double _fc;					//Crossover frequency for CMC

        /// <summary>
        /// Holds either 0 or 2.5 * freqSwitching * RI, depending on Duty. Fm adds it to Sn.
        /// </summary>
        private double _Se;   //signal loop slope at unity power stage gain

        #endregion

        #region Properties

        public double Roc
        {
            get { return _Roc; }
            set { _Roc = value; }
        }

        public double Coc
        {
            get { return _Coc; }
            set { _Coc = value; }
        }


        public double Sn
        {
            get { return _Sn; }
            set { _Sn = value; }
        }

        public double Sf
        {
            get { return _sf; }
            set { _sf = value; }
        }

        public double Kr
        {
            get { return _kr; }
            set { _kr = value; }
        }

        public double Kf
        {
            get { return _kf; }
            set { _kf = value; }
        }

        public double Wz1
        {
            get { return _wz1; }
            set { _wz1 = value; }
        }


        public double Qcm
        {
            get { return _Qcm; }
            set { _Qcm = value; }
        }

        /// <summary>
        /// Has no setter, so only SetAlcorParameters assigns it. Q and Qcm read it, so they must be
        /// computed after it.
        /// </summary>
        public double wo
        {
            get { return _wo; }
        }
        public double Zesr
        {
            get { return _Zesr; }
            set { _Zesr = value; }
        }

        public double Q
        {
            get { return _Q; }
            set { _Q = value; }
        }
        public double Gv
        {
            get { return _Gv; }
            set { _Gv = value; }
        }

        public double K
        {
            get { return _K; }
            set { _K = value; }
        }
        public double Ddcm
        {
            get { return _Ddcm; }
            set { _Ddcm = value; }
        }

        public double Hd
        {
            get { return _Hd; }
            set { _Hd = value; }
        }

        public double A1
        {
            get { return _a1; }
            set { _a1 = value; }
        }

        public double A2
        {
            get { return _a2; }
            set { _a2 = value; }
        }

        public double Vramp
        {
            get { return _Vramp; }
            set { _Vramp = value; }
        }
        public double Duty
        {
            get { return _Duty; }
            set { _Duty = value; }
        }

        /// <summary>
        /// SetAlcorParameters fixes this at 1. It only scales the TcCMC and TdCMC numerators.
        /// </summary>
        public double fc
        {
            get { return _fc; }
            set { _fc = value; }
        }

        //Defined in inner loop slope calculation function
        public double Se
        {
            get { return _Se; }
            set { _Se = value; }
        }

        #endregion  

        #region #### Private Variables

        /// <summary>
        /// Runs once per instance as a field initializer, before the constructor body. Zis is the
        /// only reader.
        /// </summary>
        private double Rs_1 = BusinessLayer.Engine.DesignCalculations.FindStandardValueResistor(GainPhaseCalculatorTPS40077.Rs_1_user, StandardValueOptions.FindClosest);   // converts Rs_1_user to the closest standard component value

        #endregion

        #region #### Constructor

        /// <summary>
        /// All model fields stay zero until SetAlcorParameters runs, so the TC/TD and CMC transfer
        /// functions return nothing meaningful before that.
        /// </summary>
        public GainPhaseCalculatorTPS40077()
        {
        }

        #endregion

        #region #### Non-Interface

        /// <summary>
        /// Must run before buckdvo_vmc or buckdvo_cmc, and only after the base inductor, capacitor,
        /// voltage, current, load and frequency fields are set. The order of the steps is required:
        /// wo before Q and Qcm, K before Ddcm, Ddcm and Vramp before Hd, and Duty before Se.
        /// </summary>
        public void SetAlcorParameters()
        {
            // Gv and Hd divide by Vramp, so it must be non-zero before they run. With 1, Gv equals
            // Vin.
            Vramp = 1;

            // R3 sizing reads Roc through this property. gm_amp and gm_amp_ideal use local copies
            // with the same values, so they see no change made here.
            Roc = 1.0309278350515464E8;
            Coc = 5.717788696264388E-12;

            _wo = wo_Calculate();
            _Zesr = zesr_Calculate(_capacitor.Value, _capacitor.MaxESR);

            _Q = Q_Calculate();
            _Gv = Gv_Calculate();
            _K = K_Calculate();

            // Uses K from the previous step. If K has not been computed first, Ddcm comes out as 0
            // and Hd becomes infinite.
            _Ddcm = Ddcm_Calculate();  //duty cycle in DCM using quadratic equation in Eq. (6)

            _Hd = Hd_Calculate();  //20*log dc-gain of inner current loop

            _a1 = a1_Calculate();
            _a2 = a2_Calculate();


            // For example, with Vout 3.3 V, Iout 5 A, DCR 10 mΩ, a 0.5 V drop and Vin 12 V with a
            // 50 mΩ top FET: (3.3 + 0.05 + 0.5) / (12 - 0.25 + 0.5) = 3.85 / 12.25 ≈ 0.314.
            Duty = (voltsOut + currentOut * (_inductor.DCR) + _voltageDropDiode) / (voltsIn - currentOut * _resistanceFETtop + _voltageDropDiode);



            Sn = Sn_Calculate();  //rising current sense signal slope
            Sf = Sf_Calculate();  //falling current sense signal slope

            Kr = Kr_Calculate();  //regulator gain
            Kf = Kf_Calculate();
            fc = 1;

            Wz1 = Wz1_Calculate();
            Qcm = Qcm_Calculate();


            // With that Duty of about 0.314, which is above 0.1, Se becomes 2.5 * fsw * RI.
            Se = SlopeComp(SLOPESTART);

        }

        /// <summary>
        /// Returns -1 when Iout ≤ 0 or when the derived load or the capacitance is not positive.
        /// With 100 µF, 3.3 V and 1 A, R is 3.3 Ω and the corner is 1 / (2π · 100e-6 · 3.3) ≈ 482
        /// Hz.
        /// </summary>
        private double CalcFreqDominantPole(double TotalOutputCapacitance, double Vout, double Iout)
        {
            double freqCorner = 0d;
            double R = 0d;

            // test the input... if the input is bad, get out
            if (Iout > 0)
            {
                R = Vout / Iout;
            }
            else return -1;

            // check for zero before calculation
            if (R > 0 && TotalOutputCapacitance > 0)
            {
                freqCorner = 1 / (2 * Math.PI * TotalOutputCapacitance * R);
            }
            else freqCorner = -1;

            return freqCorner;
        }

        protected override double CalcLowLimitForCrossOver()
        {
            // CalcFreqLCCorner is called only for its effect on base-class state. The limit
            // returned stays 7 kHz whatever the LC corner is.
            CalcFreqLCCorner();
            double LowLimitForCrossOver = 7E+3;

            return LowLimitForCrossOver;
        }

        protected override OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
        {
            // s is built from (0, -1), so it has imaginary part -2πf. The phase method reverses
            // the resulting sign.
            Complex j = new Complex(0, -1);
            Complex s = 2 * Math.PI * j * freq;
            double _Gain;

            try
            {
                Complex W = Wpt(s);
                // Any exception from the transfer-function chain yields Gain 0 and a failed
                // OperationResult instead of propagating.
                _Gain = 20 * Math.Log10(Math.Abs(W.mag));
            }
            catch (Exception e)
            {
                Gain = 0;
                return new OperationResult(false, "Failed attempting to calculate gain of Power Stage");
            }


            Gain = _Gain;
            return new OperationResult(true, "");
        }

        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            double _Phase;
            Complex j = new Complex(0, -1);
            Complex s = 2 * Math.PI * j * freq;

            try
            {
                Complex W = Wpt(s);
                double Angle = W.Angle(false, false);
                // -57.29577951308232 equals -180/π, so a radian angle becomes degrees with its
                // sign reversed, which matches s being built from -j.
                _Phase = Angle * -57.29577951308232;

            }
            catch (Exception)
            {
                Phase = 0;
                return new OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
            }

            Phase = _Phase;
            // Angles above 90° are wrapped down by 360. For example, 120° is reported as -240°,
            // which keeps the lagging phase continuous on the plot.
            if (_Phase > 90)
            {
                Phase = _Phase - 360;
            }
            else
            {
                Phase = _Phase;
            }


            return new OperationResult(true, "");
        }

        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double gain = 0d, gain_l;
            // The OperationResult is ignored. On failure gain stays 0 dB, so gain_l becomes 1.
            CalcAmplitudePowerStage(_freqCrossOverTarget, out gain);
            gain_l = Math.Pow(10, (gain / 20));
            // Uses the linear class constant Aol = 1e4. For example, a power-stage gain of 20 dB
            // gives gain_l = 10, so R3 = Vout · Roc / (1e5 · Vref).
            _R3 = (_voltsOut * Roc) / (Aol * _voltsReference * gain_l);
            return;
        }

        // ========   Transfer Function Forms ========
        protected Complex gm_amp(Complex S)
        {
            Complex Gm_Amp;

            // Ron and Routstg1 are extreme values that make their branches act as a short and an
            // open circuit.
            double Ron = 1E-17;
            double Routstg1 = 1E+19;
            double Roc = 1.0309278350515464E8;
            double Coc = 5.717788696264388E-12;

            Complex parallel1 = 1 / (S * (_C7 + Coc));
            Complex parallel2 = 1 / (_R3 + 1 / (S * _C6));
            Complex parallel3 = 1 / Roc;
            Complex parallel4 = 1 / Routstg1;

            // parallel1 is the impedance of C7 + Coc, while the other three are admittances.
            // Summing them as admittances gives Zo as the parallel combination of all four
            // branches.
            Complex Zo = 1 / (1 / parallel1 + (parallel2 + parallel3 + parallel4));

            // Forms a divider of R2 against R1 in parallel with the nearly open Routstg1 branch.
            Complex Zg = _R2 / (_R2 + 1 / (1 / _R1 + 1 / (Routstg1 + 1 / (S * Ron))));

            Gm_Amp = gma * Zg * Zo;


            return Gm_Amp;
        }

        // Transfer Function Form
        protected Complex gm_amp_ideal(Complex S)
        {
            // gma * Roc = 97e-6 * 1.0309e8 = 1e4, which matches Aol. The Roc-Coc pole falls near 1
            // / (2π · 5.89e-4) ≈ 270 Hz, and the gain crosses unity near gma / (2π Coc) ≈ 2.7 MHz,
            // the BW value.
            double Roc = 1.0309278350515464E8;
            double Coc = 5.717788696264388E-12;

            Complex series1 = 1 / (S * Coc);
            Complex series2 = 1 / Roc;

            Complex series3 = 1 / (1 / series1 + series2);

            Complex A_new = gma * series3;

            return A_new;
        }

        protected override Complex WerrorAmp(Complex s)
        {
            return Xea_ol(s);
        }

        protected override Complex Wpt(Complex s)
        {
            // Routes the base class's power-stage gain and phase through the delay-and-divider
            // model.
            return X_c_o(s);
        }


        private double Rload(double Iout)
        {
            // An Iout of zero gives an infinite load rather than an exception, because the
            // division is floating-point.
            return _voltsOut / Iout;
        }

        private double Vramp_pk(double Vin)
        {
            return Vin * 0.1;
        }


        private double m_c(double Vin)
        {
            double m_c;
            double t_on_min;

            // For example, at Vin 12 V and 500 kHz: t_on_min is 0.2 µs, Vramp_pk is 1.2 V and m_c
            // = 1.2 / 1.8e-6 ≈ 6.67e5 V/s.
            t_on_min = 0.1 / _freqSwitching;
            m_c = Vramp_pk(Vin) / (1 / _freqSwitching - t_on_min);

            return m_c;
        }

        private double Rload_dcm_min(double Vin)
        {
            // Does not depend on Vin: the threshold is Vout · 1e12, so X_c_o falls to zero only
            // for loads above it, meaning Iout below about 1e-12 A.
            return _voltsOut * Math.Pow(10, 12);
        }


        private Complex X_LC(double Vin, double Iout, double f)
        {
            // A voltage divider: the load impedance against itself plus the filter branch Z1,
            // Rsense and the FET resistance Zin.
            return Z_load(Iout, f) / (Z_load(Iout, f) + Z1(Vin, Iout, f) + Rsense + Zin(Vin, Iout));
        }

        private Complex Zin(double Vin, double Iout)
        {
            // Weights the high-side and low-side on-resistances by the time each conducts.
            return new Complex(RdsON_sw * D(Vin, Iout) + RdsON_sr * (1 - D(Vin, Iout)), 0);
        }

        private Complex Z1(double Vin, double Iout, double f)
        {
            return Zis(Vin, f) * Z_L(Vin, Iout, f) / (Zis(Vin, f) + Z_L(Vin, Iout, f));
        }

        private Complex Zis(double Vin, double f)
        {
            // Rs_1 in series with Cis, where Cis is in parallel with Rs_2.
            return Rs_1 + 1 / (s(f) * Cis + 1 / Rs_2);
        }

        private Complex Z_L(double Vin, double Iout, double f)
        {
            // Adds _R3 to the inductor reactance as series resistance. Z1 then places this in
            // parallel with Zis.
            return s(f) * _inductor.Value + _R3;
        }

        private Complex Z_load(double Iout, double f)
        {
            double Vin = _voltsIn;
            // The load resistance in parallel with both output capacitor branches. Vin is only
            // passed along to Z_C1, which does not use it.
            return 1 / (1 / Rload(Iout) + 1 / Z_C1(Vin, f) + 1 / Z_C2(f));
        }

        private Complex Z_C1(double Vin, double f)
        {
            return 1 / (s(f) * Cout_1) + Resr_1 + s(f) * 0;
        }

        private Complex Z_C2(double f)
        {
            // This local shadows the class constant Resr_2, which is also 0.
            double Resr_2 = 0;
            return 1 / (s(f) * Cout_2) + Resr_2 + s(f) * 0;
        }

        private Complex s(double freq)
        {
            // Same sign convention as the gain and phase methods: imaginary part -2πf.
            Complex j = new Complex(0, -1);
            return (2 * Math.PI * j) * freq;
        }

        private Complex X_c_o(Complex s)
        {
            double f;

            f = 0;

            // Takes the full model unless the load exceeds Rload_dcm_min. At Iout = 0 the load is
            // infinite and the result is zero.
            if (!(Rload_dcm_min(_voltsIn) < Rload(_currentOut)))
            {
                // Only F_m sees s. X_LC and T_i are evaluated at f = 0, and T_i is zero, so the
                // denominator is 1. With s_mod zero, Vin · fsw / m_c reduces to 9, independent of
                // Vin and fsw.
                return _voltsIn * F_m(_voltsIn, _currentOut, s) * X_LC(_voltsIn, _currentOut, f) / (1 + T_i(_voltsIn, _currentOut, f));
            }
            else
            {
                return new Complex(0, 0);
            }

        }

        private Complex T_i(double Vin, double Iout, double f)
        {
            // Always zero, so X_c_o has no current-loop term.
            return new Complex(0, 0);
        }

        private Complex Xca(double f)
        {
            Complex Xca = new Complex(0, 0);
            return Xca;
        }

        // Reference to equation 19
        private Complex s_mod(double Vin, double Iout)
        {
            return new Complex(0, 0);
        }

        private Complex F_m(double Vin, double Iout, Complex s)
        {
            // With the 12 V example, fsw / m_c = 5e5 / 6.67e5 = 0.75. The exponential adds the
            // propagation delay as a pure phase lag.
            return _freqSwitching / (m_c(Vin) + s_mod(Vin, Iout)) * Complex.Pow(Math.E, -s * t_delay(Vin, Iout));
        }

        private Complex Iout_dcm_boundary(double Vin)
        {
            return new Complex(Cout_2, 0);
        }

        private double t_delay(double Vin, double Iout)
        {
            // This roughly 1 ns local hides the 30 ns class constant, so t_delay and D use
            // different delays.
            double t_delay1 = 9.999999999999999E-10;      // delay for propagation

            return t_delay1 + td_FET_sw(Vin, Iout);
        }

        private double I_G3(double Vin, double Iout)
        {
            return (Vgtdrv(Vin) - V_GS_Miller(Vin, Iout)) / (Rg_sw + Rgd_hi);
        }

        private double t3(double Vin, double Iout)
        {
            // With Vin 12 V and a Miller plateau of 1.2 V, I_G3 is 5.8 A and t3 = 20e-9 · 12 / (7
            // · 5.8) ≈ 5.9e-9.
            return Qgd_sw * Vin / (Vgtdrv(Vin) * I_G3(Vin, Iout));
        }

        private double td_FET_sw(double Vin, double Iout)
        {
            return t1(Vin) + t2(Vin, Iout) + t3(Vin, Iout);
        }

        private double t1(double Vin)
        {
            return Qg_sw * (Vgtdrv(Vin) - Vth_FET_sw) / I_G1(Vin);
        }

        private double t2(double Vin, double Iout)
        {
            // Uses the mean of the Miller plateau and the threshold through I_G2. A larger peak
            // current raises the plateau and lengthens t2.
            return Qg_sw / Vgtdrv(Vin) * (V_GS_Miller(Vin, Iout) - Vth_FET_sw) / I_G2(Vin, Iout);
        }

        private double I_G2(double Vin, double Iout)
        {
            return (Vgtdrv(Vin) - 0.5 * (V_GS_Miller(Vin, Iout) + Vth_FET_sw)) / (Rg_sw + Rgd_hi);
        }

        private double V_GS_Miller(double Vin, double Iout)
        {
            return Vth_FET_sw + Isw_pk(Vin, Iout) / g_fs;
        }

        private double Isw_pk(double Vin, double Iout)
        {
            // The average phase current plus half the ripple. The ripple comes from the slope
            // multiplied by t_on, which in turn depends on D.
            return Iout / Numphase + DeltaIL_pk(Vin, Iout) / 2;
        }

        private double DeltaIL_pk(double Vin, double Iout)
        {
            return DeltaIL_on(Vin, Iout) * t_on(Vin, Iout);
        }

        private double DeltaIL_on(double Vin, double Iout)
        {
            // The inductor current slope during the on time. It turns negative if the resistive
            // drop pushes Vin below Vout.
            return (Vin - Iout / Numphase * (_R3 + Rsense + RdsON_sw) - _voltsOut) / _inductor.Value;
        }

        private double t_on(double Vin, double Iout)
        {
            return D(Vin, Iout) / _freqSwitching;
        }

        private double D(double Vin, double Iout)
        {
            double T = 1 / freqSwitching;
            // With _R3 = 0, 500 kHz, Vout 3.3 V, Iout 5 A and Vin 12 V, the delay fraction is
            // 0.03. Ron ≈ 3.3 + 5 · 0.05197 + 0.03 = 3.59 and RoH ≈ 12 - 0.008 + 0.03 = 12.022, so
            // D ≈ 0.299.
            double Ron = voltsOut + Iout / Numphase * (_R3 + RdsON_sw * (1 - (t_delay1 + t_delay2) / T) + Rsense) + (t_delay1 + t_delay2) / T;
            double RoH = Vin - Iout / Numphase * (RdsON_sw - RdsON_sr * (1 - (t_delay1 + t_delay2) / T)) + (t_delay1 + t_delay2) / T;
            return Ron / RoH;
        }

        private double Vgtdrv(double Vin)
        {
            // Returns the fixed bias voltage for every Vin.
            return Vbais;
        }

        private double I_G1(double Vin)
        {
            return (Vgtdrv(Vin) - Vth_FET_sw) / (Rg_sw + Rgd_hi);
        }

        private Complex Xea_ol(Complex s)
        {
            Complex Xea_ol;

            // Two poles: one at EAP and a dominant one at UGBW_ea / Aol. Well below 1.58 kHz the
            // gain is about 3162.
            double Aol = Math.Pow(10, AVOL / 20);

            Complex poleea = 1 + s / (2 * Math.PI * EAP);
            Complex poleea2 = 1 + s / (2 * Math.PI * UGBW_ea / Aol);

            Xea_ol = Aol / (poleea * poleea2);

            return Xea_ol;
        }

        private Complex X_1(Complex s)
        {
            return (1 / (s * _C7));
        }

        private Complex X_2(Complex s)
        {
            return (R3 + 1 / (s * _C6));
        }

        private Complex X_3(Complex s)
        {
            return (R5 + 1 / (s * _C8));
        }

        private double X_4()
        {
            return (R1);
        }

        private Complex Zf(Complex s)
        {
            // C7 in parallel with the R3-C6 series branch. X_2 reads the R3 property, while Z_L
            // reads the _R3 field.
            return X_1(s) * X_2(s) / (X_1(s) + X_2(s));
        }

        private Complex Zi(Complex s)
        {
            return X_3(s) * X_4() / (X_3(s) + X_4());
        }

        protected override Complex Wcomp(Complex s)
        {
            // As Xea_ol grows large, this tends to -Zf/Zi. The finite gain and the Zi/R2 term give
            // the deviation from that ideal inverting gain.
            return -Xea_ol(s) / (1 + Zi(s) / R2 + Zi(s) / Zf(s) * (1 + Xea_ol(s)));
        }

        // ========   Pole-Zero Equation ========
        // <<<  VCC-VTC >>>
        private Complex buckdvo_vmc(Complex S)
        {
            Complex HH;
            double apprx;

            HH = new Complex(0, 0);

            double DD = 1 - _voltsOut / _voltsIn;

            double KK = 2 * _inductor.Value * _freqSwitching / _resistanceLoad;  //from Eq. (6)

            apprx = DD / KK;


            // For example, with Vin 12 V, Vout 3.3 V, L 10 µH and 500 kHz: at a 3.3 Ω load, KK is
            // about 3.03 and apprx about 0.24, so CCM applies. At 33 Ω, apprx is about 2.39, so
            // DCM applies.
            if ((apprx >= 1))
            {
                HH = TD(S);  //Discontinuous mode
            }
            else
            {
                HH = TC(S);  //Continuous mode voltage-mode
            }



            return HH;
        }

        private Complex TC(Complex S)
        {
            //computes transfer function for VMC Converter in CCM
            Complex TDC;
            // Reads Gv, Zesr, Q and wo, so SetAlcorParameters must have run.
            TDC = Gv * (1 + S / Zesr) / (1 + S / (Q * wo) + S / wo * (S / wo));  //from Eq. (5) where (S/wo)(S/wo) = (S/W0)^2

            return TDC;
        }

        private Complex TD(Complex S)
        {
            //'Computes transfer function for VMC Converter in DCM
            Complex TDD;
            TDD = Hd * (1 + S / Zesr) / (1 + A1 * S + A2 * S * S);  //from Eq. (8) TDD=Hd(1+s/w(esr))/(1+a1s+a2s^2)

            return TDD;
        }

        private double wo_Calculate()
        {
            double Wo = 0;
            double L_WoNum = 1 / Math.Pow(_inductor.Value * _capacitor.Value, 0.5);   //1/sqrt(L*C)
            double L_WoDen = Math.Pow((1 + _inductor.DCR / _resistanceLoad) / (1 + _capacitor.MaxESR / _resistanceLoad), 0.5);  //sqrt((1+Rdc/Rload/(1+Resr/Rload))
            // For example, 10 µH with 100 µF gives 1/sqrt(1e-9) ≈ 31,623 rad/s. The second factor
            // is a small correction from DCR and ESR relative to the load.
            Wo = L_WoNum * L_WoDen;  //from Eq. (4)

            return Wo;
        }

        // <<< Zero >>>
        private double zesr_Calculate(double CapValue, double CapESR)
        {
            // For example, 100 µF with 10 mΩ gives a zero at 1e6 rad/s. A zero ESR makes it
            // infinite, so the numerator term vanishes.
            double Zesr = 1 / (CapValue * CapESR);  //from Eq. (5) where Resr*Cout is part of S/Zesr

            return Zesr;
        }

        private double Q_Calculate()  //Q is Qvcm from the design document, which is the inductor quality factor
        {
            double Q;
            double L_Q_com = _inductor.Value / (_inductor.DCR + _resistanceLoad);  //positive in expression

            // The inner term is DCR in parallel with Vout/Iout. A zero DCR makes it 0, leaving
            // only ESR.
            double L_Q_den = _capacitor.Value * (_capacitor.MaxESR + 1 / (1 / _inductor.DCR + _currentOut / voltsOut));

            Q = 1 / wo * (1 / (L_Q_com + L_Q_den));   //from Eq. (5)

            return Q;
        }

        private double a2_Calculate()
        {
            double a2 = -1;

            double L_a2_NUM1 = _inductor.Value * _capacitor.Value * (_capacitor.MaxESR + _resistanceLoad);
            double L_a2_NUM2 = _inductor.DCR + _resistanceLoad * (1 - _voltsOut / _voltsIn) + _resistanceLoad;

            // Together with a1, this sets the DCM denominator 1 + a1·s + a2·s² used by TD.
            a2 = L_a2_NUM1 / L_a2_NUM2;  //from Eq. (7)


            return a2;
        }


        private double a1_Calculate()
        {
            double a1 = -1;

            double L_a1_NUM1, L_a1_DEN2;
            double L_a1_DEN;
            double Vratio = _voltsOut / _voltsIn;

            L_a1_NUM1 = _inductor.Value / (_inductor.DCR + _resistanceLoad + _resistanceLoad * (1 - Vratio));
            L_a1_DEN2 = _capacitor.MaxESR + 1 / (1 / _resistanceLoad + 1 / (_resistanceLoad * (1 - Vratio) + _inductor.DCR));
            a1 = L_a1_NUM1 + _capacitor.Value * L_a1_DEN2;  //from Eq. (7)

            return a1;
        }

        private double Hd_Calculate()
        {
            double Hd = -1;
            double L_H_dNUM1, L_H_dDEN1, L_H_dNUM2, L_H_dDEN2;
            double Vratio = voltsOut / voltsIn;

            L_H_dNUM1 = 2 * currentOut / Ddcm;
            L_H_dDEN1 = 1 / Vramp;
            L_H_dNUM2 = (1 - Vratio) * Math.Pow(_resistanceLoad, 2);
            L_H_dDEN2 = _resistanceLoad * (1 - Vratio) + _resistanceLoad + _inductor.DCR;
            // Divides by Ddcm and Vramp, so both must already be set. An NaN Ddcm carries through
            // into Hd.
            Hd = L_H_dNUM1 * L_H_dDEN1 * (L_H_dNUM2 / L_H_dDEN2);  //from Eq. (8)

            return Hd;
        }

        private double Ddcm_Calculate()
        {
            double Ddcm = -1;  //return -1 for error
            double Duty_NUM = 4 * K;
            double Duty_DEN = ((2 * _voltsIn / _voltsOut) - 1);

            // For example, with 12 V in, 3.3 V out and K ≈ 3.03: (6.27² - 1) ≈ 38.35, so Ddcm =
            // sqrt(12.12 / 38.35) ≈ 0.56. If Vin < Vout the radicand is negative and the result is
            // NaN. The initial -1 is always overwritten.
            Ddcm = Math.Pow(Duty_NUM / (Math.Pow(Duty_DEN, 2) - 1), 0.5);

            return Ddcm;
        }

        private double K_Calculate()
        {
            double K = 2 * _inductor.Value * _freqSwitching / _resistanceLoad;

            return K;
        }

        private double Gv_Calculate()
        {
            // Linear in Vin because Vramp is fixed at 1 in SetAlcorParameters.
            double Gv = _voltsIn * (1 / Vramp);  // from Eq. (5)

            return Gv;
        }
        // <<< Calculate Second Transfer Function GH2(s) in CMC operation >>>

        // B. VO-IL

        private Complex buckdvo_cmc(Complex S)
        {
            Complex HH;
            double apprx = (1 - _voltsOut / _voltsIn) / (2 * _inductor.Value * freqSwitching / _resistanceLoad);  //from Eq. (26)


            // Uses the same CCM/DCM test as buckdvo_vmc. Both branches call buckdvo_vmc again, and
            // that call makes its own choice.
            if (apprx >= 1)
            {
                HH = TdCMC(S);
            }
            else
            {
                HH = TcCMC(S);
            }

            return HH;
        }

        private double Qcm_Calculate()
        {
            double Qcm;

            double L_Qcm_com = _inductor.Value / (_inductor.DCR + _resistanceLoad);   

            // Differs from Q only in the resistance term: DCR in parallel with the load, rather
            // than with Vout/Iout.
            double L_Qcm_den = _capacitor.Value * (_capacitor.MaxESR + 1 / (1 / _inductor.DCR + 1 / _resistanceLoad));

            Qcm = 1 / wo * (1 / (L_Qcm_com + L_Qcm_den));  //from Eq. (24)

            return Qcm;
        }

        private double Wz1_Calculate()
        {
            double Wz1 = 1 / (_capacitor.Value * (_capacitor.MaxESR + _resistanceLoad)); // from Eq. (24)

            return Wz1;
        }

        private double Kf_Calculate()
        {
            // Negative by construction. It scales with Vout/Vin and falls as L·fsw grows.
            double Kf = -_voltsOut * RI / _voltsIn / (_inductor.Value * freqSwitching) * (1 - 0.5 * (_voltsOut / _voltsIn)); //from Eq. (26)

            return Kf;
        }

        private double Kr_Calculate()
        {
            double Kr = RI / (2 * _inductor.Value * freqSwitching);  //from Eq. (28)

            return Kr;
        }

        private double Sf_Calculate()
        {
            double Sf = _voltsOut * RI / _inductor.Value;  //from Eq. (21)

            return Sf;
        }

        private double Sn_Calculate()
        {
            // For example, with 12 V in, 3.3 V out and 10 µH: Sn = 8.7 · 0.152 / 1e-5 ≈ 1.32e5. Sf
            // for the same values is about 5.0e4.
            double Sn = (_voltsIn - _voltsOut) * RI / _inductor.Value;  //from Eq. (20)

            return Sn;
        }

        private Complex iltod(Complex S)
        {
            Complex Iltod;

            Iltod = _voltsIn / (_resistanceLoad + _inductor.DCR) * ((1 + S / Wz1) / (1 + S / (wo * Qcm) + S * S / (wo * wo)));  //from Eq. (24)

            return Iltod;
        }

        private Complex He(Complex S)
        {
            Complex he;
            // A second-order sampling term with poles set by freqSwitching. The linear term has a
            // negative sign.
            he = 1 + S / (-2 * freqSwitching) + S * S / Math.Pow(Math.PI * freqSwitching, 2);  //from Eq. (21)

            return he;
        }

        private double Fm()
        {
            // For example, at 500 kHz, Se = 1.9e5 and Sn = 1.32e5, so Fm ≈ 5e5 / 3.22e5 ≈ 1.55. If
            // Sn + Se is zero, the result is infinite.
            double F_m = freqSwitching / (Sn + Se);  //from Eq. (25)

            return F_m;
        }

        private Complex Ti(Complex S)
        {
            Complex T_i = Fm() * RI * iltod(S) * He(S); //from Eq. (25)

            return T_i;
        }

        // CMC MULTIPLE_PHASE

        private Complex TcCMC(Complex S)
        {
            Complex TcCMC;
            Complex bb = buckdvo_vmc(S);   // CCM:VOtoDutycycle; DCM:VOtoIL

            double fm = Fm();
            // The outer loop closed around the inner current loop Ti, with the sampled feedback
            // term fm·Kr·bb subtracted.
            TcCMC = fm * bb * fc / (1 + Ti(S) - fm * Kr * bb);  //from Eq. (25)

            return TcCMC;
        }

        private Complex TdCMC(Complex S)
        {
            Complex TcCMD;
            Complex bb = buckdvo_vmc(S);   // CCM:VOtoDutycycle; DCM:VOtoIL

            // Replaces Ti with a DCM feedback term scaled by Ddcm. It reads Ddcm, which must
            // already be set.
            TcCMD = Fm() * bb * fc / (1 - RI * Ddcm / (_inductor.Value * freqSwitching) * Fm() * bb);

            return TcCMD;
        }

        private double SlopeComp(double Dstart)
        {
            double SE = -1;
            double m1 = RI;

            // For example, at 500 kHz: 2.5 · 5e5 · 0.152 = 1.9e5. A Duty of 0.1 or less gives 0.
            if (Duty > Dstart)
            {
                SE = 2.5 * freqSwitching * m1;    //from Eq. (14)
            }
            else
            {
                SE = 0;
            }

            return SE;
        }
        #endregion
    }


}
