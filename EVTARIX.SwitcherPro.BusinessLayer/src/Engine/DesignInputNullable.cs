/*
 * Holds a converter design's user input where null marks a value not yet given, narrows some
 * values in property setters, and turns everything into a non-nullable DesignInput. The
 * constructor fixes the number of channel slots, and callers fill those slots through SetChannel.
 * GetNonNullVersion then merges each top-level and per-channel value with a defaults DesignInput,
 * taking this object's value when present and the default otherwise. Clone gives a copy whose
 * channel array and channels are separate from the source, so editing one does not change the
 * other.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This is a temporary hack 
    /// This object is intended to store user input in browser/UI
    /// with no other validation or functionality.
    /// </summary>
    [Serializable()]
    public class DesignInputNullable:ICloneable
    {
        /// <summary>
        /// Set only by the constructor; the NumberOfOutputs property has no setter, so the count
        /// cannot change after construction.
        /// </summary>
        private Nullable<int> _numberOfOutputs;
        private Nullable<DesignPriorities> _DesignPriority;
        private Nullable<ElementTypes> _outputCapTypes;
        /// <summary>
        /// These public flags, like ControllerApplicationType below, are plain fields with no
        /// filtering; null in any of them makes GetNonNullVersion take the default's value.
        /// </summary>
        public Nullable<bool> UseSheildedInductorOnly;
        public Nullable<bool> SynchronousSwitchingOnly;
        public Nullable<bool> SurfaceMountOnly;
        public Nullable<bool> InternalSoftStart;
        private Nullable<double> _softStartTime;
        public Nullable<bool> InternalUVLO;
        private Nullable<double> _UVLOVinStartThreshold;
        private Nullable<int> _heightMax;
        private Nullable<int> _numOfPhases;
        private Nullable<int> _freqSwitching;
        public Nullable<ControllerApplicationTypes> ControllerApplicationType;
        /// <summary>
        /// Always allocated by the constructor, so GetChannel and SetChannel can read its Length;
        /// each slot stays null until SetChannel fills it.
        /// </summary>
        private DesignInputChannelNullable[] _channels;

        /// <summary>
        /// Number of Output Rails
        /// </summary>
        public Nullable<int> NumberOfOutputs
        {
            get { return _numberOfOutputs; }
        }

        /// <summary>
        ///  Design Priority Options: for an optimal solution
        /// </summary>
        public Nullable<DesignPriorities> DesignPriority
        {
            get { return _DesignPriority; }
            set { _DesignPriority = value; }
        }
        
        /// <summary>
        /// Possible Output Capacitor Types
        /// </summary>
        public Nullable<ElementTypes> OutputCapacitorTypes
        {
            get { return _outputCapTypes; }
            set 
            {
                // Only the four listed capacitor types or null are stored; any other ElementTypes
                // value leaves the previous value in place without error.
                if (value == ElementTypes.CapAluminum)
                    _outputCapTypes = value;
                else if (value == ElementTypes.CapCeramic)
                    _outputCapTypes = value;
                else if (value == ElementTypes.CapPolymerAluminum)
                    _outputCapTypes = value;
                else if(value == ElementTypes.Electrolytic || value == null)
                    _outputCapTypes = value;
                
            }
        }

        /// <summary>
        /// Internal Soft Start Time, ms
        /// </summary>
        public Nullable<double> SoftStartTime
        {
            get { return _softStartTime; }
            set 
            {
                // Null clears the time and a positive value is stored, while zero or a negative
                // value is dropped and the old value kept.
                if (value == null)
                    this._softStartTime = null;
                else if (value > 0)
                    _softStartTime = value;
            }
        }


       /// <summary>
        /// UVLO Vin Start Threshold, Volts  default is zero
       /// </summary>
        public Nullable<double> UVLOVinStartThreshold
        {
            get
            {
                // With no setter the field starts null; the getter writes 0 into it on first read,
                // so from then on the property returns 0 rather than null.
                if (_UVLOVinStartThreshold == null)
                    _UVLOVinStartThreshold = 0;
                return _UVLOVinStartThreshold;
            }
        }

        /// <summary>
        /// Maximum Height, mm
        /// </summary>
        public Nullable<int> HeightMax
        {
            get { return _heightMax; }
            set 
            {
                // Same rule as SoftStartTime: null clears, a positive value is stored, and zero or
                // a negative value is ignored.
                if (value == null)
                    _heightMax = null;
                else if (value > 0)
                    _heightMax = value;
            }
        }

        /// <summary>
        /// Number of Phases: Default Value = 1
        /// </summary>
        public Nullable<int> NumberOfPhases
        {
            get { return _numOfPhases; }
            set 
            {
                // Null is turned into 1 instead of being stored, but a property that was never set
                // still reads as null, which GetNonNullVersion covers with the default's phase
                // count. Any non-null value, including zero or a negative number, is stored as
                // given.
                if (value == null)
                    this._numOfPhases = 1;
                else
                    _numOfPhases = value;
            }
        }

        /// <summary>
        /// Switching Frequency, kHz
        /// </summary>
        public Nullable<int> FrequencySwitching
        {
            get { return _freqSwitching; }
            set 
            {
                // Null clears and a positive kHz value is stored; zero or a negative value is
                // ignored and the old value kept.
                if (value == null)
                    _freqSwitching = null;
                else if (value>0)
                    _freqSwitching = value;
            }
        }


        /// <summary>
        /// Gets the Channel at the given Channel number
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public DesignInputChannelNullable GetChannel(int _id)
        {
            // An index outside 0 to Length-1 returns null rather than throwing, so callers must
            // check the result.
            if ((_id >= 0) && (_id < _channels.Length))
            {
                return _channels[_id];
            }
            return null;

        }

        /// <summary>
        /// Sets the given channel number to the specified DesignInputChannel object.
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_channelToSet"></param>
        public void SetChannel(int _id, DesignInputChannelNullable _channelToSet)
        {
            // An out-of-range index is ignored without any signal to the caller.
            if ((_id >= 0) && (_id < _channels.Length))
            {
                _channels[_id] = _channelToSet;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_numOutputs">Number of outputs (from 1-3)</param>
        public DesignInputNullable(Nullable<int> _numOutputs)
        {
            // A null count still yields one channel slot but leaves NumberOfOutputs null; a
            // negative count makes the array allocation throw.
            _numberOfOutputs = _numOutputs;
            if (!_numberOfOutputs.HasValue)
                _channels = new DesignInputChannelNullable[1];
            else
                _channels = new DesignInputChannelNullable[_numberOfOutputs.Value];
        }


        /// <summary>
        /// Creates a DesignInput from this "DesignImputNullable" 
        /// and will use the defaults argument for values that are NULL
        /// </summary>
        /// <param name="DefaultsInput"></param>
        /// <returns></returns>
        public DesignInput GetNonNullVersion(DesignInput DefaultsInput)
        {            
            // Each block below follows the same rule: the value read through this object's
            // property wins, and DefaultsInput supplies it only when that property is null.
            // Because the properties are read rather than the fields, their getters' behaviour
            // applies here.
            DesignPriorities _DesignPriority;
            if (this.DesignPriority == null)
                _DesignPriority = DefaultsInput.DesignPriority;
            else
                _DesignPriority = this.DesignPriority.Value;

            // Because the setter rejects other types, this value is null only if it was never set
            // or was set to null.
            ElementTypes _OutputCapacitorTypes;
            if (this.OutputCapacitorTypes == null)
                _OutputCapacitorTypes = DefaultsInput.OutputCapacitorTypes;
            else
                _OutputCapacitorTypes = this.OutputCapacitorTypes.Value;

            bool _UseSheildedInductorOnly;
            if (this.UseSheildedInductorOnly == null)
                _UseSheildedInductorOnly = DefaultsInput.UseSheildedInductorOnly;
            else
                _UseSheildedInductorOnly = this.UseSheildedInductorOnly.Value;

            bool _SynchronousSwitchingOnly;
            if (this.SynchronousSwitchingOnly == null)
                _SynchronousSwitchingOnly = DefaultsInput.SynchronousSwitchingOnly;
            else
                _SynchronousSwitchingOnly = this.SynchronousSwitchingOnly.Value;

            bool _SurfaceMountOnly;
            if (this.SurfaceMountOnly == null)
                _SurfaceMountOnly = DefaultsInput.SurfaceMountOnly;
            else
                _SurfaceMountOnly = this.SurfaceMountOnly.Value;

            bool _InternalSoftStart;
            if (this.InternalSoftStart == null)
                _InternalSoftStart = DefaultsInput.InternalSoftStart;
            else
                _InternalSoftStart = this.InternalSoftStart.Value;

            double _SoftStartTime;
            if (this.SoftStartTime == null)
                _SoftStartTime = DefaultsInput.SoftStartTime;
            else
                _SoftStartTime = (double)this.SoftStartTime;

            bool _InternalUVLO;
            if (this.InternalUVLO == null)
                _InternalUVLO = DefaultsInput.InternalUVLO;
            else
                _InternalUVLO = this.InternalUVLO.Value;

            double _UVLOVinStartThreshold;
            if (this.UVLOVinStartThreshold == null)
                _UVLOVinStartThreshold = DefaultsInput.UVLOVinStartThreshold;
            else
                _UVLOVinStartThreshold = (double)this.UVLOVinStartThreshold;

            int _HeightMax;
            if (this.HeightMax == null)
                _HeightMax = DefaultsInput.HeightMax;
            else
                _HeightMax = this.HeightMax.Value;

            int _FrequencySwitching;
            if (this.FrequencySwitching == null)
                _FrequencySwitching = DefaultsInput.FrequencySwitching;
            else
                _FrequencySwitching = this.FrequencySwitching.Value;

            ControllerApplicationTypes _ControllerApplicationType;
            if (this.ControllerApplicationType == null)
                _ControllerApplicationType = DefaultsInput.ControllerApplicationType;
            else
                _ControllerApplicationType = this.ControllerApplicationType.Value;

            // Create the DesignInput
            DesignInput newInput = new DesignInput(this._channels.Length, _DesignPriority, _OutputCapacitorTypes, _UseSheildedInductorOnly, _SynchronousSwitchingOnly, _SurfaceMountOnly, _InternalSoftStart, _SoftStartTime, _InternalUVLO, _HeightMax, _FrequencySwitching, _ControllerApplicationType, _UVLOVinStartThreshold, this.NumberOfPhases ?? DefaultsInput.NumberOfPhases);

            // Now for each channel, revert the data to non-nullable (use the Default values if the data is still null)
            for (int i = _channels.Length, n = 0; n < i; n++)
            {
                // i holds the channel count and n the index; for each n the default channel and
                // this object's channel at that index are paired field by field.
                DesignInputChannel NonNullableDefaults = DefaultsInput.GetChannel(n);
                // Every slot must have been filled through SetChannel before this call, because
                // ChannelFound is dereferenced below with no null check; NonNullableDefaults is
                // dereferenced whenever one of this channel's fields is null.
                DesignInputChannelNullable ChannelFound = GetChannel(n);

                double _vout;
                // For example, if channel 0 has Vout null and VinMax 12 while the defaults'
                // channel 0 has Vout 3.3 and VinMax 5, the new channel gets Vout 3.3 and VinMax
                // 12.
                if (ChannelFound.Vout == null)
                    _vout = NonNullableDefaults.Vout;
                else
                    _vout = (double)ChannelFound.Vout;

                double _vinMin;
                if (ChannelFound.VinMin == null)
                    _vinMin = NonNullableDefaults.VinMin;
                else
                    _vinMin = (double)ChannelFound.VinMin;

                double _vinMax;
                if (ChannelFound.VinMax == null)
                    _vinMax = NonNullableDefaults.VinMax;
                else
                    _vinMax = (double)ChannelFound.VinMax;

                double _ioutMax;
                if (ChannelFound.IoutMax == null)
                    _ioutMax = NonNullableDefaults.IoutMax;
                else
                    _ioutMax = (double)ChannelFound.IoutMax;

                double _ioutMin;
                if (ChannelFound.IoutMin == null)
                    _ioutMin = NonNullableDefaults.IoutMin;
                else
                    _ioutMin = (double)ChannelFound.IoutMin;

                double _ioutCurrentLimit;
                if (ChannelFound.IoutCurrentLimit == null)
                    _ioutCurrentLimit = NonNullableDefaults.IoutCurrentLimit;
                else
                    _ioutCurrentLimit = (double)ChannelFound.IoutCurrentLimit;

                double _voRipple;
                if (ChannelFound.VoRipple == null)
                    _voRipple = NonNullableDefaults.VoRipple;
                else
                    _voRipple = (double)ChannelFound.VoRipple;

                double _vinRipple;
                if (ChannelFound.VinRipple == null)
                    _vinRipple = NonNullableDefaults.VinRipple;
                else
                    _vinRipple = (double)ChannelFound.VinRipple;

                int _worstCaseTransitionStep;
                // A user value here was already held to 0 to 100 by the setter, so an out-of-range
                // entry never reaches the new channel; a default's value is taken as it is.
                if (ChannelFound.WorstCaseTransientStep == null)
                    _worstCaseTransitionStep = NonNullableDefaults.WorstCaseTransientStep;
                else
                    _worstCaseTransitionStep = ChannelFound.WorstCaseTransientStep.Value;
                
                int _transientStepVoltageMax;
                if (ChannelFound.TransientStepVoltageMax == null)
                    _transientStepVoltageMax = NonNullableDefaults.TransientStepVoltageMax;
                else
                    _transientStepVoltageMax = (int)ChannelFound.TransientStepVoltageMax;

                int _gainMarginMin;
                if (ChannelFound.GainMarginMin == null)
                    _gainMarginMin = NonNullableDefaults.GainMarginMin;
                else
                    _gainMarginMin = (int)ChannelFound.GainMarginMin;

                int _phaseMarginMin;
                if (ChannelFound.PhaseMarginMin == null)
                    _phaseMarginMin = NonNullableDefaults.PhaseMarginMin;
                else
                    _phaseMarginMin = (int)ChannelFound.PhaseMarginMin;


                double _dcmThreshold;
                if (ChannelFound.DCMThreshold == null)
                    _dcmThreshold = NonNullableDefaults.DCMThreshold;
                else
                    _dcmThreshold = (double)ChannelFound.DCMThreshold;


                // Create the DesignInputChannel
                DesignInputChannel newChannel = new DesignInputChannel(_vout, _vinMin, _vinMax, _ioutMax, _ioutMin, _ioutCurrentLimit, _voRipple, _vinRipple, _worstCaseTransitionStep, _transientStepVoltageMax, _gainMarginMin, _phaseMarginMin, _dcmThreshold);

                // Set the DesignInputChannel in the DesignInput object
                newInput.SetChannel(n, newChannel);
            }

            // The result has one channel for each slot of this object, each set through
            // newInput.SetChannel.
            return newInput;

        }

        /// <summary>
        /// Returns a clone (deep copy) of this object
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies every field, including the nullable values and public flags,
            // but would share the channel array, so the array is rebuilt next.
            DesignInputNullable newDesignInput = (DesignInputNullable)this.MemberwiseClone();
            if (_channels != null)
            {
                newDesignInput._channels = new DesignInputChannelNullable[_channels.Length];
                for (int i = 0; i < _channels.Length; i++)
                {
                    // Null slots stay null in the copy; filled slots are cloned, and since a
                    // channel's fields are all nullable values, its MemberwiseClone is independent
                    // of the source.
                    if (_channels[i] != null)
                        newDesignInput._channels[i] = (DesignInputChannelNullable)_channels[i].Clone();
                }
            }
            return newDesignInput;
        }
    }

   
}
