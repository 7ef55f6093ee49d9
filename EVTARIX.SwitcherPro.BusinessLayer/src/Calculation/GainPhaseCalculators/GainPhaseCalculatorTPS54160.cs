/*
 * Models a current-mode buck power stage and a transconductance error amplifier as complex
 * functions of s = 2π·freq·j, with j = (0, −1). SetInputParameters validates and stores the design
 * inputs, then runs CalcFreqESRZero, SetSpecificParameters, calcFreqCrossover and
 * CalcFreqDominantPole in that order. The transfer functions read the constants
 * SetSpecificParameters fills, so they give no meaningful numbers before it has run. Power-stage
 * gain, phase and the R3 value all come from buckdvo_cmc. SetSpecificParameters and SlopeComp are
 * virtual, so derived chips can change Ri and the slope compensation.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54160 : GainPhaseCalculator
    {
        /// <summary>
        /// Working constants of the model. SetSpecificParameters fills them in one pass, and the
        /// public setters below recompute nothing that depends on them. Changing Ri afterwards, for
        /// example, leaves Sn, Kr, Kf and Se stale until SetSpecificParameters runs again.
        /// </summary>
        protected double _Aol;
        protected double _gma;

        protected double _Bw;//KHz
        protected double _slopestart;
        protected double _Ri;
        protected double _Roc;
        protected double _Coc;

        protected double _Sn;
        protected double _sf;
        protected double _kr;
        protected double _kf;
        protected double _wz1; //Radians per second

        protected double _Qcm;//Radians per second
        protected double _wo; //Power Stage Cut Off Radians per Sec

        protected double _Zesr;

        protected double _Q;
        protected double _Gv;
        protected double _K;
        protected double _Ddcm;
        protected double _Hd;
        protected double _a1;
        protected double _a2;

        protected double _Vramp;
        protected double _Duty;

        protected double _fc;
        protected double _Se;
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
        /// <summary>
        /// Read-only; _wo is written only by SetSpecificParameters through wo_Calculate.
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

        //expected to be called only on compensator class creation.
        public override Engine.OperationResult SetInputParameters(
            double Vin, 
            double Vout, 
            double Vref,
            double Iout, 
            double RdsonTtotal,
            double FreqSW, 
            double L,
            double ResistanceL, 
            double CapValue, 
            int CapQty, 
            double CapESRMax,
            double KPWM_val, 
            Engine.Amplifier ErrorAmpInstance, 
            double Kagr_Val, 
            double PhaseTarget, 
            double LowSideDiodeVoltage, 
            Engine.Controller  _Cont, 
            int numberOfPhases,
            double RTopDividerValue, 
            double RBotDividerValue
            )
        {

            // The controller is stored before any check, and _R1/_R2 before the amplifier check,
            // so a rejected call still changes those fields; the numeric inputs are written only
            // after every check passes.
            _Controller = _Cont;
            if (Vin <= 0)
            {
                return (new Engine.OperationResult(false, "Bad Vin"));
            }
            if (Vout <= 0)
            {
                return (new Engine.OperationResult(false, "Bad Vout"));
            }
            if (Vout > Vin)
            {
                return (new Engine.OperationResult(false, "Vout must be less than VinMin"));
            }
            if (Iout <= 0)
            {
                return (new Engine.OperationResult(false, "Bad IoutMax"));
            }
            if (RdsonTtotal <= 0)
            {
                return (new Engine.OperationResult(false, "Bad RdsonTtotal"));
            }
            // Rdson is accepted only in (0, 10]; Vref, Kagr_Val, KPWM_val, PhaseTarget and the
            // diode voltage are not range-checked.
            if (RdsonTtotal > 10)
            {
                return (new Engine.OperationResult(false, "Bad RdsonTtotal"));
            }
            if (FreqSW < 1)
            {
                return (new Engine.OperationResult(false, "Bad Freq Switching"));
            }
            if (L <= 0)
            {
                return (new Engine.OperationResult(false, "Bad L Value"));
            }
            if (ResistanceL <= 0)
            {
                return (new Engine.OperationResult(false, "Bad L resitance value"));
            }
            if (CapESRMax <= 0)
            {
                return (new Engine.OperationResult(false, "Bad ESRMax Value"));
            }
            if (CapValue <= 0)
            {
                return (new Engine.OperationResult(false, "Bad Cap Value"));
            }
            if (CapQty <= 0)
            {
                return (new Engine.OperationResult(false, "Bad Cap Qty"));
            }
            // A top divider resistor of exactly 0 is accepted, but the bottom one must be
            // positive.
            if (RTopDividerValue < 0 || RBotDividerValue <= 0)
            {
                return (new Engine.OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated."));
            }

            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;

            //if the error amp value is not null, update the values.
            if (ErrorAmpInstance != null)
            {
                _errorAmplifier = ErrorAmpInstance;
            }
            else
            {
                return (new Engine.OperationResult(false, "Bad Error Amplifier Instance"));
            }

            //seed values to class fields--------------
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
            // The required margin is fixed at 30, whatever the inputs.
            _phaseMarginRequired = 30;
            _voltageDropDiode = LowSideDiodeVoltage;
            //-----------------------------------------
            //precalculate the frequency and ESR zero
            CalcFreqESRZero();

            //Precalculate a bunch of constatnts
            SetSpecificParameters();

            //Calculate inmitial crossover target
            calcFreqCrossover();

            //Calculate Dominant Pole of Power Stage.
            CalcFreqDominantPole();

            // The four calls above must keep their order: calcFreqCrossover calls
            // CalcPhasePowerStage, which needs the constants SetSpecificParameters just set.
            return (new Engine.OperationResult(true, "Set Inputs Completed Successfully"));
        }

        /// <summary>
        /// Fills the constants in dependency order: _wo before Q and Qcm, which divide by wo; K
        /// before Ddcm, and Ddcm before Hd; Ri before Sn, Sf, Kr and Kf; Duty before SlopeComp. Se
        /// comes last because Fm, and through it every current-mode function, divides by Sn + Se.
        /// Reordering these lines makes later values read zeros or stale numbers.
        /// </summary>
        public virtual void SetSpecificParameters()
        {
            Slopestart = 0.1;
            Ri = 0.1666;

            //error amp parameters
            Gma = ((Engine.AmplifierTransAmp)(_errorAmplifier)).Gm;
            // The line above casts the amplifier to Engine.AmplifierTransAmp, so any other
            // Amplifier type throws InvalidCastException there.
            Aol = _errorAmplifier.gainDcVoltsPerVolt;
            Bw = _errorAmplifier.freqBandwidth;
            Vramp = 1;
            // Roc = Aol/Gma and Coc = Gma/(2π·Bw) make the amplifier's DC gain Gma·Roc equal Aol.
            // For example, Aol 1000 and Gma 1e-3 give Roc = 1 MΩ.
            Roc = Aol / Gma;
            Coc = (Gma) / (2 * Math.PI * Bw);

            _wo = wo_Calculate();

            _Zesr = zesr_Calculate(_capacitor.Value, (_capacitor.MaxESR));

            _Q = Q_Calculate();
            _Gv = Gv_Calculate();
            _K = K_Calculate();
            _Ddcm = Ddcm_Calculate();
            _Hd = Hd_Calculate();
            _a1 = a1_Calculate();
            _a2 = a2_Calculate();

            // Example: Vout 3.3, Iout 2, DCR 0.01, diode 0.5, Vin 12 and Rdson 0.05 give 3.82 /
            // 12.4 ≈ 0.308.
            Duty = (voltsOut + currentOut * _inductor.DCR + _voltageDropDiode) / (voltsIn - currentOut * _resistanceFETtop + _voltageDropDiode);
            Sn = Sn_Calculate();//Customize
            Sf = Sf_Calculate();//Customize
            Kr = Kr_Calculate();//Customize
            Kf = Kf_Calculate();//Customize

            // fc is a unit multiplier in the numerators of TcCMC and TdCMC.
            fc = 1;

            Wz1 = Wz1_Calculate();
            Qcm = Qcm_Calculate();
            // Slopestart is the duty threshold SlopeComp compares Duty against, 0.1 here.
            Se = SlopeComp(Slopestart);//Customize
        }

        /// <summary>
        /// Pole of the output capacitance with the load resistance Vout/Iout, in Hz; −1 marks a
        /// non-positive current, resistance or capacitance. Example: 100 µF with 3.3 V / 2 A = 1.65
        /// Ω gives about 965 Hz.
        /// </summary>
        protected double CalcFreqDominantPole(double TotalOutputCapacitance, double Vout, double Iout)
        {
            double RetValue = 0;
            double LoadResistance = 0;

            if (Iout > 0)
            {
                LoadResistance = Vout / Iout;
            }
            else
            {//return a bad value if Iout is less than or equal to zero

                return (-1);
            }

            if ((LoadResistance > 0) && (TotalOutputCapacitance > 0))
            {
                RetValue = 1 / (2 * Math.PI * TotalOutputCapacitance *
                    LoadResistance);
            }
            else
            {//return a bad value if either the load resistance or the total out capacitance are invalid
                RetValue = -1;
            }

            //return the product of the calculation.
            return (RetValue);

        }//close function

        /// <summary>
        /// Bisects between 1 kHz and _kAgressive·fsw for the frequency where power-stage phase
        /// falls to −175 + _phaseMarginTarget. GainAtFreqCross holds a phase in degrees, not a
        /// gain.
        /// </summary>
        protected override void calcFreqCrossover()
        {
            double GainAtFreqCross;

            double FreqMinimum;//Hertz
            double FreqMaximum;
            double FreqTest;

            int IterationLimit;
            int IterationCount;
            //set the maximum and minimum frequency iterations. (hz).
            FreqMinimum = 1000;
            FreqMaximum = _kAgressive * freqSwitching;
            FreqTest = FreqMaximum;
            IterationLimit = 20;
            IterationCount = 0;

            //get the phase at the test frequency
            CalcPhasePowerStage(FreqTest, out GainAtFreqCross);


            // If the top of the range already has more phase than the threshold, it becomes the
            // crossover with no search.
            if (GainAtFreqCross > (-175 + _phaseMarginTarget))
            {
                _freqCrossOverTarget = FreqTest;

                return;
            }

            //go around and iterate until are attempts run out.

            int RoundedPower = Convert.ToInt16(Math.Round(GainAtFreqCross));
            // Loops while the rounded phase is at or below the threshold and fewer than 20 steps
            // have run. With target 45 the threshold is −130: a midpoint phase of −129.4 rounds to
            // −129 and ends the loop, while −129.6 rounds to −130 and only raises FreqMinimum.
            while (RoundedPower <= (-175 + _phaseMarginTarget) && IterationCount < IterationLimit)
            {
                //increment our count
                IterationCount++;
                // With fsw 500 kHz and _kAgressive 0.1 the range is 1–50 kHz, so the first
                // midpoint is 25.5 kHz. The crossover is left at the last midpoint tried.
                FreqTest = (FreqMinimum + FreqMaximum) / 2.0;
                CalcPhasePowerStage(FreqTest, out GainAtFreqCross);
                RoundedPower = Convert.ToInt16(Math.Round(GainAtFreqCross));

                //if the computed phase is greater than the (phase margin - 175)
                if (GainAtFreqCross > (-175 + _phaseMarginTarget))
                {
                    //Our minimum has become obsolete, set our new minimum as our current test freq
                    //move up in frequency
                    FreqMinimum = FreqTest;
                }
                else if (GainAtFreqCross < (-175 + _phaseMarginTarget))
                {
                    //if the computed phase is less than the target phase, move down in frequency
                    //our Maximum Is obsolete, set our current test freq as our new maximum
                    FreqMaximum = FreqTest;
                }
                else
                {
                    //our test frequency is exactly correct, break out and set our frequency.
                    _freqCrossOverTarget = FreqTest;
                    break;
                }
            }

            //set our calculated frequency as the Target Crossover.

            _freqCrossOverTarget = FreqTest;
        }//close calcFreqCrossover()

        /// <summary>
        /// CalcFreqLCCorner is run for its side effects; the returned lower limit is a fixed 1 kHz,
        /// the same value calcFreqCrossover starts from.
        /// </summary>
        protected override double CalcLowLimitForCrossOver()
        {
            CalcFreqLCCorner();
            double TestValue = 1000;

            return TestValue;
        }

        protected override Engine.OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
        {
            //power stage, has two different calculations, one for voltage mode.
            //==============================================================
            Complex j = new Complex(0, -1);
            Complex s = 2 * Math.PI * j * freq;

            double GainValue;
            try
            {
                Complex ret = buckdvo_cmc(s);
                // Magnitude of buckdvo_cmc in dB, so a magnitude of 10 gives 20 dB. Any exception
                // yields Gain 0 with a failed result.
                double mag = Math.Abs(ret.mag);
                double lg_returned = Math.Log10(mag);

                GainValue = 20.0 * lg_returned;
            }
            catch (Exception)
            {
                Gain = 0;
                return (new Engine.OperationResult(false, "Failed attempting to calculate gain of Power Stage"));
            }


            //set the value of the output
            Gain = GainValue;

            return (new Engine.OperationResult(true, ""));
        }

        protected override Engine.OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            //power stage, has two different calculations, one for voltage mode.
            //==============================================================
            Complex j = new Complex(0, -1);
            Complex s = 2 * Math.PI * j * freq;
            double PhaseValue;
            try
            {
                Complex g = buckdvo_cmc(s);

                //produce the angle in radians instead of degrees
                double BasePhaseValue = g.Angle(false, false);

                //normally we would multiple the angle by minus one, but in earlier quadrants
                //the linear fashion of things get thrown off. we have to have a sine-like meaning
                //if in first 2 quadrants.
                if (g.quadrant <= 2)
                {
                    // Example: an angle of 1.0 rad in quadrant 1 becomes −1.0 rad, about −57.3°.
                    // An angle of 4.0 rad in quadrant 3 becomes 4.0 − 2π ≈ −2.28 rad, about
                    // −130.8°.
                    BasePhaseValue = -1 * BasePhaseValue;
                }
                else
                {//if in 3rd or 4th quadrant, subtract 2*pi (radians) from g as it will still be sine-like.
                    BasePhaseValue = BasePhaseValue - (2 * Math.PI);
                }


                //set the value of the new phase output as BasePhaseValue in Degrees.
                PhaseValue = BasePhaseValue * 180 / Math.PI;
            }
            catch (Exception)
            {
                // On an exception the phase is reported as 0 with a failed result.
                Phase = 0;
                return (new Engine.OperationResult(false, "Failed attempting to calculate Phase of Power Stage"));
            }


            Phase = PhaseValue;

            return (new Engine.OperationResult(true, ""));
        }

        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            //Gain at Crossover frequency.
            //============================
            double AmplitudeValueOfPowerStage = 0;
            // The returned OperationResult is ignored; on failure the gain stays 0 dB, which makes
            // the linear gain below 1.
            CalcAmplitudePowerStage(_freqCrossOverTarget, out AmplitudeValueOfPowerStage);

            // Converts dB to a linear ratio for R3 = Vout·Roc/(Aol·Vref·G), which reduces to
            // Vout/(Gma·Vref·G) while Roc = Aol/Gma. Example: Vout 3.3, Vref 0.8, Gma 1e-3 and −20
            // dB (G = 0.1) give 41,250 Ω.
            double PowerStageGainBasedOnCrossOver = Math.Pow(10, AmplitudeValueOfPowerStage / 20);

            //R3
            _R3 = _voltsOut * Roc / (Aol * _voltsReference * PowerStageGainBasedOnCrossOver);
        }

        //S is a complex object from the class Mathematics.
        protected Complex gm_amp(Complex S)
        {
            Complex ret;

            // These extreme values keep their branches from loading the network: 1/(S·1e-17) is
            // enormous, and 1/1e19 adds almost no admittance.
            double R2_Zero_Amp = 1e-17;
            double ROut_Amp = 1e+19;
            Complex Fb;

            double ROC = Aol / Gma;

            double Coc = Gma / (2 * Math.PI * Bw);

            // Fc is the impedance of four parallel branches: capacitance C7 + Coc, R3 in series
            // with C6, ROC, and ROut_Amp. The first term 1/(1/(1/(S·C))) is simply the admittance
            // S·C.
            Complex Fc = 1 / (1 / (1 / (S * (_C7 + Coc))) + (1 / (_R3 + 1 / (S * _C6)) + 1 / (ROC) + 1 / (ROut_Amp)));

            // When Vout is less than 4 mV above Vref, the feedback factor is 1 with no divider.
            // Otherwise Fb ≈ R2/(R1 + R2); for example, R1 = 31.6 k and R2 = 10 k give about 0.24.
            if (_voltsOut - _voltsReference < 0.004)
            {
                Fb = 1 + 0 * S;
            }
            else
            {
                Fb = _R2 / (_R2 + 1 / (1 / _R1 + 1 / (ROut_Amp + 1 / (S * R2_Zero_Amp))));
            }

            ret = (Gma) * Fb * Fc;

            return ret;
        }

        protected Complex gm_amp_ideal(Complex S)
        {
            // Gma times Coc in parallel with ROC: the DC value Gma·ROC equals Aol, with a single
            // pole at ω = 2π·Bw/Aol, so the magnitude falls to about 1 near ω = 2π·Bw.
            Complex ret;

            double ROC = Aol / Gma;

            double Coc = Gma / (2 * Math.PI * Bw);

            Complex Fc = 1 / (1 / (1 / (S * Coc)) + 1 / (ROC));

            ret = Gma * Fc;

            return ret;
        }

        protected override Complex WerrorAmp(Complex s)
        {
            // The error-amplifier response uses only the amplifier's own Roc/Coc, with no external
            // parts.
            return gm_amp_ideal(s);
        }

        protected override Complex Wcomp(Complex s)
        {
            // The compensator response includes R3, C6, C7 and the R1/R2 divider, so those fields
            // must be set before calling it.
            return gm_amp(s);
        }

        protected Complex buckdvo_vmc(Complex S)
        {
            Complex buckdvo_mcm = new Complex(0, 0);
            // A ratio M_/n1_ of 1 or more selects TD, otherwise TC. Example: Vin 12 and Vout 3.3
            // give M_ = 0.725, and with n1_ = 6.06 the ratio 0.12 selects TC.
            double M_ = 1 - _voltsOut / _voltsIn;
            double n1_ = 2 * _inductor.Value * _freqSwitching / _resistanceLoad;

            if ((M_ / n1_) >= 1)
            {
                buckdvo_mcm = TD(S);
            }
            else
            {
                buckdvo_mcm = TC(S);
            }

            return (buckdvo_mcm);
        }//close function

        protected Complex TC(Complex S)
        {
            // Second-order response with DC gain Gv, an ESR zero at Zesr, and a double pole at wo
            // damped by Q.
            Complex tc = Gv * (1 + S / (Zesr)) / (1 + S / (this.Q * wo) + S / (wo) * (S / (wo)));

            return (tc);
        }

        protected Complex TD(Complex S)
        {
            // Same ESR zero as TC, but with gain Hd and denominator coefficients A1 and A2 in
            // place of Q and wo.
            Complex td = (Hd * (1 + S / (Zesr)) / (1 + A1 * S + A2 * S * S));

            return (td);
        }
        protected double wo_Calculate()
        {
            double RetValue = 0;

            // Undamped LC frequency in rad/s, adjusted by the DCR and ESR ratios to the load.
            // Example: 10 µH and 100 µF give 31,623 rad/s before the correction factor, which is
            // near 1 for small DCR and ESR.
            double Denominator = 1.0 / Math.Pow(_inductor.Value * _capacitor.Value, 0.5);
            double Numerator = Math.Pow((1 + _inductor.DCR / _resistanceLoad) / (1 + _capacitor.MaxESR / _resistanceLoad), 0.5);

            RetValue = Denominator * Numerator;
            return (RetValue);
        }

        protected double zesr_Calculate(double CapValue, double CapESR)
        {
            // ESR zero in rad/s; 100 µF with 10 mΩ gives 1e6 rad/s.
            double temp = 1 / (CapValue * CapESR);
            return temp;
        }


        protected double Q_Calculate()
        {
            double RetValue;

            // Divides by wo, so _wo must already be set. It uses Iout/Vout where Qcm uses 1/Rload.
            double FirstPart = _inductor.Value / (_inductor.DCR + _resistanceLoad);
            double SecondPart = _capacitor.Value * (_capacitor.MaxESR +
                1 / (1 / _inductor.DCR + _currentOut / voltsOut));

            RetValue = (1 / wo) * (1 / (FirstPart + SecondPart));

            return (RetValue);

        }

        protected double a2_Calculate()
        {
            double RetValue = -1;
            double Numerator = _inductor.Value * _capacitor.Value * (_capacitor.MaxESR +
                _resistanceLoad);
            // The denominator is DCR + Rload·(2 − Vout/Vin).
            double Denominator = (_inductor.DCR + _resistanceLoad * (1 - (_voltsOut / _voltsIn)) + _resistanceLoad);

            RetValue = Numerator / Denominator;

            return (RetValue);


        }

        protected double a1_Calculate()
        {
            double RetValue = -1;
            double FirstPart;
            double SecondPart;

            double vInRatio = (_voltsOut / _voltsIn);

            FirstPart = _inductor.Value / (_inductor.DCR + _resistanceLoad +
                _resistanceLoad * (1 - vInRatio));
            SecondPart = _capacitor.MaxESR + 1 / (1 / _resistanceLoad + 1 / (_resistanceLoad * (1 - vInRatio) + _inductor.DCR));

            RetValue = FirstPart + _capacitor.Value * SecondPart;

            return (RetValue);

        }//close function

        protected double Hd_Calculate()
        {
            double RetValue = -1;

            //calcuate first series of parts.
            // 2 * lo / Ddcm Part 1
            // 1 / Vramp Part 2
            // (1-M(k))*ro^2 / ((1-M(k))*rc + ro + Rl)

            double FirstPart;
            double SecondPart;
            double ThirdPart_Numerator;
            double ThirdPart_Denominator;

            double vInRatio = (voltsOut / voltsIn);

            // Uses currentOut and Ddcm, so K and Ddcm must already be set.
            FirstPart = 2.0 * currentOut / Ddcm;
            SecondPart = 1 / Vramp;
            ThirdPart_Numerator = ((1 - vInRatio) * Math.Pow(_resistanceLoad, 2.0));
            ThirdPart_Denominator = _resistanceLoad * (1 - vInRatio) + _resistanceLoad + _inductor.DCR;

            RetValue = FirstPart * SecondPart * (ThirdPart_Numerator / ThirdPart_Denominator);

            return (RetValue);
        }//close function

        protected double Ddcm_Calculate()
        {
            double RetValue = -1;

            double NumeratorValue = 4 * K;
            double DenominatorValue = (2 * _voltsIn / _voltsOut) - 1;

            // Example: Vin 12, Vout 3.3 and K = 0.5 give (24/3.3 − 1)² − 1 ≈ 38.35 and a result of
            // √(2/38.35) ≈ 0.228. With Vout equal to Vin the denominator is 0 and the result is
            // infinite.
            RetValue = Math.Pow(NumeratorValue / (Math.Pow(DenominatorValue, 2) - 1), 0.5);

            return (RetValue);
        }

        protected double K_Calculate()
        {
            //magicK_Buck = (2 * inductor.value * freq / resistanceLoad);

            double RetValue = (2 * _inductor.Value * _freqSwitching / _resistanceLoad);

            // The same quantity as n1_ in buckdvo_vmc and n1_cmc in buckdvo_cmc. Example: 10 µH,
            // 500 kHz and 1.65 Ω give about 6.06.
            return (RetValue);
        }

        protected double Gv_Calculate()
        {
            // With Vramp fixed at 1, Gv equals Vin.
            double RetValue = _voltsIn * (1 / Vramp);

            return (RetValue);
        }

        protected Complex buckdvo_cmc(Complex S)
        {
            Complex buckdvo_mcm;

            //m_cmc = (1-vOut/vIn);
            //n1_cmc = (2*inductor.value*freq/resistanceLoad)

            double m_cmc = (1 - _voltsOut / _voltsIn);

            double n1_cmc = (2 * _inductor.Value * freqSwitching / _resistanceLoad);

            // The same ratio test as buckdvo_vmc, choosing between the current-mode wrappers TdCMC
            // and TcCMC.
            if ((m_cmc / n1_cmc) >= 1)
            {
                buckdvo_mcm = TdCMC(S);
            }
            else
            {
                buckdvo_mcm = TcCMC(S);
            }

            return (buckdvo_mcm);
        }//close function

        protected double Qcm_Calculate()
        {
            double RetValue;

            // Like Q_Calculate, but DCR is paralleled with the load resistance instead of
            // Vout/Iout.
            double FirstPart = _inductor.Value / (_inductor.DCR + _resistanceLoad);
            double SecondPart = _capacitor.Value * (_capacitor.MaxESR +
                1 / (1 / _inductor.DCR + 1 / (_resistanceLoad)));

            RetValue = (1 / wo) * (1 / (FirstPart + SecondPart));

            return (RetValue);
        }//close function.

        //the frequency for a first order system?/leading zero generated by compensator.
        protected double Wz1_Calculate()
        {
            // Zero frequency in rad/s for iltod, set by the capacitor with ESR plus load.
            double FirstRetValue = 1 / (_capacitor.Value * (_capacitor.MaxESR + _resistanceLoad));

            return (FirstRetValue);
        }

        /// <summary>
        /// Reads Ri, so it is valid only after SetSpecificParameters has set Ri.
        /// </summary>
        protected double Kf_Calculate()
        {
            //Kf = -Vout*Ri/Vin/Lp/freq*(1-1/2*Vout/Vin);
            double RetValue = -_voltsOut * Ri / _voltsIn / (_inductor.Value * freqSwitching) *
                (1 - 0.5 * (_voltsOut / _voltsIn));

            return (RetValue);
        }//close function

        /// <summary>
        /// Reads Ri; with Ri 0.1666, 10 µH and 500 kHz it gives about 16.7.
        /// </summary>
        protected double Kr_Calculate()
        {
            //Kr = Ri/2/Lp/freq;
            double RetValue = Ri / (2.0 * _inductor.Value * freqSwitching);

            return (RetValue);
        }

        protected double Sf_Calculate()
        {
            //Sf = Vout*Ri/Lp;
            double RetValue = _voltsOut * Ri / _inductor.Value;

            return (RetValue);
        }

        /// <summary>
        /// Inductor up-slope sensed through Ri. Example: 12 V in, 3.3 V out, Ri 0.1666 and 10 µH
        /// give about 1.45e5.
        /// </summary>
        protected double Sn_Calculate()
        {
            //Sn = (Vin-Vout)*Ri/Lp;
            double RetValue = (_voltsIn - _voltsOut) * Ri / _inductor.Value;

            return (RetValue);
        }

        /// <summary>
        /// Inductor-current transfer: DC value Vin/(Rload + DCR), zero at Wz1, double pole at wo
        /// damped by Qcm.
        /// </summary>
        protected Complex iltod(Complex S)
        {
            //iltod = Vin/(Rl+Rdsl)*((1+s/wz1)/(1+s/(wo*Qz)+s*s/(wo*wo)));
            Complex retValue = _voltsIn / (_resistanceLoad + _inductor.DCR) *
                ((1 + S / Wz1) / (1 + S / (wo * Qcm) + S * S / (wo * wo)));

            return (retValue);
        }//close function

        protected Complex He(Complex S)
        {
            // Second-order term with natural frequency π·fsw; the first-order coefficient is
            // −1/(2·fsw).
            Complex retValue = 1 + S / (-2 * freqSwitching) +
            S * S / (Math.Pow(Math.PI * freqSwitching, 2));

            return (retValue);
            
        }

        /// <summary>
        /// Divides by Sn + Se, so Se must already be set; with both zero the result is infinite.
        /// </summary>
        protected double Fm()
        {
            //Fm = freq/(Sn+Se);
            double retValue = freqSwitching / (Sn + Se);

            return (retValue);
        }//close function

        /// <summary>
        /// Current-loop gain combining Fm, Ri, iltod and He.
        /// </summary>
        protected Complex Ti(Complex S)
        {
            //Ti = Fm*Ri*iltod*He;
            Complex retValue = Fm() * Ri * iltod(S) * He(S);

            return (retValue);
        }//close function

        protected Complex TcCMC(Complex S)
        {
            //TcCMC = Fm*Vmc*fc/(1+Ti-Fm*Kr*Vmc);
            Complex retValue;

            // Vmc is the voltage-mode power stage; current feedback Ti and the Kr term reduce it
            // in the denominator.
            Complex Vmc = buckdvo_vmc(S);
            double qFm = Fm();

            retValue = (qFm * Vmc * fc) / (1 + Ti(S) - (qFm * Kr * Vmc));

            return (retValue);
        }//close function

        protected Complex TdCMC(Complex S)
        {
            //TdCMC = Fm*Vmc*fc/(1-Ri*Ddcm/(Lp*freq)*Fm*Vmc);
            Complex retValue;

            Complex Vmc = buckdvo_vmc(S);

            // Uses Ddcm in place of Ti and Kr, and calls Fm twice, so Se must already be set.
            retValue = Fm() * Vmc * fc / (1 - Ri * Ddcm / (_inductor.Value * freqSwitching) * Fm() * Vmc);

            return (retValue);

        }//close function.

        //customize the value of the slope compensateur
        //===========================================================================
        protected virtual double SlopeComp(double Dstart)
        {
            double Se = -1;
            double temp = Ri;

            // Compensation is applied only when Duty exceeds Dstart. Example: fsw 500 kHz and Ri
            // 0.1666 give Se = 2.5·5e5·0.1666 ≈ 208,250; otherwise Se is 0.
            if (Duty > Dstart)
            {
                Se = 2.5 * freqSwitching * temp;
            }
            else
            {
                Se = 0;
            }

            return Se;
        }//close function

    }//close class
}//close Namespace
