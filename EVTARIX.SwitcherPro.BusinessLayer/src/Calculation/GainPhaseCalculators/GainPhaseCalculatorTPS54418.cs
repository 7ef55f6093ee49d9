using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Calculation methods used to find 'optimal' values for an Type 2 Transamp Compensating Network used with the TPS54418.
    /// </summary>
    public class GainPhaseCalculatorTPS54418 : GainPhaseCalculator
    {

        //============================================================================
        // TPS54418 17.0 and above

        // Constants 
        protected double _Aol;
        protected double _gma;
        protected double _Bw;
		protected double _slopestart;
        private double _freqDominantPole;
        protected double _Ri;
        protected double _Roc;
        protected double _Coc;
        protected double _Sn;
        protected double _sf;
        protected double _kr;
        protected double _kf;
        protected double _wz1;
        protected double _Qcm;
        protected double _wo;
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

        public double Aol { get { return _Aol; } set { _Aol = value; } }
        public double Gma { get { return _gma; } set { _gma = value; } }
        public double Bw { get { return _Bw; } set { _Bw = value; } }
		public double Slopestart { get { return _slopestart; } set { _slopestart = value; } }	
        public double FreqDominantPole { get { return _freqDominantPole; } set { _freqDominantPole = value; } }
        public double Ri { get { return _Ri; } set { _Ri = value; } }
        public double Roc { get { return _Roc; } set { _Roc = value; } }
        public double Coc { get { return _Coc; } set { _Coc = value; } }
        public double Sn { get { return _Sn; } set { _Sn = value; } }
        public double Sf { get { return _sf; } set { _sf = value; } }
        public double Kr { get { return _kr; } set { _kr = value; } }
        public double Kf { get { return _kf; } set { _kf = value; } }
        public double Wz1 { get { return _wz1; } set { _wz1 = value; } }
        public double Qcm { get { return _Qcm; } set { _Qcm = value; } }
        public double wo { get { return _wo; } }
        public double Zesr { get { return _Zesr; } set { _Zesr = value; } }
        public double Q { get { return _Q; } set { _Q = value; } }
        public double Gv { get { return _Gv; } set { _Gv = value; } }
        public double K { get { return _K; } set { _K = value; } }
        public double Ddcm { get { return _Ddcm; } set { _Ddcm = value; } }
        public double Hd { get { return _Hd; } set { _Hd = value; } }
        public double A1 { get { return _a1; } set { _a1 = value; } }
        public double A2 { get { return _a2; } set { _a2 = value; } }
        public double Vramp { get { return _Vramp; } set { _Vramp = value; } }
        public double Duty { get { return _Duty; } set { _Duty = value; } }
        public double fc { get { return _fc; } set { _fc = value; } }
        public double Se { get { return _Se; } set { _Se = value; } }
       
        #region Constructors ========================================================

        public GainPhaseCalculatorTPS54418()
        {          
        }

        #endregion
        #region Public Methods

        //==========================================================
        // Public methods
        public override EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult SetInputParameters(double Vin, double Vout, 
            double Vref, double Iout, double RdsonTtotal, double FreqSW, double L, 
            double ResistanceL, double CapValue, int CapQty, double CapESRMax, 
            double KPWM_val, EVTARIX.SwitcherPro.BusinessLayer.Engine.Amplifier ErrorAmpInstance,
            double Kagr_Val, double PhaseTarget,double LowSideDiodeVoltage,EVTARIX.SwitcherPro.BusinessLayer.Engine.Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            // Stored before validation, so the controller reference is kept even when this call
            // returns a failure.
            _Controller = _Cont;
			// Validate the inputs first			
            if (Vin <= 0)
                return new Engine.OperationResult(false, "Bad Vin");
            if (Vout <= 0)
                return new Engine.OperationResult(false, "Bad Vout");
            // Vout equal to Vin still passes. Every later model term uses 1 - Vout/Vin or Vin -
            // Vout.
            if (Vout > Vin) return new Engine.OperationResult(false, "Vout must be less than VinMin");
            if (Iout <= 0)
                return new Engine.OperationResult(false, "Bad Iout");
            if (RdsonTtotal <= 0)
                return new Engine.OperationResult(false, "Bad RdsonTtotal");
            // The total on-resistance is accepted only in the range (0, 10] ohms.
            if (RdsonTtotal > 10)
                return new Engine.OperationResult(false, "Bad RdsonTtotal");
            // Any switching frequency of at least 1 Hz passes. K, Kr, Kf and the He sampling terms
            // all scale with it.
            if (FreqSW < 1)
                return new Engine.OperationResult(false, "Bad Freq Switching");
            if (L <= 0)
                return new Engine.OperationResult(false, "Bad L Value");
            if (ResistanceL <= 0)
                return new Engine.OperationResult(false, "Bad L resitance value");


            if (CapESRMax <= 0)
                return new Engine.OperationResult(false, "Bad ESRMax Value");
            if (CapValue <= 0)
                return new Engine.OperationResult(false, "Bad Cap Value");
            if (CapQty <= 0)
                return new Engine.OperationResult(false, "Bad Cap Qty");
			// The top resistor may be zero but the bottom one must be positive, because gm_amp
			// divides by _R2 + ... and by _R1.
			if (RTopDividerValue<0 || RBotDividerValue <= 0)
                return new Engine.OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated.");
			_R1 = RTopDividerValue;
            _R2 = RBotDividerValue;
            
			// Verify that the Amplifier passed is valid
            if (ErrorAmpInstance != null)
                _errorAmplifier = ErrorAmpInstance; // Copy the reference
            else
                return new Engine.OperationResult(false, "Bad Error Amplifier Instance");
			
            // Copy the inputs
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
            // The required margin is fixed at 30 degrees, independent of PhaseTarget.
            _phaseMarginRequired = 30;
			_voltageDropDiode = LowSideDiodeVoltage;
			
            // Calculate the Freq of the ESR zero it is 'cheap' and removes the C oncern of divide by zero later in other calulations
            CalcFreqESRZero();

			// Some Constants
            SetSpecificParameters();
            
			// Calculate the target crossover frequency
            calcFreqCrossover();

            // The parameterless overload uses _capacitor.Value and _resistanceLoad, not the inputs
            // copied above.
            CalcFreqDominantPole();
            
            return new Engine.OperationResult(true, "Set Inputs Completed Successfully");
        }

		/// <summary>
		/// The order of the steps matters. Q and Qcm divide by wo, Ddcm needs K, Hd needs Ddcm, and
		/// SlopeComp needs Duty. All of these must be set before calcFreqCrossover evaluates
		/// buckdvo_cmc.
		/// </summary>
		public virtual void SetSpecificParameters()
		{			
			// Some Constants
            Slopestart = 0.1;
			Ri = 0.07692307692307693;
            // This cast throws if the amplifier passed in is not an AmplifierTransAmp.
            Gma = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.AmplifierTransAmp)(_errorAmplifier)).Gm;
			Aol = _errorAmplifier.gainDcVoltsPerVolt;
            Bw = _errorAmplifier.freqBandwidth;
            Vramp = 1.0;
            // Roc = Aol / Gma is the amplifier output resistance.
            // CalcValueForR3Type2CompBasedOnCrossOverFreq relies on this ratio to cancel Aol.
            Roc = Aol / Gma;
            // Coc places the amplifier pole at Bw. For example, Gm = 1e-4 S and Bw = 10 MHz give
            // Coc of about 1.6 pF.
            Coc = Gma / (2.0 * System.Math.PI * Bw);

             _wo = wo_Calculate();

             _Zesr = zesr_Calculate(_capacitor.Value, _capacitor.MaxESR);

             _Q = Q_Calculate();

             _Gv = Gv_Calculate();

             _K = K_Calculate();

             _Ddcm = Ddcm_Calculate();

             _Hd = Hd_Calculate();

             _a1 = a1_Calculate();

             _a2 = a2_Calculate();

             // Duty includes the conduction and diode drops. For example, Vout 3.3, Iout 2, DCR
             // 0.01, diode 0.5, Vin 12 and Rdson 0.05 give (3.3 + 0.02 + 0.5) / (12 - 0.1 + 0.5) =
             // 3.82 / 12.4, about 0.31.
             Duty = (voltsOut + currentOut * _inductor.DCR+_voltageDropDiode) / (voltsIn - currentOut * _resistanceFETtop+_voltageDropDiode);

             Sn = Sn_Calculate();

             Sf = Sf_Calculate();

             Kr = Kr_Calculate();

             Kf = Kf_Calculate();

             // fc is a unitless multiplier in TcCMC and TdCMC. Leaving it at 1 keeps the
             // current-mode gain unscaled.
             fc = 1;

             Wz1 = Wz1_Calculate();

             Qcm = Qcm_Calculate();

            // Se must be set before any call to Fm(), including the calls made by
            // calcFreqCrossover.
            Se = SlopeComp(Slopestart);
    		
		}
        #endregion

        #region Protected Methods

        protected double CalcFreqDominantPole(double TotalOutputCapacitance, double Vout, double Iout)
        {
            // Init our vars
            double Freq = 0;
            double ResistanceLoad = 0;


            // Calc the load resistance we must protect against divide by zero errors
            if (Iout > 0)
                ResistanceLoad = Vout / Iout;     // Add divide by zero protection
            else
                return -1;

            // Calc the freq of the dominant pole protect against divide by zero errors
            if (ResistanceLoad > 0 && TotalOutputCapacitance > 0)
                Freq = 1.0 / (2.0 * System.Math.PI * TotalOutputCapacitance * ResistanceLoad);
            else
                Freq = -1;
            // For example, 100 uF with Vout 3.3 and Iout 2 (R = 1.65 ohms) gives 1 / (2 * pi *
            // 1.65e-4), about 965 Hz.
            return Freq;
        }


        /// <summary>
        /// Calculate a new Crossover Frequency that has a phase shift closer to the target phase shift
        /// A binary search is used to efficiently locate a close match.
        /// The class variable _freqCrossOverTarget is updated with the new crossover frequency
        /// </summary>
        protected override void calcFreqCrossover()
        {
            // Vars to hold our min and max crossovers
            double f_crossover_min = 1000;
            // The bisection is limited to the range 1 kHz to 70 kHz.
            double f_crossover_max = 70000;
            double f_crossover_test = f_crossover_max;
            
            // The target phase is measured from -175 degrees. For example, a 45 degree margin
            // target gives -130 degrees.
            double target_deg = -175+(_phaseMarginTarget);
            int count = 0;

            //if the highest possible frequency is not enough to obtain our phase 
            //margin target and still not make the system unstable we return that 
            //value
            double OutputPhase;            
            CalcPhasePowerStage(f_crossover_test,out OutputPhase);
			// If the phase at 70 kHz is still above the target, the highest allowed frequency is
			// used and no search runs.
			if (OutputPhase > target_deg)
            {
                _freqCrossOverTarget = f_crossover_test;
                return;
            }

            // The rounded phase decides when the loop ends, while the unrounded phase steers the
            // bisection. The loop therefore stops once the phase rounds to the target.
            // Convert.ToInt16 throws only outside about +/-32767 degrees.
            int mydregrees = System.Convert.ToInt16(System.Math.Round(OutputPhase));
            // At most 20 halvings are done. They shrink the 69 kHz window to about 69000 / 2^20,
            // roughly 0.07 Hz.
            while ((mydregrees != System.Math.Round(target_deg)) && (count < 20))            
            {
                count++;          
                f_crossover_test = (f_crossover_min + f_crossover_max) / (2);
                
				CalcPhasePowerStage(f_crossover_test, out OutputPhase);
                mydregrees = System.Convert.ToInt16(System.Math.Round(OutputPhase));

                if (OutputPhase > target_deg)
                {
					// The phase is still above the target, so the crossover can move higher.
					f_crossover_min = f_crossover_test;
                }
                else if (OutputPhase < target_deg)
                {
                    f_crossover_max = f_crossover_test;
                }
                else
                {
                    _freqCrossOverTarget = f_crossover_test;
                    break;
                }
            }
            // On exit by count or rounding, the last tested frequency is kept, not the midpoint of
            // the final interval.
            _freqCrossOverTarget = (f_crossover_test);
        }


        /// <summary>
        /// Calculate the lowest crossover frequency possible.
        /// The LC corner is calculated, and a fixed lower limit of 1 kHz is returned.
        /// </summary>
        /// <returns></returns>
        protected override double CalcLowLimitForCrossOver()
        {
            // Calculate the freq of the dominant LC pole
            CalcFreqLCCorner();

            // Return a fixed 1 kHz lower limit
            double LowLimit = 1000;
            // The 1 kHz value matches the lower search bound in calcFreqCrossover. The LC corner
            // call runs only for its side effects.
            return LowLimit;
        }


        /// <summary>
        /// Calculate the transfer function gain of the VC -> Vout 
        /// The Error Amplifer transfer function is not included
        /// </summary>
        /// <param name="freq">Frequency of test point</param>
        /// <param name="Gain">Amplitude response at that frequency</param>
        protected override EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
        {
            // A complex unit
            Mathematics.Complex j = new Mathematics.Complex(0.0, -1.0);
            
            // calc the angular frequency
            Mathematics.Complex s = 2.0 * System.Math.PI * j * freq;
            double gainRetVal=0;
            try
            {
                Mathematics.Complex _modelResult = buckdvo_cmc(s);
                // Any exception from the model yields Gain = 0 and a failed result rather than
                // propagating.
                double result = System.Math.Abs(_modelResult.mag);
                // A magnitude of 0 makes Log10 return negative infinity instead of throwing.
                double elog = System.Math.Log10(result);

               // Convert to vpv to db
                gainRetVal = 20 * elog;

            }
            catch (Exception ex)
            {
                Gain = 0;
                return new Engine.OperationResult(false, "Failed attempting to calculate gain of Power Stage");

            }
            Gain = gainRetVal;
            return new Engine.OperationResult(true);
        }


        /// <summary>
        /// Calculate the transfer function phase of the VC -> Vout 
        /// The Error Amplifer transfer function is not included
        /// </summary>
        /// <param name="freq">Frequency of test point</param>
        /// <param name="Phase">Phase response at that frequency</param>
        protected override EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {            
            // A complex unit
            Mathematics.Complex j = new Mathematics.Complex(0.0, -1.0);
			
			// calc the angular frequency
			Mathematics.Complex s = 2.0 * System.Math.PI * j * freq;
            double retVal = 0.0;

            try
            {
                
                Mathematics.Complex _modelResult = buckdvo_cmc(s);
                double ang=_modelResult.Angle(false, false);

                // Angles reported in quadrants 1 and 2 are negated, and those in 3 and 4 are
                // shifted down by 2*pi. This keeps the reported phase in one continuous range for
                // the crossover search.
                if (_modelResult.quadrant <= 2.0)
                    ang *= -1.0;
                else
                    ang -= (System.Math.PI * 2);

                retVal = ang * 180.0 / System.Math.PI;
            }
            catch (Exception ex)
            {
                Phase = 0.0;
                return new Engine.OperationResult(false, "Failed attempting to calculate Phase of Power Stage");

            }
            Phase = retVal;
            return new Engine.OperationResult(true);
        }

        /// <summary>
        /// Calculate R3 of the Type 2 compensation from the power stage gain at the crossover frequency,
        /// so that the loop gain is 0 dB at the crossover frequency.
        /// </summary>
        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double Gain = 0;
            CalcAmplitudePowerStage(_freqCrossOverTarget, out Gain);
            // This converts dB back to V/V, for example -20 dB to 0.1.
            double Gain_dec = Math.Pow(10, Gain / 20.0);
            // Since Roc = Aol / Gma, this reduces to R3 = Vout / (Gma * Vref * Gain). For example,
            // Vout/Vref = 4, Gain 0.1 and Gma 1e-4 S give 400 kohm.
            _R3 = _voltsOut * Roc / (Aol * _voltsReference * Gain_dec);
        }

        protected double CalcFreqDominantPole()
        {
            // _resistanceLoad must already be set, or this divides by zero and gives infinity.
            _freqDominantPole = 1 / (2.0 * System.Math.PI * _capacitor.Value * _resistanceLoad);

            return _freqDominantPole;
        }
        #endregion
        #region Protected Overrides

        //=====================================================
        // Protected methods

        protected Mathematics.Complex gm_amp(Mathematics.Complex S)
        {
            Mathematics.Complex Result;

            // Scale it way back to give 'numeric' room
            double k_scale = 1e-17;

            // A 'Real World' C12 to stabilize the node
            double C12 = 1e19;

            // 1 / ROut,  replicate equations on pg 1-37, 38
            double Act = Aol / Gma;

            // Freq of the amplifier
            double fo = Gma / (2.0 * System.Math.PI * Bw);

            // Amplifierer gain,  not quite as ideal ( pg 1-35 )
            Mathematics.Complex G = 1 / ((1 / (1 / (S * (_C7 + fo)))) + ((1 / (_R3 + (1 / (S * _C6))) + (1 / Act) + (1 / C12))));

            // Feedback gain,  unity when there is no divider
            Mathematics.Complex F;
            // When Vout is within 4 mV of Vref, the divider is treated as absent and the feedback
            // gain is 1.
            if (_voltsOut - _voltsReference < 0.004)
                F = 1.0 + 0.0 * S;
            else
                F = _R2 / (_R2 + (1 / ((1 / (_R1)) + (1 / (C12 + (1 / (S * k_scale)))))));

            // Geez, finally the gm_amp
            Result = Gma * F * G;

            return Result;
        }

        /// <summary>
        /// this version of the gm_amp gain matches what my 
        /// schematic capture net list simulated.  gm_amp is 
        /// a little different than what I had, and gm_amp_ideal
        /// is even more different
        /// 
        /// SwitcherPro Link: &1.1.0, page 1-35
        /// </summary>
        /// <param name="S">Laplace transform variable from power stage transfer function</param>        
        protected Mathematics.Complex gm_amp_ideal(Mathematics.Complex S)
        {
            Mathematics.Complex Result;

            // 1 / ROut,  replicate equations on pg 1-37, 38
            double Act = Aol / Gma;

            // Freq of the amplifier
            double fo = Gma / (2.0 * System.Math.PI * Bw);

            // Amplifierer gain,  not quite as ideal ( pg 1-35 )
            Mathematics.Complex G = 1 / ((1 / (1 / (S * fo))) + ((1 / (Act))));

            // Geez, finally the gm_amp
            Result = Gma * G;

            return Result;
        }

        protected override Mathematics.Complex WerrorAmp(Mathematics.Complex s)
        {
            // This adds a fixed extra pole at 2 MHz (2 * pi * 2e6 rad/s) to the ideal
            // transconductance model.
            return (gm_amp_ideal(s) * (1 / (1 + (s / (2 * System.Math.PI * 2 * (1000000.0))))));
        }
        protected override Mathematics.Complex Wcomp(Mathematics.Complex s)
        {
            // The same 2 MHz pole is applied to the full compensation network model.
            return (gm_amp(s) * (1 / (1 + (s / (2 * System.Math.PI * 2 * (1000000.0))))));
        }

        protected Mathematics.Complex buckdvo_vmc(Mathematics.Complex S)
        {
            Mathematics.Complex Tvd = new Mathematics.Complex(0, 0);
            double _x = 1 - (_voltsOut / _voltsIn);
            double _y = 2.0 * _inductor.Value * _freqSwitching / _resistanceLoad;
            // The switch is between the two models, depending on (1 - Vout/Vin) / K. For example,
            // Vin 12, Vout 3.3, L 10 uH, fsw 500 kHz and R 1.65 ohms give 0.725 / 6.06, about
            // 0.12, so TC is used.
            if ((_x / _y) >= 1.0)
                Tvd = TD(S);
            else
                Tvd = TC(S);

            return Tvd;
        }
        protected Mathematics.Complex TC(Mathematics.Complex S)
        {
            // Zesr, Q and wo are in rad/s here and S is 2*pi*f, so both sides use the same units.
            Mathematics.Complex Tc = Gv * (1.0 + S / Zesr) / (1.0 + S / (Q * wo) + (S / wo) * (S / wo));
            return Tc;
        }

        protected Mathematics.Complex TD(Mathematics.Complex S)
        {
            Mathematics.Complex Td = Hd * (1.0 + S / Zesr) / (1.0 + A1 * S + A2 * S * S);
            return Td;
        }
        protected double wo_Calculate()
        {
            double wo = 0;
            // For example, L = 10 uH and C = 100 uF give 1 / sqrt(1e-9), about 31.6 krad/s (about
            // 5 kHz), before the DCR and ESR correction.
            double A1 = 1 / Math.Pow(_inductor.Value * _capacitor.Value, 0.5);
            double A2A = 1 + _inductor.DCR / _resistanceLoad;
            double A2B = 1 + _capacitor.MaxESR / _resistanceLoad;
            double A2 = Math.Pow(A2A / A2B, 0.5);
            wo = A1 * A2;
            return wo;
        }
        protected double zesr_Calculate(double CapValue, double CapESR)
        {
            // For example, 100 uF with 10 mohm gives 1e6 rad/s. Both inputs are validated to be
            // positive, so there is no divide by zero.
            double zesr = 1 / (CapValue * CapESR);
            return zesr;
        }
        protected double Q_Calculate()
        {
            double Q;
            double _x = _inductor.Value / (_inductor.DCR + _resistanceLoad);
            // Unlike Qcm, the parallel term here uses Iout/Vout in place of 1/R load.
            double _y = _capacitor.Value * (_capacitor.MaxESR + 1 / (1 / _inductor.DCR + (_currentOut / voltsOut)));
            Q = 1 / wo * (1 / (_x + _y));
            return Q;
        }
        protected double a2_Calculate()
        {
            double A2 = -1.0;
            double Top = _inductor.Value * _capacitor.Value * (_capacitor.MaxESR + _resistanceLoad);
            double Bottom = _inductor.DCR + (_resistanceLoad * (1 - _voltsOut / _voltsIn)) + _resistanceLoad;
            A2 = Top / Bottom;
            return A2;
        }
        protected double a1_Calculate()
        {
            double A1 = -1.0;
            double _x, _y;
            double div = _voltsOut / _voltsIn;
            _x = _inductor.Value / (_inductor.DCR + _resistanceLoad + _resistanceLoad * (1 - div));
            _y = _capacitor.MaxESR + 1 / (1 / _resistanceLoad + 1 / (_resistanceLoad * (1 - div) + _inductor.DCR));
            A1 = (_x) + (_capacitor.Value * _y);
            return A1;
        }
        protected double Hd_Calculate()
        {
            double Hd = -1.0;
            double _x,_y,_z,_w;
            double div = voltsOut / voltsIn;
            _x = 2.0 * currentOut / Ddcm;
            _y = 1.0 / Vramp;
            _z = (1 - div)*Math.Pow(_resistanceLoad,2.0);
            _w = _resistanceLoad*(1 - div) + _resistanceLoad + _inductor.DCR;
            Hd = (_x) * (_y) * (_z / _w);
            return Hd;
        }
        protected double Ddcm_Calculate()
        {
            double Ddcm = -1.0;
            double _x = 4.0 * K;
            double _y = (2.0 * _voltsIn / _voltsOut - 1.0) + 0.0;
            // With Vout < Vin, (2*Vin/Vout - 1)^2 - 1 is positive, so the square root is real.
            Ddcm = Math.Pow((_x / (Math.Pow(_y, 2.0) - 1.0)), 0.5);
            return Ddcm;
        }
        protected double K_Calculate()
        {
            double K = 2.0 * _inductor.Value * _freqSwitching / _resistanceLoad;
            return K;
        }
        protected double Gv_Calculate()
        {
            double Gv = _voltsIn * (1.0 / Vramp);
            return Gv;
        }

        protected Mathematics.Complex buckdvo_cmc(Mathematics.Complex S)
        {
            Mathematics.Complex cmc;
            // This is the same mode test as buckdvo_vmc, evaluated once more for the current-mode
            // wrapper.
            double _x = (1.0 - _voltsOut / _voltsIn) / (2.0 * _inductor.Value * freqSwitching / _resistanceLoad);
            if (_x >= 1.0)
                cmc = TdCMC(S);
            else
                cmc = TcCMC(S);

            return cmc;
        }
        protected double Qcm_Calculate()
        {
            double Qcm;
            double _x = _inductor.Value / (_inductor.DCR + _resistanceLoad);
            double _y = _capacitor.Value * (_capacitor.MaxESR + 1 / (1 / _inductor.DCR + 1 / (_resistanceLoad)));
            Qcm = 1 / wo * (1 / (_x + _y));
            return Qcm;
        }
        protected double Wz1_Calculate()
        {
            double Wz1 = 1.0 / (_capacitor.Value * (_capacitor.MaxESR + _resistanceLoad));
            return Wz1;
        }
        protected double Kf_Calculate()
        {
            // The sign is negative by construction, since Vout, Ri, Vin, L and fsw are all
            // positive.
            double Kf = (-_voltsOut) * Ri / _voltsIn / (_inductor.Value * freqSwitching) * (1 - 0.5 * (_voltsOut / _voltsIn));
            return Kf;
        }
        protected double Kr_Calculate()
        {
            double Kr = Ri / (2 * _inductor.Value * freqSwitching);
            return Kr;
        }
        protected double Sf_Calculate()
        {
            double Sf = _voltsOut * Ri / _inductor.Value;
            return Sf;
        }
        protected double Sn_Calculate()
        {
            double Sn = (_voltsIn - _voltsOut) * Ri / _inductor.Value;
            return Sn;
        }
        protected Mathematics.Complex iltod(Mathematics.Complex S)
        {
            Mathematics.Complex iltod = _voltsIn / (_resistanceLoad + _inductor.DCR) * ((1 + (S / Wz1)) / (1 + (S / (wo * Qcm)) + ((S * S) / (wo * wo))));
            return iltod;
        }
        protected Mathematics.Complex He(Mathematics.Complex S)
        {
            // These are the sampling-gain terms, with the zero and double pole placed at multiples
            // of the switching frequency.
            Mathematics.Complex He = 1.0 + S / (-2.0 * freqSwitching) + (S * S) / (Math.Pow(Math.PI * freqSwitching, 2.0));
            return He;
        }
        protected double Fm()
        {
            // Sn > 0 whenever Vout < Vin and Se >= 0, so the denominator is positive then.
            double Fm = freqSwitching / (Sn + Se);
            return Fm;
        }
        protected Mathematics.Complex Ti(Mathematics.Complex S)
        {
            Mathematics.Complex Ti = Fm() * Ri * iltod(S) * He(S);
            return Ti;
        }
        protected Mathematics.Complex TcCMC(Mathematics.Complex S)
        {
            Mathematics.Complex TcCMC;
            Mathematics.Complex buckdvo_vmc_value = buckdvo_vmc(S);
            double Fm_value = Fm();
            // The Kr term subtracts the voltage feedback from the current loop gain Ti before the
            // closed-loop ratio is taken.
            TcCMC = Fm_value * buckdvo_vmc_value * fc / (1 + Ti(S) - Fm_value * Kr * buckdvo_vmc_value);
            return TcCMC;
        }
        protected Mathematics.Complex TdCMC(Mathematics.Complex S)
        {
            Mathematics.Complex TdCMC;
            Mathematics.Complex buckdvo_vmc_value = buckdvo_vmc(S);
            TdCMC = Fm() * buckdvo_vmc_value * fc / (1 - Ri * Ddcm / (_inductor.Value * freqSwitching) * Fm() * buckdvo_vmc_value);
            return TdCMC;
        }
        protected virtual double SlopeComp(double Dstart)
        {
            double Se = -1.0;
            double Ri = this.Ri;
            // The slope ramp is applied only when Duty is above the start value (0.1 by default).
            // Otherwise Se is 0 and Fm depends on Sn alone.
            if (Duty > Dstart)
                Se = 5.0 * freqSwitching * Ri;
            else
                Se = 0.0;
            return Se;
        }

        #endregion
    }
}
