using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This is a temporary hack 
    /// This object stores user input values in  Nullable types. "Null" means not yet specified
    /// </summary>
    [Serializable()]
    public class DesignInputChannelNullable:ICloneable
    {

        private Nullable<double> _vout;
        private Nullable<double> _vinMin;
        private Nullable<double> _vinMax;
        private Nullable<double> _ioutMax;
        private Nullable<double> _ioutMin;
        private Nullable<double> _ioutCurrentLimit;
        private Nullable<double> _voRipple;
        private Nullable<double> _vinRipple;
        private Nullable<int> _worstCaseTransientStep;
        private Nullable<int> _transientStepVoltageMax;
        private Nullable<int> _gainMarginMin;
        private Nullable<int> _phaseMarginMin;
        private Nullable<double> _dcmThreshold;
        
        /// <summary>
        /// Output Voltage, Volts
        /// </summary>
        public Nullable<double> Vout
        {
            get { return _vout; }
            set { _vout = value; }
        }

        /// <summary>
        /// Minimum Input Voltage, Volts
        /// </summary>
        public Nullable<double> VinMin
        {
            get { return _vinMin; }
            set { _vinMin = value; }
        }

        /// <summary>
        ///  Maximum Input Voltage, Volts
        /// </summary>
        public Nullable<double> VinMax
        {
            get { return _vinMax; }
            set { _vinMax = value; }
        }

        /// <summary>
        /// Maximum Load Current, Amps
        /// </summary>
        public Nullable<double> IoutMax
        {
            get { return _ioutMax; }
            set { _ioutMax = value; }
        }

        /// <summary>
        /// Minimum Load Current, Amps
        /// </summary>
        public Nullable<double> IoutMin
        {
            get { return _ioutMin; }
            set { _ioutMin = value; }
        }

        /// <summary>
        ///  Maximum Peak Current, Amps
        /// </summary>
        public Nullable<double> IoutCurrentLimit
        {
            get { return _ioutCurrentLimit; }
            set { _ioutCurrentLimit = value; }
        }

        /// <summary>
        /// Output Ripple %
        /// </summary>
        public Nullable<double> VoRipple
        {
            get { return _voRipple; }
            set { _voRipple = value; }
        }

        /// <summary>
        ///  Input ripple %
        /// </summary>
        public Nullable<double> VinRipple
        {
            get { return _vinRipple; }
            set { _vinRipple = value; }
        }

        /// <summary>
        /// Worst Case Transient Step %  0-100
        /// </summary>
        public Nullable<int> WorstCaseTransientStep
        {
            get { return _worstCaseTransientStep; }
            set 
            {
                // A value outside 0-100 is silently ignored and the previous value is kept. Null
                // clears the value; the range check below is then false for null, so nothing else
                // happens.
                if (value == null)
                    _worstCaseTransientStep = null;
                if (value >= 0 && value <= 100)
                    _worstCaseTransientStep = value;
            }
        }

        /// <summary>
        /// Transient Step Voltage max % 0-100
        /// </summary>
        public Nullable<int> TransientStepVoltageMax
        {
            get { return _transientStepVoltageMax; }
            set 
            {
                // Same rule: null clears, values outside 0-100 are ignored.
                if (value == null)
                    _transientStepVoltageMax = null;
                if (value >= 0 && value <= 100)
                    _transientStepVoltageMax = value;

            }
        }

        /// <summary>
        /// Gain Margin minimum, dB
        /// </summary>
        public Nullable<int> GainMarginMin
        {
            get { return _gainMarginMin; }
            set { _gainMarginMin = value; }
        }

        /// <summary>
        /// Phase Margin minimum, degrees
        /// </summary>
        public Nullable<int> PhaseMarginMin
        {
            get { return _phaseMarginMin; }
            set { _phaseMarginMin = value; }
        }

        public Nullable<double> DCMThreshold
        {
            get { return _dcmThreshold; }
            set { _dcmThreshold = value; }
        }

       

        #region ICloneable Members

        /// <summary>
        /// Shallow copy; all fields are nullable value types, so the copy is independent.
        /// </summary>
        public object Clone()
        {
            object newDesignInput = this.MemberwiseClone();
            return newDesignInput;
        }

        #endregion
    }


}
