using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Calculation class for all electrical components.
    /// </summary>
    [Serializable]
    public class ElementCalculation : ICloneable
    {
        #region Member Variables

        private double _value;
        private double _Voltage;
        private double _gateVoltage;
        private double _RMSCurrent;
        private double _PeakToPeakCurrent;
        private double _Resistance;
        private double _JunctionTemperature;
        private double _Loss;
        private double _Vin;
        private double _DutyCycle;

        #endregion

        #region Public Properties

        /// <summary>
        /// Value of the electrical component, except for Diode, this value is Forward Voltage.
        /// </summary>
        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Negative assignments are silently ignored and the previous value stays; the same
                // rule applies to the other non-negative setters.
                if (value >= 0)
                {
                    _value = value;
                }
            }
        }

        /// <summary>
        /// Voltage across the component, except for Diode, this value is Average Current.
        /// </summary>
        public double Voltage
        {
            get
            {
                return _Voltage;
            }
            set
            {
                if (value >= 0)
                {
                    _Voltage = value;
                }
            }
        }

        /// <summary>
        /// GateVoltage
        /// </summary>
        public double GateVoltage
        {
            get
            {
                return _gateVoltage;
            }
            set
            {
                // No range check here, so negative gate voltages are stored.
                _gateVoltage = value;
            }
        }

        /// <summary>
        /// RMS Current through the component, except for Capacitor, this value is Current through the component, and not used for Diode.
        /// </summary>
        public double RMSCurrent
        {
            get
            {
                return _RMSCurrent;
            }
            set
            {
                if (value >= 0)
                {
                    _RMSCurrent = value;
                }
            }
        }

        /// <summary>
        /// Peak Current through the component, except for Capacitor, this value is not used.
        /// </summary>
        public double PeakToPeakCurrent
        {
            get
            {
                return _PeakToPeakCurrent;
            }
            set
            {
                if (value >= 0)
                {
                    _PeakToPeakCurrent = value;
                }
            }
        }

        /// <summary>
        /// DC Resistance of the inductor, Drain-to-Source ON resistance of MOSFET, except for Capacitor, this value is not used.
        /// </summary>
        public double Resistance
        {
            get
            {
                return _Resistance;
            }
            set
            {
                if (value >= 0)
                {
                    _Resistance = value;
                }
            }
        }

        /// <summary>
        /// Junction Temperature of the component, except for Capacitor, this value is not used.
        /// </summary>
        public double JunctionTemperature
        {
            get
            {
                return _JunctionTemperature;
            }
            set
            {
                if (value >= 0)
                {
                    _JunctionTemperature = value;
                }
            }
        }

        /// <summary>
        /// Power Loss of the component, except for Inductor, this value is not used.
        /// </summary>
        public double Loss
        {
            get
            {
                return _Loss;
            }
            set
            {
                if (value >= 0)
                {
                    _Loss = value;
                }
            }
        }

        /// <summary>
        /// Input Voltage, this value is not used for Inductor and Capacitor.
        /// </summary>
        public double Vin
        {
            get { return _Vin; }
            set
            {
                // Zero and negative inputs are ignored, so Vin never changes from positive to
                // zero.
                if (value > 0)
                {
                    _Vin = value;
                }
            }
        }

        /// <summary>
        /// Duty Cycle
        /// </summary>
        public double DutyCycle
        {
            get { return _DutyCycle; }
            set
            {
                // Values outside [0, 1] are ignored and the previous duty stays.
                if (value >= 0 && value <= 1)
                {
                    _DutyCycle = value;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Clone selected ElementCalculation instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy; every field is a double, so the clone shares no state with the source.
            var returnValue = MemberwiseClone() as ElementCalculation;

            return returnValue;
        }

        #endregion
    }
}
