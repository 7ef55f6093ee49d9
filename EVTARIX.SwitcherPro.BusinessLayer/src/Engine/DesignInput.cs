#region Using
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This class contains object that store specifications through property access.
    /// These specifications will be used to design the switcher element list.
    /// </summary>
    [Serializable()]
    public class DesignInput : ICloneable
    {
        #region Fields
        /// <summary>
        /// Fixed by the constructor; there is no setter, so the channel array length set from it
        /// never changes after construction.
        /// </summary>
        private int _numberOfOutputs;
        private DesignPriorities _DesignPriority;
        private ElementTypes _outputCapTypes;
        private bool _UseSheildedInductorOnly;
        private bool _SynchronousSwitchingOnly;
        private bool _SurfaceMountOnly;
        private bool _InternalSoftStart;
        private double _softStartTime;
        private bool _InternalUVLO;
        private double _UVLOVinStartThreshold;
        private int _heightMax;
        private int _freqSwitching;
        private int _numOfPhases;
        private ControllerApplicationTypes _ControllerApplicationType;

        /// <summary>
        /// Length equals NumberOfOutputs. Entries stay null until SetChannel fills them, so
        /// GetChannel can return null even for a valid id.
        /// </summary>
        private DesignInputChannel[] _channels;
        #endregion

        #region Accessors

        /// <summary>
        /// Gets the number of outputs to design.
        /// </summary>
        /// <value>The number of outputs to design.</value>
        public int NumberOfOutputs
        {
            // Stays 0 when the constructor got a non-positive count, and in that case _channels is
            // also left null.
            get { return _numberOfOutputs; }
        }

        /// <summary>
        /// Gets the design priority, to determine Cost, Size/Space or Efficiency 
        /// </summary>
        /// <value>The design priority.</value>
        public DesignPriorities DesignPriority
        {
            get { return _DesignPriority; }
        }

        /// <summary>
        /// Gets the output capacitor types.
        /// </summary>
        /// <value>The output capacitor types.</value>
        public ElementTypes OutputCapacitorTypes
        {
            get { return _outputCapTypes; }
        }

        /// <summary>
        /// Gets the use sheilded inductor only flag.
        /// </summary>
        /// <value>The use sheilded inductor only flag.</value>
        public bool UseSheildedInductorOnly
        {
            get { return _UseSheildedInductorOnly; }
        }

        /// <summary>
        /// Gets the synchronous switching only flag.
        /// </summary>
        /// <value>The synchronous switching only flag.</value>
        public bool SynchronousSwitchingOnly
        {
            get { return _SynchronousSwitchingOnly; }
        }

        /// <summary>
        /// Gets the surface mount only flag.
        /// </summary>
        /// <value>The surface mount only flag.</value>
        public bool SurfaceMountOnly
        {
            get { return _SurfaceMountOnly; }
        }

        /// <summary>
        /// Gets the internal soft start flag.
        /// </summary>
        /// <value>The internal soft start flag.</value>
        public bool InternalSoftStart
        {
            get { return _InternalSoftStart; }
        }

        /// <summary>
        /// Gets the soft start time in seconds.
        /// </summary>
        /// <value>The soft start time in seconds.</value>
        public double SoftStartTime
        {
            get { return _softStartTime; }
        }

        /// <summary>
        /// Gets the internal UVLO flag.
        /// </summary>
        /// <value>The internal UVLO flag.</value>
        public bool InternalUVLO
        {
            get { return _InternalUVLO; }
        }

        /// <summary>
        /// Gets the UVLO VIN start threshold in volts.
        /// </summary>
        /// <value>The UVLO VIN start threshold in volts.</value>
        public double UVLOVinStartThreshold
        {
            get { return _UVLOVinStartThreshold; }
        }

        /// <summary>
        /// Gets the height max in mils.
        /// </summary>
        /// <value>The height max in mils.</value>
        public int HeightMax
        {
            get { return _heightMax; }
        }

        /// <summary>
        /// Gets or sets the switching frequency in hz.
        /// </summary>
        /// <value>The frequency switching in hz.</value>
        public int FrequencySwitching
        {
            // Unlike OverrideFrequencySwitching, this setter accepts any value, negative ones
            // included.
            get { return _freqSwitching; }
            set { _freqSwitching = value; }
        }

        /// <summary>
        /// Overrides the switching frequency.
        /// </summary>
        /// <param name="FreqSwitch">The frequency switch (in hz).</param>
        public void OverrideFrequencySwitching(int FreqSwitch)
        {
            // Since zero is the lower bound, the condition to use it is that it is greater than or equal to zero
            if (FreqSwitch >= 0)
            {
                // Negative values are ignored silently and the previous frequency is kept; zero is
                // accepted.
                _freqSwitching = FreqSwitch;
            }
        }

        /// <summary>
        /// Overrides the slow start time.
        /// </summary>
        /// <param name="TimeInSeconds">The time, in seconds.</param>
        public void OverrideSlowStartTime(double TimeInSeconds)
        {
            // Since zero is the lower bound, the condition to use it is that it is greater than or equal to zero
            if (TimeInSeconds >= 0)
            {
                // Negative values are ignored and zero is accepted, so this can store values that
                // the constructor would replace with 0.01 s, such as 0 or 1 s and above.
                _softStartTime = TimeInSeconds;
            }
        }


        /// <summary>
        /// Gets or sets the NumberOfPhases value
        /// </summary>
        /// <value>The number of Phases.</value>
        public int NumberOfPhases
        {
            get { return _numOfPhases; }
            // No range check here: zero or negative phase counts are stored as given.
            set { _numOfPhases = value; }
        }
        /// <summary>
        /// Gets the application type.
        /// </summary>
        /// <value>The application type.</value>
        public ControllerApplicationTypes ControllerApplicationType
        {
            get { return _ControllerApplicationType; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <param name="_id">The id.</param>
        /// <returns></returns>
        public DesignInputChannel GetChannel(int _id)
        {
            // return the specified design spec, given the id
            if ((_id >= 0) && (_id < _channels.Length))
            {
                // The bounds check guards the index but not a null array; if the constructor got
                // numOutputs <= 0, _channels is null and reading Length throws.
                return _channels[_id];
            }

            // If we made it this far, return null as we got a bad id
            return null;
        }

        /// <summary>
        /// Sets the channel.
        /// </summary>
        /// <param name="_id">The id.</param>
        /// <param name="_channelToSet">The _channel to set.</param>
        public void SetChannel(int _id, DesignInputChannel _channelToSet)
        {
            // set the specified design spec, given the id
            if ((_id >= 0) && (_id < _channels.Length))
            {
                // An out-of-range id is dropped without any signal, and a null channel may be
                // stored.
                _channels[_id] = _channelToSet;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DesignInput"/> class.
        /// </summary>
        /// <param name="numOutputs">The num outputs.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="outputCapType">Type of the output cap.</param>
        /// <param name="useSheildedInductorOnly">if set to <c>true</c> [use sheilded inductor only].</param>
        /// <param name="synchronousSwitchingOnly">if set to <c>true</c> [synchronous switching only].</param>
        /// <param name="surfaceMountOnly">if set to <c>true</c> [surface mount only].</param>
        /// <param name="useInternalSoftStart">if set to <c>true</c> [use internal soft start].</param>
        /// <param name="SoftStartTime">The soft start time.</param>
        /// <param name="useInternalUVLO">if set to <c>true</c> [use internal UVLO].</param>
        /// <param name="MaxHeight">Height of the max.</param>
        /// <param name="FrequencySwitching">The frequency switching.</param>
        /// <param name="ApplicationType">Type of the application.</param>
        public DesignInput(int numOutputs, DesignPriorities priority, ElementTypes outputCapType, bool useSheildedInductorOnly, bool synchronousSwitchingOnly, bool surfaceMountOnly, bool useInternalSoftStart, double SoftStartTime, bool useInternalUVLO, double MaxHeight, double FrequencySwitching, ControllerApplicationTypes ApplicationType = ControllerApplicationTypes.Simple, double UVLOVinStartThreshold = 0.0)
        {
            // This overload always uses one phase.
            SetDesignInputProperties(numOutputs, ApplicationType, priority, (int)FrequencySwitching, (int)MaxHeight, useInternalSoftStart, useInternalUVLO, UVLOVinStartThreshold, outputCapType, SoftStartTime, surfaceMountOnly, synchronousSwitchingOnly, useSheildedInductorOnly, 1);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DesignInput"/> class.
        /// </summary>
        /// <param name="numOutputs">The num outputs.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="outputCapType">Type of the output cap.</param>
        /// <param name="useSheildedInductorOnly">if set to <c>true</c> [use sheilded inductor only].</param>
        /// <param name="synchronousSwitchingOnly">if set to <c>true</c> [synchronous switching only].</param>
        /// <param name="surfaceMountOnly">if set to <c>true</c> [surface mount only].</param>
        /// <param name="useInternalSoftStart">if set to <c>true</c> [use internal soft start].</param>
        /// <param name="SoftStartTime">The soft start time.</param>
        /// <param name="useInternalUVLO">if set to <c>true</c> [use internal UVLO].</param>
        /// <param name="MaxHeight">Height of the max.</param>
        /// <param name="FrequencySwitching">The frequency switching.</param>
        /// <param name="ApplicationType">Type of the application.</param>
        /// <param name="numberOfPhases">The number of phases.</param>
        public DesignInput(int numOutputs, DesignPriorities priority, ElementTypes outputCapType, bool useSheildedInductorOnly, bool synchronousSwitchingOnly, bool surfaceMountOnly, bool useInternalSoftStart, double SoftStartTime, bool useInternalUVLO, int MaxHeight, int FrequencySwitching, ControllerApplicationTypes ApplicationType,double UVLOVinStartThreshold, int numberOfPhases)
        {
            SetDesignInputProperties(numOutputs, ApplicationType, priority, FrequencySwitching, MaxHeight, useInternalSoftStart, useInternalUVLO, UVLOVinStartThreshold, outputCapType, SoftStartTime, surfaceMountOnly, synchronousSwitchingOnly, useSheildedInductorOnly, numberOfPhases);
        }

        /// <summary>
        /// Sets the design input properties.
        /// </summary>
        /// <param name="numOutputs">The num outputs.</param>
        /// <param name="ApplicationType">Type of the application.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="FrequencySwitching">The frequency switching.</param>
        /// <param name="MaxHeight">Height of the max.</param>
        /// <param name="useInternalSoftStart">if set to <c>true</c> [use internal soft start].</param>
        /// <param name="useInternalUVLO">if set to <c>true</c> [use internal UVLO].</param>
        /// <param name="outputCapType">Type of the output cap.</param>
        /// <param name="SoftStartTime">The soft start time.</param>
        /// <param name="surfaceMountOnly">if set to <c>true</c> [surface mount only].</param>
        /// <param name="synchronousSwitchingOnly">if set to <c>true</c> [synchronous switching only].</param>
        /// <param name="useSheildedInductorOnly">if set to <c>true</c> [use sheilded inductor only].</param>
        /// <param name="numberOfPhases">The number of phases.</param>
        private void SetDesignInputProperties(int numOutputs, ControllerApplicationTypes ApplicationType, DesignPriorities priority, int FrequencySwitching, int MaxHeight, bool useInternalSoftStart, bool useInternalUVLO, double UVLOVinStartThreshold, ElementTypes outputCapType, double SoftStartTime, bool surfaceMountOnly, bool synchronousSwitchingOnly, bool useSheildedInductorOnly, int numberOfPhases)
        {
            // create the channels, one per output
            if (numOutputs > 0)
            {
                // For numOutputs <= 0 both the count and the array are left at their defaults (0
                // and null), and no exception is thrown.
                _numberOfOutputs = numOutputs;
                _channels = new DesignInputChannel[_numberOfOutputs];
            }

            // store the rest of the arguments
            _ControllerApplicationType = ApplicationType;
            _DesignPriority = priority;
            _freqSwitching = FrequencySwitching;
            // Uses the non-short-circuit & operator, which gives the same result as && for bools.
            // Only 1..999 mils is accepted; anything else falls back to 300.
            if ((MaxHeight > 0) & (MaxHeight < 1000))
            {
                _heightMax = MaxHeight;
            }
            else
            {
                // For example, MaxHeight 0 or 1200 is stored as 300 mils.
                _heightMax = 300;
            }
            _InternalSoftStart = useInternalSoftStart;
            _InternalUVLO = useInternalUVLO;
            _UVLOVinStartThreshold = UVLOVinStartThreshold;
            _outputCapTypes = outputCapType;
            // Only the open interval (0, 1) seconds is accepted. For example, 0 or 2.5 s is stored
            // as 0.01 s (10 ms).
            if ((SoftStartTime > 0) & (SoftStartTime < 1.0))
            {
                _softStartTime = SoftStartTime;
            }
            else
            {
                _softStartTime = 0.01;
            }
            _SurfaceMountOnly = surfaceMountOnly;
            _SynchronousSwitchingOnly = synchronousSwitchingOnly;
            _UseSheildedInductorOnly = useSheildedInductorOnly;
            // Goes through the property setter, so no validation is applied to the phase count.
            NumberOfPhases = numberOfPhases;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // **** Returns a deep copy of a DesignInput class ***
            DesignInput tmpClone = (DesignInput)MemberwiseClone();
            // MemberwiseClone shares the array reference, so a new array is built to keep
            // SetChannel calls on the clone from changing the original.
            if (_channels != null)
            {
                tmpClone._channels = new DesignInputChannel[_channels.Length];
                for (int i = 0; i < _channels.Length; i++)
                {
                    // Null slots are kept as null rather than cloned, because calling Clone on
                    // them would throw.
                    tmpClone._channels[i] = (_channels[i] == null) ? null : (DesignInputChannel)_channels[i].Clone();
                }
            }
            // ***********************************
            return tmpClone;
        }
        #endregion
    }

    #region DesignInputChannel
    /// <summary>
    /// This class represents a specification for the design of
    /// switcher elements on a single channel.
    /// </summary>
    [Serializable()]
    public class DesignInputChannel : ICloneable
    {
        #region Fields
        /// <summary>
        /// Every field is a value type, so MemberwiseClone in Clone is enough for an independent
        /// copy.
        /// </summary>
        private double _vout;
        private double _vinMin;
        private double _vinMax;
        private double _ioutMax;
        private double _ioutMin;
        private double _ioutCurrentLimit;
        private double _voRipple;
        private double _vinRipple;
        /// <summary>
        /// Constructor clamps this to 10..90 percent; any other value becomes 10.
        /// </summary>
        private int _worstCaseTransientStep;
        private int _transientStepVoltageMax;
        private int _gainMarginMin;
        private int _phaseMarginMin;
        private double _dcmThreshold;

        #endregion

        #region Accessors

        /// <summary>
        /// Gets or sets the vout in volts.
        /// </summary>
        /// <value>The vout in volts.</value>
        public double Vout
        {
            get { return _vout; }
            set { _vout = value; }
        }

        /// <summary>
        /// Overrides the Vout voltage.
        /// </summary>
        /// <param name="Vout">The vout in volts.</param>
        public void OverridedVout(double Vout)
        {
            _vout = Vout;
        }

        /// <summary>
        /// Gets the minimum input voltage, in volts.
        /// </summary>
        /// <value>The min input voltage in volts.</value>
        public double VinMin
        {
            get { return _vinMin; }
        }

        /// <summary>
        /// Overrides the Minimum VIN Voltage.
        /// </summary>
        /// <param name="VinMin">The VIN min in volts.</param>
        public void OverrideVinMin(double VinMin)
        {
            _vinMin = VinMin;
        }

        /// <summary>
        /// Gets the max input voltage in volts.
        /// </summary>
        /// <value>The max input voltage in volts.</value>
        public double VinMax
        {
            get { return _vinMax; }
        }

        /// <summary>
        /// Overrides the Maximum VIN voltage.
        /// </summary>
        /// <param name="VinMax">The VIN max in volts.</param>
        public void OverrideVinMax(double VinMax)
        {
            _vinMax = VinMax;
        }

        /// <summary>
        /// Gets the maximum output current in amps.
        /// </summary>
        /// <value>The IOUT max in amps.</value>
        public double IoutMax
        {
            get { return _ioutMax; }
        }

        /// <summary>
        /// Overrides the IOUT Max Value.
        /// </summary>
        /// <param name="IoutMax">The IOUT max in amps.</param>
        public void OverrideIoutMax(double IoutMax)
        {
            _ioutMax = IoutMax;
        }

        /// <summary>
        /// Gets the minimum output current in amps.
        /// </summary>
        /// <value>The minimum output current in amps.</value>
        public double IoutMin
        {
            get { return _ioutMin; }
        }

        /// <summary>
        /// Overrides the IOUT Min value.
        /// </summary>
        /// <param name="IoutMin">The IOUT min in amps.</param>
        public void OverrideIoutMin(double IoutMin)
        {
            _ioutMin = IoutMin;
        }

        /// <summary>
        /// Gets or sets the output current limit.
        /// </summary>
        /// <value>The output current limit.</value>
        public double IoutCurrentLimit
        {
            get { return _ioutCurrentLimit; }
            // A negative value is ignored and the old limit is kept; zero is allowed.
            set { if (value >= 0) _ioutCurrentLimit = value; }
        }

        /// <summary>
        /// Gets or sets the per channel Vo desired ripple in volts.
        /// </summary>
        /// <value>The per channel Vo desired ripple in volts.</value>
        public double VoRipple
        {
            get { return _voRipple; }
            set { if (value >= 0) _voRipple = value; }
        }

        /// <summary>
        /// Gets or sets the per channel Vin ripple in volts.
        /// </summary>
        /// <value>The per channel Vin ripple in volts.</value>
        public double VinRipple
        {
            get { return _vinRipple; }
            set { if (value >= 0) _vinRipple = value; }
        }

        /// <summary>
        /// Gets a predefined value for the worst case transient step (percentage)
        /// </summary>
        /// <value>The worst case transient step (percentage).</value>
        public int WorstCaseTransientStep
        {
            get { return _worstCaseTransientStep; }
        }

        /// <summary>
        /// Gets the maximum Tran step voltage.
        /// </summary>
        /// <value>The Tran step voltage max.</value>
        public int TransientStepVoltageMax
        {
            get { return _transientStepVoltageMax; }
        }

        /// <summary>
        /// Gets the minimum gain margin.
        /// </summary>
        /// <value>The gain margin min.</value>
        public int GainMarginMin
        {
            get { return _gainMarginMin; }
        }

        /// <summary>
        /// Gets the mimimum phase margin.
        /// </summary>
        /// <value>The phase margin min.</value>
        public int PhaseMarginMin
        {
            get { return _phaseMarginMin; }
        }

        /// <summary>
        /// Gets the DCM threshold in amps.
        /// </summary>
        /// <value>The DCM threshold in amps.</value>
        public double DCMThreshold
        {
            get { return _dcmThreshold; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DesignInputChannel"/> class.
        /// </summary>
        /// <param name="Vout">The vout.</param>
        /// <param name="VinMin">The vin min.</param>
        /// <param name="VinMax">The vin max.</param>
        /// <param name="IoutMax">The iout max.</param>
        /// <param name="IoutMin">The iout min.</param>
        /// <param name="IoutCurrentLimit">The iout current limit.</param>
        /// <param name="VoRipple">The vo ripple.</param>
        /// <param name="VinRipple">The vin ripple.</param>
        /// <param name="WorstCaseTransientStep">The worst case transient step.</param>
        /// <param name="TransientStepVoltageMax">The transient step voltage max.</param>
        /// <param name="GainMarginMin">The gain margin min.</param>
        /// <param name="PhaseMarginMin">The phase margin min.</param>
        /// <param name="DCMThreshold">The DCM threshold.</param>
        public DesignInputChannel(double Vout, double VinMin, double VinMax, double IoutMax, double IoutMin, double IoutCurrentLimit, double VoRipple, double VinRipple, double WorstCaseTransientStep, double TransientStepVoltageMax, double GainMarginMin = 0, double PhaseMarginMin = 0, double DCMThreshold = 0)
        {
            // store incoming data

            // If our value is greater than zero, use it
            if (DCMThreshold > 0)
                _dcmThreshold = DCMThreshold;
            else      // if it is some other value, set it to 0 amps, (vspice default)
                _dcmThreshold = 0.0;
            // If our value is greater than zero, use it
            if (GainMarginMin > 0)
                _gainMarginMin = (int)GainMarginMin;
            else      // if it is some other value, set it to 0 dB, (vspice default)
                _gainMarginMin = 0;
            // If our value is greater than zero, use it
            if (IoutCurrentLimit > 0)
                _ioutCurrentLimit = IoutCurrentLimit;
            else      // if it is some other value, set it to 0 amps
                _ioutCurrentLimit = 0.0;
            // If our value is greater than zero, use it
            if (IoutMax > 0)
                _ioutMax = IoutMax;
            else      // if it is some other value, set it to 0 amps
                _ioutMax = 0.0;
            // If our value is greater than zero, use it
            if (IoutMin > 0)
                _ioutMin = IoutMin;
            else      // if it is some other value, set it to 0 amps
                _ioutMin = 0.0;
            // If our value is greater than zero, use it
            if (PhaseMarginMin > 0)
                _phaseMarginMin = (int)PhaseMarginMin;
            else      // if it is some other value, set it to 0 degrees
                _phaseMarginMin = 0;
            // If our value is greater than zero, use it
            if (TransientStepVoltageMax > 0)
                _transientStepVoltageMax = (int)TransientStepVoltageMax;
            else      // if it is some other value, set it to 0 volts
                _transientStepVoltageMax = 0;
            // If our value is greater than zero, use it
            if (VinMax > 0)
                _vinMax = VinMax;
            else      // if it is some other value, set it to 0 volts
                _vinMax = 0.0;
            // If our value is greater than zero, use it
            if (VinMin > 0)
                _vinMin = VinMin;
            else      // if it is some other value, set it to 0 volts
                _vinMin = 0.0;
            // If our value is greater than zero, use it
            if (VinRipple > 0)
                _vinRipple = VinRipple;
            else      // if it is some other value, set it to 0 volts
                _vinRipple = 0.0;
            // If our value is greater than zero, use it
            if (VoRipple > 0)
                _voRipple = VoRipple;
            else      // if it is some other value, set it to 0 volts
                _voRipple = 0.0;
            // If our value is greater than zero, use it
            if (Vout > 0)
                _vout = Vout;
            else      // if it is some other value, set it to 0 volts
                _vout = 0.0;

            // If our value is in the correct range, use it
            if (WorstCaseTransientStep >= 10 && WorstCaseTransientStep <= 90)
                _worstCaseTransientStep = (int)WorstCaseTransientStep;
            else      // if it is some other value, set it to 10 percent
                _worstCaseTransientStep = 10;
        }
        #endregion

        #region Clone
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // **** Returns a deep copy of a DesignInputChannel class (all fields are values) ***
            object tmpClone = MemberwiseClone();
            // **************************************
            return tmpClone;
        }
        #endregion
    }
    #endregion
}
