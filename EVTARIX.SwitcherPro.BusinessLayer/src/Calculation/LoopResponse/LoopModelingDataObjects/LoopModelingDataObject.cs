/*
 * Two plain data holders carry the inputs of a loop-response model: one holds the power-stage
 * parts and the other holds the operating point. Every property is a direct get/set over a private
 * field with no checks, so null parts, zero or negative numbers and out-of-range duty cycles are
 * stored as given. Each class has a full constructor that assigns every property and an empty
 * constructor that leaves references null and numbers at 0.0, so callers can fill the properties
 * one at a time.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects
{
    /// <summary>
    /// The same slot can stand for a different physical part depending on the converter topology,
    /// as the notes below describe, so code that reads this object has to know which topology
    /// filled it.
    /// </summary>
    public class LoopModelingPowerStageComponents
    {
        //For BuckBoost = Resistor is Rload
        //For Boost = Resistor is Rload
        //For Buck = Resistor is R1

        //For Boost = Cap1 is CoutHF
        //For Buck = Cap1 is CoutBulk
        private Controller _controller;
        private MosFET _mosFETHighSide;
        private MosFET _mosFETLowSide;
        private Resistor _resistorLoad;
        private Capacitor _capacitorOutBulk;
        private Capacitor _capacitorOutHighFreq; // c2
        private Capacitor _capacitorOutC3;
        private Inductor _inductor;
        private Diode _rectifier;
        public Controller Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        public MosFET MosFETHighSide
        {
            get { return _mosFETHighSide; }
            set { _mosFETHighSide = value; }
        }

        public MosFET MosFETLowSide
        {
            get { return _mosFETLowSide; }
            set { _mosFETLowSide = value; }
        }

        public Resistor ResistorLoad
        {
            get { return _resistorLoad; }
            set { _resistorLoad = value; }
        }

        public Capacitor CapacitorOutBulk
        {
            get { return _capacitorOutBulk; }
            set { _capacitorOutBulk = value; }
        }

        public Capacitor CapacitorOutHighFreq
        {
            get { return _capacitorOutHighFreq; }
            set { _capacitorOutHighFreq = value; }
        }

        public Capacitor CapacitorOutC3
        {
            get { return _capacitorOutC3; }
            set { _capacitorOutC3 = value; }
        }

        public Inductor Inductor
        {
            get { return _inductor; }
            set { _inductor = value; }
        }

        public Diode Rectifier
        {
            get { return _rectifier; }
            set { _rectifier = value; }
        }

        /// <summary>
        /// The parameters map by position: c1 goes to CapacitorOutBulk, c2 to CapacitorOutHighFreq
        /// and c3 to CapacitorOutC3. Swapping c1 and c2 in a call silently swaps the bulk and
        /// high-frequency slots. The parameter order also differs from the field order (MOSFETs
        /// come after the capacitors, and the controller comes before the inductor), so positional
        /// calls must follow this signature.
        /// </summary>
        public LoopModelingPowerStageComponents(Resistor rload, Capacitor c1, Capacitor c2, Capacitor c3, MosFET mosFETHighSide,
                                                MosFET mostFETLowSide, Controller controller, Inductor inductor, Diode rectifier)
        {
            ResistorLoad = rload;
            CapacitorOutBulk = c1;
            CapacitorOutHighFreq = c2;
            CapacitorOutC3 = c3;
            MosFETHighSide = mosFETHighSide;
            MosFETLowSide = mostFETLowSide;
            Controller = controller;
            Inductor = inductor;
            Rectifier = rectifier;
        }

        /// <summary>
        /// Every part stays null here, so a caller must set each slot the model reads before the
        /// object is used.
        /// </summary>
        public LoopModelingPowerStageComponents()
        {
            
        }
    }

    /// <summary>
    /// Holds the operating point used by loop modeling. All values are plain doubles with no unit
    /// conversion; only the frequency states its unit (Hz) in its name.
    /// </summary>
    public class LoopModelingConditions
    {
        private double _vin;
        private double _vout;
        private double _dutyCycle;
        private double _iout;
        private double _switchingFrequencyHz;
        private double _minPhaseMargin;
        private double _kpwm;

        public double Vin
        {
            get { return _vin; }
            set { _vin = value; }
        }

        public double Vout
        {
            get { return _vout; }
            set { _vout = value; }
        }

        public double DutyCycle
        {
            get { return _dutyCycle; }
            set { _dutyCycle = value; }
        }

        public double Iout
        {
            get { return _iout; }
            set { _iout = value; }
        }

        public double SwitchingFrequencyHz
        {
            get { return _switchingFrequencyHz; }
            set { _switchingFrequencyHz = value; }
        }

        public double MinPhaseMargin
        {
            get { return _minPhaseMargin; }
            set { _minPhaseMargin = value; }
        }

        public double KpwmGain
        {
            get { return _kpwm; }
            set { _kpwm = value; }
        }

        /// <summary>
        /// The argument order is vin, vout, iout, dutyCycle, so the current comes before the duty
        /// cycle, unlike the field order. Nothing validates the values: a zero switching frequency
        /// or a duty cycle above 1 is stored unchanged.
        /// </summary>
        public LoopModelingConditions(double vin, double vout, double iout, double dutyCycle, double switchingFrequency, double minPhaseMargin, double kpwm)
        {
            Vin = vin;
            Vout = vout;
            Iout = iout;
            DutyCycle = dutyCycle;
            SwitchingFrequencyHz = switchingFrequency;
            MinPhaseMargin = minPhaseMargin;
            KpwmGain = kpwm;
        }

        /// <summary>
        /// Leaves every value at 0.0 until the properties are set.
        /// </summary>
        public LoopModelingConditions()
        {
            
        }

    }

}
