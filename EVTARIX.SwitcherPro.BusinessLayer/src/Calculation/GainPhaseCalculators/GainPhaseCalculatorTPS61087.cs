using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Loop model for a boost stage whose error amplifier is a transconductance type; the
    /// amplifier's gain, Gm and bandwidth are stored on the amplifier object, not on this class.
    /// </summary>
    public class GainPhaseCalculatorTPS61087 : GainPhaseCalculator
    {

        protected double _Ri;
        protected double _Roc;
        protected double _Coc;

       
       
        public double Aol
        {
            get
            {
                return this._errorAmplifier.gainDcVoltsPerVolt;
            }
            set
            {
                this._errorAmplifier.gainDcVoltsPerVolt = value;
            }
        }

        public double Gma
        {
            get
            {
                // Throws InvalidCastException unless the assigned error amplifier is an
                // AmplifierTransAmp.
                return  ((AmplifierTransAmp)this._errorAmplifier).Gm;
            }
            set
            {
                ((AmplifierTransAmp)this._errorAmplifier).Gm = value;
            }
        }

        public double Bw
        {
            get
            {
                return  this._errorAmplifier.freqBandwidth;
            }
            set
            {
                this._errorAmplifier.freqBandwidth = value;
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



        /// <summary>
        /// Sets the main design input and associated internal variables of this instance of GainPhaseCalculatorTPS61087 class
        /// </summary>
        /// <param name="Vin"></param>
        /// <param name="Vout"></param>
        /// <param name="Vref"></param>
        /// <param name="Iout"></param>
        /// <param name="RdsonTtotal"></param>
        /// <param name="FreqSW"></param>
        /// <param name="L"></param>
        /// <param name="ResistanceL"></param>
        /// <param name="CapValue"></param>
        /// <param name="CapQty"></param>
        /// <param name="CapESRMax"></param>
        /// <param name="KPWM_val"></param>
        /// <param name="ErrorAmpInstance"></param>
        /// <param name="Kagr_Val"></param>
        /// <param name="PhaseTarget"></param>
        /// <param name="LowSideDiodeVoltage"></param>
        /// <returns></returns>
        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout, double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty, double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, Int32 numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            this._Controller = _Cont;

            if (Vin <= 0) return new OperationResult(false, "Bad Vin");
            if (Vout <= 0) return new OperationResult(false, "Bad Vout");
            // Vout equal to Vin is accepted; only an output below the input is rejected.
            if (Vout < Vin) return new OperationResult(false, "VinMax must be less than Vout");

            if (Iout <= 0) return new OperationResult(false, "Bad IoutMax");
            if (RdsonTtotal <= 0) return new OperationResult(false, "Bad RdsonTtotal");
            if (RdsonTtotal > 10) return new OperationResult(false, "Bad RdsonTtotal");

            // Frequency is in hertz, so anything below 1 Hz is rejected.
            if (FreqSW < 1) return new OperationResult(false, "Bad Freq Switching");

            if (L <= 0) return new OperationResult(false, "Bad L Value");
            if (ResistanceL <= 0) return new OperationResult(false, "Bad L resitance value");

            if (CapESRMax <= 0) return new OperationResult(false, "Bad ESRMax Value");

            if (CapValue <= 0) return new OperationResult(false, "Bad Cap Value");
            if (CapQty <= 0) return new OperationResult(false, "Bad Cap Qty");

            // A zero top resistor passes this check, but the bottom resistor must be positive
            // because gm_amp divides by R2 + R1||(...).
            if (RTopDividerValue < 0 || RBotDividerValue <= 0)
                return new OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated.");

            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;

      
            if (ErrorAmpInstance != null)
            {
                // The amplifier must be assigned before Roc and Coc are derived, since Aol, Gma
                // and Bw read through it.
                _errorAmplifier = ErrorAmpInstance;
            }
            else
            {
                return new OperationResult(false, "Bad Error Amplifier Instance");
            }

            // Fixed sense resistance used by FmPowerStage and the current loop in Wpt.
            Ri = 0.1;
            // Output resistance of the amplifier, Aol/Gm; for example Aol 2640 and Gm 0.00044 S
            // give 6 MΩ.
            Roc = Aol / Gma;

            // Output capacitance that places the amplifier pole at Bw; for example 0.00044 / (2π·5
            // MHz) is about 14 fF.
            Coc = Gma / (2 * Math.PI * Bw);

            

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
            this._voltageDropDiode = LowSideDiodeVoltage;


            // These three steps read the fields set just above, so they must stay after the
            // assignments.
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

            // At DC this is 2/(2Rs+Rm) = 2/170 kΩ, about 11.8 µS; the zero and pole both come from
            // Cm.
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

            // Sampling-gain term with its double zero set by the switching frequency; a zero
            // switching frequency divides by zero, which SetInputParameters prevents.
            Complex result = (1 + S / (-2 * this.freqSwitching) + S * S / Math.Pow(Math.PI * this.freqSwitching, 2));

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

            double Fm = FmPowerStage();
            Complex numerator = Fm * Gvd(s);
            // Closed current loop: the modulator gain feeds back through the current-to-duty path
            // Gid, the sense resistance Ri and the sampling term He.
            Complex denominator = 1 + Gid(s) * Ri * He(s) * Fm;

            result = numerator / denominator;

            return result;
        }

         
        protected virtual double FmPowerStage()
        {
            // Modulator gain; _voltsOut and Ri must be nonzero or this divides by zero.
            return _freqSwitching * _inductor.Value / (_voltsOut * Ri);
        }

        /// <summary>
        /// Computes the characteristic of the power stage of the buck convertor expressed in the frequency domain as the Laplace variable s
        /// with respect to voltage fluctuation
        /// </summary>
        /// <param name="s">The s variable to Laplace transform with dimensions of 1/time</param>
        /// <returns></returns>
        private Complex Gvd(Complex s)
        {
            Complex result;

                    double Rd = this._voltsOut / this._currentOut;

                    Complex numerator =    Rd  * ( _capacitor.Value*_capacitor.MaxESR * s  +  1);

                    double VDropLowSide = this.V_DropLowSide();
                    // Off-time fraction from the boost relation D = 1 - Vin/(Vout+Vdrop); Vin 5 V,
                    // Vout 12 V and a 0.5 V drop give 0.6.
                    double Pli          = 1 -   this._voltsIn / (this._voltsOut + VDropLowSide);    // Low Side Switch time on cycle
                    double PliSquared = Math.Pow(Pli, 2);                                            // Low Side Switch time on cycle squared
                    double I_minus      = (Pli - 1) * this._voltsOut;
                    // Inductor current Iout/(1-D); with Iout 1 A and D 0.6 this is 2.5 A. Vin
                    // equal to Vout+Vdrop would make D zero here only when Vin = Vout+Vdrop, never
                    // making 1-D zero since Vin > 0.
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


                    // Second-order denominator in s: L·C·(Rd+ESR)s² + (damping terms)s + DC
                    // losses.
                    Complex denominatorAll  =      BTerm         + DTerm+     ETerm;


                    result      =     numeratorAll   /   denominatorAll     ;


            return result;
        }

        protected virtual double V_DropLowSide()
        {
            return _voltageDropDiode;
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
                    double Rd = this._voltsOut / this._currentOut;
                    double Rdc = Rd + _capacitor.MaxESR;

                    double I_minus_C        = this._capacitor.Value * Rdc * this._voltsOut;
                    // Reads _voltageDropDiode directly rather than V_DropLowSide, so an override
                    // of that method does not affect this path.
                    double Pli          = 1 - this._voltsIn / (this._voltsOut + this._voltageDropDiode);    // Low Side Switch time on cycle
                    double Io2          = this._currentOut / (1 - Pli);
                    double I_minus1_Rd  = this._capacitor.Value * Io2 * Rd * _capacitor.MaxESR * (1 - Pli);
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


                    Complex BCDTerm = BTermNum+ DTerm + ETerm;






                    result = ATermAll  / BCDTerm;



            return result;
        }





        protected virtual Complex gm_amp(Complex S)
        {
            Complex result;

            double Ca = 0.00000000000000001;
            // Very large Ra and tiny Ca make those branches negligible while keeping the
            // expression in the same network form.
            double Ra = 10000000000000000000;
            double Roc = Aol / Gma;
            double Coc = Gma / (2 * Math.PI * Bw);

             // Amplifier output impedance: (C7+Coc) in parallel with the R3–C6 series branch, Roc
             // and Ra.
             result = 1 / (1 / (1 / (S * (_C7 + Coc))) + (1 / ( _R3+ 1 / (S * _C6)) + 1 / Roc + 1 / Ra));


            // Multiplies by Gm and by the feedback divider ratio R2/(R2 + R1||Ra), which is close
            // to R2/(R1+R2).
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
            // The crossover search always starts at 100 Hz; the LC corner is computed for its side
            // effect but not used as the limit.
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

            // Returns -1 as the "no result" marker for zero or negative load current, and again
            // below for non-positive resistance or capacitance.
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
        /// Calculate the value for R3 when GainPhaseCalculatorTPS61087 class is using the a Type2CompensaiconNetwork to calculate for R3 based on a target cross-over frequency
        /// </summary>
        protected override void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double MagPwrStage = 0;//dB
            this.CalcAmplitudePowerStage(this._freqCrossOverTarget, out MagPwrStage);
            // Converts dB to a voltage ratio; -20 dB gives 0.1.
            double MagPwrStageVoltRatio = Math.Pow(10, MagPwrStage / 20.0);
            // Sizes R3 so the compensated loop gain is unity at the target crossover; a smaller
            // power-stage gain gives a larger R3.
            this._R3 =  this._voltsOut * Roc / (Aol * this._voltsReference * MagPwrStageVoltRatio);
        }





        protected virtual Complex gm_amp_ideal(Complex S)
        {
            Complex result;

            double Roc = Aol / Gma;
            double Coc = Gma / (2 * Math.PI * Bw);

            // Ideal amplifier: Gm into Roc in parallel with Coc, with no external network or
            // divider.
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

            // The imaginary unit is taken as -j here, so the sign change and +180° below follow
            // from that choice.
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


            // Folds positive results down by 360° so the reported phase is always zero or
            // negative.
            if (result > 0)
                Phase = result - 360;
            else
                Phase = result;

            return new OperationResult(true, "");
        }



    }
}
