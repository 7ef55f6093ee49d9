/*
 * Models the small-signal loop of a peak-current-mode buck converter so the base calculator can
 * search for a crossover frequency and size the compensation resistor R3. SetInputParameters
 * validates and stores the design inputs, then runs a fixed sequence: ESR zero,
 * SetSpecificParameters to fill the derived plant constants, the crossover search, and the
 * dominant pole. The search and the gain and phase methods evaluate buckdvo_cmc, which combines a
 * voltage-mode plant (TC or TD) with the current-sense loop (Ti, built from iltod, He and Fm) in
 * TcCMC. The error amplifier is modelled separately by gm_amp and gm_amp_ideal, each followed by a
 * 2 MHz pole.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54620 : GainPhaseCalculator
    {
        //members
        protected double _Aol;               // Error Amp Low Frequency Open Loop Gain
        protected double _gma;               // Error Amp Low Frequency Transconductance Gain
        /// <summary>
        /// Error amplifier bandwidth in hertz; with Gma it fixes Coc and the high-frequency
        /// capacitance used in both error-amp models.
        /// </summary>
        protected double _Bw;

        /// <summary>
        /// Duty-cycle threshold handed to SlopeComp; slope compensation is applied only when Duty
        /// exceeds it.
        /// </summary>
        protected double _slopestart;

        /// <summary>
        /// Set by the parameterless CalcFreqDominantPole from the capacitor value and load
        /// resistance, or through FreqDominantPole.
        /// </summary>
        private double _freqDominantPole; // frequency of the Dominant Pole, in Hertz

        protected double _Ri;                // internal converter reference for detecting sense current. average not peak.
        protected double _Roc;               // converter error amplifier output resistance
        protected double _Coc;               // equivalent capacitance looking into error amplifier output pin
        /// <summary>
        /// On-time slope of the sensed current, (Vin − Vout)·Ri/L; together with Se it sets the
        /// modulator gain in Fm.
        /// </summary>
        protected double _Sn;
        /// <summary>
        /// Off-time slope of the sensed current, Vout·Ri/L.
        /// </summary>
        protected double _sf;
        /// <summary>
        /// Sampling feedback term Ri/(2·L·fs), subtracted in the TcCMC denominator.
        /// </summary>
        protected double _kr;
        protected double _kf;
        /// <summary>
        /// Load zero 1/(C·(ESR + Rload)) in rad/s, the numerator zero of iltod.
        /// </summary>
        protected double _wz1;
        /// <summary>
        /// Quality factor of the iltod denominator; computed after _wo because it divides by wo.
        /// </summary>
        protected double _Qcm;

        // current mode integrated fet based converter
        protected double _wo;
        /// <summary>
        /// ESR zero in rad/s, 1/(C·ESR), taken from one capacitor's value and maximum ESR.
        /// </summary>
        protected double _Zesr;
        protected double _Q;
        protected double _Gv;
        protected double _K;                // common math operator exists in all calculations.
        protected double _Ddcm;  // Duty at DCM/CCM boundary
        protected double _Hd;
        protected double _a1;
        protected double _a2;
        protected double _Vramp; // 1.0V
        protected double _Duty;
        protected double _fc;  // 1.0

        /// <summary>
        /// Slope-compensation ramp added to Sn in Fm; zero when the duty is at or below Slopestart.
        /// </summary>
        protected double _Se;

        # region properties
        public double Aol
        {
            get { return _Aol; }
            set { _Aol = value; }
        }

        public double Gma
        {
            get { return _gma; }
            set { _gma = value; }
        }

        public double Bw
        {
            get { return _Bw; }
            set { _Bw = value; }
        }

        public double Slopestart
        {
            get { return _slopestart; }
            set { _slopestart = value; }
        }

        public double FreqDominantPole
        {
            get { return _freqDominantPole; }
            set { _freqDominantPole = value; }
        }

        public double Ri
        {
            get { return _Ri; }
            set { _Ri = value; }
        }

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

        public double fc
        {
            get { return _fc; }
            set { _fc = value; }
        }

        public double Se
        {
            get { return _Se; }
            set { _Se = value; }
        }

        #endregion


        public GainPhaseCalculatorTPS54620()
            : base()
        { }


        /// <summary>
        /// Checks run in order and the first failure returns at once, leaving any earlier
        /// assignments in place. On success the derived constants, crossover target and dominant
        /// pole are all refreshed from the new inputs.
        /// </summary>
        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout,
                                                           double RdsonTtotal, double FreqSW, double L,
                                                           double ResistanceL, double CapValue, int CapQty,
                                                           double CapESRMax, double KPWM_val,
                                                           Amplifier ErrorAmpInstance, double Kagr_Val,
                                                           double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont,
                                                           int numberOfPhases, double RTopDividerValue,
                                                           double RBotDividerValue)
        {
            // Assigned before any check, so the controller is kept even when validation fails.
            _Controller = _Cont;

            // Use inherited
            if (Vin <= 0)                  return new OperationResult(false, "Bad VinMin");
            if (Vout <= 0)                 return new OperationResult(false, "Bad Vout");
            if (Vout > Vin)                return new OperationResult(false, "Vout must be less than VinMin");
            if (Iout <= 0)                 return new OperationResult(false, "Bad IoutMax");
            if (RdsonTtotal <= 0)          return new OperationResult(false, "Bad RdsonTtotal");
            if (RdsonTtotal > 10)          return new OperationResult(false, "Bad RdsonTtotal");
            if (FreqSW < 1)                return new OperationResult(false, "Bad Freq Switching");
            if (L <= 0)                    return new OperationResult(false, "Bad L Value");
            if (ResistanceL <= 0)          return new OperationResult(false, "Bad L resitance value");
            if (CapESRMax <= 0)            return new OperationResult(false, "Bad ESRMax Value");
            if (CapValue <= 0)             return new OperationResult(false, "Bad Cap Value");
            if (CapQty <= 0)               return new OperationResult(false, "Bad Cap Qty");
            // A zero top resistor is accepted, while the bottom resistor must be strictly
            // positive; both feed the divider term in gm_amp.
            if ((RTopDividerValue < 0) || (RBotDividerValue <= 0)) { return new OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated."); }

            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;

            if (ErrorAmpInstance != null)  _errorAmplifier = ErrorAmpInstance;
            else                           return new OperationResult(false, "Bad Error Amplifier Instance");

            // Add local parameters to properties.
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
            // The required phase margin is fixed at 30 degrees whatever PhaseTarget is;
            // PhaseTarget instead sets the crossover search threshold here.
            _phaseMarginRequired = 30;
            _voltageDropDiode = LowSideDiodeVoltage;
            CalcFreqESRZero();
            SetSpecificParameters();
            // Runs after SetSpecificParameters because the search evaluates buckdvo_cmc, whose
            // constants are filled there; moved earlier it would work on zeroed or stale values.
            calcFreqCrossover();
            CalcFreqDominantPole();

            return new OperationResult(true, "Set Inputs Completed Successfully");
        }

        /// <summary>
        /// Fills the derived constants in dependency order: Vramp before Gv and Hd, _wo before Q
        /// and Qcm, _K before Ddcm, Ddcm before Hd, Duty and Ri before Se. It relies on the
        /// inherited _resistanceLoad already holding the load resistance. Virtual, so a derived
        /// calculator can replace the whole set.
        /// </summary>
        public virtual void SetSpecificParameters()
        {
            //local refs for ease of reading
            Slopestart = 0.1;
            Ri = 0.063;
            // The explicit cast throws InvalidCastException if the error amplifier is not an
            // AmplifierTransAmp.
            Gma = ((AmplifierTransAmp)_errorAmplifier).Gm;// ErrorAmp_Gain_Low_Freq;
            Aol = _errorAmplifier.gainDcVoltsPerVolt;// ErrorAmp_Gain_DC_Volts_Per_Volt;
            Bw = _errorAmplifier.freqBandwidth;// ErrorAmp_BW;
            Vramp = 1.0;
            // DC voltage gain over transconductance; e.g. Aol = 1000 and Gma = 2 mS give Roc = 500
            // kΩ. With Coc below, the amplifier pole lands at Bw/Aol.
            Roc = Aol / Gma;
            Coc = Gma / (2 * Math.PI* Bw);// 3.98n @ 100kHz error amp bandwidth

            _wo = wo_Calculate();
            _Zesr = zesr_Calculate(_capacitor.Value, _capacitor.MaxESR);
            _Q = Q_Calculate();
            _Gv = Gv_Calculate();
            _K = K_Calculate();
            _Ddcm = Ddcm_Calculate();
            _Hd = Hd_Calculate();
            _a1 = a1_Calculate();
            _a2 = a2_Calculate();
            // Duty ratio including conduction drops: Vout 3.3 V, Iout 2 A, DCR 10 mΩ, no diode
            // drop, Vin 12 V and Rdson 50 mΩ give 3.32/11.9 ≈ 0.279.
            Duty = (voltsOut + currentOut * _inductor.DCR + _voltageDropDiode) / (voltsIn - currentOut * _resistanceFETtop + _voltageDropDiode);
            Sn = Sn_Calculate();
            Sf = Sf_Calculate();
            Kr = Kr_Calculate();
            Kf = Kf_Calculate();
            fc = 1;
            Wz1 = Wz1_Calculate();
            Qcm = Qcm_Calculate();
            // Must come after Duty, since SlopeComp compares Duty with the threshold.
            Se = SlopeComp(Slopestart);

            //at this point, we have the open loop gain of the converter at the given parameters, R3 adjustment simulated gain = open loop gain
        }

        #region specific to kit

        /// <summary>
        /// Computes the output pole from explicit arguments: Req = Vout/Iout and f = 1/(2π·C·Req),
        /// or -1 for a non-positive current or capacitance. Example: 3.3 V, 2 A and 100 µF give Req
        /// 1.65 Ω and about 965 Hz.
        /// </summary>
        protected double CalcFreqDominantPole(double TotalOutputCapacitance, double Vout, double Iout)
        {
            double N = 0;
            double Req = 0;
            if (Iout > 0)
            {
                Req = Vout / Iout;
            }
            else
            {
                return -1;// Iout zero
            }

            if ((Req > 0) && (TotalOutputCapacitance > 0))
            {
                N = 1 / (2 * Math.PI * TotalOutputCapacitance * Req);
            }
            else
            {
                N = -1;
            }
            return N;
        }

        /// <summary>
        /// Bisection for the frequency where the power-stage phase reaches −175° plus the
        /// phase-margin target, between 1 kHz and 70 kHz. If the phase at 70 kHz already clears the
        /// threshold, 70 kHz is used. Otherwise each step raises the lower bound when the phase is
        /// above the threshold, which assumes phase falls as frequency rises. After 20 steps the
        /// interval is about 69 kHz/2^20 ≈ 0.07 Hz, and the last midpoint is stored.
        /// </summary>
        protected override void calcFreqCrossover()
        {
            double Phase;

            double minF = 1000;
            double maxF = 70000;
            double midF = maxF;

            // With a 45° target the threshold is −130°.
            double TERM1 = -175 + _phaseMarginTarget;

            int counter = 0;
            CalcPhasePowerStage(midF, out Phase);

            // The status from CalcPhasePowerStage is not checked; a failed evaluation reports
            // phase 0, which lands in this branch for any target under 175°.
            if (Phase > TERM1)
            {
                _freqCrossOverTarget = midF;
                return;
            }

            var y = Convert.ToInt16(Math.Round(Phase));
            while (counter < 20)
            {
                //BinarySearch
                counter = counter + 1;
                midF = (minF + maxF) / 2;

                CalcPhasePowerStage(midF, out Phase);

                y = Convert.ToInt16(Math.Round(Phase));

                // Exact equality of doubles is rare, so the loop normally runs all 20 steps and
                // exits through the final assignment.
                if (Phase > TERM1)
                {
                    minF = midF;
                }
                else if (Phase < TERM1)
                {
                    maxF = midF;
                }
                else
                {
                    _freqCrossOverTarget = midF;
                    return;
                }
            }
            _freqCrossOverTarget = midF;
        }

        /// <summary>
        /// Whatever CalcFreqLCCorner computes, the value returned is the constant 1000 Hz.
        /// </summary>
        protected override double CalcLowLimitForCrossOver()
        {
            //kit version return 1k
            //parent would return dominant pole
            CalcFreqLCCorner();//FOR setting LCCornerF, UNNECESSARY BUT HERE FOR SAFETY
            var a = 1000; //LCCornerF - for legacy kit
            return a;
        }

        /// <summary>
        /// Magnitude of buckdvo_cmc at freq in dB, 20·log10|H|; e.g. |H| = 10 gives 20 dB. Any
        /// exception yields Gain 0 and a failed result.
        /// </summary>
        protected override OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
        {
            // S is built from the negative imaginary unit, so the plant is evaluated at −j·2πf;
            // CalcPhasePowerStage builds S the same way.
            Complex j = new Complex(0, -1);  //j in imaginary numbers
            Complex S = 2.0 * Math.PI * j * freq;

            //stable out of laplace S transform

            double sqrt;

            try
            {
                var TERM1 = buckdvo_cmc(S);
                var TERM2 = Math.Abs(TERM1.mag);
                var TERM3 = Math.Log10(TERM2);
                sqrt = 20 * TERM3;// convert to dB
            }
            catch (Exception)
            {
                Gain = 0;
                return new OperationResult(false, "Failed attempting to calculate gain of Power Stage");
            }

            Gain = sqrt;

            return new OperationResult(true, "");

        }

        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            double phaseDegresss;
            Complex j = new Complex(0, -1);  //j in imaginary numbers
            Complex S = 2.0 * Math.PI * j * freq;

            try
            {
                var TERM1 = buckdvo_cmc(S);
                var tangent = TERM1.Angle(false);
                if (TERM1.quadrant <= 2)    // Quadrant I or II 
                { tangent = -1 * tangent; }
                else                        // Quadrant III or IV 
                { tangent = tangent - 2 * Math.PI; }

                phaseDegresss = tangent*(180.0 / Math.PI);
            }
            catch (Exception)
            {
                // bad imaginary component
                Phase = 0;
                return new OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
            }
            Phase = phaseDegresss;
            return new OperationResult(true, "");
        }

        /// <summary>
        /// Solves R3 so that Gma·R3·(Vref/Vout)·Gps equals 1 at the crossover target: the dB gain
        /// is turned back into a ratio, and since Roc = Aol/Gma the formula reduces to
        /// Vout/(Gma·Vref·Gps). Example: Vout 3.3 V, Vref 0.8 V, Gma 1 mS and 10 dB (3.162) give
        /// about 1.30 kΩ.
        /// </summary>
        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            //based on AppPublics.clsGraphCoreInstance.calc_converter_r3(calcAt_freq, r3_on=True)
            //so calculate at frequency crossover

            double powerStageGain;

            // The returned status is not checked; a failed evaluation leaves 0 dB, a linear gain
            // of 1.
            CalcAmplitudePowerStage(_freqCrossOverTarget, out powerStageGain); 
            
            powerStageGain = Math.Pow(10, powerStageGain / 20);
            _R3 = (_voltsOut * Roc) / (Aol * _voltsReference * powerStageGain);
        }

        /// <summary>
        /// Stores and returns 1/(2π·C·Rload), using one capacitor's value and the inherited load
        /// resistance.
        /// </summary>
        protected double CalcFreqDominantPole()
        {
            _freqDominantPole =  1/(2*Math.PI*_capacitor.Value*_resistanceLoad);
            return _freqDominantPole;
        }

        /// <summary>
        /// Compensated transconductance amplifier: Gma times the divider ratio times the output
        /// impedance Zerr. Zerr is the parallel combination of (C7 + Cerr_HF), the series R3–C6
        /// branch, Rerr_dc and a 1e19 Ω path, each summed as an admittance before inverting.
        /// </summary>
        protected Complex gm_amp(Complex S)
        {
            Complex gm_amp_cmc; // Voltage-Mode device

            double pdc = 0.00000000000000001;// Pole of error amp gain at dc
            double DCResistance = 10000000000000000000.0; // effective dc impedance at output of error amp
            Complex Zerr_NC;
            double Rerr_dc = Aol / Gma;
            double Cerr_HF = Gma / (2 * Math.PI * Bw);
            Complex Zerr;

            Zerr = 1/(1 / (1 / (S * (_C7 + Cerr_HF))) + (1 / (_R3 + 1 / (S * _C6)) + 1 / Rerr_dc + 1 / DCResistance));
            // When Vout is within 4 mV of Vref the divider is treated as absent and its gain as 1.
            if (_voltsOut - _voltsReference < 0.004)
            {
                Zerr_NC = 1 + 0 * S; // running 1mV above min ref, error amp is non-inverting
            }
            else
            {
                // With pdc so small, the branch parallel to R1 is enormous, so this is close to
                // R2/(R1 + R2); e.g. R1 = R2 = 10 kΩ gives about 0.5.
                Zerr_NC = _R2 / (_R2 + 1 / (1 / _R1 + 1 / (DCResistance + 1 / (S * pdc))));
            }
            gm_amp_cmc = Gma * Zerr_NC * Zerr; // Compensated Gain

            return gm_amp_cmc;
        }

        /// <summary>
        /// Amplifier without external compensation: Gma into Rerr_dc parallel with Cerr_HF. Its DC
        /// gain is Gma·Rerr_dc = Aol and its pole sits at Bw/Aol; e.g. Aol 1000 and Bw 1 MHz put
        /// the pole at 1 kHz.
        /// </summary>
        protected Complex gm_amp_ideal(Complex S)
        {
            Complex gm_amp_cmc; // Voltage-Mode device
            double Rerr_dc = Aol / Gma;
            double Cerr_HF = Gma / (2 * Math.PI * Bw);
            Complex Zerr;
            Zerr = 1 / (1 / (1 / (S * Cerr_HF)) + 1 / Rerr_dc);
            gm_amp_cmc = Gma * Zerr; // Compensated Gain
            return gm_amp_cmc;
        }

        /// <summary>
        /// Ideal error-amp response with an extra single pole at 2 MHz; Wcomp applies the same pole
        /// to the compensated model.
        /// </summary>
        protected override Complex WerrorAmp(Complex s)
        {
            //used in ggui_plt.gain_anglePlt( type='ideal' )

            return gm_amp_ideal(s) * (1 / (1 + s / (2 * Math.PI * 2e6)));// SS pole
        }

        protected override Complex Wcomp(Complex s)
        {
            //used in ggui_plt.gain_anglePlt(type="actual")

            return gm_amp(s) * (1 / (1 + s / (2 * Math.PI * 2e6)));// SS pole
        }

        /// <summary>
        /// Voltage-mode control-to-output model. The local K is 1 − Vout/Vin and J is 2·L·fs/Rload;
        /// TD is picked when K/J ≥ 1, otherwise TC. Example: 12 V in, 3.3 V out, 4.7 µH, 500 kHz
        /// and 1.65 Ω give 0.725/2.85 ≈ 0.25, so TC.
        /// </summary>
        protected Complex buckdvo_vmc(Complex S)
        {
            Complex gain_conv_cmc = new  Complex(0, 0); // Voltage-Mode Buck Converter
            double K = 1 - _voltsOut / _voltsIn;
            double J = 2 * _inductor.Value * _freqSwitching / _resistanceLoad;
            if ((K / J) >= 1) // Corresponds to D > 0.5
            {
                gain_conv_cmc = TD(S);
            }
            else
            {
                gain_conv_cmc = TC(S);
            }
            return gain_conv_cmc;
        }

        /// <summary>
        /// Second-order response with DC gain Gv, the ESR zero at Zesr, and poles set by wo and Q.
        /// </summary>
        protected Complex TC(Complex S)
        {
            Complex TCvmc = Gv * (1 + (S / Zesr)) / (1 + (S / (Q * wo)) + ((S / wo) * (S / wo))); // TC is low duty cycle transfer function for voltage mode Buck

            return TCvmc;
        }

        /// <summary>
        /// Same ESR zero, but with gain Hd and denominator 1 + a1·S + a2·S², built from the
        /// load-dependent a1 and a2.
        /// </summary>
        protected Complex TD(Complex S)
        {
            Complex TDvmc = Hd * (1 + (S / Zesr)) / (1 + A1 * S + A2 * S * S); //  TD is high duty cycle transfer function for voltage mode Buck
            return TDvmc;
        }

        /// <summary>
        /// 1/√(LC) scaled by √((1 + DCR/R)/(1 + ESR/R)); e.g. 4.7 µH and 100 µF give about 46,100
        /// rad/s (≈7.3 kHz) before that correction.
        /// </summary>
        protected double wo_Calculate()
        {
            double wo = 0;

            double T1 = 1 / (Math.Pow(_inductor.Value * _capacitor.Value, 0.5));
            double T2 = Math.Pow((1 + _inductor.DCR / _resistanceLoad) / (1 + _capacitor.MaxESR / _resistanceLoad), 0.5);
            wo = T1 * T2;

            return wo;
        }

        /// <summary>
        /// Zero in rad/s; 100 µF with 10 mΩ gives 1e6 rad/s, about 159 kHz.
        /// </summary>
        protected double zesr_Calculate(double CapValue, double CapESR)
        {
            double zesr = 1 / (CapValue * CapESR);

            return zesr;
        }

        /// <summary>
        /// Reads the wo property, so _wo must already be set. The capacitor term uses ESR plus DCR
        /// in parallel with Vout/Iout, the load resistance implied by the operating point.
        /// </summary>
        protected double Q_Calculate()
        {
            double Q;
            double T1 = _inductor.Value / (_inductor.DCR + _resistanceLoad);
            double T2 = _capacitor.Value * (_capacitor.MaxESR + 1 / (1 / _inductor.DCR + _currentOut / voltsOut));

            Q = (1 / wo) * (1 / (T1 + T2));
            return Q;
        }

        protected double a2_Calculate()
        {
            double a2ret = -1;

            double T1 = _inductor.Value * _capacitor.Value * (_capacitor.MaxESR + _resistanceLoad);
            double T2 = _inductor.DCR + _resistanceLoad * (1 - _voltsOut / _voltsIn) + _resistanceLoad;

            a2ret = T1 / T2;

            return a2ret;
        }

        protected double a1_Calculate()
        {
            double a1ret = -1;

            double T1, T2;
            double TA = _voltsOut / _voltsIn;

            T1 = _inductor.Value / (_inductor.DCR + _resistanceLoad + _resistanceLoad * (1 - TA));
            T2 = _capacitor.MaxESR + 1 / (1 / _resistanceLoad + 1 / (_resistanceLoad * (1 - TA) + _inductor.DCR));
            a1ret = T1 + _capacitor.Value * T2;

            return a1ret;
        }

        /// <summary>
        /// Reads Ddcm and Vramp, so both must be set before this runs.
        /// </summary>
        protected double Hd_Calculate()
        {
            double T1, T2, T3, T4;
            double TA = voltsOut / voltsIn;

            T1 = 2 * currentOut / Ddcm;
            T2 = 1 / Vramp;
            T3 = (1 - TA) * Math.Pow(_resistanceLoad, 2);
            T4 = _resistanceLoad * (1 - TA) + _resistanceLoad + _inductor.DCR;

            return T1 * T2 * (T3 / T4);
        }

        /// <summary>
        /// Reads the K property, so _K must be computed first. Example: K = 2.85 and Vin/Vout =
        /// 12/3.3 give √(11.39/38.35) ≈ 0.545.
        /// </summary>
        protected double Ddcm_Calculate()
        {
            double T1 = 4 * K;
            double T2 = 2 * _voltsIn / _voltsOut - 1;

            double t3 = Math.Pow(T2, 2) - 1;
            return Math.Pow(T1 / t3, 0.5);
        }

        protected double K_Calculate()
        {
            double K = 2 * _inductor.Value * _freqSwitching / _resistanceLoad;

            return K;
        }

        /// <summary>
        /// With Vramp fixed at 1.0 this equals Vin.
        /// </summary>
        protected double Gv_Calculate()
        {
            double Gv = _voltsIn * (1 / Vramp);

            return Gv;
        }

        /// <summary>
        /// Both branches of the ratio test return TcCMC(S), so the result does not depend on which
        /// side of 1 the ratio falls.
        /// </summary>
        protected Complex buckdvo_cmc(Complex S)
        {
            Complex gain_conv_cmc;

            if (((1 - _voltsOut / _voltsIn) / (2 * _inductor.Value * freqSwitching / _resistanceLoad)) >= 1)
            {
                gain_conv_cmc = TcCMC(S);
            }
            else
            {
                gain_conv_cmc = TcCMC(S);
            }
            return gain_conv_cmc;
        }

        /// <summary>
        /// Like Q_Calculate, but with the load resistance in parallel with DCR; reads wo, so _wo
        /// must be set first.
        /// </summary>
        protected double Qcm_Calculate()
        {
            double Qcm;
            double T1 = _inductor.Value / (_inductor.DCR + _resistanceLoad);
            double T2 = _capacitor.Value * (_capacitor.MaxESR + 1 / (1 / _inductor.DCR + 1 / _resistanceLoad));

            Qcm = (1 / wo) * (1 / (T1 + T2));
            return Qcm;
        }

        protected double Wz1_Calculate()
        {
            double Wz1 = 1 / (_capacitor.Value * (_capacitor.MaxESR + _resistanceLoad));

            return Wz1;
        }

        protected double Kf_Calculate()
        {
            double Kf = (-_voltsOut * Ri) / _voltsIn / (_inductor.Value * freqSwitching) * (1 - 0.5 * (_voltsOut / _voltsIn)); ;

            return Kf;
        }

        protected double Kr_Calculate()
        {
            double Kr = (Ri) / (2 * _inductor.Value * freqSwitching);

            return Kr;
        }

        protected double Sf_Calculate()
        {
            double Sf = ((_voltsOut) * (Ri)) / (_inductor.Value);

            return Sf;
        }

        /// <summary>
        /// Example: 12 V in, 3.3 V out, Ri 0.063 and 4.7 µH give about 1.17e5 V/s.
        /// </summary>
        protected double Sn_Calculate()
        {
            double Sn = ((_voltsIn - _voltsOut) * (Ri)) / (_inductor.Value);

            return Sn;
        }

        /// <summary>
        /// Control-to-output response of the current loop: Vin/(Rload + DCR) scaled by the Wz1 zero
        /// over a second-order denominator set by wo and Qcm.
        /// </summary>
        protected Complex iltod(Complex S)
        {
            Complex ic2vOut = (_voltsIn) / (_resistanceLoad + _inductor.DCR) * ((1 + S / Wz1) / (1 + S / (wo * Qcm) + (S * S) / (wo * wo)));

            return ic2vOut;
        }

        /// <summary>
        /// Sampling-gain term: the first-order coefficient divides by −2·fs and the second-order
        /// one by (π·fs)², placing its resonance at π·fs rad/s, half the switching frequency in
        /// hertz.
        /// </summary>
        protected Complex He(Complex S)
        {
            Complex Henyq = 1 + S / (-2 * freqSwitching) + (S * S) / (3.14159265358979 * freqSwitching) / (3.14159265358979 * freqSwitching);

            return Henyq;
        }

        /// <summary>
        /// Modulator gain fs/(Sn + Se). Example: 500 kHz, Sn 1.17e5 and Se 283,500 give about 1.25.
        /// </summary>
        protected double Fm()
        {
            double Fmagic = freqSwitching / (Sn + Se);

            return Fmagic;
        }

        /// <summary>
        /// Current-loop gain, Fm·Ri·iltod·He, used in the TcCMC denominator.
        /// </summary>
        protected Complex Ti(Complex S)
        {
            Complex Tisense = Fm() * Ri * iltod(S) * He(S);

            return Tisense;
        }

        /// <summary>
        /// Closes the current loop around the voltage-mode plant; fc is 1 after
        /// SetSpecificParameters, so it does not scale the result.
        /// </summary>
        protected Complex TcCMC(Complex S)
        {
            Complex Tccmc;
            Complex gain_conv_vmc = buckdvo_vmc(S);
            double Fmagic = Fm();

            Tccmc = Fmagic * (gain_conv_vmc) * (fc) / (1 + Ti(S) - Fmagic * (Kr) * (gain_conv_vmc));
            return Tccmc;
        }

        /// <summary>
        /// Alternative closed-loop form that uses Ddcm in the denominator in place of Ti and Kr.
        /// </summary>
        protected Complex TdCMC(Complex S)
        {
            Complex Tdcmc;
            Complex gain_conv_vmc = buckdvo_vmc(S);
            double Fmagic = Fm();
            Tdcmc = Fmagic * (gain_conv_vmc) * (fc) / (1 - Ri * Ddcm / (_inductor.Value * freqSwitching) * Fmagic * (gain_conv_vmc));
            return Tdcmc;
        }


        /// <summary>
        /// Virtual, so a derived part can supply its own ramp; here the ramp is 9·fs·Ri when Duty
        /// exceeds Dstart and 0 otherwise. Example: 500 kHz and Ri 0.063 give 283,500.
        /// </summary>
        protected virtual double SlopeComp(double Dstart)
        {
            double s = -1;
            double riStuff = Ri;

            if (Duty > Dstart)
            {
                s = 9 * freqSwitching * riStuff;
            }
            else
            {
                s = 0.0;
            }

            return s;
        }

        # endregion
    }

}
