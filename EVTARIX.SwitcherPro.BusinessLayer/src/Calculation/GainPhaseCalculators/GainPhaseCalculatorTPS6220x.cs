using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Gain and phase model for the TPS6220x, where the compensation network is internal and fixed,
    /// so its poles and zeros are constants rather than values derived from external parts.
    /// </summary>
    public class GainPhaseCalculatorTPS6220x : GainPhaseCalculator
    {
        
        #region  Compensation poles n zeros calculated in code
        private double _fcz1;
        private double _fcz2;
        private double _fcp0;
        private double _fcp1;
        private double _fcp2;
        #endregion

        #region Compensation poles n zeros calculated from parameters (read only)
        public double fcz1 { get { return _fcz1; } }

        public double fcz2 { get { return _fcz2; } }

        public double fcp0 { get { return _fcp0; } }

        public double fcp1 { get { return _fcp1; } }

        public double fcp2 { get { return _fcp2; } }
        #endregion

        #region Compensation poles n zeros from design equations (set local poles n zeros to these values)
        public double Fzero;
        public double Fpole;
        public double Fw1;
        public double Fzero2;
        public double Fpole2;
        #endregion 

        /// <summary>
        /// The F-values set here are the ones gcomp1 actually uses; the _fc fields are only exposed
        /// through read-only properties.
        /// </summary>
        public GainPhaseCalculatorTPS6220x()
        {
            _fcz1 = 6000;
            _fcz2 = 40000;
            _fcp0 = 6000;
            _fcp1 = 300000;
            _fcp2 = 300000;

            Fzero = 40000;
            Fpole = 300000;
            Fw1 = 2000;
            Fzero2 = 700000;
            Fpole2 = 400000;

            // Copies the design-equation poles and zeros into the base class so that reports show
            // the same corners that gcomp1 evaluates.
            Fz1 = Fzero;
            Fz2 = Fzero2;
            Fp1 = Fpole;
            Fp2 = Fpole2;

        }


        #region Power Stage Gain/Phase
        /// <summary>
        /// Calculates the Power Stage Gain
        /// </summary>
        /// <param name="freq">Frequency in Hertz at which to calculate the gain</param>
        /// <param name="Gain">Gain in dB</param>
        /// <returns>OperationResult</returns>
        protected override OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
        {

            Complex z1 = new Complex(0, 1);
            Complex z = z1 * (2 * Math.PI) * freq;
            double Gplus;
            try
            {
                double Gminus;
                Complex W1 = Wpt(z);
                // Gain in dB is the sum of the LC stage term and the second-order RHPZ term, so
                // the two magnitudes add here instead of multiplying.
                Gplus = 20*Math.Log10(Math.Abs(W1.mag));
                W1 = RHPZ(z);
                Gminus = 20*Math.Log10(Math.Abs(W1.mag));
                Gplus += Gminus;
            }
            catch (Exception) 
            {
                Gain = 0; return new OperationResult(false, "Failed attempting to calculate gain of Power Stage");
            }
            Gain = Gplus;
            return new OperationResult(true, "");
        }

        /// <summary>
        /// Calculates the Power Stage Phase
        /// </summary>
        /// <param name="freq">Frequency in Hertz at which to calculate the phase</param>
        /// <param name="Phase">Phase in degrees</param>
        /// <returns>OperationResult</returns>
        protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
        {
            double Ph;
            Complex z1 = new Complex(0, 1);
            try
            {
                // Angpt returns radians, so the result is converted to degrees before the RHPZ
                // angle, which is already in degrees, is added.
                Ph = Angpt(2 * Math.PI * freq * z1);
                Ph = Ph * 180 / Math.PI;
                double PhRhpz;
                Complex W1 = RHPZ(2 * Math.PI * freq * z1);
                PhRhpz = W1.Angle(true);
                // A positive RHPZ angle is moved down by 360 so that the phase stays on one
                // continuous branch and does not jump at the wrap.
                if (PhRhpz > 0)
                {
                    PhRhpz -= 360;
                }
                Ph += PhRhpz;
            }
            catch (Exception)
            {
                Phase = 0; return new OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
            }
            // The extra -360 shifts the whole curve onto the reference range expected by the base
            // crossover and margin checks.
            Phase = Ph - 360;
            return new OperationResult(true, "");
        }

        /// <summary>
        /// Models the quadratic term with a fixed corner of 1e6; at s = j·2π·1e5 the real part is 1
        /// - 0.04 ≈ 0.96.
        /// </summary>
        protected Complex RHPZ(Complex s) {
            double Wsw;
            Wsw = Math.Pow(10,6);
            Complex W2 = new Complex();
            W2 = (1-(s/(2*Wsw)) + ((s*s)/(Math.PI*Math.PI*Wsw*Wsw)));
            return W2;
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
            Complex Wp;
            Complex Wp1 = new Complex();
            Complex Wp2 = new Complex();
            Complex Wp3 = new Complex();
            Complex Wp4 = new Complex();
            double esrloss = 1.0/2.0;

            double gain_offset;
            // ESR is split across the parallel capacitors, so each one counts as MaxESR /
            // Quantity; a Quantity of zero makes these terms infinite.
            gain_offset = _capacitor.MaxESR / _capacitor.Quantity * _resistanceLoad / (_resistanceLoad + _capacitor.MaxESR / _capacitor.Quantity) + esrloss;
            Wp = new Complex(_resistanceLoad / (_resistanceLoad + _capacitor.MaxESR / _capacitor.Quantity), 0);
            // The ESR zero uses the ESR and capacitance of a single capacitor; MaxESR·Value is
            // unchanged by Quantity when identical parts are paralleled.
            Wp1 = 1 + s * _capacitor.MaxESR * _capacitor.Value;
            Wp2 = (_resistanceLoad + esrloss) / (_resistanceLoad + _capacitor.MaxESR / _capacitor.Quantity) 
                + s * ( _capacitor.Value * _capacitor.Quantity * (gain_offset) + _inductor.Value / (_resistanceLoad + _capacitor.MaxESR / _capacitor.Quantity));
            Wp3 = s * s * _inductor.Value * (_capacitor.Value * _capacitor.Quantity);	
            Wp4 = Wp * Wp1 / (Wp2 + Wp3);
            
            return Wp4;
        }

        #endregion 

        #region Compensation Gain/Phase


        #region Compensation Network

        /// <summary>
        /// Calculates the Compensation Network Gain
        /// </summary>
        /// <param name="freq">Frequency in Hertz at which to calculate the gain</param>
        /// <param name="Gain">Gain in dB</param>
        /// <returns>OperationResult</returns>
        protected override OperationResult CalcAmplitudeCompensation(double freq, out double Gain)
        {
            Complex z1 = new Complex(0, 1);
            Complex z = z1 * (2 * Math.PI) * freq;
            double G;
            Complex Gc1 = gcomp1(z);
            // Gain is only the magnitude of gcomp1 in dB; no exceptions are caught here, unlike in
            // the power-stage methods.
            G = 20 * Math.Log10(Math.Abs(Gc1.mag));
            Gain = G;

            return new OperationResult(true, "CalcAmplitudeCompensation Complete."); 
        }

        /// <summary>
        /// Calculates the Compensation Network Phase
        /// </summary>
        /// <param name="freq">Frequency in Hertz at which to calculate the phase</param>
        /// <param name="Phase">Phase in degrees</param>
        /// <returns>OperationResult</returns>
        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Complex z1 = new Complex(0, 1);
            Complex z = z1 * (2 * Math.PI) * freq;
            Complex Ga1 = gcomp1(z);
            Phase = Ga1.Angle(true);
            // Folds the raw angle by ±180 to account for the inverting error amplifier; for
            // example, 100 becomes -80 and 30 becomes 210.
            if (Phase > 90)
            {
                Phase = Phase - 180;
            }
            else
            {
                Phase = Phase + 180;
            }

            return new OperationResult(true, "CalcPhaseCompensation Complete."); 
        }

        #endregion

        #region gcomp1
         /// <summary>
        /// Calculates the Compensation's Gain based on an input frequency as a complex
        /// </summary>
        /// <param name="s">The frequency used for the calculation as a complex</param>
        /// <returns>The Gain</returns> 
        private Complex gcomp1(Complex s)
        {
            // The leading factor of 10 is a fixed midband gain of 20 dB in front of the lead pair.
            Complex Gc0 = 10 * (1 + s / (2 * Math.PI * Fzero)) / (1 + s / (2 * Math.PI * Fpole));
            // Integrator with a zero at Fw1; below Fw1 the gain rises by 20 dB per decade and the
            // phase approaches -90.
            Complex Gc1 = (1 + s / (2 * Math.PI * Fw1)) / (s / (2 * Math.PI * Fw1));
            Complex Gc2 = (1 + s / (2 * Math.PI * Fzero2)) / (1 + s / (2 * Math.PI * Fpole2));

            Complex Gc3 = gcompExt(s);
            // A fixed high-frequency pole at 1 MHz rolls off the network above the switching
            // range.
            Complex Gc4 = 1/(1 + s / (2 * Math.PI * (Math.Pow(10, 6)) ));

            Complex Gc = Gc0 * Gc1 * Gc2 * Gc3 * Gc4;
            return Gc;
        } 

        /// <summary>
        /// Calculates the Gain of the External Gain Resistors R1 and R2 as feedback to the compensation
        /// </summary>
        /// <param name="s">Frequency in Hertz at which to calculate the gain</param>
        /// <returns>Gc3</returns>
        private Complex gcompExt(Complex s)
        {
            Complex Gc3;
            // When _R1 is zero, no external divider is modelled and unity gain is used.
            if (_R1 == 0)
            {
                Gc3 = new Complex(1.0, 0);
            }
            else
            {
                // This uses the divider values _R1 and _R2, but the following scale factor reads
                // the R1 and R2 properties, so the two sets must agree.
                Gc3 = (1 + s*(CapExtTop*_R1))/(1 + (_R1/_R2) + (s*_R1*(CapExtTop + CapExtBottom)));
                Gc3 *= (R1 + R2)/R2;
            }
            return Gc3;
        } 
        #endregion

        #region Capacitor values 

        /// <summary>
        /// The Capacitance of the External Capacitor to Ground on the top side of the error amplifier feedback path
        /// </summary>
        private double _CapExtTop;
        /// <summary>
        /// The Capacitance of the External Capacitor to Ground on the top side of the error amplifier feedback path
        /// </summary>
        public double CapExtTop
        {
            set { _CapExtTop = value; }
            get { return _CapExtTop; }
        }

        /// <summary>
        /// The Capacitance of the External Capacitor to Ground on the bottom side of the error amplifier feedback path
        /// </summary>
        private double _CapExtBottom;
        /// <summary>
        /// The Capacitance of the External Capacitor to Ground on the bottom side of the error amplifier feedback path
        /// </summary>
        public double CapExtBottom
        {
            set { _CapExtBottom = value; }
            get { return _CapExtBottom; }
        }

        #endregion


        #endregion

        #region Calc Poles N Zeroes in Compensation
        /// <summary>
        /// Nothing is calculated here; the fixed design constants are copied into the base fields
        /// so that callers see the same corners as gcomp1.
        /// </summary>
        public override OperationResult CalcPolesNZeroesInternalComponents()
        {
            _Fz1 = Fzero;
            _Fz2 = Fzero2;
            _Fp1 = Fpole;
            _Fp2 = Fpole2;

            return new OperationResult(true, "Poles N Zeroes calculated successfully");
        }
        #endregion


    }
}
