/*
 * Models the small-signal loop of a buck converter with an inner sensed-current loop, giving the
 * base calculator the gain and phase of the power stage, the open-loop error amplifier and the
 * compensated amplifier at each swept frequency. SetInputParameters must run first, because Ts and
 * Tinterval feed every duty-cycle, timing and modulator term. The power-stage path runs Tv through
 * Fm (delay over slope terms Mc and Mn), XLC (load, inductor and switch impedances) and Xls,
 * divided by 1 + Ti for the current loop. Duty cycle comes from DutyCycleFinal, which blends DCM
 * and CCM. The amplifier path uses XeaOl, or XeaCl with the divider impedances Zd and Zin_ea.
 */
using System;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS5429x : GainPhaseCalculator
    {


        /// <summary>
        /// Series branch of Zd; at 1e21 Ω that branch is always at least 1e21 Ω, so the parallel
        /// result in Zd is effectively _R2 for any practical _R2.
        /// </summary>
        private const double R2 = 1e21;
        private const double C2 = 1e-19;

        private const double Ix = 3.25e-6;
        private const double Cx = 16e-12;
        private const double Rx = 40_000;
        private const double k2 = 2;
        private const double k3 = 0;
        private const double QgSw = 10e-9;
        private const double QgsSw = 0;
        private const double QgdSw = 0;
        private const double QossSw = 0;
        private const double Vthreshold = 1.1;
        private const double Vbias = 5;
        private const double RgdHi = 2;
        private const double RgdLo = 1;
        private const double RgSw = 1;
        private const double Gfs = 50;
        private const double TdIsense = 10e-09;
        private const double Rc = 9_500;
        private const double Req = 1.75e7;
        private const double Ceq = 8.27e-13;
        private const double Rforce = 1e16;
        private const double Cforce = 0;
        private const double Acs = 50e-6;
        private const double Idcoffset = 8e-6;
        private const double tClock = 158.7e-9;
        private const double tDead = 145e-9;
        private const double tDmod = 20e-09;
        /// <summary>
        /// Kc and Fpls set the low-frequency gain and the pole frequency of Xls.
        /// </summary>
        private const double Kc = 1.94382;
        private const double Fpls = 90_000;



        /// <summary>
        /// Created in the constructor and public so callers can load part values; ZC1 and ZC2
        /// overwrite a zero Value with 1 pF, and _capacitor1 alone also feeds Gvd, a1 and a2.
        /// </summary>
        public Capacitor _capacitor1;
        public Capacitor _capacitor2;
        /// <summary>
        /// Exponent rate used by Mc; assigned through the virtual SetK1, so subclasses change the
        /// slope-compensation curve by overriding it.
        /// </summary>
        public double k1;
        /// <summary>
        /// Fixed once in the constructor as Req * gm (1.75e7 * 2.9e-4 = 5075 with the defaults);
        /// assigning gm later does not update it.
        /// </summary>
        private double Aol ;
        public double gm;
        /// <summary>
        /// Both stay 0 until SetInputParameters runs; Tinterval is the step for the finite
        /// difference in Mc.
        /// </summary>
        private double Tinterval;
        private double Ts;

        

        private double _Rsense;
      
        /// <summary>
        /// _C_1 and _R_1 form the series branch of Zin_ea; these are separate from the base class
        /// _R1 that Zin_ea also reads.
        /// </summary>
        private double _C_1;
        private double _C_2;
        private double _R_1;
        private double _R_2;

        /*********Accessors******************/
        public double C_1
        {
            get { return _C_1; }
            // Negative input is ignored and the previous value kept, so setting -5 leaves the old
            // capacitance; zero is accepted.
            set { if (value >= 0) { _C_1 = value; } }
        }
        public double C_2
        {
            get { return _C_2; }
            set { if (value >= 0) { _C_2 = value; } }
        }
        public double R_1
        {
            get { return _R_1; }
            set { if (value >= 0) { _R_1 = value; } }
        }
        public double R_2
        {
            get { return _R_2; }
            set { if (value >= 0) { _R_2 = value; } }
        }

        //This is not the same _Rsense as in base class Calculators/GainPhaseCalculator.cs
        //by design
        public double Rsense
        {
            get { return _Rsense; }
            set { if (value >= 0) { _Rsense = value; } }
        }

        //Non specific constructor
        public GainPhaseCalculatorTPS5429x()
        {
            // SetK1 and Setgm are virtual, so a subclass override runs here even before that
            // subclass's own constructor body; Aol must be computed after Setgm so it uses the
            // overriding gm.
            SetK1(); //This depends on the part and is specific to the part
            Setgm(); //This depends on the part and is specific to the part
            Aol = Req * gm;

            _capacitor1 = new Capacitor();
            _capacitor2 = new Capacitor();
        }//End 'No Parm' Constructor

        public virtual void SetK1()
        {
            k1 = 0.985;
        }//End Method SetK1()

        public virtual void Setgm()
        {
            gm = 2.9e-4;
        }
        #region Common Method to REDUCE CODE DUPLICATION
        /// <summary>
        /// Purpose: To set the input parameters of the loop calculation.
        /// Stores the controller and the switching period, then passes the
        /// values on to the base calculator as a single phase design.
        /// </summary>
        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref,
                                            double Iout, double RdsonTtotal, double FreqSW, double L,
                                            double ResistanceL, double CapValue, int CapQty, double CapESRMax,
                                            double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val,
                                            double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {

            // The switching period is stored here because the base call below does not set the Ts
            // field of this class.
            this._Controller = _Cont;
            //Calculate. 
            this.Ts = 1 / FreqSW;
            // Makes the Mc finite-difference step ten million times shorter than a period, e.g.
            // 500 kHz gives Ts = 2 µs and Tinterval = 0.2 ps.
            this.Tinterval=this.Ts / 1e7;
             
            // Always passes 1 as the phase count, whatever numberOfPhases was given.
            OperationResult result = base.SetInputParameters(Vin, Vout, Vref,
                                            Iout, RdsonTtotal, FreqSW, L,
                                            ResistanceL, CapValue, CapQty, CapESRMax,
                                            KPWM_val, ErrorAmpInstance, Kagr_Val,
                                            PhaseTarget, LowSideDiodeVoltage, _Cont,1,RTopDividerValue, RBotDividerValue);

            return result;

        }//End Method SetInputParameters()
        #endregion

        #region CalcFCroooss
        protected override void calcFreqCrossover()
        {
           // Target crossover is kAgressive times switching frequency, capped at 60 kHz: 0.1 * 500
           // kHz gives 50 kHz, while 0.2 * 500 kHz would give 100 kHz and is clamped to 60 kHz.
           double freq = _kAgressive * freqSwitching;

           if (freq > 60_000)
           {
               _freqCrossOverTarget = 60_000;
               return;
           }

           _freqCrossOverTarget = freq;
        }
        #endregion

        #region CalcFreqCrossoverLowerLimit
        /// <summary>
        /// Always returns 1000 Hz; CalcFreqLCCorner still runs only so _freqLCCorner is set for
        /// other users.
        /// </summary>
        protected override double CalcLowLimitForCrossOver()
        {
            //normally, this CalcFreqLCCorner() is used to
            //calculate min frequency (_freqLCCorner); it is still calculated here
            CalcFreqLCCorner();

            // If frequency is less than 1KHz, then we want to limit the x axis to 1KHz so that the Type2 compensation components are calculated correctly
            double minFreq = 1000;

            return minFreq;
        }//End Method
        #endregion

        #region ERROR AMPLIFIER AND FEEDBACK DIVIDER
        #region CalcAmplitudeCompensation
        protected override OperationResult CalcAmplitudeCompensation(double freq, out double Gain)
        {
            Complex val = XeaCl(freq);
            // Converts the closed amplifier response magnitude to dB, e.g. a magnitude of 100
            // gives 40 dB.
            double result = 20 * Math.Log10(Math.Abs(val.mag));
            Gain = result;

            return new OperationResult(true, "CalcAmplitudeCompensation Complete.");
        }//End Method
        #endregion

        #region CalcPhaseCompensation
        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Complex val = XeaCl(freq);

            Phase = val.Angle(true);

            return new OperationResult(true, "CalcPhaseCompensation Complete.");

        }//End Method
        #endregion
        #endregion

        #region POWER STAGE
        #region CalcAmplitudePowerStage
        protected override OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
        {
            // Evaluated at the stored input voltage, load current and output voltage, so
            // SetInputParameters must have set them.
            Complex val = Tv(_voltsIn, _currentOut, freq, _voltsOut);

            double result = 20 * Math.Log10(Math.Abs(val.mag));
            Gain = result;

            return new OperationResult(true, "CalcAmplitudePowerStage Complete.");
        }//End Method
        #endregion

        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double GainAtCrossOverFreqInLinear = 0.0;
            double GainAtCrossOverFreqInDB = 0.0;
            // Uses the power-stage gain at _freqCrossOverTarget, so calcFreqCrossover must already
            // have set that target.
            CalcAmplitudePowerStage(this._freqCrossOverTarget, out GainAtCrossOverFreqInDB);

            GainAtCrossOverFreqInLinear = Math.Pow(10, GainAtCrossOverFreqInDB / 20);
            // Because Aol = Req * gm this reduces to Vout / (gm * Vref * G); with Vout 3.3 V, Vref
            // 0.8 V, gm 2.9e-4 and a -20 dB stage gain (G = 0.1), _R3 is about 142 kΩ.
            _R3 = (_voltsOut * Req) / (Aol * _voltsReference * GainAtCrossOverFreqInLinear);
        }

        #region CalcPhasePowerStage
        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            Complex val = Tv(_voltsIn, _currentOut, freq, _voltsOut);
            Phase = val.Angle(true);
            // Keeps the reported phase in (-360, 0], so an angle of +30 becomes -330.
            if (Phase > 0)
            {
                Phase = Phase - 360;
            }

            return new OperationResult(true, "CalcPhasePowerStage Complete.");
        }//End Method
        #endregion
        #endregion
        #region ERROR AMPLIFIER

        protected override OperationResult CalcAmplitudeErrorAmplifier(double freq, out double Gain)
        {

            double result;
            // At low frequency this tends to gm * Req = Aol, about 5075 or 74 dB with the
            // defaults.
            Complex val = XeaOl(freq);
            result = 20 * Math.Log10(Math.Abs(val.mag));
            Gain = result;

            return new OperationResult(true, "CalcAmplitude Error Amplifier completed.");
        }

        #endregion

        #region CalcPolesNZeroes
        //Calculate the values of the poles and zeroes based on the values
        //     calculated from the datasheet
        public override OperationResult CalcPolesNZeroesType2BasedOnComponents()
        {

            //NOTE!!!   This here is inconclusive because there are multiple poles and zeroes in SWIFT Transfer Function equations

            this._Fz1 = 0;
            this._Fz2 = 0;
            this._Fp1 = 0;
            this._Fp2 = 0;

            this._freqIntegratorPoleCrossOver = 0;

            return new OperationResult(true, "Poles N Zeroes calculated successfully");
        }
        #endregion

        #region ---====Transfer function models=====---

        #region frequency methods
        /// <summary>
        /// Adds the resistive load term to the admittances of both output capacitors, then inverts
        /// the sum to get the load impedance.
        /// </summary>
        protected Complex ZLoad(double freq, double Iout, double Vout)
        {
            Complex ZL = 0.5*(Iout / Vout) + (1 / ZC1(freq)) + (1 / ZC2(freq));
            Complex result = Complex.Pow(ZL, -1); 
            return result;
        }//End Method
        /************************/
        protected Complex ZL(double freq)
        {
            // Inductor impedance s·L plus its DC resistance.
            Complex result = this.S(freq) * this._inductor.Value + this._inductor.DCR;
            return result;
        }//End Method
        /************************/
        protected Complex ZC1(double freq)
        {
            // A zero capacitance would divide by zero below, so 1 pF is written into the capacitor
            // object itself and persists for later calls.
            if (this._capacitor1.Value == 0)
            {
                _capacitor1.Value = 0.000000000001;
            }
            Complex result = 1 / (this.S(freq) * this._capacitor1.Value) + _capacitor1.MaxESR;

            return result;
        }//End Method
        /************************/
        protected Complex ZC2(double freq)
        {
            if (this._capacitor2.Value == 0)
            {
                _capacitor2.Value = 0.000000000001;
            }
            Complex result = 1 / (this.S(freq) * this._capacitor2.Value) + _capacitor2.MaxESR;

            return result;
        }//End Method
        /************************/
        #endregion

        #region Time Ton region
        protected double DutyCycleCCM(double Vin, double Iout)
        {
            double DutyCycle;
            // CCM duty cycle including inductor DCR, top-switch drop and diode drop; it reads the
            // stored output current rather than the Iout argument.
            DutyCycle = (voltsOut + currentOut * _inductor.DCR + _voltageDropDiode) / (Vin - (currentOut * _resistanceFETtop) + _voltageDropDiode);
            return DutyCycle;
        }
        /************************/
        protected double DutyCycleCCM_DCM(double Vin)
        {
            double DutyCycle;
            // Lossless duty cycle with only the diode drop, used to locate the DCM/CCM boundary.
            DutyCycle = (voltsOut + _voltageDropDiode) / (Vin + _voltageDropDiode);
            return DutyCycle;
        }
        /************************/
        protected double IoutDCM_Boundary(double Vin)
        {
            double DutyCycleCCM_DCM;
            DutyCycleCCM_DCM = this.DutyCycleCCM_DCM(Vin);

            double result;

            // Output current at the edge of continuous conduction, half the ripple at the boundary
            // duty cycle.
            result = (Ts * DutyCycleCCM_DCM * (Vin - _voltsOut)) / (2*_inductor.Value);
            return result;
        }
        /************************/
        protected double IoutDCM_Full(double Vin)
        {
            double result;

            // Boundary current with the ideal Vout/Vin duty cycle; with a positive diode drop it
            // is below IoutDCM_Boundary, which gives the blend band in DutyCycleFinal.
            result = ((Vin - _voltsOut) * _voltsOut) * Ts / (Vin * 2 * _inductor.Value); 

            return result;
        }
        /************************/
        protected double DutyCycleDCM(double Vin, double Iout)
        {
            double NumeratorBigWay = 2 * this._inductor.Value * Iout * this._voltsOut;
            double DenominatorBigWay = this.Ts * Vin * (Vin - this._voltsOut);
            // Ideal DCM duty cycle, sqrt(2·L·Iout·Vout / (Ts·Vin·(Vin - Vout))).
            double DutyCycle = Math.Sqrt(NumeratorBigWay / DenominatorBigWay);

            return DutyCycle;
        }
        /************************/
        protected double DutyCycleFinal(double Vin, double Iout)
        {
            double part1, part2, part3;


            double result1 = this.IoutDCM_Full(Vin);

            double answer = 0;

            // Below IoutDCM_Full only the DCM formula is used, above IoutDCM_Boundary only the CCM
            // one, and in between both are blended.
            if (Iout < result1)
            {//DCM result only - DCM only 
                answer = DutyCycleDCM(Vin, Iout);
            }
            else if (Iout > this.IoutDCM_Boundary(Vin))
            {//CCM result only
                answer = DutyCycleCCM(Vin, Iout);
            }
            else
            {
                //Need results from both DCM and CCM region
                part1 = this.DutyCycleDCM(Vin, Iout);
                part2 = this.DutyCycleCCM(Vin, Iout);
                part3 = this.IoutDCM_Boundary(Vin);

                
                // Linear blend across the band: with Full = 0.2 A, Boundary = 0.3 A and Iout =
                // 0.25 A the weight is 0.5, halfway from the DCM to the CCM duty cycle.
                answer = part1 + ((part2 - part1) * ( (Iout-result1) / (part3 - result1) ));
            }
            
            return answer;
        }//End Method
        /************************/
        protected double Ton(double Vin, double Iout)
        {
            double result;
            // On-time is duty cycle times period, e.g. 0.275 * 2 µs = 0.55 µs.
            result = DutyCycleFinal(Vin, Iout) * Ts;

            return result;
        }
        /************************/
        protected double DeltaILon(double Vin, double Iout)
        {
            double result;
            // Inductor current slope during on-time: the voltage across the inductor after
            // resistive drops in the top switch, DCR and Rsense, divided by L.
            result = ((Vin - _voltsOut) - (Iout * (_resistanceFETtop + _inductor.DCR + Rsense))) / _inductor.Value;
            return result;
        }
        /************************/
        protected double DeltaILpk(double Vin, double Iout)
        {
            double result;
            // Peak-to-peak ripple as slope times on-time; 12 V in, 3.3 V out and 10 µH give 870
            // kA/s, and with 0.55 µs on-time about 0.48 A.
            result = DeltaILon(Vin, Iout) * Ton(Vin, Iout);
            return result;
        }
        /************************/
        protected double Isw_pk(double Vin, double Iout)
        {
            double result;

            // Peak switch current is load current plus half the ripple, e.g. 2 A + 0.24 A = 2.24
            // A.
            result = Iout + (DeltaILpk(Vin, Iout)/2);
            return result;
        }
        #endregion

        #region POWER STAGE SMALL SIGNAL TRANSFER
        /// <summary>
        /// Current-loop gain: sensed gain with the sense delay, sampling term He and modulator Fm,
        /// over the total series impedance of load, inductor and switch.
        /// </summary>
        protected Complex Ti(double Vin, double  Iout, double freq, double Vout)
        {
         Complex result;
            Complex s = this.S(freq);

            Complex term1;
            Complex term2;

            term1 = (Vin * Acs) * Complex.Pow(Math.E, (TdIsense * (-1) * s)) * He(freq) * Fm(Vin, Iout, freq);
            term2 = ZLoad(freq, Iout, Vout) + ZL(freq) + Zin(Vin, Iout);
            result = term1 / term2;
            return result;
        }//End Method
        /************************/
        protected Complex Tv(double Vin, double Iout, double freq, double Vout)
        {

            Complex result;
            Complex term1;
            
                // Control-to-output gain of the voltage loop; dividing by 1 + Ti closes the inner
                // current loop, and Rc scales it to the comparator.
                term1 = Vin * Fm(Vin, Iout, freq)  * XLC(Vin, Iout, freq, Vout) * Xls(freq) 
                        /
                        ((1 + Ti(Vin, Iout, freq, Vout)) * Rc);

                result = term1;

            return result;
        }//End Method
        /************************/
        private Complex XLC(double Vin, double Iout, double freq, double Vout)
        {
            Complex result;

            // Voltage divider from the switch node to the load through the inductor, the switch
            // resistance and Rsense.
            result = ZLoad(freq, Iout, Vout) / (ZLoad(freq, Iout, Vout) + ZL(freq) + Zin(Vin, Iout) + Rsense);
            return result;
        }//End Method
        /************************/
        private Complex Xls(double freq)
        {
            Complex term1;
            Complex term2;
            Complex term3;
            Complex result;

            term2 = this.S(freq);
            // A zero at 153000 Hz over a pole at Fpls, scaled by Kc.
            term1 = Kc * (1 + (term2 / (2 * Math.PI * 153000)));
            term3 = 1 + (term2 / (2 * Math.PI * Fpls));
            result = term1 / term3;

            return result;
        }//End Method
        /************************/
        private Complex Gvd(double Vin, double Iout, double freq)
        {
            Complex result;

            Complex term1;
            Complex term2;
            Complex term3;
            Complex f_freq;


            // Control-to-output form using Hd, an ESR zero from _capacitor1 and a second-order
            // denominator built from a1 and a2.
            f_freq = this.S(freq);
            term1 = Hd(Vin, Iout, freq);
            term2 = 1 + ((_capacitor1.Value * _capacitor1.MaxESR) * f_freq);
            term3 = 1 + a1(Vin, Iout) * f_freq + a2(Vin, Iout) * _inductor.Value * _capacitor1.Value * _capacitor1.Quantity * f_freq * f_freq;
            result = term1 * (term2 / term3);

            return result;
        }//End Method
        /************************/
        private Complex Hd(double Vin, double Iout, double freq)
        {
            Complex result;

            Complex body;
            Complex tail;

            double doTerm2;
            double term2B;



            // Gd0 and Xls over the modulator slope term, scaled by the load-to-total resistance
            // ratio R / (R + DCR).
            body = this.Gd0(Vin, Iout) * this.Xls(freq);
            doTerm2 = ((this.Mc(Vin, Iout) + this.Mn(Vin, Iout)) * Ts * Rc);
            term2B = this._resistanceLoad;
            tail = this._resistanceLoad + this._inductor.DCR;

            result = body * term2B / (doTerm2 * tail);

            return result;
        }//End Method
        /************************/
        private double Gd0(double Vin, double Iout)
        {
            double head;
            double body;
            double tail;

            double term1;

            // DC duty-to-output gain (2·Vout / D)·(1 - M) / (2 - M) with M from Mdis.
            term1 = Mdis(Vin, Iout);

            double DutyC = DutyCycleFinal(Vin, Iout);

            body = (2 * _voltsOut) / DutyC;
            tail = (1 - term1) / (2 - term1);

            head = body * tail;

            return head;
        }//End Method
        /************************/
        private double a2(double Vin, double Iout)
        {
            double head;
            double headPart1;

            double tailPart1;

            double f_Mdis = Mdis(Vin, Iout);

            // Ratio of ESR-plus-load resistance to the DCM-adjusted loop resistance; it multiplies
            // L·C in the s² term of Gvd.
            headPart1 = _capacitor1.MaxESR / _capacitor1.Quantity + _resistanceLoad;

            tailPart1 = _inductor.DCR + _resistanceLoad * (2 - f_Mdis);

            head = headPart1 / tailPart1;

            return head;
        }//End Method
        /************************/
        private double a1(double Vin, double Iout)
        {
            double head;

            double body;
            double bodyPart1;
            double bodyPart2;

            double tail;

            double f_Mdis = Mdis(Vin, Iout);

            // First-order coefficient of the Gvd denominator: inductance plus total capacitance
            // times the resistance product minus R², over the same DCM-adjusted resistance as a2.
            bodyPart1 = 
                    (((_capacitor1.MaxESR / _capacitor1.Quantity)
                    + _resistanceLoad) 
                    *
                    (_inductor.DCR + _resistanceLoad *(2 - f_Mdis)))
                    ;

            bodyPart2 = Math.Pow(_resistanceLoad, 2);

            body = 
                _inductor.Value 
                + 
                ((_capacitor1.Value * _capacitor1.Quantity) * (bodyPart1 - bodyPart2));


            tail = _inductor.DCR + _resistanceLoad * (2 - f_Mdis);

            head = body / tail;

            return head;
        }//End Method
        /************************/
        private double Mdis(double Vin, double Iout)
        {
            double result;

            double f_DutyCycleFinal = this.DutyCycleFinal(Vin, Iout);

            // The square root is at least 1, so the result lies in (0, 1], keeping 2 - Mdis
            // between 1 and 2.
            result = 2 / (1 + Math.Sqrt(1 + 8 * _inductor.Value /(Ts * _resistanceLoad * Math.Pow(f_DutyCycleFinal, 2)) ));

            return result;
        }//End Method
        /************************/
        protected double tDelay(double Vin, double Iout)
        {
            double result;

            // Total delay is the fixed modulator delay plus the switch turn-on time.
            result = tDmod + tdFetSw(Vin, Iout);

            return result;
        }//End Method
        /************************/
        protected double tdFetSw(double Vin, double Iout)
        {
            double result;
            // Sum of the three gate-charge intervals from threshold, Miller and output-charge
            // phases.
            result = t1(Vin) + t2(Vin, Iout) + t3(Vin, Iout);

            return result;

        }//End Method
        /************************/
        protected double t2(double Vin, double Iout)
        {
            double result;
            // Miller-interval time, charge scaled by the drive voltage and the voltage rise from
            // threshold to Miller plateau over the gate current Ig2.
            result = ((QgSw / VgateDrv(Vin))) * ((VgsMiller(Vin, Iout) - Vthreshold) / Ig2(Vin, Iout));

            return result;
        }//End Method
        /************************/
        protected double t3(double Vin, double Iout)
        {
            double result;

            // QossSw is 0, so this interval adds nothing to the delay with the current constants.
            result = (QossSw / VgateDrv(Vin)) * (Vin / Ig3(Vin, Iout));

            return result;

        }//End Method
        /************************/
        protected double Ig3(double Vin, double Iout)
        {
            double result;

            // Gate current while charging output capacitance: drive headroom above the Miller
            // plateau over the fixed divisor.
            result = (VgateDrv(Vin) - VgsMiller(Vin, Iout)) / 3;


            return result;
        }//End Method 
        /************************/
        protected double Ig2(double Vin, double Iout)
        {
            double result;

            // Uses the midpoint between threshold and Miller voltage as the average gate voltage
            // for this interval.
            result = (VgateDrv(Vin) - (0.5 * (VgsMiller(Vin, Iout) + Vthreshold))) / 3;


            return result;

        }//End Method
        /************************/
        protected double VgsMiller(double Vin, double Iout)
        {
            double result;

            // Plateau rises with peak current through Gfs; 2.24 A adds 0.045 V, giving about 1.145
            // V.
            result = Vthreshold + (Isw_pk(Vin, Iout) / Gfs);


            return result;
        }//End Method
        /************************/
        protected double t1(double Vin)
        {
            double result;

            // The headroom cancels against Ig1, so this is always 3·QgSw / Vthreshold = 3 * 10 nC
            // / 1.1 V ≈ 27 ns whenever the drive voltage differs from the threshold.
            result = ((VgateDrv(Vin) - Vthreshold) * QgSw) / (Vthreshold * Ig1(Vin));

            return result;
        }//End Method
        /************************/
        protected double Ig1(double Vin)
        {
            double result;

            result = (VgateDrv(Vin) - Vthreshold) / 3;


            return result;
        }//End Method 
        /************************/
        protected double VgateDrv(double Vin)
        {
            double result;
            // Drive voltage is Vbias when the input clears it by 0.5 V, otherwise input minus 0.5
            // V: 12 V in gives 5 V, 4 V in gives 3.5 V.
            if ((Vbias + 0.5) < Vin)
            {
                result = Vbias;
            }
            else
            {
                result = Vin - 0.5;
            }
            return result;
        }
        /************************/
        protected double Zin(double Vin, double Iout)
        {
            double result;

            double fDCycle = this.DutyCycleFinal(Vin, Iout);

            // Top-switch resistance weighted by the fraction of the period it conducts.
            result = _resistanceFETtop * fDCycle;

            return result;

        }//End Method
        /************************/
        protected Complex He(double Freq)
        {
            Complex result;

            Complex rStr = this.S(Freq);

            Complex inner = rStr * Ts;
            // Sampling term s·Ts / (e^(s·Ts) - 1), which tends to 1 at low frequency.
            result = (rStr * Ts) / ( Complex.Pow(Math.E, inner) - 1);

            return result;

        }//End Method 
        /************************/
        protected Complex S(double Freq)
        {
            Complex rStr;
            Complex freqS = new Complex(0, 1);
            
            // Laplace variable on the imaginary axis, j·2π·f.
            rStr = 2 * Math.PI * freqS * Freq;
            return rStr;
        }//End Method
        /************************/
        protected Complex Fm(double Vin, double Iout, double Freq)
        {
            Complex result;

            double head;
            Complex body;
            Complex tail;


            Complex f_freq;
            f_freq = this.S(Freq);

            // Delay e^(-s·tDelay) divided by the combined slope term (Mc + Mn)·Ts.
            tail = -1 * f_freq * (tDelay(Vin, Iout));
            body = Complex.Pow(Math.E, tail);

            head = (Mc(Vin, Iout) + Mn(Vin, Iout)) * Ts;
 
            result = body/head;

            return result;
        }//End Method
        /************************/
        protected double Mn(double Vin, double Iout)
        {
            double result;

            // Sensed inductor slope, current-sense gain times on-time slope.
            result = Acs * DeltaILon(Vin, Iout);
            return result;
        }//End Method
        /************************/
        protected double Mc(double Vin, double Iout)
        {
            double result;

            // VarC is the forward difference (e^(a·Δ) - 1)/Δ with a = k1/VarD and Δ = Tinterval,
            // close to a for tiny Δ, so the result is about (VarA/VarD)·e^(a·(Ton + Tdc));
            // Tinterval must be nonzero, so SetInputParameters must run first.
            double VarA = 1.263483e-05;
            double VarD = 6.4e-07;
            double VarB = Math.Pow(Math.E,(k1/VarD)*(this.Ton(Vin, Iout)+this.Tdc(Vin, Iout)));
            double VarC = ((Math.Pow(Math.E,(k1/VarD)*Tinterval))-1)/Tinterval;

            result = (VarA / k1) * VarB * VarC;

	        return result;
        }//End Method
        /************************/
        protected double Tdc(double Vin, double Iout)
        {
            double result;

            // Time to the current comparison: switch delay plus current-sense delay.
            result = tDelay(Vin, Iout) + TdIsense;


            return result;
        }//End Method
        /************************/
        protected Complex XeaOl(double freq)
        {
            Complex result;

            Complex pls = this.S(freq);
            // Transconductance into the internal Req in parallel with Ceq, negated for the
            // inverting amplifier.
            result = (-1) * (gm / ((1 / Req) + (pls * Ceq)));

            return result;
        }//End Method
        /************************/
        protected Complex XeaCl(double freq)
        {
            Complex result;

            double int0;
            double result2;
            Complex result3;
            Complex result4;
            Complex result5;

            // R3 and C6 form the series RC from amplifier output to ground, and C7 is added in
            // parallel with Ceq.
            double divResistance = _R3;
            double divCapacitance = _C6;
            double feedCap = _C7;

            Complex fs = this.S(freq);

            Complex Zdiv = Zd(freq);
            int0 = (-1) * gm;
            result3 = Zdiv;
            // Sums the output admittances; the amplifier gain is -gm divided by this sum.
            Complex term2 = 1 / (divResistance + (1 / (fs * divCapacitance)));
            result2 = 1 / Req;
            Complex term3 = fs * Ceq + (fs * feedCap);
            result4 = term2 + result2 + term3;

            result5 = Zdiv + Zin_ea(freq);

            // When Vout is within 1% of Vref (e.g. up to 0.808 V for 0.8 V) there is no divider
            // and the feedback ratio is taken as 1; otherwise the Zd / (Zd + Zin_ea) ratio
            // applies.
            if (_voltsOut <= (_voltsReference * 1.01))
            {
                result = int0 / result4;
            }
            else
            {
                result = int0 * result3 / (result4 * result5);
            }


            return result;
        }//End Method
        /************************/
        private Complex Zd(double freq)
        {
            Complex result;

            Complex E;

            double F = _R2;

            Complex s = this.S(freq);

            // Lower divider leg: _R2 in parallel with the series R2/C2 branch.
            Complex J = 1 / (s * C2) + R2;
    
            E = 1 / (1 / F + 1 / J);

            result = E;

            return result;
        }//End Method
        /************************/
        private Complex Zin_ea(double freq)
        {
            Complex result;

            Complex A;
            double G;
            double I;
            double K;

            Complex s = this.S(freq);
            G = _R1;
            K = _R_1;
            I = _C_1;
            // Upper divider leg: base _R1 in parallel with the series _C_1 and _R_1 branch.
            A = 1 / (1 / G + 1 / (1 / (s * I) + K));

            result = A;

            return result;
        }//End Method
        /************************/
        #endregion

        #endregion
    }//End Class "GainPhaseCalculatorTPS5429x"
}//End NameSpace
