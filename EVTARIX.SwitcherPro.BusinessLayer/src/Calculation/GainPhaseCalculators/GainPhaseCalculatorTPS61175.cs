using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Boost-stage loop model with its own fixed amplifier constants held in this class instead of
    /// on the amplifier object.
    /// </summary>
    public class GainPhaseCalculatorTPS61175 : GainPhaseCalculator
    {

        protected double _Aol;
        protected double r_timing;
        protected double _gma;
        protected double _Bw;
        protected double _Ri;
        protected double _Roc;
        protected double _Coc;
        protected double _Se;
        protected double _Sn;
        protected double _Vd;

       
       
        public double Aol
        {
            get
            {
                return this._Aol;
            }
            set
            {
                _Aol = value;
            }
        }

        public double Gma
        {
            get
            {
                return _gma;
            }
            set
            {
                _gma = value;
            }
        }

        public double Bw
        {
            get
            {
                return _Bw;
            }
            set
            {
                _Bw = value;
            }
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

        public double Se
        {
            get { return _Se; }
            set { _Se = value; }
        }

        public double Sn
        {
            get { return _Sn; }
            set { _Sn = value; }
        }

        public double Vd
        {
            get { return _Vd; }
            set { _Vd = value; }
        }

        public double Rtiming
        {
            get { return r_timing; }
            set { r_timing = value; }
        }

        public GainPhaseCalculatorTPS61175()
        {
            // Defaults set at construction; SetInputParameters does not recompute Roc or Coc, so
            // changing Aol, Gma or Bw later leaves them stale while gm_amp derives its own.
            Ri = 0.046;

            Gma = 0.00044;
            Aol = 2640;
            Bw = 5 * Math.Pow(10, 6);
            // Captures the diode drop before any inputs are set; SetInputParameters updates Vd
            // again. Sn and Se use Vd, while Gvd and Gid read the field directly.
            Vd = _voltageDropDiode;
            Roc = Aol / Gma;
            Coc = Gma / (2 * Math.PI * Bw);
        }

        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout, double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty, double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, Int32 numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            this._Controller = _Cont;

            if (Vin <= 0) return new OperationResult(false, "Bad Vin");
            if (Vout <= 0) return new OperationResult(false, "Bad Vout");
            // As in the check it follows, Vout equal to Vin is accepted.
            if (Vout < Vin) return new OperationResult(false, "Vin must be greater than Vout");

            if (Iout <= 0) return new OperationResult(false, "Bad Iout");
            if (RdsonTtotal <= 0) return new OperationResult(false, "Bad RdsonTtotal");
            if (RdsonTtotal > 10) return new OperationResult(false, "Bad RdsonTtotal");

            if (FreqSW < 1) return new OperationResult(false, "Bad Freq Switching");

            if (L <= 0) return new OperationResult(false, "Bad L Value");
            if (ResistanceL <= 0) return new OperationResult(false, "Bad L resitance value");

            if (CapESRMax <= 0) return new OperationResult(false, "Bad ESRMax Value");

            if (CapValue <= 0) return new OperationResult(false, "Bad Cap Value");
            if (CapQty <= 0) return new OperationResult(false, "Bad Cap Qty");

            if (RTopDividerValue < 0 || RBotDividerValue <= 0)
                return new OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated.");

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
            this._phaseMarginRequired = 45;
            // Applies the top divider resistor passed in through its property.
            this.R1 = RTopDividerValue;
            this._voltageDropDiode = LowSideDiodeVoltage;
            this.Vd = LowSideDiodeVoltage;


            this.CalcFreqESRZero();
            this.calcFreqCrossover();
            this.CalcFreqDominantPole();
            return new OperationResult(true, "Set Inputs Completed Successfully");

        }

        /// <summary>
        /// Computes transcoductance of current measurement
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        protected Complex GM(Complex s)
        {
            Complex result;

            double Cm = 7 * Math.Pow(10, -12);
            double Rm = 150 * Math.Pow(10, 3);
            double Rs = 10 * Math.Pow(10, 3);

            result = 2 * ((1 + s * Cm * Rm) / (2 * Rs + Rm + s * Cm * 2 * Rs * Rm));

            return result;
        }


        /// <summary>
        /// Computes characteristic of negative current sense amplifier expressed in the frequency domain as the Laplace variable s
        /// </summary>
        /// <param name="S">The s variable to Laplace transform with dimensions of 1/time</param>
        /// <returns></returns>
        protected Complex He(Complex S)
        {

            Complex result = (1 + S / (-2 * this.freqSwitching) + S * S / Math.Pow(Math.PI * this.freqSwitching, 2));

            return result;
        }


        /// <summary>
        /// Computes the response of the linear amplifier of slope S in response to the current being send into the RT pin
        /// </summary>
        /// <returns></returns>
        protected double Sn_Calculate()
        {
            // Sensed inductor current slope, (Vout+Vd-Vin)·Ri/L, the falling slope scaled by the
            // sense resistance.
            double result    =  (_voltsOut + Vd - this._voltsIn) * Ri / this._inductor.Value;
            return result;
        }

        /// <summary>
        /// Computes the ramp slope based in the RT pin resistor value, this slope is a current that gets compared to internal constant current to define
        /// the OFF versus ON time of high-side switch
        /// </summary>
        /// <returns></returns>
        protected double Se_Calculate()
        {

            double result;

            double Offsetvoltage      =    0.0625;

            // Rtiming defaults to zero, so it must be set before this runs or the result becomes
            // infinite.
            double Offsetcurrent     =     0.32 / Rtiming;
            double Pli          = 1 - this._voltsIn / (this._voltsOut + Vd);    // Low Side Switch time on cycle
            double Cs               = 6e-12;

            // Ramp slope from the RT current plus a fixed 1e6/12 term; D near 1 makes 1-D small
            // and the slope large.
            result      =   Offsetvoltage * Offsetcurrent / ((1 - Pli) * Cs)   +   1000000.0 / 12;

            return result;
        }



        /// <summary>
        /// Computes the ratio of compensation ramp slope to sensed inductor current slope
        /// </summary>
        /// <returns></returns>
        protected double Fm()
        {
            // Modulator gain fsw/(Sn+Se), so a steeper ramp gives a lower gain.
            double result       =  freqSwitching       /   (     this.Sn_Calculate()       +   this.Se_Calculate()     ) ;
            return result;
        }


        /// <summary>
        /// Computes the transfer function of the power stage of the buck converter expressed in the frequency domain as the Laplace variable s
        /// </summary>
        /// <param name="s">The s variable to Laplace transform with dimensions of 1/time</param>
        /// <returns>The output of transfer function of the power stage</returns>
        protected override Complex Wpt(Complex s)
        {
            Complex result;

             
            // Sense gain used in the current loop in place of Ri, which only feeds Sn.
            double Umm = 0.04;

            double fm_calc  =  Fm();

            Complex numerator =   fm_calc * Gvd(s);
               
            Complex denominator =  1 + Gid(s) * Umm * He(s)* fm_calc  ;

            result = numerator / denominator;


            return result;
        }


        /// <summary>
        /// Computes the characteristic of the power stage of the buck convertor expressed in the frequency domain as the Laplace variable s
        /// </summary>
        /// <param name="s">The s variable to Laplace transform with dimensions of 1/time</param>
        /// <returns></returns>
        private Complex Gvd(Complex s)
        {
            Complex result;

                    double Rd          = this._voltsOut / this._currentOut;

                    Complex numerator =    Rd  * ( _capacitor.Value*_capacitor.MaxESR * s  +  1);

                    // Local copy of the field, independent of the Vd property.
                    double  Vd        =     _voltageDropDiode;

                    double Pli          = 1 -   this._voltsIn / (this._voltsOut + Vd);  // Low Side Switch time on cycle
                    double PliSquared = Math.Pow(Pli, 2);                               // Low Side Switch time on cycle squared
                    double I_minus      = (Pli - 1) * this._voltsOut;
                    double Io2          = this._currentOut / (1 - Pli);
                    double I_minus_Vdc  = Io2 * this._inductor.DCR;
                    double Rds = this._resistanceFETtop;
                    double I_minus1_Rdss = (2 * Pli - PliSquared) * Io2 * Rds;
                    Complex I_minus1_L  = Io2 * _inductor.Value * s;


                    Complex ATerm       = I_minus + I_minus_Vdc + I_minus1_Rdss + I_minus1_L;

                    Complex numeratorAll    =     numerator  *    ATerm;


                    Complex BTerm           =     _capacitor.Value * _inductor.Value * (Rd + _capacitor.MaxESR) * Complex.Pow(s, 2);
                    double CTerm            =     _inductor.Value + _capacitor.Value * (Rd + _capacitor.MaxESR) * _inductor.DCR;
                    double GTerm            =     _capacitor.Value * Math.Pow(1 - Pli, 2) * Rd * _capacitor.MaxESR;
                    double KTerm            =     _capacitor.Value * PliSquared * (Rd + _capacitor.MaxESR) * Rds;

                    Complex DTerm           =     (CTerm + GTerm + KTerm) * s;
                    double ETerm            =     _inductor.DCR + Math.Pow(1 - Pli, 2) * Rd + PliSquared * Rds;


                    Complex denominatorAll  =      BTerm         + DTerm+     ETerm;


                    result      =     numeratorAll   /   denominatorAll     ;



            return result;
        }


        /// <summary>
        /// Computes the transfer function of input current that is converted to a control voltage
        /// by sending this same current through Rc+Cc in the form of an instantaneous voltage dependent on the LC filter in the powertrain
        /// </summary>
        /// <param name="s">The s variable to Laplace transform with dimensions of 1/time</param>
        /// <returns></returns>
        private Complex Gid(Complex s)
        {
            Complex result;
                    double Rd           =     this._voltsOut / this._currentOut;
                    double Rdc          =     Rd   +    _capacitor.MaxESR;

                    double I_minus_C    =     this._capacitor.Value * Rdc          *     this._voltsOut;
                    double Pli          = 1 - this._voltsIn / (this._voltsOut + this._voltageDropDiode);    // Low Side Switch time on cycle
                    double Io2          = this._currentOut / (1 - Pli);
                    double I_minus1_Rd  = this._capacitor.Value * Io2 * Rd  * _capacitor.MaxESR * (1 - Pli);
                    double I_minus1_Rds = 2 * this._capacitor.Value * Pli * Io2 * Rdc * this._resistanceFETtop ;
                    Complex ATermNum    =   (s * I_minus_C + I_minus1_Rd - I_minus1_Rds)            ;


                    double  I_minus_L   =   (1 - Pli) * Io2 * Rd;
                    double  I_minus_Rds =   2 * Pli * Io2 * this._resistanceFETtop;
                    double  I_minus1_VoD=  I_minus_L - I_minus_Rds +  this._voltsOut;


                    Complex ATermAll = ATermNum + I_minus1_VoD;






                    Complex BTermNum    =     _capacitor.Value * _inductor.Value * Rdc * Complex.Pow(s, 2);
                    double  CTerm       =     _inductor.Value + _capacitor.Value * Rdc * _inductor.DCR;
                    double  GTerm       =     _capacitor.Value * Math.Pow(1 - Pli, 2) * Rd * _capacitor.MaxESR;
                    double  KTerm       =     _capacitor.Value * Math.Pow(Pli, 2) * Rdc * this._resistanceFETtop;
                    Complex DTerm       =     (CTerm + GTerm + KTerm) * s;
                    double  ETerm       =     _inductor.DCR + Math.Pow(1 - Pli, 2) * Rd + Math.Pow(Pli, 2) * this._resistanceFETtop;


                    Complex BCDTerm     =     BTermNum + DTerm + ETerm;




                    result = ATermAll  / BCDTerm;

            return result;
        }





        protected Complex gm_amp(Complex S)
        {
            Complex result;

            double Ca = 0.00000000000000001;
            double Ra = 10000000000000000000;
            double Roc = Aol / Gma;
            double Coc = Gma / (2 * Math.PI * Bw);

             result = 1 / (1 / (1 / (S * (_C7 + Coc))) + (1 / ( _R3+ 1 / (S * _C6)) + 1 / Roc + 1 / Ra));


            // Gm times the feedback divider ratio, with Ra and Ca making the extra branch
            // negligible.
            result =  Gma * (_R2 / (_R2 + (1 / (1 / _R1 + 1 / (Ra + 1 / (S * Ca)))))) * result;

            

            return result;
            
        }



        /// <summary>
        /// Compute the minimum frequency allowed to search for magnitude cross-over point
        /// </summary>
        /// <returns>Corner LC compensation for cross-over search</returns>
        protected override double CalcLowLimitForCrossOver()
        {
            this.CalcFreqLCCorner();
            double LowLimit = 100;
            return LowLimit;
        }

        /// <summary>
        /// Computes the dominant pole resulted from an L-series/C-parallel circuit where only R and C value are provided
        /// </summary>
        /// <param name="TotalOutputCapacitance">Sum of all parallel capacitance possessed in element</param>
        /// <param name="Vout">Voltage ouput at element</param>
        /// <param name="Iout">Output Load Current</param>
        /// <returns></returns>
        protected double CalcFreqDominantPole(double TotalOutputCapacitance, double Vout, double Iout)
        {

            double result = 0;

            double Rout = 0;

            if (Iout > 0)
                Rout = Vout / Iout;
            else
                return -1;

            if (Rout > 0 && TotalOutputCapacitance > 0)
                result = 1 / (2 * Math.PI * TotalOutputCapacitance * Rout);
            else
                result = -1;

            return result;
        }


        /// <summary>
        /// Calculate the value for R3 when GainPhaseCalculatorTPS61175 class is using the a Type2CompensaiconNetwork to calculate for R3 based on a target cross-over frequency
        /// </summary>
        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double MagPwrStage = 0;//dB
            this.CalcAmplitudePowerStage(this._freqCrossOverTarget, out MagPwrStage);
            double MagPwrStageVoltRatio = Math.Pow(10, MagPwrStage / 20.0);
            // Same sizing as the other calculator, but Roc here is the property set in the
            // constructor.
            this._R3 =  this._voltsOut * Roc / (Aol * this._voltsReference * MagPwrStageVoltRatio);
        }





        protected Complex gm_amp_ideal(Complex S)
        {
            Complex result;

            double Roc = Aol / Gma;
            double Coc = Gma / (2 * Math.PI * Bw);

            result = 1 / (1 / (1 / (S * Coc)) + 1 / Roc);

            result = Gma * result;
            

            return result;
        }






        /// <summary>
        /// Computes the transfer function of error amplifier used
        /// </summary>
        /// <param name="s">The s variable to Laplace transform with dimensions of 1/time</param>
        /// <returns>The output of transfer function of the error amplifier used</returns>
        protected override Complex WerrorAmp(Complex s)
        {
            return this.gm_amp_ideal(s);
        }

        /// <summary>
        /// Calculates the transfer function of the compensation network (output port of error amplifier)
        /// </summary>
        /// <param name="s">The s variable to Laplace transform with dimensions of 1/time</param>
        /// <returns></returns>
        protected override Complex Wcomp(Complex s)
        {
            return gm_amp(s); 
        }

        /// <summary>
        /// Calculates the phase shift of the power stage at a specific frequency
        /// </summary>
        /// <param name="freq">The frequency</param>
        /// <param name="Phase">The phase</param>
        /// <returns></returns>
        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            double result;

            Complex j = new Complex(0, -1);

            try
            {
                result = this.Angpt(2 * Math.PI * freq * j);
                result = result * (-180 / Math.PI) + 180;
            }
            catch (Exception )
            {
                Phase = 0;
                return new OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
            }
            Phase = result;


            // Keeps the reported phase zero or negative.
            if (result > 0)
                Phase = result - 360;
            else
                Phase = result;

            return new OperationResult(true, "");
        }



    }
}
