/*
 * Models the small-signal loop of a boost converter with an inner current-sense loop for the
 * TPS40210 and designs a type-2 compensation network for it. SetInputParameters checks and stores
 * the operating point and parts, then derives the ESR zero, crossover and dominant pole
 * frequencies, so it must run before any transfer function is evaluated. The power stage Wpt
 * combines the modulator gain Fm, Gvd and the current loop Ti, each built on the conversion ratio
 * M with a CCM or DCM branch chosen by _ModeDCM. Wcomp models the error amplifier with its divider
 * and feedback impedances. CalcType2CompensationValuesForNewDesign lowers the crossover target
 * step by step, calling DesignType2Compensation and the base-class checks until one candidate
 * passes.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS40210 : GainPhaseCalculatorBoost
    {
        #region Overrides

        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout, double RdsonTtotal, double FreqSW, double L,
            double ResistanceL, double CapValue, int CapQty, double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {

            // _Controller is replaced before any check, so even a call that returns failure leaves
            // the new controller in place.
            _Controller = _Cont;

            if (Vin <= 0)
                return new OperationResult(false, "Bad Vin");
            if (Vout <= 0)
                return new OperationResult(false, "Bad Vout");
            // Equal voltages pass; only Vout below Vin is rejected, since a boost stage cannot
            // step down.
            if (Vout < Vin)
                return new OperationResult(false, "VinMax must be less than Vout");
            if (Iout <= 0)
                return new OperationResult(false, "Bad IoutMax");
            if (RdsonTtotal <= 0)
                return new OperationResult(false, "Bad RdsonTtotal");
            // Together with the check above, RdsonTtotal must lie in (0, 10].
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
            // The top resistor may be zero but the bottom one must be positive, because _R2 is a
            // divisor in Wcomp.
            if ((RTopDividerValue < 0) || (RBotDividerValue <= 0))
                return new OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated.");

            // The divider values are stored before the error amplifier check below, so a failure
            // there still leaves _R1 and _R2 changed.
            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;

            if (ErrorAmpInstance != null)
                _errorAmplifier = ErrorAmpInstance;
            else
                return new OperationResult(false, "Bad Error Amplifier Instance");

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
            // A 45 degree floor is enforced: a smaller requested margin is raised to 45, a larger
            // one is kept.
            _phaseMarginRequired = 45;
            if (_phaseMarginTarget < _phaseMarginRequired)
                _phaseMarginTarget = _phaseMarginRequired;
            R1 = 51100;
            _voltageDropDiode = LowSideDiodeVoltage;

            // These derivations run only after every check has passed and every value above has
            // been stored.
            CalcFreqESRZero();
            calcFreqCrossover();
            CalcFreqDominantPole();

            return new OperationResult(true, "Set Inputs Completed Successfully");
        }
        
        
        #endregion

        #region Voltage n Current Variables


        /// <summary>
        /// Fixed gain that multiplies the sensed signal in both Ti and Fm.
        /// </summary>
        private const double _Acs = 5;
        /// <summary>
        /// Subtracted from the switching period in Ma, so the ramp rises over the period minus 35
        /// ns.
        /// </summary>
        private const double _Tdisch = 35e-9; //Assumed.

        #endregion



        #region Block Diagram Concept Formulas

        /// <summary>
        /// Read by M, Gvd and Mn_filt; a value of exactly 1 takes the guarded branches in M, and in
        /// DCM it is a divisor in Gvd.
        /// </summary>
        public double _DutyCycle;
        public double _inductorPeakToPeakCurrent;
        public double _inductorCurrentOffset;
        public bool _needsType3Compensation;
        /// <summary>
        /// Adds to the on-interval impedance and scales both Mn_filt and Ti.
        /// </summary>
        public double _ResSense;

        protected Complex _ImpedanceInductor(Complex s)
        {
            // Series inductor model: sL plus its DCR.
            Complex Impedance = s * _inductor.Value + _inductor.DCR;
            return Impedance;
        }
        protected Complex _ImpdeanceCapacitor(Complex s)
        {
            // Main output capacitor in parallel with _capacitorHighFrequency, computed as product
            // over sum.
            Complex Impedance = _capacitor.Impedance(s) * _capacitorHighFrequency.Impedance(s) / (_capacitor.Impedance(s) + _capacitorHighFrequency.Impedance(s));
            return Impedance;
        }
        /// <summary>
        /// Sensed slope used by Fm: ripple current times _ResSense weighted by (1 -
        /// e^(-D/(fsw·tau))), plus offset current times _ResSense/tau weighted by the exponential.
        /// With tau = 22 ns, D = 0.5 and 600 kHz the exponent is about -37.9, so the exponential is
        /// near zero and the result is almost exactly ripple times _ResSense.
        /// </summary>
        protected double Mn_filt(double Vin)
        {
            double slope_factor = 2.2E-11;
            double Cslope = 1E3;
            double tau = slope_factor * Cslope;
            double exp_value = -_DutyCycle / (freqSwitching * tau);
            double exp_ = Math.Pow(Math.E, exp_value);

            double mn1, mn2; double temp;

            temp = _inductorPeakToPeakCurrent * _ResSense;
            mn2 = temp * (1 - exp_);
            mn1  = _inductorCurrentOffset * _ResSense / tau * exp_;
            double mn = mn1 + mn2;
            return mn;
        }
        protected Complex _ImpedanceOn(Complex s)
        {
            // On-interval path: inductor, switch on-resistance and sense resistor in series.
            Complex Z_on = _ImpedanceInductor(s) + _resistanceFETtop + _ResSense;
            return Z_on;
        }
        protected Complex _ImpedanceOff(Complex s)
        {
            // Off-interval impedance: the capacitor network in parallel with _resistanceLoad.
            Complex Z_off = _ImpdeanceCapacitor(s) * _resistanceLoad / (_ImpdeanceCapacitor(s) + _resistanceLoad);
            return Z_off;
        }

        protected double VrPeakToPeak(double Vin)
        {
            // Ramp amplitude rises linearly with input; at Vin = 12 it is 0.05·12 + 0.05 = 0.65.
            double Vr_val = 0.05 * Vin + 0.05;
            return Vr_val;
        }

        protected Complex Ti(double Vin, Complex s)
        {
            // Current-loop gain; Wpt later divides by 1 + Ti, and in DCM Gid is zero so Ti
            // vanishes.
            Complex TI_val = Fm(Vin) * Gid(Vin, s) * _Acs * _ResSense;
            return TI_val;
        }
        protected double Ma(double Vin)
        {
            // Ramp slope is amplitude over the usable ramp time: at 600 kHz the period is about
            // 1.667 µs, minus 35 ns leaves 1.632 µs, so 0.65 gives about 3.98e5 per second.
            double Ma_val = VrPeakToPeak(Vin) / (1 / _freqSwitching - _Tdisch);
            return Ma_val;
        }
        protected double Fm(double Vin)
        {
            double Fm_val;
            // Reciprocal of the sensed slope scaled by _Acs plus the ramp's rise over one full
            // period; more ramp or more ripple lowers Fm.
            Fm_val = 1 / (Mn_filt(Vin) * _Acs  + Ma(Vin) * (1 / _freqSwitching));
            return Fm_val ;
        }
        
        /// <summary>
        /// DCM uses a closed form in (Vout + diode drop), duty, fsw, Iout and L; CCM starts from
        /// the ideal 1/(1 - D) and derates it for the diode drop and the series losses b1 reflected
        /// against the load.
        /// </summary>
        protected double M(double Vin)
        {
            double M_val;
            if (_ModeDCM == true)
                M_val = (1 + Math.Sqrt(1 + 2*(_voltsOut+_voltageDropDiode) * (_DutyCycle * _DutyCycle) / (freqSwitching * currentOut * _inductor.Value))) / 2;
            else
            {
                double DF1A,Vin3t,RLt,b1;
                
                // Guards the 1/(1 - D) division: at D = 1 the ideal factor is taken as 1 rather
                // than dividing by zero.
                if (_DutyCycle == 1)
                    DF1A = 1;
                else
                    DF1A = 1/(1 - _DutyCycle);
                Vin3t = 1 - (1 - _DutyCycle) * _voltageDropDiode / _voltsIn;
                b1 = _inductor.DCR + _DutyCycle * (_resistanceFETtop + _ResSense);
                // Also guarded at D = 1, where (1 - D)² would make RLt zero and b1/RLt divide by
                // zero.
                if (_DutyCycle == 1)
                    RLt = _resistanceLoad;
                else
                    RLt = (1 - _DutyCycle) * (1 - _DutyCycle) * _resistanceLoad;
                // Example: D = 0.5, diode 0.5, Vin 12, DCR 0.01, Rdson 0.05, Rsense 0.02 and Rload
                // 10 give DF1A = 2, Vin3t ≈ 0.979, b1 = 0.045, RLt = 2.5 and M ≈ 2 · 0.979 · 0.982
                // ≈ 1.92.
                M_val = DF1A * Vin3t * (1/(1+b1/RLt));
            }
            return M_val;           
        }
        protected Complex Gid(double Vin, Complex s)
        {
            Complex Gid_val;
            if (_ModeDCM == true)//Discontinous Condition-For boost becomes a Buck
                Gid_val = new Complex(0, 0);
            else//Continouos Condition
            {
                // CCM: scale 2·Vout·M²/Rload times a ratio whose denominator carries the same
                // Zon·M²/Zoff term as Gvd, so both share the LC resonance.
                double GmulFac = (2 * _voltsOut * Math.Pow(M(Vin), 2)) / _resistanceLoad;
                Complex GdivFac = (1 + (_resistanceLoad / (2 * _ImpdeanceCapacitor(s)))) / (1 + ((_ImpedanceOn(s)) * Math.Pow(M(Vin), 2)) / _ImpedanceOff(s));
                Gid_val = GmulFac * GdivFac;
            }

            return Gid_val;
        }

        protected Complex Gvc(double Vin, Complex s)
        {
            Complex Gvc_val;
            // Same composition as Wpt, but at a caller-chosen input voltage.
            Gvc_val = Fm(Vin) * Gvd(Vin, s) / (1 + Ti(Vin, s));
            return Gvc_val;
        }

        protected Complex Gvd(double Vin, Complex s)
        {
            Complex Gvd_val;
            // M is computed once and shared by both branches.
            double M_val = M(Vin);
            if (_ModeDCM == true)
            {//Discontinous Condition

                // DCM: the numerator 1 - sD/(2fsw) has its zero in the right half plane at s =
                // 2fsw/D, gden adds the load-capacitor pole, and the squared gden2 gives a
                // repeated pole at s = -(2M - 1)·fsw/D.
                double gmul = (2 * _voltsOut / _DutyCycle) * (M_val - 1) / (2 * M_val - 1);
                Complex gnum = 1 - s * _DutyCycle / (2 * _freqSwitching);
                Complex gden = 1 + (M_val - 1) * _resistanceLoad / ((2 * M_val - 1) * _ImpdeanceCapacitor(s));
                Complex gden2 = 1 + s * _DutyCycle / ((2 * M_val - 1) * _freqSwitching);
                gden2 = gden2 * gden2;

                Gvd_val = gmul * gnum / (gden * gden2);
            }
            else
            {//Continous Condition
                double gmul;
                Complex mnum, mden;
                // CCM: gain Vin·M²; because Zon contains sL, the numerator 1 - Zon·M²/Rload places
                // a right-half-plane zero, while the denominator forms the LC resonance through
                // Zon·M²/Zoff.
                gmul = Vin * Math.Pow(M_val, 2);
                mnum = 1 - _ImpedanceOn(s) * Math.Pow(M_val, 2) / _resistanceLoad;
                mden = 1 + _ImpedanceOn(s) * Math.Pow(M_val, 2) / _ImpedanceOff(s);
                
                Gvd_val = gmul * (mnum / mden);

            }

            return Gvd_val;
        }  
        #endregion

        #region Powerstage Functions
        protected override double CalcLowLimitForCrossOver()
        {
            // The 1 kHz floor for the type-2 search; it is also the lower end of the phase-dip
            // check range.
            return 1000;
        }
        #endregion


        #region Wpt

        /// <summary>
        /// Calculates the Transfer Function od the Power Stage
        /// </summary>
        /// <param name="s">Value of the Frequency as Complex</param>
        /// <returns>Transfer Function Wpt as Complex</returns>
        protected override Complex Wpt(Complex s)
        {
            Complex Wpt1;
            Complex Wpt2;
            // Closes the current loop as Fm·Gvd / (1 + Ti), all at the stored _voltsIn.
            Wpt1 = Fm(_voltsIn) * Gvd(_voltsIn, s);
            Wpt2 = 1 + Ti(_voltsIn, s);
            return Wpt1/Wpt2;
        }

        #endregion

        #region Compensation Gain/Phase

        #region Impedances

        /// <summary>
        /// With _C8 at zero, as DesignType2Compensation leaves it, the input leg is plain _R1;
        /// otherwise the series _R5 and _C8 branch sits in parallel with _R1.
        /// </summary>
        private Complex _Zi(Complex s) //RHPZ to Ground
        {
            Complex Zi;
            double Rc = _R1;
            if (_C8 == 0)
            {
                return new Complex(_R1, 0);
            }
            else
            {
                Zi = _R5 + 1 / (s * _C8);
                return (Zi * Rc) / (Zi + Rc);
            }
        }

        private Complex _Zf(Complex s) //RHPZ Feedback
        {
            Complex Zf1;
            Complex Zf2;
            Complex Zf;
            // C7 in parallel with the series R3 + C6 branch: R3·C6 sets the zero and R3·C7 the
            // high-frequency pole.
            Zf1 = 1 / (s * _C7);
            Zf2 = _R3 + 1 / (s * _C6);
            Zf = (Zf1 * Zf2) / (Zf1 + Zf2);
            return Zf;
        }
        #endregion

        #region Calculation of the Gain of Compensation
        /// <summary>
        /// Calculation of the Gain of the full Compensation Block
        /// </summary>
        /// <param name="s">The S value from the Laplace transfer function</param>
        /// <returns>Complex of the Compensation</returns>
        protected override Complex Wcomp(Complex s)
        {
            Complex Wcomp;
            Complex Wcomp1 = new Complex();
            Complex Wcomp3 = new Complex();
            Wcomp1 = -1 * WerrorAmp(s);
            Complex Zintr;

            Zintr = _Zi(s); //Rhpz to Ground
            Complex Zfeed = new Complex();
            Zfeed = _Zf(s); //RHPZ in Feedback
            
            // With A = WerrorAmp(s) the result is -A / (1 + Zi/R2 + (Zi/Zf)(1 + A)); for large A
            // it tends to -Zf/Zi, and _R2 only enters through the finite-gain terms.
            Wcomp3 = 1 + Zintr / _R2 + (Zintr / (Zfeed)) * (1 + WerrorAmp(s));
            Wcomp = Wcomp1 / Wcomp3;

            return Wcomp;
        }

        #endregion    
        


        #region Calc Phase Compensation (Used for Target n Loop Crossover)



        /// <summary>
        /// Calculates the Phase Added at a Frequency due to the compensation
        /// </summary>
        /// <param name="freq">The Frequency at which the phase is requested</param>
        /// <param name="Phase">The Output of the phase added</param>
        /// <returns>OperationResult True/False</returns>
        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Complex z1 = new Complex(0, -1);
            Complex z;
            // s is taken as -j2πf; negating the angle recovers the angle at +j2πf for a network of
            // real components, and 360 is then added to the inverting stage's result. The method
            // always reports success.
            z = z1 * (2 * Math.PI) * freq;
            Complex Wc = new Complex();
            Wc = Wcomp(z);
            Phase = -Wc.Angle(true);
            Phase = Phase + 360;
            return new OperationResult(true, "CalcPhaseCompensation Complete.");
        }
        #endregion

        #region Type 2

        /// <summary>
        /// Type2 - Assumes required type2 compensation is ok
        /// </summary>
        /// <param name="TargetCrossoverFrequency"></param>
        /// <returns></returns>
        protected override bool DesignType2Compensation(double TargetCrossoverFrequency)
        {
            double temp;
            // Stored first because the R3 calculation evaluates Wpt at _freqCrossOverTarget.
            _freqCrossOverTarget = TargetCrossoverFrequency;

            //Find Power Stage Phase Gain at crossover frequency
            CalcPhasePowerStage(_freqCrossOverTarget, out temp);

            //if required compensation is 90+ then type two is not sufficient
            double requiredCompensation;
            // Example: a 60° target with a power-stage phase of -100° needs 60 - 90 + 100 = 70°,
            // which type 2 can give; at -130° it needs 100°, and the method returns false before
            // any part value is touched.
            requiredCompensation = _phaseMarginTarget - 90 - temp;
            if (requiredCompensation > 90)           //if type 2 is not sufficient, abort
            {
                return false;
            }
            //Set fz and fp in controller class
            _Fz1 = _CalcFreqDominantPole();
            // Each part is computed and rounded to the nearest standard value before the next,
            // because C6 is derived from R3, and C7 from R3 and _Fp1.
            _Fp1 = CalcFreqESRZero();

            //Calculate Value for R3
            CalcValueForR3Type2CompBasedOnCrossOverFreq();
            //Find the nearest standard value
            R3 = DesignCalculations.FindStandardValueResistor(R3, StandardValueOptions.FindClosest);

            //Calculate value for C6 based on R3
            CalcValueForC6Type2CompBasedOnR3();
            //Find the nearest standard value
            C6 = DesignCalculations.FindStandardValueCapacitor(C6, StandardValueOptions.FindClosest);

            //Calculate Value for C7
            CalcValueForC7Type2Comp();
            //Find the nearest standard value
            C7 = DesignCalculations.FindStandardValueCapacitor(C7, StandardValueOptions.FindClosest);

            //Set Optional Type 3 Comp Values to zero
            _C8 = 0;
            // With _C8 and _R5 at zero, _Zi reduces to _R1 alone, so Wcomp evaluates a pure type-2
            // network.
            _R5 = 0;

            //Calc Freq Integrator to make sure it is lower than 10Hz
            CalcFreqIntegratorFromC6AndR1();

            return true;
        }

        #endregion


        #region Calculation Crossover frequency based on R3


        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double Ampl;
            Complex z1 = new Complex(0, -1);
            Complex z;
            z = z1 * 2 * Math.PI * _freqCrossOverTarget;
            Complex Wpt1;
            Wpt1 = Wpt(z);

            Ampl = Wpt1.mag;
            // Sets the mid-band compensation gain R3/R1 to 1/|Wpt| so the loop gain is unity at
            // the target; the magnitude at -j2πf equals that at +j2πf for real components.
            // Example: |Wpt| = 0.25 with R1 = 10 k gives R3 = 40 k.
            _R3 = _R1 / Math.Abs(Ampl);
        }
        #endregion

        #region Calc New Values with control over target
        public override OperationResult CalcType2CompensationValuesForNewDesign()
        {
            FreqCheck TInc = new FreqCheck(); //Freq Target Now Points To Increasing
            FreqCheck TDec = new FreqCheck(); //Freq Target Now Points To Decreasing
            FreqCheck Tn = new FreqCheck();   //Freq Target Now Points To TargetIncreasing 1st, then TargetDecreasing Freq
            bool WasDesignSuccessful = false;
            bool PhaseCheck1 = true;
            bool GainExceedCheck = true;
            //Each Iteration decreases by 10%
            TInc.Freq = _freqCrossOverTarget;
            // The search starts from the current target but never above 105 kHz.
            if (TInc.Freq > 105e3)
                TInc.Freq = 105e3;

            double LowLimit = CalcLowLimitForCrossOver();
            TDec.Freq = LowLimit;
            // If the floor (1 kHz here, 500 Hz in TPS55332) is not below the start, no candidate
            // exists and the method fails at once.
            if (TDec.Freq >= TInc.Freq)
                return new OperationResult(false, "Unable to calculate compensation for this LC combination because the corner frequency is too high. Make the inductor or output capacitor value larger.");

            // Up to 20 candidates, each 90% of the last rejected one and clamped at the floor.
            // From 105 kHz the twentieth is 105 k · 0.9^20 ≈ 12.8 kHz, so the floor is reached
            // only from low starts; from 5 kHz it is hit on the 16th try, and later tries repeat
            // it.
            for (int i=0; i < 20; i++)
            {
                Tn.Freq = TInc.Freq * 0.9;
                if (Tn.Freq < TDec.Freq)
                    Tn.Freq = TDec.Freq;

                WasDesignSuccessful = DesignType2Compensation(Tn.Freq);
                if (WasDesignSuccessful == false) //design isnt sufficient, lower the target another 10%
                {
                    TInc.Freq = Tn.Freq;
                    continue;
                }
                else
                {
                    // Both phase checks run before either is tested: a dip between the floor and
                    // the candidate (PhaseCheck1 true), or too little phase at the candidate
                    // (TmpPhaseCheck false), rejects it.
                    CheckForPhaseDipBetweenTwoFreq(LowLimit, Tn.Freq, out PhaseCheck1);

                    bool TmpPhaseCheck;
                    CheckForInsufficientPhaseAtFco(Tn.Freq, out TmpPhaseCheck);
                    if (PhaseCheck1 == true)
                    {
                        TInc.Freq = Tn.Freq;
                        continue;
                    }
                    else if (TmpPhaseCheck == false)
                    {
                            TInc.Freq = Tn.Freq;
                            continue;
                    }
                    else //if both phase checks pass
                    {
                        // Rejects the candidate if the compensation gain would exceed the error
                        // amplifier's gain anywhere from a tenth of its bandwidth up to its
                        // bandwidth.
                        CheckForCompGainExceedingErrorAmpGainBetweenTwoFreq(_errorAmplifier.freqBandwidth/10, _errorAmplifier.freqBandwidth, out GainExceedCheck, true);
                        if (GainExceedCheck == true)
                        {
                            TInc.Freq = Tn.Freq;
                            continue;
                        }
                        else //Compensation Gain doesnt Exceed Error Amp Gain
                        {
                            bool GainMarginCheck = false;
                            double Gain;
                            // The last gate is the gain margin; only when it passes does the
                            // method return success, keeping the parts from this try.
                            CalculateGainMargin(out Gain); 
                            CheckForInsufficientGainMargin(Gain, out GainMarginCheck);
                            if (GainMarginCheck == false)
                            {
                                TInc.Freq = Tn.Freq;
                                continue;  //to recalc type 2
                            }
                            else //Gain Margin is ok
                            {
                                return new OperationResult(true, "type 2 compensation sucessfully calculated.");
                            }
                        }
                    }
                }
            }//for loop

            // Failure is reported when every try fails; the values from the last attempt remain.
            return new OperationResult(false, "Unable to calculate type 2 compensation for this design.");
        }
        #endregion

        #region Calculation of the Value of the C7 Capacitor
        /// <summary>
        /// Calculation of the Value of the C7 Capacitor
        /// </summary>
        protected override void CalcValueForC7Type2Comp()
        {
            // Places the type-2 pole at _Fp1; for example, _Fp1 = 20 kHz and R3 = 40 k give about
            // 199 pF.
            _C7 = 1 / (2 * Math.PI * _Fp1 * _R3);
        }
        #endregion

        #endregion

        #region Calculate Fz
        /// <summary>
        /// Computes (2M - 1) / (2π(M - 1)·Rload·C) with M at _voltsIn; for example, M = 2, Rload =
        /// 10 and 100 µF give 3 / 0.00628 ≈ 477 Hz. M = 1 leaves a zero denominator, and the double
        /// division yields infinity.
        /// </summary>
        private double _CalcFreqDominantPole()
        {
            double F;
            double num, den;
            double M_val = M(_voltsIn);
            num = 2 * M_val - 1;
            den = 2 * Math.PI * (M_val - 1) * _resistanceLoad * _capacitor.Value;
            F = num / den;
            return F;
        }
        #endregion
        #region Use Mixed Capacitor Model
        public override bool UseMixedCapacitorModel
        {
            get { return true; }
        }

        #endregion

        #region Constructor
        public GainPhaseCalculatorTPS40210()
        {
        }
        #endregion
    }
}
