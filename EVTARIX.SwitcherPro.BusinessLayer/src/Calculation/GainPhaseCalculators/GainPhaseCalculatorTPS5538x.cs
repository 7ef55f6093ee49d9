/*
 * Models the small-signal loop of a current-mode buck regulator and supplies the base calculator
 * with gain, phase, crossover and compensation values. SetInputParameters stores the switching
 * period that most formulas read, then passes the remaining inputs to the base class. The
 * power-stage response Tv uses a discontinuous-conduction model below the DCM load boundary. Above
 * it, Tv combines the modulator gain Fm, an LC divider, a fixed zero-pole shaper Xls and the inner
 * current loop Ti. The compensation response comes from a transconductance error-amplifier model
 * built from complex impedances at s = j2πf. The crossover target is found by bisecting on the
 * power-stage phase.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    using System;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    public class GainPhaseCalculatorTPS5538x:GainPhaseCalculator 
    {
        /// <summary>
        /// R2 and C2 form the series branch that Zd places in parallel with _R2. At 1 kHz, C2 alone
        /// is about 1.6e15 ohm, so the branch barely moves Zd away from _R2.
        /// </summary>
        const double R2 = 1E21; //( Ohm ) (fixed)
        const double C2 = 0.0000000000000000001; //( F ) (fixed)
        const double Ix = 0.00000325; //( A )
        const double Cx = 0.000000000016; //( F )
        const double Rx = 40000; //( Ohm )
        const double k2 = 2; //( - )
        const double k3 = 0; //( - )
        /// <summary>
        /// Gate-charge and gate-drive constants used by t1, t2 and t3 to estimate switching delay.
        /// Because QgsSw and QgdSw are both zero, t3 evaluates to zero.
        /// </summary>
        const double QgSw = 0.00000001; //( C )
        const double QgsSw = 0; //( C )
        const double QgdSw = 0; //( C )
        const double QossSw = 0; //( C )
        const double Vthreshold = 1.1; //( V )
        const double Vbias = 5; //( V )
        const double RgdHi = 2; //( Ohm )
        const double RgdLo = 1; //( Ohm )
        const double RgSw = 1; //( Ohm )
        /// <summary>
        /// Gfs converts peak switch current into the rise of the Miller plateau above Vthreshold in
        /// VgsMiller.
        /// </summary>
        const double Gfs = 50; //( S = 1/Ohm )
        const double TdIsense = 0.00000001; //( s )
        /// <summary>
        /// Rc appears in the denominator of both the CCM branch of Tv and the DCM gain Hd.
        /// </summary>
        const double Rc = 9500; //( Ohm )
        /// <summary>
        /// gm, Req and Ceq define the error amplifier. Its DC gain is gm·Req = 0.00032 × 17.5e6 =
        /// 5600, the value the constructor stores in Aol. Its pole sits near 1/(2π·Req·Ceq) ≈ 11
        /// kHz.
        /// </summary>
        const double gm = 0.00032; //( S = 1/Ohm )
        const double Req = 17500000; //( Ohm )
        const double Ceq = 0.000000000000827; //( F )
        const double Rforce = 10000000000000000; //( Ohm )
        const double Cforce = 0; //( F )
        /// <summary>
        /// Acs scales the sensed inductor current, both in the current-loop gain Ti and in the
        /// slope Mn.
        /// </summary>
        const double Acs = 0.00005; //( - )
        const double Idcoffset = 0.000008; //( A )
        const double tClock = 0.0000001587; //( s )
        const double tDead = 0.000000145; //( s )
        const double tDmod = 0.00000002; //( s )
        /// <summary>
        /// Kc and Fpls set the DC gain and the pole frequency of Xls, which also has a fixed zero
        /// at 153 kHz.
        /// </summary>
        const double Kc = 1.94382;//( - )
        const double Fpls = 90000; //( Hz )

        public Capacitor _capacitor1;
        public Capacitor _capacitor2;

        /// <summary>
        /// k1 is the exponent factor of the ramp slope in Mc. It is public and is assigned through
        /// the virtual SetK1.
        /// </summary>
        public double k1;
        double Aol;
        /// <summary>
        /// Tinterval is Ts/1e7, the very small step Mc uses for a finite-difference slope.
        /// </summary>
        double Tinterval;
        /// <summary>
        /// Ts is 1/FreqSW in seconds. It stays zero until SetInputParameters runs.
        /// </summary>
        double Ts;

        double _Rsense;
        double _C_1;
        double _C_2;
        double _R_1;
        double _R_2;

        /// <summary>
        /// These setters silently ignore negative values and keep the previous one. C_1 and R_1
        /// form the series branch in Zin_ea.
        /// </summary>
        public double C_1
        {
            get { return _C_1; }
            set
            {
                if (value >= 0)
                {
                    _C_1 = value;
                }
            }
        }

        public double C_2
        {
            get { return _C_2; }
            set
            {
                if (value >= 0)
                {
                    _C_2 = value;
                }
            }
        }

        public double R_1
        {
            get { return _R_1; }
            set
            {
                if (value >= 0)
                {
                    _R_1 = value;
                }
            }
        }

        public double R_2
        {
            get { return _R_2; }
            set
            {
                if (value >= 0)
                {
                    _R_2 = value;
                }
            }
        }

        /// <summary>
        /// Rsense is added in series in XLC and subtracted as a voltage drop in DeltaILon.
        /// </summary>
        public double Rsense
        {
            get { return _Rsense; }
            set
            {
                if (value >= 0)
                {
                    _Rsense = value;
                }
            }
        }

        /// <summary>
        /// SetK1 runs first, so a derived override decides k1 before any calculation. Aol is then
        /// set to the amplifier DC gain of 5600, and both output-capacitor models are created
        /// empty.
        /// </summary>
        public GainPhaseCalculatorTPS5538x()
            : base()
        {
            // Default Constructor
            this.SetK1();
            this.Aol = 5600.000000000001;
            _capacitor1 = new Capacitor();
            _capacitor2 = new Capacitor();
        }

        /// <summary>
        /// Derived classes can override this to change k1. Mc is the only method here that reads
        /// k1.
        /// </summary>
        public virtual void SetK1()
        {
            k1 = 0.985;
        }

        /// <summary>
        /// Stores the controller and switching period before passing everything to the base. For
        /// example, FreqSW = 500 kHz gives Ts = 2 µs and Tinterval = 0.2 ps. This must run before
        /// any response is evaluated: Mc divides by Tinterval, and the DCM, duty and sampling
        /// formulas all use Ts.
        /// </summary>
        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout, double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty, double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            this._Controller = _Cont;
            this.Ts = 1 / FreqSW;
            this.Tinterval = this.Ts / 1E7;

            OperationResult _opResult = base.SetInputParameters(Vin, Vout, Vref, Iout, RdsonTtotal, FreqSW, L, ResistanceL, CapValue, CapQty, CapESRMax, KPWM_val, ErrorAmpInstance, Kagr_Val, PhaseTarget,LowSideDiodeVoltage, _Cont,numberOfPhases, RTopDividerValue, RBotDividerValue);
            return _opResult;
        }

        /// <summary>
        /// Bisects between 1 kHz and _kAgressive times the switching frequency. It looks for the
        /// frequency where power-stage phase reaches −175° plus the phase-margin target, so a 60°
        /// target aims for −115°.
        /// </summary>
        protected override void calcFreqCrossover()
        {
            double _phasePwrStgAtFarHigh;
            double _lowerFreq = 1000;
            double _higherFreq = _kAgressive * this.freqSwitching;
            double _freqTest = _higherFreq;

            double _phaseMinTarget = -175 + this._phaseMarginTarget;


            int limit=0;

            // If the phase at the upper bound is still above the target, the upper bound itself
            // becomes the crossover target and no search is done.
            CalcPhasePowerStage(_freqTest, out _phasePwrStgAtFarHigh);

            if (_phasePwrStgAtFarHigh > _phaseMinTarget)
            {
                this._freqCrossOverTarget = _freqTest;
                return;
            }

            // The loop condition tests the rounded phase, while the branches inside test the
            // unrounded phase. At most 20 halvings are made.
            int _pwrStgPhaseRounded = Convert.ToInt16(Math.Round(_phasePwrStgAtFarHigh));

            while ((_pwrStgPhaseRounded <= _phaseMinTarget) && limit < 20)
            {
                limit++;
                _freqTest = (_lowerFreq + _higherFreq) / 2;
                CalcPhasePowerStage(_freqTest, out _phasePwrStgAtFarHigh);
                _pwrStgPhaseRounded = Convert.ToInt16(Math.Round(_phasePwrStgAtFarHigh ));

                // A phase above the target means the crossover can move higher, so the lower bound
                // rises. A phase below the target lowers the upper bound. An exact match stops the
                // loop early.
                if (_phasePwrStgAtFarHigh > _phaseMinTarget)
                {
                    _lowerFreq = _freqTest;
                }
                else if (_phasePwrStgAtFarHigh < _phaseMinTarget)
                {
                    _higherFreq = _freqTest;
                }
                else
                {
                    _freqCrossOverTarget = _freqTest;

                    break;
                }
            }
            // After the loop, the last tested midpoint is used whether or not the target was met
            // exactly.
            _freqCrossOverTarget = _freqTest;
        }

        /// <summary>
        /// Calls CalcFreqLCCorner for its effect on base state, then always returns a fixed 1000 Hz
        /// floor, which equals the bisection's lower bound.
        /// </summary>
        protected override double CalcLowLimitForCrossOver()
        {
            this.CalcFreqLCCorner();
            double _lowLimit = 1000;

            return _lowLimit;
        }

        /// <summary>
        /// Gain in dB of the closed compensation network, 20·log10|XeaCl|. For example, a magnitude
        /// of 10 gives 20 dB.
        /// </summary>
        protected override OperationResult CalcAmplitudeCompensation(double freq, out double Gain)
        {
            Complex _Xea_Cl = XeaCl(freq);
            double _gain_Cl;

            _gain_Cl = 20 * Math.Log10(Math.Abs(_Xea_Cl.mag));

            Gain = _gain_Cl;
            return new OperationResult(true, "CalcAmplitudeCompensation Complete.");
        }

        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            // Uses the same XeaCl evaluation as the amplitude method, so gain and phase describe
            // one response.
            Complex _Xea_Cl = this.XeaCl(freq);
            Phase = _Xea_Cl.Angle(true, false);

            return new OperationResult(true, "CalcPhaseCompensation Complete.");
        }

        protected override OperationResult CalcAmplitudePowerStage(double freq,  out double Gain)
        {
            Complex _Tv;
            double _TvAbs = 0;
            _Tv = Tv(_voltsIn, _currentOut, freq, _voltsOut);

            _TvAbs = 20 * Math.Log10(Math.Abs(_Tv.mag));
            Gain = _TvAbs;

            return new OperationResult(true, "CalcAmplitudePowerStage Complete.");
        }

        /// <summary>
        /// Sets _R3 from the power-stage gain at the crossover target. The gain is first converted
        /// from dB to linear, e.g. −20 dB becomes 0.1. Since Req/Aol = 3125 Ω, Vout = 3.3 V, Vref =
        /// 0.8 V and a gain of 0.1 give 3125·4.125/0.1 ≈ 128.9 kΩ.
        /// </summary>
        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double _gain;
           
            this.CalcAmplitudePowerStage(_freqCrossOverTarget, out _gain);
            double _gainLinear = Math.Pow(10,_gain / 20);
            _R3 = (_voltsOut * Req) / (Aol * _voltsReference * _gainLinear);

        }

        /// <summary>
        /// Positive angles are shifted down by 360°, e.g. +10° becomes −350°. This keeps the phase
        /// non-positive for the crossover search.
        /// </summary>
        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            Complex _TvToCalc = Tv(_voltsIn, _currentOut, freq, _voltsOut);
            Phase = _TvToCalc.Angle(true, false);
            if (Phase > 0) Phase = Phase - 360;
            return new OperationResult(true, "CalcPhasePowerStage Complete.");
        }

        protected override OperationResult CalcAmplitudeErrorAmplifier(double freq, out double Gain)
        {
            double _gain;
            Complex _XeaOl_cl = XeaOl(freq);
            _gain =20 * Math.Log10(Math.Abs(_XeaOl_cl.mag));
            Gain = _gain;
            return new OperationResult(true, "CalcAmplitude Error Amplifier completed.");
        }

        /// <summary>
        /// This model derives no poles or zeros from components. All of them are reset to zero and
        /// success is reported.
        /// </summary>
        public override OperationResult CalcPolesNZeroesType2BasedOnComponents()
        {
            this._Fz1 = 0;
            this._Fz2 = 0;
            this._Fp1 = 0;
            this._Fp2 = 0;
            this._freqIntegratorPoleCrossOver = 0;

            return new OperationResult(true, "Poles N Zeroes calculated successfully"); 
        }

        /// <summary>
        /// Adds the load conductance Iout/Vout to both capacitor admittances and inverts the sum.
        /// For example, 2 A at 4 V is a 2 Ω load in parallel with the two capacitor branches.
        /// </summary>
        protected Complex ZLoad(double freq, double Iout, double Vout)
        {
            Complex _r_Inv = (Iout / Vout) + 1 / ZC1(freq) + 1 / ZC2(freq);

            Complex _zLoadreturn = Complex.Pow(_r_Inv,-1);
            return _zLoadreturn;
        }

        protected Complex ZL(double freq)
        {
            Complex _s = S(freq);
            // Inductor impedance: sL in series with its DCR.
            Complex _zLreturn = _s * _inductor.Value + _inductor.DCR;
            return _zLreturn;
        }

        protected Complex ZC1(double freq)
        {
            // A zero capacitance is replaced with 1 pF on the stored capacitor itself, so later
            // calls also see 1 pF and 1/(s·C) never divides by zero. The impedance is 1/(sC) in
            // series with MaxESR.
            if(_capacitor1.Value == 0)
            {
                _capacitor1.Value = 0.000000000001;
                
            }
            Complex _s = S(freq);
            Complex _Zc1_return= 1 / (_s * _capacitor1.Value) + _capacitor1.MaxESR;
            return _Zc1_return;
        }

        protected Complex ZC2(double freq)
        {
            // Same as ZC1 for the second output capacitor, including the 1 pF substitution on the
            // stored object.
            if (_capacitor2.Value == 0)
            {
                _capacitor2.Value = 0.000000000001;
                
            }
            Complex _s = S(freq);  
            Complex _zC2_return = 1 / (_s * _capacitor2.Value) + _capacitor2.MaxESR;
            return _zC2_return;

        }

        protected double DutyCycleCCM(double Vin, double Iout)
        {
            double _DutyCycleCCM_return = 0;
            // CCM duty cycle including conduction losses: (Vout + Iout·DCR + Vd)/(Vin − Iout·Rtop
            // + Vd). Output voltage and current are read from the base properties.
            _DutyCycleCCM_return = ((voltsOut + (currentOut * _inductor.DCR) + this._voltageDropDiode) / (Vin - (currentOut * this._resistanceFETtop) + this._voltageDropDiode));
            return _DutyCycleCCM_return;
        }

        protected double DutyCycleCCM_DCM(double Vin)
        {
            
            // Ideal duty cycle with only the diode drop. IoutDCM_Boundary uses it to size the
            // boundary current.
            double _dutyCycleReturn  = (voltsOut+_voltageDropDiode)/(Vin + _voltageDropDiode);
            return _dutyCycleReturn;
        }

        protected double IoutDCM_Boundary(double Vin)
        {
            double _d = DutyCycleCCM_DCM(Vin);
            // Half the inductor ripple at the ideal duty cycle: Ts·D·(Vin−Vout)/(2L).
            double _IoutDCMreturn = (Ts * _d * (Vin-_voltsOut) /(2 * _inductor.Value));
            return _IoutDCMreturn;
        }  
       
        protected double IoutDCM_Full(double Vin)
        {
            // Same boundary with D taken as Vout/Vin and no diode drop. For example, Vin 12 V,
            // Vout 5 V, Ts 2 µs and L 10 µH give 0.29 A.
            double _IoutDCMFull = ((Vin - _voltsOut) * _voltsOut * Ts) /(Vin * 2 * _inductor.Value);
            return _IoutDCMFull;
        }


        protected double DutyCycleDCM(double Vin, double Iout)
        {
            double cuarto_denominador;
            double _dutyCycleDCM= 0;
            double tercero_denominador;
             // Discontinuous-mode duty is sqrt(2·L·Iout·Vout/(Ts·Vin·(Vin−Vout))). With L 10 µH,
             // Iout 0.1 A, Vout 5 V, Ts 2 µs and Vin 12 V this is sqrt(1e-5/1.68e-4) ≈ 0.24. Vin
             // equal to Vout makes the denominator zero.
             cuarto_denominador=2*_inductor.Value*Iout*_voltsOut;
             tercero_denominador= Ts*Vin*(Vin-_voltsOut);
             _dutyCycleDCM = Math.Sqrt(cuarto_denominador / tercero_denominador);
             return _dutyCycleDCM;
        }
        
        protected double DutyCycleFinal(double Vin, double Iout)
        {
            double y0;
            double x0;
            double x1;
            double y1;
            double _IoutDCMFull = IoutDCM_Full(Vin);
            double _returnDC;

            // Chooses the duty formula by load region. Below IoutDCM_Full it uses the DCM formula,
            // and above IoutDCM_Boundary the CCM formula. In between, it blends the two linearly:
            // with limits 0.2 A and 0.4 A, an Iout of 0.3 A lands halfway between the two duties.
            if (Iout < _IoutDCMFull)
            {
                _returnDC=  DutyCycleDCM(Vin, Iout);
            }
            else if (Iout > (IoutDCM_Boundary(Vin)))
            {
                _returnDC= DutyCycleCCM(Vin, Iout);
            }
            else
            {
                double _dutyCycleDCM_bound = DutyCycleDCM(Vin, Iout);
                double _dutyCycleCCM_bound = DutyCycleCCM(Vin, Iout);
                double _IoutDCMBoundary= IoutDCM_Boundary(Vin);
                y0 = _dutyCycleDCM_bound;

                y1 = _dutyCycleCCM_bound;

                x0 = _IoutDCMFull;

                x1 = _IoutDCMBoundary;

                _returnDC = y0 + (y1 - y0) * ((Iout - x0) / (x1 - x0));
            }
            return _returnDC;   
        }

        protected double Ton(double Vin, double Iout)
        {
            double _tOn ;
            // On-time is the chosen duty cycle times Ts.
            _tOn = this.DutyCycleFinal(Vin, Iout) * Ts;
            return _tOn;
        }

        protected double DeltaILon(double Vin, double Iout)
        {
            double _DeltaILon_return = 0;

            // Inductor current slope in A/s during the on-time. It is the voltage left across the
            // inductor after the FET, DCR and Rsense drops, divided by L.
            _DeltaILon_return =(Vin-_voltsOut-Iout*(_resistanceFETtop+_inductor.DCR+Rsense))/_inductor.Value;
            return _DeltaILon_return;
        }

         protected double DeltaILpk (double Vin, double Iout)
        {
            double _DeltaILpk_return=0;
            // Peak-to-peak ripple: the on-time slope multiplied by the on-time.
            _DeltaILpk_return = (this.DeltaILon(Vin, Iout) * this.Ton(Vin, Iout));
            return _DeltaILpk_return;

        }

         protected double Isw_pk(double Vin, double Iout)
        {
            double _isw_pk_return =0;
            // Peak switch current is the load current plus half the ripple. VgsMiller uses it to
            // find the Miller plateau.
            _isw_pk_return =Iout+this.DeltaILpk(Vin, Iout) / 2;
            return _isw_pk_return;

        }

         protected Complex Ti(double Vin, double Iout, double freq, double Vout)
        {
            Complex TiReturn;
            Complex _s = S(freq);
            Complex NumerModGm;
            Complex DenomModGm;

            // A 10 ns current-sense delay expressed as e^(−s·1e-8).
            Complex _exponent =-1e-8 * _s;

            // Inner current-loop gain: Vin·Acs with the sense delay, the sampling term He and the
            // modulator Fm. This is divided by the series loop impedance ZLoad + ZL + Zin.
            NumerModGm = Vin * Acs * Complex.Pow(Math.E, _exponent) * He(freq) * Fm(Vin,Iout,freq);
            DenomModGm = ZLoad(freq, Iout, Vout) + ZL(freq) + Zin(Vin, Iout);
            TiReturn = NumerModGm / DenomModGm;
            return TiReturn;
        }

         protected Complex Tv(double Vin, double Iout, double freq, double Vout)
         {
             Complex TvReturn;
             Complex _Gvd;

           
             // Loads below the DCM boundary use the DCM control-to-output model Gvd.
             if (Iout < IoutDCM_Boundary(Vin))
             {
                _Gvd = Gvd(Vin, Iout, freq);
                TvReturn =_Gvd; 
               
             }
             else
             {
                 // In CCM, Vin·Fm·XLC·Xls is divided by (1 + Ti)·Rc, which closes the inner
                 // current loop around the modulator.
                 TvReturn = ((Vin * Fm(Vin, Iout, freq) * XLC(Vin, Iout, freq, Vout) * Xls(freq)) / ((1 + Ti(Vin, Iout, freq, Vout)) * Rc));
             }
             return TvReturn;
         }

         private Complex XLC(double Vin, double Iout, double freq, double Vout)
         {
             Complex XLCReturn;
             Complex ZLoad_for_XLC = ZLoad(freq, Iout, Vout);

             // Output divider: the load impedance over the whole series path, including Rsense.
             XLCReturn = ZLoad_for_XLC / (ZLoad_for_XLC + ZL(freq) + Zin(Vin, Iout) + this.Rsense);
             
             return XLCReturn;
         }


         private Complex Xls(double freq)
         {
             Complex XlsReturn;
             Complex XlS_Numerador;
             Complex XlS_Denominador;
             Complex _s = S(freq);

             // Xls is Kc·(1 + s/(2π·153 kHz))/(1 + s/(2π·Fpls)). Its value is Kc at DC and about
             // 1.94382·90/153 ≈ 1.14 at high frequency.
             XlS_Numerador = Kc * (1 +  _s / (153000 * 2 * Math.PI));
             XlS_Denominador = 1 +  _s / (Fpls * 2 * Math.PI);
             XlsReturn = XlS_Numerador / XlS_Denominador;
             return XlsReturn;
         }

         private Complex Gvd(double Vin, double Iout, double freq)
         {
             Complex _GvdReturn;
             Complex _Hd;
             Complex _GvdNumerator;
             Complex _GvdDenominator;
             Complex _s = S(freq);
             _Hd = Hd(Vin, Iout, freq);
             // ESR zero of a single capacitor1. The denominator below scales capacitance by
             // Quantity.
             _GvdNumerator = 1 +(_capacitor1.Value* _capacitor1.MaxESR * _s);
           

             // Second-order DCM denominator 1 + a1·s + a2·L·C·N·s².
             _GvdDenominator = 1 + ((this.a1(Vin, Iout) * _s) + (this.a2(Vin, Iout) * _inductor.Value * _capacitor1.Value * _capacitor1.Quantity * _s * _s));
             _GvdReturn = _Hd * (_GvdNumerator / _GvdDenominator);
             
             return _GvdReturn;
         }
 
        private Complex Hd(double Vin, double Iout, double freq)
        {
            Complex HdReturn;
            Complex _Hd_Numerator;
            double _Hd_Denominator;
            double _Hd_Denominator_1;
            double _Hd_Denominator_2;

            // Hd is Gd0·Xls scaled by Rload/(Rload + DCR), divided by (Mc + Mn)·Ts·Rc.
            _Hd_Numerator = Gd0(Vin, Iout) * this.Xls(freq);
            _Hd_Denominator_1 = (Mc(Vin, Iout) + Mn(Vin, Iout)) * this.Ts * Rc;
            _Hd_Denominator_2 = this._resistanceLoad ;
            _Hd_Denominator = this._resistanceLoad + this._inductor.DCR;
            HdReturn = _Hd_Numerator * _Hd_Denominator_2 / (_Hd_Denominator_1 * _Hd_Denominator);
            return HdReturn;

        }

        private double Gd0(double Vin, double Iout)
        {
            double _Gd0Return;
            double _Gd0_Numerator;
            double _Gd0_Denominator;
            double _Mdis;
            double _d;
            _Mdis = Mdis(Vin, Iout);
            _d = DutyCycleFinal(Vin, Iout);
            // DC gain factor 2·Vout/D·(1−M)/(2−M), where M comes from Mdis. A zero duty cycle
            // divides by zero.
            _Gd0_Numerator = 2 * _voltsOut / _d;
            _Gd0_Denominator = (1 - _Mdis) / (2 - _Mdis);
            _Gd0Return = _Gd0_Numerator * _Gd0_Denominator;
            return _Gd0Return;
        }

        private double a2(double Vin, double Iout)
        {
            double _a2_return;
            double a2_numerator,a2_denominator;
            // a2 is (ESR/N + Rload)/(DCR + Rload·(2 − M)).
            a2_numerator = _capacitor1.MaxESR / this._capacitor1.Quantity + this._resistanceLoad;
            a2_denominator = _inductor.DCR + this._resistanceLoad * (2 - this.Mdis(Vin, Iout));
            _a2_return = a2_numerator / a2_denominator;
            return _a2_return;
        }

        private double a1(double Vin, double Iout)
        {
              double a1Numerator;
              double denominator_1;
              double denominator_2;
              double _Mdis;
              double _a1_return;

              _Mdis = Mdis(Vin, Iout);
              denominator_2 = (_capacitor1.MaxESR / _capacitor1.Quantity + _resistanceLoad) * (_inductor.DCR + _resistanceLoad * (2 - _Mdis));
              denominator_1 = _resistanceLoad * _resistanceLoad;
              // The numerator of a1 reuses denominator_2 as a product before that variable is
              // reassigned below to the plain divisor.
              a1Numerator = _inductor.Value + (_capacitor1.Value * _capacitor1.Quantity) * (denominator_2 - denominator_1);
              denominator_2 = this._inductor.DCR + this._resistanceLoad * (2 - _Mdis);
              _a1_return = a1Numerator / denominator_2;
              return _a1_return;
        }

        private  double Mdis(double Vin, double Iout)
        {
            double _d =DutyCycleFinal(Vin, Iout);
            // Mdis is 2/(1 + sqrt(1 + 8L/(Ts·R·D²))). For positive inputs the square root exceeds
            // 1, so the result lies between 0 and 1.
            double _mdis_return= 2 / (1 +Math.Sqrt(1 +8 * _inductor.Value/(Ts * _resistanceLoad *  _d *   _d)));
            return _mdis_return;
        }

        protected double tDelay(double Vin,double Iout)
        {
            double _tDelay_return=0;
            // Total loop delay: the 20 ns modulator delay plus the FET switching time.
            _tDelay_return = tDmod + this.tdFetSw(Vin, Iout);
            return _tDelay_return;

        }

        protected double tdFetSw(double Vin, double Iout)
        {
            double _tdFetSw_return =0;
            // Switching time is the sum of three gate-charge intervals: t1 to reach threshold, t2
            // up to the Miller plateau, and t3 across it.
            _tdFetSw_return = this.t1(Vin) + this.t2(Vin, Iout) + this.t3(Vin, Iout);
            return _tdFetSw_return;

        }

        protected double t2(double Vin, double Iout)
        {
            double _t2_return;
             // t2 is Qg/Vdrive times the voltage climb from threshold to the Miller plateau,
             // divided by the average gate current Ig2.
             _t2_return = (QgSw /this. VgateDrv(Vin)) * ((this.VgsMiller(Vin, Iout) - Vthreshold) / this.Ig2(Vin, Iout));
             return _t2_return;
        }

        protected double t3(double Vin, double Iout)
        {
            double _t3_return;
            _t3_return = (((QgsSw - QgdSw) / this.VgateDrv(Vin)) * (Vin / this.Ig3(Vin, Iout)));
            return _t3_return;
        }

        protected double Ig3(double Vin, double Iout)
        {
            double _Ig3_Return;
            // Gate currents divide the drive headroom by 3. Ig2 uses the midpoint between
            // threshold and plateau voltages.
            _Ig3_Return = (VgateDrv(Vin) - VgsMiller(Vin, Iout)) / 3;
            return _Ig3_Return;
        }
        protected double Ig2(double Vin, double Iout)
        {
            double _Ig2_Return;
            _Ig2_Return = (VgateDrv(Vin) - 0.5 * (VgsMiller(Vin,  Iout)+Vthreshold))/3;
            return _Ig2_Return;
        }

        protected double VgsMiller(double Vin, double Iout)
        {
            double _VgsMiiler_Return;
            // For example, a 5 A peak gives 1.1 + 5/50 = 1.2 V.
            _VgsMiiler_Return = Vthreshold +(Isw_pk(Vin,Iout)/Gfs);
            return _VgsMiiler_Return;
        }

        protected double t1(double Vin)
        {
            double _to_return;
            double _Vgsuppl, _Vth;
            _Vgsuppl = this.VgateDrv(Vin);
            _Vth = Vthreshold;
            // With Vin 12 V, the drive is 5 V and Ig1 = (5−1.1)/3 = 1.3, so t1 =
            // 3.9·1e-8/(1.1·1.3) ≈ 27 ns.
            _to_return = (_Vgsuppl - _Vth) * QgSw / (_Vth * this.Ig1(Vin));
            return _to_return;
            
        }

        protected double Ig1(double Vin)
        {
            double _Ig1_Return;
            _Ig1_Return = (this.VgateDrv(Vin) - Vthreshold) / 3;
            return _Ig1_Return;
        } 

        protected double VgateDrv(double Vin)
        {
            double _VgateDrv_return;
            // The drive is clamped at 5 V when the input is above 5.5 V, and is Vin − 0.5 V
            // otherwise, e.g. 4 V in gives 3.5 V. At Vin of 1.6 V or below, the drive is no longer
            // above Vthreshold.
            if (5.5 < Vin)
            {
                _VgateDrv_return = 5;
            }
            else
            {
                _VgateDrv_return = Vin -0.5;
            }
            return _VgateDrv_return;
        }

        protected double Zin(double Vin, double Iout)
        {
            double _Zin_return;
            double _D;
            _D = DutyCycleFinal(Vin, Iout);
            // Effective input resistance: top-FET resistance weighted by the duty cycle.
            _Zin_return = this._resistanceFETtop * _D;
            return _Zin_return;
        }

        protected Complex He(double Freq)
        {
            Complex _hE;
            Complex _exponent;
            Complex _denominator;
            Complex _s;
            _s = S(Freq);
            _exponent = _s * Ts;
            _denominator = Complex.Pow(Math.E,_exponent)- 1;
            // Sampling term sTs/(e^(sTs) − 1). It tends to 1 as frequency approaches zero. At half
            // the switching frequency sTs = jπ, so its magnitude is π/2 ≈ 1.57.
            _hE = (_s * Ts) /(_denominator);
            return _hE;

        }

        protected Complex S(double Freq)
        {
            Complex _s;
            Complex _j=new Complex(0,1);
            // s = j·2π·f, so 1 kHz gives j·6283 rad/s.
            _s = _j*2 *  Math.PI*Freq;
            return _s;
        }

        protected Complex Fm(double Vin, double Iout, double Freq)
        {
            Complex _Fm;
            Complex _Fm_Numerator;
            double _Fm_Denominator;
             Complex _Fm_Exponent_Denominator;
             Complex _s = S(Freq);
            // Delay term e^(−s·tDelay), using the load-dependent switching delay.
            _Fm_Exponent_Denominator =( -1 * _s) * tDelay(Vin,Iout);
             _Fm_Numerator= Complex.Pow(Math.E,_Fm_Exponent_Denominator);
             // The modulator gain is the inverse of the total ramp change over one period, (Mc +
             // Mn)·Ts.
             _Fm_Denominator=(Mc(Vin, Iout) + Mn(Vin, Iout)) * Ts;
            _Fm =  _Fm_Numerator / _Fm_Denominator;
            return _Fm;
        }

        protected double Mn(double Vin, double Iout)
        {
            double _Mn_return;
            double _DeltaILon = this.DeltaILon(Vin, Iout);
            // Sensed on-time slope: Acs times the inductor current slope.
            _Mn_return = (Acs * _DeltaILon);
            return _Mn_return;
        }

        protected double Mc(double Vin, double Iout)
        {
            double _tOn = this.Ton(Vin, Iout); 
            double _tDC = this.Tdc(Vin, Iout);

                // Mc is an exponential ramp evaluated at tOn + tDC, with k1 setting the exponent
                // rate.
                double _MCParte1 = 1.263483e-05 / k1;
                double _exponente = k1/(6.4e-07)*(_tOn+_tDC);
                double _numeratiorVariable = Math.Pow(Math.E, _exponente);
                // (e^(k1·Tinterval/6.4e-7) − 1)/Tinterval is a finite-difference slope over one
                // Tinterval step. A zero Tinterval makes it 0/0, so SetInputParameters must run
                // first.
                double  MCParte2 = (Math.Pow(Math.E, k1 / (6.4e-07) * this.Tinterval) - 1) / (this.Tinterval);
                double _Mc = _MCParte1 * _numeratiorVariable * MCParte2;

            return _Mc;
        }
        
        protected double Tdc(double Vin, double Iout)
        {
            double _tDc;
            // Adds 10 ns to the loop delay for the ramp evaluation time.
            _tDc = this.tDelay(Vin, Iout) + 0.00000001;
            return _tDc;
        }

        protected Complex XeaOl(double freq)
        {
            Complex _XeaOl;
            Complex _s;
            _s = S(freq);
            // Open-loop amplifier response on its own, −gm/(1/Req + s·Ceq). Its magnitude falls 20
            // dB per decade above the Req·Ceq pole.
            _XeaOl = -gm / (1 / Req + Ceq * _s);
            return _XeaOl;
        }

        protected Complex XeaCl(double freq)
        {
            Complex _XeaCl;
            double _gm_Xea;
            Complex _zd;
            Complex _numerator;
            Complex _denominator;
            Complex _denominator_1_1;
            double _denominator_1_2;
            Complex _denominator_1_3;
            Complex _denominator_2;
            double _R3 = this._R3;
            double _C6 = this._C6;
            double _C7 = this._C7;

            Complex _s;
           _s = S(freq);
            _zd = Zd(freq);
            _gm_Xea = -gm;
            _numerator =_zd;
            // Admittance of _R3 in series with _C6. _R3, _C6 and _C7 are read as currently set on
            // the instance.
            _denominator_1_1 = 1 / (_R3 + 1 / (_s * _C6));
            _denominator_1_2 = 1 / Req;
            _denominator_1_3 = _s * Ceq + _s * _C7;
            _denominator = _denominator_1_1 + _denominator_1_2 + _denominator_1_3 ;
             _denominator_2 = _zd + Zin_ea(freq);
             // −gm·Zd divided by the output-node admittance times (Zd + Zin_ea), the divider
             // formed by the two resistor networks.
             _XeaCl = _gm_Xea * _numerator / (_denominator * _denominator_2);
            return _XeaCl;
        }

        private Complex Zd(double freq)
        {
            Complex _Zd;
            Complex _s = S(freq);
            double _R2 = this._R2;
            Complex _C2fix = 1 / (_s * C2);
            Complex _Zd_01_C2 = _C2fix+ R2;
            // Zd is _R2 in parallel with R2 + 1/(s·C2).
            _Zd = 1 / (1 /_R2 + 1 / _Zd_01_C2);

            return _Zd;
        }

        private Complex Zin_ea(double freq)
        {
            Complex intZin_ea;
            Complex _s = S(freq);
            // The local named _Rsense holds _R1, not the Rsense property. It sits in parallel with
            // the series branch R_1 + 1/(s·C_1).
            double _Rsense = this._R1;
            double _R1=this._R_1;
            double _C1 = this._C_1;
            Complex _zin_ea_01 = 1 / (_s * _C1) + _R1;
            intZin_ea = 1 / (1 / _Rsense + 1 / (_zin_ea_01));
            return intZin_ea;
        }
    }
}
