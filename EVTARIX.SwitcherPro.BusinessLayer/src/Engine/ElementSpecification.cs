using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Serializable so whole specifications can be stored or copied by serialization.
    /// </summary>
    [Serializable]
    public class ElementSpecification : ICloneable
    {
        #region public Variables
        public ElementTypes TargetType;
        #endregion

        #region private variables
        /*Qty  limits*/
        private int _qtyMax;
        private int _qtyMin;
        /*End of Qty limits*/
        /* Resitance limits*/
        private double _resistanceMax;
        private double _resistanceMin;
        /*End of resistance limits*/
        /* Voltage limits*/
        private double _voltageMax;
        private double _voltageRatingTarget;
        /*End of voltage limits*/
        /* Current limits*/
        private double _currentRmsMax;
        private double _currentSatMax;
        /*End of current limits*/
        /* Temperature limits*/
        private double _temperatureMax;
        /*End of temperature limits*/
        /*Element Value limits*/
        private double _valueMax;
        private double _wattageMax;
        private double _WattageRatingTarget;
        private double _valueMin;
        /*End of Value limits*/
        private double _lossMax;
        private bool _isNeeded;
        private double _gateChargeMax;
        /*Used for FETs*/
        private bool _useNTypeFET;
        /*End of Specifc FETs*/
        /*Tolerance Specifications*/
        private ToleranceSpecifications _tolerance;
        /*End of Tolerance Specifications*/
        private string _PartNumberToChoose;

        #endregion

        #region public accessors

        /// <summary>
        /// Maximun Qty accessor
        /// </summary>
        public int QtyMax
        {
            // Quantity limits accept any value, including negatives.
            get { return _qtyMax; }
            set { _qtyMax = value; }
        }
       
        /// <summary>
        /// Minimun Qty accessor
        /// </summary>
        public int QtyMin
        {
            get { return _qtyMin; }
            set { _qtyMin = value; }
        }
       

        /// <summary>
        ///Maximun Resistance accessor
        /// </summary>
        public double ResistanceMax
        {
            get { return _resistanceMax; }
            // Negative values are silently ignored and the previous value is kept; the same
            // applies to the other numeric limits below.
            set { if (value >= 0) { _resistanceMax = value; } }
        }
        /// <summary>
        /// Minimun Resistance accessor
        /// </summary>
        public double ResistanceMin
        {
            get { return _resistanceMin; }
            set { if (value >= 0) { _resistanceMin = value; } }
        }


        /// <summary>
        /// Maximun voltage accessore
        /// </summary>
        public double VoltageMax
        {
            get { return _voltageMax; }
            set { if (value >= 0) { _voltageMax = value; } }
        }

        /// <summary>
        /// Target voltage accessor
        /// </summary>
        public double VoltageRatingTarget
        {
            get { return _voltageRatingTarget; }
            set
            {
                if (value >=0)
                {
                    _voltageRatingTarget = value;
                }
            }
        }

        /// <summary>
        /// Maximun current accessor
        /// </summary>
        public double CurrentRmsMax
        {
            get { return _currentRmsMax; }
            set { if (value >= 0) { _currentRmsMax = value; } }
        }
        /// <summary>
        /// Maximun saturation current accessor
        /// </summary>
        public double CurrentSatMax
        {
            get { return _currentSatMax; }
            set { if (value >= 0) { _currentSatMax = value; } }
        }
        /// <summary>
        /// Maximun temperature accessor
        /// </summary>
        public double TemperatureMax
        {
            get { return _temperatureMax; }
            set { if (value >= 0) { _temperatureMax = value; } }
        }

        /// <summary>
        /// Maximun value accessor
        /// </summary>
        public double ValueMax
        {
            get { return _valueMax; }
            set { if (value >= 0) { _valueMax = value; } }
        }

        /// <summary>
        /// Maximun wattage accessor
        /// </summary>
        public double WattageMax
        {
            get { return _wattageMax; }
            set { if (value >= 0) { _wattageMax = value; } }
        }


        /// <summary>
        /// Target Wattage accessor
        /// </summary>
        public double WattageRatingTarget
        {
            get { return _WattageRatingTarget; }
            set
            {
                if (value >= 0)
                {
                    _WattageRatingTarget = value;
                }
            }
        }


        /// <summary>
        /// Minimun value accessor
        /// </summary>
        public double ValueMin
        {
            get { return _valueMin; }
            set { if (value >= 0) { _valueMin = value; } }
        }

        /// <summary>
        /// Power loss accessor
        /// </summary>
        public double LossMax
        {
            get { return _lossMax; }
            set { if (value >= 0) { _lossMax = value; } }
        }
        /// <summary>
        /// IsNeeded accesor
        /// </summary>
        public bool IsNeeded
        {
            get { return _isNeeded; }
            set { _isNeeded = value; }
        }


        /// <summary>
        /// Gate Charge accesor
        /// </summary>
        public double GateChargeMax
        {
            get { return _gateChargeMax; }
            set { if (value >= 0) { _gateChargeMax = value; } }
        }

        /// <summary>
        /// NType Accessor
        /// </summary>
        public bool UseNTypeFET
        {
            get { return _useNTypeFET; }
            set { _useNTypeFET = value; }
        }
        
        /// <summary>
        /// Codification Tolerance.
        /// </summary>
        public ToleranceSpecifications Tolerance
        {
            get { return _tolerance; }
            set { _tolerance = value; }
        }

        /// <summary>
        /// If Define, this will choose this specific part number
        /// </summary>
        public string PartNumberToChoose
        {
            get { return _PartNumberToChoose; }
            set { _PartNumberToChoose = value; }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public ElementSpecification()
	    {
            // Every element is needed unless a caller clears the flag.
            _isNeeded = true;
	    }
        #endregion

        /// <summary>
        /// Clone Method.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a shallow copy; the clone shares the same Tolerance object when
            // ToleranceSpecifications is a reference type.
            ElementSpecification ElementCopy = this.MemberwiseClone() as ElementSpecification;

            return ElementCopy;
        }
    }
}
