/*
 * Models the small-signal loop of a current-mode buck controller on top of GainPhaseCalculator.
 * Wpt gives the power stage seen from the control voltage, Wcomp the transconductance amplifier
 * loaded by its fixed feedback network and scaled by the output divider, and WerrorAmp the same
 * amplifier with only its resistive and capacitive load. SetInputParameters must run before any
 * transfer is evaluated, because it calls the base setup and reads GM from the error amplifier.
 * Wpt reads only s.imag, so callers pass s = jω.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS40222 : GainPhaseCalculator
    {
        /// <summary>
        /// Feedback resistance parameters
        /// </summary>
        /// <remarks>
        /// Rf = 2.3 MOhm
        /// Rf2 = 20 MOhm
        /// Cf = 16 pF
        /// </remarks>
        private double Rf = 2.3 * Math.Pow(10, 6);
        private double Rf2 = 2 * Math.Pow(10, 7);
        private double Cf = 16d * Math.Pow(10, -12 );
        /// <summary>
        /// Ceq is the shunt capacitance (0.2 pF) at the amplifier output, entering Wcomp and
        /// WerrorAmp as the admittance s*Ceq.
        /// </summary>
        private double Ceq = 0.2 * Math.Pow(10, -12);
        /// <summary>
        /// Stays 0 until SetInputParameters runs, so Wcomp and WerrorAmp return zero gain before
        /// then.
        /// </summary>
        private double GM;
        private double ACS = 50d * Math.Pow(10, -6);
        private double Avr = 65d * Math.Pow(10, -6);
        private double Rint = 11200;
        private double KCS;
        private double Vvramp;
        private double Viramp;
        private double Di;
        private double DeltaI;
        private double Se;
        private double Sn;
        private double tDelay;

        public GainPhaseCalculatorTPS40222()
            : base()
        {
            // Current-sense gain: 50e-6 * 11200 = 0.56.
            KCS = ACS * Rint;
        }

        public override OperationResult SetInputParameters(double Vin, double Vout,
                   double Vref, double Iout, double RdsonTtotal, double FreqSW,
                   double L, double ResistanceL, double CapValue, int CapQty,
                   double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, 
                    double PhaseTarget, double LowSideDiodeVoltage,Controller _Cont, int numberOfPhases,
                    double RTopDividerValue, double RBotDividerValue)
        {
            OperationResult op = base.SetInputParameters(Vin, Vout, Vref, Iout, RdsonTtotal, FreqSW, 
                                        L, ResistanceL, CapValue, CapQty, CapESRMax, KPWM_val,
                                        ErrorAmpInstance, Kagr_Val, PhaseTarget, LowSideDiodeVoltage,_Cont, numberOfPhases, RTopDividerValue, RBotDividerValue);
            // Throws InvalidCastException unless the amplifier is an AmplifierTransAmp; the base
            // call has already stored all other inputs by then.
            this.GM = ((AmplifierTransAmp)this._errorAmplifier).Gm; // transconductance
            return op;
        }

        /// <summary>
        /// Modulator
        /// </summary>
        protected override Complex Wpt(Complex s)
        {
            double Adelapi = 1.3;
            double Tdelaypi = 20 * Math.Pow(10, -9);
            double T = 1 / _freqSwitching;
            // Voltage ramp amplitude: 1.3 * 65e-6 * 11200 ≈ 0.946 V.
            Vvramp = Adelapi * Avr * Rint;
            // Duty cycle corrected for inductor DCR, top FET resistance and the low-side diode
            // drop, rather than plain Vout/Vin.
            Di = (_voltsOut + _currentOut * _inductor.DCR + _voltageDropDiode) / (_voltsIn - _currentOut * _resistanceFETtop + _voltageDropDiode);
            // Ripple is the on-time volt-seconds across the inductor divided by its inductance.
            DeltaI = (_voltsIn - _voltsOut - _currentOut * (_resistanceFETtop + _inductor.DCR)) * Di * T / (_inductor.Value);
            Viramp = ACS * Rint * DeltaI;
            // Compensating slope spreads the ramp over the period less 20 ns; at 500 kHz this is
            // 0.946 V / 1.98 µs ≈ 478 kV/s, and a period of 20 ns or less makes it infinite or
            // negative.
            Se = Vvramp / (T - Tdelaypi);
            // Sensed current ramp rises over the on-time Di * T.
            Sn = Viramp / (Di * T);
            tDelay = 70 * Math.Pow(10, -9);
            Complex WpT_denom;
            Complex WpT_num = new Complex();
            Complex WpT_num1 = new Complex();
            // Effective modulator gain: input voltage over the summed ramp swing (Sn + Se) * T.
            double Rr = _voltsIn / ((Sn + Se) * T);

            WpT_num.real = _resistanceLoad * (Rr);   
            WpT_num.imag = _capacitor.MaxESR * s.imag * _capacitor.Value * _resistanceLoad * (Rr);

            // Real part of the output-filter denominator: the sense gain KCS*Rr adds to DCR and
            // load, minus the ω² LC term.
            WpT_num1.real = KCS*Rr + _inductor.DCR + _resistanceLoad - s.imag * s.imag * _inductor.Value * _capacitor.Value * _capacitor.Quantity * (_capacitor.MaxESR/_capacitor.Quantity + _resistanceLoad);
            WpT_num1.imag = s.imag * (_inductor.Value + _capacitor.Value * _capacitor.Quantity* (_capacitor.MaxESR/_capacitor.Quantity*_resistanceLoad + (_capacitor.MaxESR/_capacitor.Quantity+_resistanceLoad)*(KCS*Rr + _inductor.DCR)));

            WpT_denom = WpT_num1;
            Complex result = WpT_num / WpT_denom;
            return result;
        }

        /// <summary>
        /// Type II compensator
        /// </summary>
        protected override Complex Wcomp(Complex s)
        {
            Complex result, Z1,Y3;
            double Y2;
            // Output divider ratio scales the output voltage down to the amplifier input.
            double FB_val = _R1 / (_R1 + _R2);
            // Admittance, not impedance, of Rf in series with Cf; it is summed with the other
            // branch admittances below.
            Z1 = 1/(Rf +  1/(s * Cf));
            Y2 = 1 /  Rf2;
            Y3 = s * Ceq;
            // Amplifier current GM times the total load impedance gives the output voltage; the
            // minus sign makes the stage inverting.
            result = (FB_val * (-GM)) / (Z1 + Y2 + Y3);
            return result;
        }

        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Complex CompOut;
            Complex s = new Complex(0, 1);
            // Evaluates the compensator at s = j2πf; this method always reports success.
            CompOut = Wcomp(2 * Math.PI * freq * s);
            Phase = CompOut.Angle(true, false);
            return new OperationResult(true, "CalcPhaseCompensation Complete.");
        }

        /// <summary>
        /// Error amplifier 
        /// </summary>
        protected override Complex WerrorAmp(Complex s)
        {
            Complex result, Y3;
            double Y2;
            Y2 = 1 / Rf2;
            Y3 = s * Ceq;
            // Same as Wcomp without the divider and the Rf–Cf branch: GM into Rf2 in parallel with
            // Ceq.
            result = -GM / (Y2 + Y3);
            return result;
        }
    }
}
