/*
 * Abstract base for loop-response blocks of a current-mode modulator. It stores the switching
 * frequency, input and output voltage, sense resistor, inductor, duty cycle and slope-compensation
 * settings. Every numeric setter passes its value through ValidationUtilities.ValidateDouble using
 * the current ValueBehavior and ViolationBehavior, so those two must be set before the numeric
 * properties are assigned. Subclasses supply CalculateResponse and can use Se for the compensation
 * slope and ConstructorArgumentsString for error text. IsDenominatorZero and DenominatorErrorMsg
 * are unvalidated slots that subclasses fill when their own checks fail.
 */
using System.Text;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Fm
{
    public abstract class FmCurrent : LoopResponseBase
    {
        private double _freqSwitching;
        private double _currentSenseResistor;
        private double _inductor;
        private double _vin;
        private double _vout;
        private double _dutyCycle;
        private double _dutySlopeCompStart;
        private double _slopeCompFactor;
        /// <summary>
        /// Not validated and not set here; subclasses raise it when their response denominator is
        /// zero.
        /// </summary>
        private bool _isDenominatorZero;
        private string _denominatorErrorMsg = "";

        /// <summary>
        /// Each concrete modulator must return its transfer value at the complex frequency s.
        /// </summary>
        public abstract override Complex CalculateResponse(Complex s);

        public double FreqSwitching
        {
            get { return _freqSwitching; }
            // The field holds whatever ValidateDouble returns under the behaviors in force at the
            // moment of assignment, not necessarily the raw value.
            set { _freqSwitching = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double CurrentSenseResistor
        {
            get { return _currentSenseResistor; }
            set { _currentSenseResistor = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double Inductor
        {
            get { return _inductor; }
            set { _inductor = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double Vin
        {
            get { return _vin; }
            set { _vin = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double Vout
        {
            get { return _vout; }
            set { _vout = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double DutyCycle
        {
            get { return _dutyCycle; }
            set { _dutyCycle = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double DutySlopeCompStart
        {
            get { return _dutySlopeCompStart; }
            set { _dutySlopeCompStart = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double SlopeCompFactor
        {
            get { return _slopeCompFactor; }
            set { _slopeCompFactor = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public bool IsDenominatorZero
        {
            get { return _isDenominatorZero; }
            set { _isDenominatorZero = value; }
        }

        public string DenominatorErrorMsg
        {
            get { return _denominatorErrorMsg; }
            set { _denominatorErrorMsg = value; }
        }

        /// <summary>
        /// Leaves ValueBehavior and ViolationBehavior at their inherited settings and assigns
        /// through the properties, so every argument is validated under those settings.
        /// </summary>
        protected FmCurrent(double freqSwitching, double vin, double vout, double currentSenseResistor, double inductor, double dutyCycle, double dutySlopeCompStart, double slopeCompFactor)
        {
            FreqSwitching = freqSwitching;
            Vin = vin;
            Vout = vout;
            CurrentSenseResistor = currentSenseResistor;
            Inductor = inductor;
            DutyCycle = dutyCycle;
            DutySlopeCompStart = dutySlopeCompStart;
            SlopeCompFactor = slopeCompFactor;
        }

        protected FmCurrent(double freqSwitching, double vin, double vout, double currentSenseResistor, double inductor, double dutyCycle, double dutySlopeCompStart, double slopeCompFactor, ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior)
        {
            // The behaviors are assigned first; if they were assigned after, the setters below
            // would validate under the previous behaviors.
            ValueBehavior = valueBehavior;
            ViolationBehavior = violationBehavior;
            FreqSwitching = freqSwitching;
            Vin = vin;
            Vout = vout;
            CurrentSenseResistor = currentSenseResistor;
            Inductor = inductor;
            DutyCycle = dutyCycle;
            DutySlopeCompStart = dutySlopeCompStart;
            SlopeCompFactor = slopeCompFactor;
        }

        /// <summary>
        /// Works only on its parameters, not the fields, so callers choose which values to use. The
        /// test is strictly greater, so a duty cycle equal to the start gives 0. Example: dutyCycle
        /// 0.6, start 0.5, factor 0.5, resistor 0.1, frequency 500000 gives 0.5 * 0.1 * 500000 =
        /// 25000.
        /// </summary>
        protected double Se(double dutyCycle, double freqSwitch, double dutySlopeCompStart, double slopeCompFactor, double senseResistor)
        {
            double slope = 0D;
            if (dutyCycle > dutySlopeCompStart)
            {
                slope = slopeCompFactor * senseResistor * freqSwitch;
            }
            return slope;
        }

        /// <summary>
        /// Reads the backing fields, so it reports the values after validation, in the same order
        /// as the header text. Each double is formatted with the current culture, and the string
        /// ends with a line break.
        /// </summary>
        protected string ConstructorArgumentsString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" The constructor values (switchingFreq,Vin,Vout,currentSenseResistor,inductor,dutyCycle,dutySlopeCompStart,slopeCompFactor)=(");
            builder.Append(_freqSwitching);
            builder.Append(",");
            builder.Append(_vin);
            builder.Append(",");
            builder.Append(_vout);
            builder.Append(",");
            builder.Append(_currentSenseResistor);
            builder.Append(",");
            builder.Append(_inductor);
            builder.Append(",");
            builder.Append(_dutyCycle);
            builder.Append(",");
            builder.Append(_dutySlopeCompStart);
            builder.Append(",");
            builder.Append(_slopeCompFactor);
            builder.AppendLine(")");
            return builder.ToString();
        }
    }
}
