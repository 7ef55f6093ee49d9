using System;
using System.Linq;
using System.Linq.Expressions;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// One catalogue controller or converter chip, holding the limits loaded from the parts
    /// database. Equality is decided through CompareTo, not by reference.
    /// </summary>
    public class Controller : Element, IComparable
    {
        #region Property Region

        /// <summary>
        /// Text identifier for the type of controller.
        /// Use of enum index instead of lookup table data since 
        /// additional SQL has too much latency.
        /// </summary>
        protected ControllerTypes _ControllerType;

        /// <summary>
        /// Text identifier for the type of controller.
        /// 2009/08/26 - Now based on ID type with Lookup Table.  Matching a calculated value
        /// 1 = PWM Controller
        /// 2 = Integrated Controller
        /// 3 = Charge Pump 
        /// </summary>
        public ControllerTypes ControllerType
        {
            get { return _ControllerType; }
        }

        protected int _NumOutputs;

        /// <summary>
        /// Number of Outputs Available on Controller or Converter
        /// </summary>
        public int NumOutputs
        {
            get { return _NumOutputs; }
        }

        protected double _VoutMax;

        /// <summary>
        /// Voltage output maximum setpoint available on device
        ///     Units:  Volts
        /// </summary>
        public double VoutMax
        {
            get { return _VoutMax; }
        }

        protected double _VoutMin;

        /// <summary>
        /// Voltage output minimum setpoint available on device
        ///     Units:  Volts
        /// </summary>
        public double VoutMin
        {
            get { return _VoutMin; }
        }

        protected double _IoutMax;

        /// <summary>
        /// Current output maximum load available as an output.
        /// 
        /// Assumed to be 0 if not populated.
        /// </summary>
        /// <remarks>
        /// TPS40425 is True Seamless in PSM or PFM at very low loads, but will not
        /// maintain efficiency over 1A.
        /// </remarks>
        public double IoutMax
        {
            get { return _IoutMax; }
        }

        protected double _VinMin;

        /// <summary>
        /// Input line voltage minimum.
        /// </summary>
        public double VinMin
        {
            get { return _VinMin; }
        }

        protected double _VinMax;

        /// <summary>
        /// Input line voltage maximum.
        /// </summary>
        public double VinMax
        {
            get { return _VinMax; }
        }

        protected double _Vref;

        /// <summary>
        /// Voltage Reference Input reference setpoint.
        /// </summary>
        public double Vref
        {
            get { return _Vref; }
        }

        protected double _VrefTolerance;

        /// <summary>
        /// Tolerance of voltage reference.
        /// </summary>
        public double VrefTolerance
        {
            get { return _VrefTolerance; }
        }

        protected double _FreqSwitchingDefault;

        /// <summary>
        /// Default Switching Frequency of Controller or Converter
        /// </summary>
        public double FreqSwitchingDefault
        {
            get { return _FreqSwitchingDefault; }
        }

        protected double _FreqSwitchingMin;

        /// <summary>
        /// Minimum Switching Frequency of Controller
        /// </summary>
        public double FreqSwitchingMin
        {
            get { return _FreqSwitchingMin; }
        }

        protected double _FreqSwitchingMax;

        /// <summary>
        /// Maximum Switching Frequency of Controller
        /// </summary>
        public double FreqSwitchingMax
        {
            get { return _FreqSwitchingMax; }
        }

        /// <summary>
        /// This field is public while its neighbours are protected, so outside code can change
        /// ApplicationType directly. PopulateFromElementID never assigns it, and CompareTo does not
        /// include it.
        /// </summary>
        public ControllerApplicationTypes _ApplicationType;

        /// <summary>
        /// Power Supply Application Enumerations:
        ///     AC/DC, DC-to-DC
        /// 2009/08/26 - Now based on ID type with Lookup Table.  Matching a calculated value
        /// 1 = DC-DC
        /// 2 = AC-DC
        /// </summary>
        public ControllerApplicationTypes ApplicationType
        {
            get { return _ApplicationType; }
        }

        protected bool _SoftStartExternalSupport;

        /// <summary>
        /// True if controller supports Soft Start via external capacitor.
        /// False if no support or Internal soft-start techniques.
        /// </summary>
        public bool SoftStartExternalSupport
        {
            get { return _SoftStartExternalSupport; }
        }

        protected bool _SoftStartInternalSupport;

        /// <summary>
        /// True if controller supports Internal SSTate via fixed or Segmented Internal methods.
        /// </summary>
        public bool SoftStartInternalSupport
        {
            get { return _SoftStartInternalSupport; }
        }

        protected double _SoftStartInternalTimeMin;

        /// <summary>
        /// Duration of No Ramping during Power Up Event during Startup
        /// Units: Seconds
        /// Minimum Value.
        /// </summary>
        public double SoftStartInternalTimeMin
        {
            get { return _SoftStartInternalTimeMin; }
        }

        protected double _SoftStartInternalTimeMax;

        /// <summary>
        /// Duration of No Ramping during Power Up Event during Startup
        /// Units: Seconds
        /// Maximum Value
        /// </summary>
        public double SoftStartInternalTimeMax
        {
            get { return _SoftStartInternalTimeMax; }
        }

        protected double _SoftStartExternalTimeMin;

        /// <summary>
        /// Control Startup Ramp Time by an external capacitor.
        /// Units:  Seconds
        /// Min Value
        /// </summary>
        public double SoftStartExternalTimeMin
        {
            get { return _SoftStartExternalTimeMin; }
        }

        protected double _SoftStartExternalTimeMax;

        /// <summary>
        /// Control Startup Ramp Time by an external capacitor.
        /// Units:  Seconds
        /// Max Value
        /// </summary>
        public double SoftStartExternalTimeMax
        {
            get { return _SoftStartExternalTimeMax; }
        }

        protected bool _SychronousSwitchingSupport;

        /// <summary>
        /// If true, capable of Sychronous Switching duty cycle.  Controls external Low side Mosfet
        /// Default is to be able to use synchronous drivers.
        /// </summary>
        public bool SychronousSwitchingSupport
        {
            get { return _SychronousSwitchingSupport; }
            // One of only a few public setters, so the synchronous-switching flag can be changed
            // after loading. CompareTo reads this value, so the change affects whether two chips
            // match.
            set { _SychronousSwitchingSupport = value; }
        }

        protected bool _NonSynchronousSwitchingSupport;

        /// <summary>
        /// This is not a default setting.  Originally added to support LM26001 which is
        /// the only device that cannot drive a synchronous power stage, but instead requires
        /// discrete power components.
        /// </summary>
        public bool NonSynchronousSwitchingSupport
        {
            get { return _NonSynchronousSwitchingSupport; }
            set { _NonSynchronousSwitchingSupport = value; }
        }

        protected bool _UVLOInternalSupport;

        /// <summary>
        /// If true, supports Setting start and stop values via Internal integrated controllers.
        /// </summary>
        public bool UVLOInternalSupport
        {
            get { return _UVLOInternalSupport; }
        }

        protected bool _UVLOExternalSupport;

        /// <summary>
        /// If true, supports setting of Start/Stop values via R1/R2.
        /// </summary>
        public bool UVLOExternalSupport
        {
            get { return _UVLOExternalSupport; }
        }

        protected double _GainMarginMin;

        /// <summary>
        /// Controller Folded Loop Gain Margin Minimum setting.
        /// Units: dB
        /// </summary>
        public double GainMarginMin
        {
            get { return _GainMarginMin; }
        }

        protected double _GainMarginMax;

        /// <summary>
        /// Controller Folded Loop Gain Margin Maximum setting.
        /// Units: dB
        /// </summary>
        public double GainMarginMax
        {
            get { return _GainMarginMax; }
        }

        protected double _PhaseMarginMin;

        /// <summary>
        /// Controller Folded Loop Phase Margin minimum setting.
        /// Units: degreees
        /// </summary>
        public double PhaseMarginMin
        {
            get { return _PhaseMarginMin; }
        }

        protected double _PhaseMarginMax;

        /// <summary>
        /// Controller Folded Loop Phase Margin maximum setting.
        /// Units: degreees
        /// </summary>
        public double PhaseMarginMax
        {
            get { return _PhaseMarginMax; }
        }

        protected double _FreqCrossOverMin;

        /// <summary>
        /// Cross Over Frequency Min
        /// Units: Hz
        /// </summary>
        public double FreqCrossOverMin
        {
            get { return _FreqCrossOverMin; }
        }

        protected double _FreqCrossOverMax;

        /// <summary>
        /// Cross OVer Frequency Max
        /// Units:  Hz
        /// </summary>
        public double FreqCrossOverMax
        {
            get { return _FreqCrossOverMax; }
        }

        protected double _RippleVoltageOutMax;

        /// <summary>
        /// Maximum Output Ripple Voltage
        /// Units:  Volts
        /// 
        /// Assumed 0 if not populated.
        /// </summary>
        public double RippleVoltageOutMax
        {
            get { return _RippleVoltageOutMax; }
        }

        protected double _RippleVoltageOutMin;

        /// <summary>
        /// Minimum Output Ripple Voltage
        /// Units:  Volts
        /// 
        /// Assumed 0 if not populated.
        /// </summary>
        public double RippleVoltageOutMin
        {
            get { return _RippleVoltageOutMin; }
        }

        protected double _RippleVoltageInMax;

        /// <summary>
        /// Maximum Input Ripple Voltage
        /// Units:  Volts
        /// 
        /// Assumed 0 if not populated.
        /// </summary>
        public double RippleVoltageInMax
        {
            get { return _RippleVoltageInMax; }
        }

        protected double _RippleVoltageInMin;

        /// <summary>
        /// Minimum Input Ripple Voltage
        /// Units:  Volts
        /// 
        /// Assumed 0 if not populated.
        /// </summary>
        public double RippleVoltageInMin
        {
            get { return _RippleVoltageInMin; }
        }

        protected int _PinCount;

        /// <summary>
        /// Controller or Converter Package Pin Count
        /// Assumed to be 0 if not populated (does not matter if Virtual Controller).
        /// </summary>
        public int PinCount
        {
            get { return _PinCount; }
        }

        protected ControllerFamilies _Family;

        /// <summary>
        /// Family name of controller.
        /// i.e. SWIFT, PowerSwitcher, etc.
        /// 2009/08/26 - Now based on ID type with Lookup Table.  Matching a calculated value
        /// 1 = PMIC
        /// 2 = PowerSwitcher
        /// 3 = SWIFT
        /// 
        /// ***Does not Change for Converters.***
        /// </summary>
        public ControllerFamilies Family
        {
            get { return _Family; }
        }

        protected ControlMethods _ControlMethod;

        /// <summary>
        /// Voltage Mode (VMode), Peak Current Mode, Constant on time, etc.
        /// Current Mode controls Duty cycle by adjusting the point at which a 
        /// primary MOSFET is turned-off as controlled by how the load affects
        /// the Current through the Mosfet.  Note that with the exception
        /// of LM26001, The RampUp time of the MOSfET is not part of the control
        /// action that causes the MOSFET to be turned off.
        /// 2009/08/26 - Now based on ID type with Lookup Table.  Matching a calculated value
        /// 1 = Voltage Mode
        /// 2 = Current Mode
        /// 3 = PWM Voltage Mode
        /// </summary>
        public ControlMethods ControlMethod
        {
            get { return _ControlMethod; }
        }

        protected double _FreqTolerance;

        /// <summary>
        /// Freuqency Tolerance 
        /// Units:  ratio (percent X 100)
        /// 
        /// Assumed to be 0% if not populated.
        /// </summary>
        public double FreqTolerance
        {
            get { return _FreqTolerance; }
            // Set from outside as well as by the loader; the value takes part in CompareTo.
            set { _FreqTolerance = value; }
        }

        protected bool _MosFETInternalHighSide;

        /// <summary>
        /// If true, High Side Mosfet is internal, otherwise false.
        /// </summary>
        public bool MosFETInternalHighSide
        {
            get { return _MosFETInternalHighSide; }
        }

        protected bool _MosFETInternalLowSide;

        /// <summary>
        /// If true, Low Side is internal, otherwise false.
        /// </summary>
        public bool MosFETInternalLowSide
        {
            get { return _MosFETInternalLowSide; }
        }

        protected ControllerTopologies _Topology;

        /// <summary>
        /// Specific adjustment equation type for the device.
        /// </summary>
        public ControllerTopologies Topology
        {
            get { return _Topology; }
        }

        protected string _Name;

        /// <summary>
        /// Controller  or Converter Name
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        protected double _CapacitanceOutputMax;

        /// <summary>
        /// Maximum Output Capacitor Total Value Supported by Controller or Converter
        /// If 0, 1000uF Assumption is used.
        /// If -1, Not Applicable.
        /// </summary>
        public double CapacitanceOutputMax
        {
            get { return _CapacitanceOutputMax; }
        }

        protected double _CapacitanceOutputMin;

        /// <summary>
        /// Minimum Output Capacitor Total Value Supported by Controller or Converter
        /// If 0 or -1, no impact to selection.
        /// </summary>
        public double CapacitanceOutputMin
        {
            get { return _CapacitanceOutputMin; }
        }

        protected double _CapacitanceInputMin;

        /// <summary>
        /// Input Capacitance Minimum available on Converter to use on Input
        /// </summary>
        public double CapacitanceInputMin
        {
            get { return _CapacitanceInputMin; }
        }

        protected double _CapacitanceInputMax;

        /// <summary>
        /// Input Capacitance Maximum available on Converter to use on Input
        /// </summary>
        public double CapacitanceInputMax
        {
            get { return _CapacitanceInputMax; }
        }

        protected double _InductanceMin;

        /// <summary>
        /// Minimum Inductance Available on Converter
        /// If 0 or -1, no impact
        /// </summary>
        public double InductanceMin
        {
            get { return _InductanceMin; }
        }

        protected double _InductanceMax;

        /// <summary>
        /// Maximum Inductance Available on Converter
        /// If 0 or -1, no impact.
        /// </summary>
        public double InductanceMax
        {
            get { return _InductanceMax; }
        }

        protected double _FreqCornerMax;

        /// <summary>
        /// Maximum LC Corner Frequency of Controller
        /// </summary>
        public double FreqCornerMax
        {
            get { return _FreqCornerMax; }
        }

        protected double _FreqCornerMin;

        /// <summary>
        /// Minimum LC Corner Frequency of Controller
        /// </summary>
        public double FreqCornerMin
        {
            get { return _FreqCornerMin; }
        }

        protected double _DutyCycleMax;

        /// <summary>
        /// Duty Cycle Max
        /// Units: ratio (percent * 100)
        /// </summary>
        public double DutyCycleMax
        {
            get { return _DutyCycleMax; }
        }

        protected double _DutyCycleMin;
        /// <summary>
        /// Duty Cycle Minimum
        /// Units:  ratio (percent * 100)
        /// </summary>
        /// <remarks>
        /// This indicates the minimum controllable On time of a MOSFET which occurs at the beginning
        /// of a duty cycle does not necessarily mean that a controller is incapable of driving an output to
        /// a high voltage with a low current (900Vin to 12Vout at 1A is 0.04 duty cycle which falls completely
        /// into a controllable duty cycle.)
        /// </remarks>
        public double DutyCycleMin
        {
            get { return _DutyCycleMin; }
        }

        protected double _SoftStartChargeCurrentMin;

        /// <summary>
        /// Minimum Charge current provided to Soft Start Capacitor for TON.
        /// Units:  Amps
        /// </summary>
        public double SoftStartChargeCurrentMin
        {
            get { return _SoftStartChargeCurrentMin; }
        }

        protected double _SoftStartChargeCurrentMax;

        /// <summary>
        /// Maximum Charge current provided to Soft Start Capacitor for TON
        /// Units:  Amps
        /// </summary>
        public double SoftStartChargeCurrentMax
        {
            get { return _SoftStartChargeCurrentMax; }
        }

        protected double _SoftStartChargeCurrentNominal;

        /// <summary>
        /// Nominal Charge current provided to Soft Start Capacitor for TON
        /// Units:  Amps
        /// </summary>
        public double SoftStartChargeCurrentNominal
        {
            get { return _SoftStartChargeCurrentNominal; }
        }

        protected AmplifierTypes _ErrorAmpType;

        /// <summary>
        /// Error Amplifier Type on Controller
        /// Operational
        /// Transconductance
        /// Resistive
        /// </summary>
        /// <remarks>
        /// table assumes operational amplifier
        /// </remarks>
        public AmplifierTypes ErrorAmpType
        {
            get { return _ErrorAmpType; }
        }

        protected bool _BoostRegulatorInternal;

        /// <summary>
        /// If true, controller includes an internal Boost Regulator Converter.
        /// </summary>
        public bool BoostRegulatorInternal
        {
            get { return _BoostRegulatorInternal; }
        }

        protected double _BoostRegulatorInternalVoltage;

        /// <summary>
        /// If BoostInternal is true, this is the output voltage of the built-in regulator.
        /// </summary>
        /// <remarks>
        /// Controllers/Converters may have multiple voltage outputs and the one that is regulated is design specific.
        /// </remarks>
        public double BoostRegulatorInternalVoltage
        {
            get { return _BoostRegulatorInternalVoltage; }
        }

        protected double _BoostRegulatorInternalDropOutVoltage;

        /// <summary>
        /// If BoostInternal is true, this is the dropout voltage of the built-in regulator - below which voltage
        /// regulation will be lost.
        /// </summary>
        /// <remarks>
        /// Controllers/Converters may have multiple voltage outputs and the one that is regulated is design specific.
        /// </remarks>
        public double BoostRegulatorInternalDropOutVoltage
        {
            get { return _BoostRegulatorInternalDropOutVoltage; }
        }

        protected double _OscillatorVoltageRampMin;

        /// <summary>
        /// Minimum External Ramp Amplitude On Ramp Pin
        /// </summary>
        public double OscillatorVoltageRampMin
        {
            get { return _OscillatorVoltageRampMin; }
        }

        protected double _OscillatorVoltageRampMax;

        /// <summary>
        /// Maximum External Ramp Amplitude on Ramp Pin
        /// </summary>
        public double OscillatorVoltageRampMax
        {
            get { return _OscillatorVoltageRampMax; }
        }

        protected double _OscillatorPulseWidthDelay;

        /// <summary>
        /// PWM Pulse Width Delay, Propogation Delay. Delay between the input signal which determines if the high side
        /// mosfet is on and the output signal that is ultimately applied to the mosfet.
        /// </summary>
        public double OscillatorPulseWidthDelay
        {
            get { return _OscillatorPulseWidthDelay; }
        }

        protected double _BiasVoltage;

        /// <summary>
        /// Voltage used to Power Controller or Converter
        /// </summary>
        public double BiasVoltage
        {
            get { return _BiasVoltage; }
        }

        protected double _ErrorAmpGainBandwidthFreq;

        /// <summary>
        /// Error Amplifier Gain Bandwidth Frequency
        /// Units:  Hz
        /// </summary>
        public double ErrorAmpGainBandwidthFreq
        {
            get { return _ErrorAmpGainBandwidthFreq; }
        }

        protected double _ErrorAmpOpenLoopGain;

        /// <summary>
        /// Ratio of output to input
        /// </summary>
        public double ErrorAmpOpenLoopGain
        {
            get { return _ErrorAmpOpenLoopGain; }
        }

        protected double _BiasCurrent;

        /// <summary>
        /// Controller Current at No Load
        /// </summary>
        public double BiasCurrent
        {
            get { return _BiasCurrent; }
            // Can be changed after loading, which also changes the result of CompareTo.
            set { _BiasCurrent = value; }
        }

        protected double _TypicalWorstCaseLoss;

        /// <summary>
        /// Typical worst case loss of Controller
        /// </summary>
        public double TypicalWorstCaseLoss
        {
            get { return _TypicalWorstCaseLoss; }
        }

        protected double _LineRegulation;

        /// <summary>
        /// Controller or Converter Line Regulation
        /// Units: percent (0.05 = 5 percent)
        /// </summary>
        public double LineRegulation
        {
            get { return _LineRegulation; }
        }

        protected double _LoadRegulation;

        /// <summary>
        /// Controller or Converter Load Regulation
        /// Units: percent (0.05 = 5 percent)
        /// </summary>
        public double LoadRegulation
        {
            get { return _LoadRegulation; }
        }

        protected double _MinimumControllableOnTime;

        /// <summary>
        /// MinimumControllableOnTime
        /// Units:  Seconds
        /// </summary>
        public double MinimumControllableOnTime
        {
            get { return _MinimumControllableOnTime; }
        }

        protected double _UVLOInternalMinStart;

        /// <summary>
        /// Minimum Voltage to start UVLO Internal set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOInternalMinStart
        {
            get { return _UVLOInternalMinStart; }
        }

        protected double _UVLOInternalNomStart;

        /// <summary>
        /// Nominal Voltage to start UVLO Internal set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOInternalNomStart
        {
            get { return _UVLOInternalNomStart; }
        }

        protected double _UVLOInternalMaxStart;

        /// <summary>
        /// Maximum Voltage to start UVLO Internal set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOInternalMaxStart
        {
            get { return _UVLOInternalMaxStart; }
        }

        protected double _UVLOInternalMinStop;

        /// <summary>
        /// Minimum Voltage to stop UVLO Internal set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOInternalMinStop
        {
            get { return _UVLOInternalMinStop; }
        }

        protected double _UVLOInternalNomStop;

        /// <summary>
        /// Nominal Voltage to stop UVLO Internal set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOInternalNomStop
        {
            get { return _UVLOInternalNomStop; }
        }

        protected double _UVLOInternalMaxStop;

        /// <summary>
        /// Maximum Voltage to stop UVLO Internal set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOInternalMaxStop
        {
            get { return _UVLOInternalMaxStop; }
        }

        protected double _UVLOExternalMinStart;

        /// <summary>
        /// Minimum Voltage to start UVLO External set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOExternalMinStart
        {
            get { return _UVLOExternalMinStart; }
        }

        protected double _UVLOExternalNomStart;

        /// <summary>
        /// Nominal Voltage to start UVLO External set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOExternalNomStart
        {
            get { return _UVLOExternalNomStart; }
        }

        protected double _UVLOExternalMaxStart;

        /// <summary>
        /// Maximum Voltage to start UVLO External set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOExternalMaxStart
        {
            get { return _UVLOExternalMaxStart; }
        }

        protected double _UVLOExternalMinStop;

        /// <summary>
        /// Minimum Voltage to stop UVLO External set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOExternalMinStop
        {
            get { return _UVLOExternalMinStop; }
        }

        protected double _UVLOExternalNomStop;

        /// <summary>
        /// Nominal Voltage to stop UVLO External set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOExternalNomStop
        {
            get { return _UVLOExternalNomStop; }
        }

        protected double _UVLOExternalMaxStop;

        /// <summary>
        /// Maximum Voltage to stop UVLO External set using Integrated Voltage Controller.
        /// Units:  Volts
        /// </summary>
        public double UVLOExternalMaxStop
        {
            get { return _UVLOExternalMaxStop; }
        }

        protected double _CurrentLimitThresholdMin;

        /// <summary>
        /// Minimum Threshold voltage before Current Limiting occurs.
        /// Units:  Volts
        /// </summary>
        public double CurrentLimitThresholdMin
        {
            get { return _CurrentLimitThresholdMin; }
        }

        protected double _CurrentLimitThresholdNom;

        /// <summary>
        /// Nominal Threshold voltage before Current Limiting occurs.
        /// Units: Volts
        /// </summary>
        public double CurrentLimitThresholdNom
        {
            get { return _CurrentLimitThresholdNom; }
        }

        /// <summary>
        /// Only positive values replace Vref; zero or a negative value is ignored with no error.
        /// OverrideVref, by contrast, takes any value.
        /// </summary>
        public void SetVref(double new_Vref){
            if (new_Vref > 0) _Vref = new_Vref;
        }

        /// <summary>
        /// Like SetVref, values of zero or below are ignored and leave the current threshold as it
        /// was.
        /// </summary>
        public void SetCurrentLimitThresholdNom(double new_CurrLimitNom) {
            if (new_CurrLimitNom > 0) _CurrentLimitThresholdNom = new_CurrLimitNom;
        }

        protected double _CurrentLimitThresholdMax;

        /// <summary>
        /// Maximum Threshold voltage before Current Limiting occurs.
        /// Units:  Volts
        /// </summary>
        public double CurrentLimitThresholdMax
        {
            get { return _CurrentLimitThresholdMax; }
        }

        protected int _NumberOfPhases;
        /// <summary>
        /// Number of phases in controller. Usually 1. TPS40400 is peculiar with 2.
        /// </summary>
        public int NumberOfPhases {
            get { return _NumberOfPhases; }
        }

        protected bool _ElementNotRecommendForNewDesign;
        /// <summary>
        /// True if the device is not recommended for new designs.
        /// </summary>
        public bool ElementNotRecommendForNewDesign {
            get { return _ElementNotRecommendForNewDesign; }
        }
        #endregion
        #region Control Override Region
        /// <summary>
        /// Unlike SetVref, stores any value, including zero or a negative number.
        /// </summary>
        public void OverrideVref(double vref) {
            _Vref = vref;
        }
        public void Override_VrefTolerance(double vrefTolerance) {
            _VrefTolerance = vrefTolerance;
        }
        /// <summary>
        /// Takes a ratio, matching the loader's scaling, so a 90 percent limit is passed as 0.9.
        /// </summary>
        public void OverrideDutyCycleMax(double dutyMax) {
            _DutyCycleMax = dutyMax;
        }
        #endregion
        #region Constructor Region
        /// <summary>
        /// Empty Constructor.
        /// </summary>
        public Controller()
        {
        }
        /// <summary>
        /// Sets only these five fields and leaves every other limit at its default of 0 or false.
        /// ControllerType, Name and NumberOfPhases stay unset, so such an object compares unequal
        /// to a loaded chip with the same five values.
        /// </summary>
        public Controller(bool elementNotRecommendForNewDesign, double vref, double currLimitNom, double vrefTolerance, double dutyMax)
        {
            _ElementNotRecommendForNewDesign = elementNotRecommendForNewDesign;
            _Vref = vref;
            _CurrentLimitThresholdNom = currLimitNom;
            _VrefTolerance = vrefTolerance;
            _DutyCycleMax = dutyMax;
        }
        #endregion

        #region Override Get Methods
        /// <summary>
        /// Loads every limit of one chip from the database row matching GUID. Returns false and
        /// leaves all fields except ControllerType untouched when no row exists. A NULL column
        /// falls back to 0, false or empty text, so callers cannot tell a true zero from a missing
        /// value; the enum columns fall back to named defaults and NumberOfPhases falls back to 1.
        /// </summary>
        public override bool PopulateFromElementID(Guid GUID)
        {
            DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter adapter = new DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter();
            MelviDor.PartsLibrary.Elements.ControllerDataSet.ControllerViewDataTable dt = new MelviDor.PartsLibrary.Elements.ControllerDataSet.ControllerViewDataTable();
            // ControllerType is filled by its own lookup before the row is read, so it is set even
            // when the method then returns false.
            _ControllerType = DesignEngine.GetControllerTypeByControllerID(GUID);

            dt = adapter.GetDataSelectControllersByID(GUID);
            // Only the first row is used; any further rows returned for the same GUID are ignored.
            if (dt.Rows.Count < 1) return false;

            MelviDor.PartsLibrary.Elements.ControllerDataSet.ControllerViewRow theRow = dt[0];

            this.GUID = GUID;
            if (theRow.IsNull("ElementPartNumber"))
                this.PartNumber = "";
            else
                this.PartNumber = theRow.ElementPartNumber;
            if (theRow.IsAreaNull())
                this.Area = 0;
            else
                this.Area = (decimal)theRow.Area;
            if (theRow.IsBiasCurrentNull())
                this._BiasCurrent = 0;
            else
                this._BiasCurrent = (double)theRow.BiasCurrent;
            if (theRow.IsBiasVoltageNull())
                this._BiasVoltage = 0;
            else
                this._BiasVoltage = (double)theRow.BiasVoltage;
            if (theRow.IsInternalBoostRegulatorNull())
                this._BoostRegulatorInternal = false;
            else
                this._BoostRegulatorInternal = theRow.InternalBoostRegulator;
            if (theRow.IsInternalBoostDropOutVoltageNull())
                this._BoostRegulatorInternalDropOutVoltage = 0;
            else
                this._BoostRegulatorInternalDropOutVoltage = (double)theRow.InternalBoostDropOutVoltage;
            if (theRow.IsInternalBoostRegulatorVoltageNull())
                this._BoostRegulatorInternalVoltage = 0;
            else
                this._BoostRegulatorInternalVoltage = (double)theRow.InternalBoostRegulatorVoltage;
            if (theRow.IsMaximumInputCapacitanceNull())
                this._CapacitanceInputMax = 0;
            else
                this._CapacitanceInputMax = (double)theRow.MaximumInputCapacitance;
            if (theRow.IsMinimumInputCapacitanceNull())
                this._CapacitanceInputMin = 0;
            else
                this._CapacitanceInputMin = (double)theRow.MinimumInputCapacitance;
            if (theRow.IsMaximumOutputCapacitanceNull())
                this._CapacitanceOutputMax = 0;
            else
                this._CapacitanceOutputMax = (double)theRow.MaximumOutputCapacitance;
            if (theRow.IsMinimumOutputCapacitanceNull())
                this._CapacitanceOutputMin = 0;
            else
                this._CapacitanceOutputMin = (double)theRow.MinimumOutputCapacitance;
            // A NULL method id falls back to VoltageMode. A non-null id is cast straight to the
            // enum, so an id that no enum member has still becomes an out-of-range enum value and
            // no error is raised.
            if (theRow.IsNull("ControlMethodTypeID"))
                this._ControlMethod = ControlMethods.VoltageMode;
            else
                this._ControlMethod = (ControlMethods)theRow.ControlMethodTypeID; 
            // The column holds a percentage and the field holds a ratio, so a stored 95 becomes
            // 0.95. A NULL gives 0, which is the same value the field would hold for a chip rated
            // at a 0 percent maximum.
            if (theRow.IsMaximumDutyCycleNull())
                this._DutyCycleMax = 0;
            else
                this._DutyCycleMax = (theRow.MaximumDutyCycle / 100.0);
            // The same percent-to-ratio scaling as the maximum: a stored 4 becomes 0.04.
            if (theRow.IsMinimumDutyCycleNull())
                this._DutyCycleMin = 0;
            else
                this._DutyCycleMin = (theRow.MinimumDutyCycle / 100.0);
            if (theRow.IsErrorAmpGainBandwidthFrequencyNull())
                this._ErrorAmpGainBandwidthFreq = 0;
            else
                this._ErrorAmpGainBandwidthFreq = (theRow.ErrorAmpGainBandwidthFrequency);
            if (theRow.IsErrorAmpOpenLoopGainNull())
                this._ErrorAmpOpenLoopGain = 0;
            else
                this._ErrorAmpOpenLoopGain = (theRow.ErrorAmpOpenLoopGain);
            // A NULL amplifier id falls back to Operational, which agrees with the remark on
            // ErrorAmpType that the table assumes an operational amplifier.
            if (theRow.IsErrorAmplifierTypeIDNull())
                this._ErrorAmpType = AmplifierTypes.Operational;
            else
                this._ErrorAmpType = (AmplifierTypes)theRow.ErrorAmplifierTypeID;
            // A NULL family id falls back to SWIFT; a non-null id is cast to the enum without
            // checking it.
            if (theRow.IsNull("FamilyTypeID"))
                this._Family = ControllerFamilies.SWIFT;
            else
                this._Family = (ControllerFamilies)theRow.FamilyTypeID;
            if (theRow.IsMaximumLCFrequencyNull())
                this._FreqCornerMax = 0;
            else
                this._FreqCornerMax = (theRow.MaximumLCFrequency);
            if (theRow.IsMinimumLCFrequencyNull())
                this._FreqCornerMin = 0;
            else
                this._FreqCornerMin = (theRow.MinimumLCFrequency);
            if (theRow.IsNull("MaxCrossOverFreq"))
                this._FreqCrossOverMax = 0;
            else
                this._FreqCrossOverMax = (double)theRow.MaxCrossOverFreq;
            if (theRow.IsNull("MinCrossOverFreq"))
                this._FreqCrossOverMin = 0;
            else
                this._FreqCrossOverMin = ((double)theRow.MinCrossOverFreq);
            if (theRow.IsNull("DefaultSwitchingFreq"))
                this._FreqSwitchingDefault = 0;
            else
                this._FreqSwitchingDefault = theRow.DefaultSwitchingFreq;
            if (theRow.IsNull("MaxSwitchingFreq"))
                this._FreqSwitchingMax = 0;
            else
                this._FreqSwitchingMax = theRow.MaxSwitchingFreq;
            if (theRow.IsNull("MinSwitchingFreq"))
                this._FreqSwitchingMin = 0;
            else
                this._FreqSwitchingMin = theRow.MinSwitchingFreq;
            if (theRow.IsNull("FreqTol"))
                this._FreqTolerance = 0;
            else
                this._FreqTolerance = (double)theRow.FreqTol;
            if (theRow.IsNull("MaxGainMargin"))
                this._GainMarginMax = 0;
            else
                this._GainMarginMax = (double)theRow.MaxGainMargin;
            if (theRow.IsNull("MinGainMargin"))
                this._GainMarginMin = 0;
            else
                this._GainMarginMin = (double)theRow.MinGainMargin;
            if (theRow.IsHeightNull())
                this.Height = 0;
            else
                this.Height = (decimal)theRow.Height;
            if (theRow.IsMaximumInductanceNull())
                this._InductanceMax = 0;
            else
                this._InductanceMax = (double)theRow.MaximumInductance;
            if (theRow.IsMinimumInductanceNull())
                this._InductanceMin = 0;
            else
                this._InductanceMin = (double)theRow.MinimumInductance;
            if (theRow.IsNull("IoutMax"))
                this._IoutMax = 0;
            else
                this._IoutMax = (double)theRow.IoutMax;
            if (theRow.IsNull("LineRegulation"))
                this._LineRegulation = 0;
            else
                this._LineRegulation = (double)theRow.LineRegulation;
            if (theRow.IsNull("LoadRegulation"))
                this._LoadRegulation = 0;
            else
                this._LoadRegulation = (double)theRow.LoadRegulation;
            if (theRow.IsInternalHighSideMosFETNull())
                this._MosFETInternalHighSide = false;
            else
                this._MosFETInternalHighSide = theRow.InternalHighSideMosFET;
            if (theRow.IsInternalLowSideMosFETNull())
                this._MosFETInternalLowSide = false;
            else
                this._MosFETInternalLowSide = theRow.InternalLowSideMosFET;
            if (theRow.IsNull("Name"))
                this._Name = "";
            else
                this._Name = theRow.Name;
            if (theRow.IsNull("SupportNonSynchronous"))
                this._NonSynchronousSwitchingSupport = false;
            else
                this._NonSynchronousSwitchingSupport = theRow.SupportNonSynchronous;
            if (theRow.IsNull("NumberOfOutputs"))
                this._NumOutputs = 0;
            else
                this._NumOutputs = theRow.NumberOfOutputs;
            if (theRow.IsOscillatorPulseWidthDelayNull())
                this._OscillatorPulseWidthDelay = 0;
            else
                this._OscillatorPulseWidthDelay = theRow.OscillatorPulseWidthDelay;
            if (theRow.IsOscillatorVoltageRampMaxNull())
                this._OscillatorVoltageRampMax = 0;
            else
                this._OscillatorVoltageRampMax = (double)theRow.OscillatorVoltageRampMax;
            if (theRow.IsOscillatorVoltageRampMinNull())
                this._OscillatorVoltageRampMin = 0;
            else
                this._OscillatorVoltageRampMin = (double)theRow.OscillatorVoltageRampMin;
            if (theRow.IsNull("PackageName"))
                this.PackageName = "";
            else
                this.PackageName = theRow.PackageName;
            if (theRow.IsNull("MaxPhaseMargin"))
                this._PhaseMarginMax = 0;
            else
                this._PhaseMarginMax = (double)theRow.MaxPhaseMargin;
            if (theRow.IsNull("MinPhaseMargin"))
                this._PhaseMarginMin = 0;
            else
                this._PhaseMarginMin = (double)theRow.MinPhaseMargin;
            if (theRow.IsPackagePinCountNull())
                this._PinCount = 0;
            else
                this._PinCount = theRow.PackagePinCount;
            if (theRow.IsNull("MaxInRippleVoltage"))
                this._RippleVoltageInMax = 0;
            else
                this._RippleVoltageInMax = (double)theRow.MaxInRippleVoltage;
            if (theRow.IsNull("MinInRippleVoltage"))
                this._RippleVoltageInMin = 0;
            else
                this._RippleVoltageInMin = (double)theRow.MinInRippleVoltage;
            if (theRow.IsNull("MaxOutRippleVoltage"))
                this._RippleVoltageOutMax = 0;
            else
                this._RippleVoltageOutMax = (double)theRow.MaxOutRippleVoltage;
            if (theRow.IsNull("MinOutRippleVoltage"))
                this._RippleVoltageOutMin = 0;
            else
                this._RippleVoltageOutMin = (double)theRow.MinOutRippleVoltage;
            if (theRow.IsNull("SoftStartChargeCurrentMax"))
                this._SoftStartChargeCurrentMax = 0;
            else
                this._SoftStartChargeCurrentMax = (double)theRow.SoftStartChargeCurrentMax;
            if (theRow.IsNull("SoftStartChargeCurrentMin"))
                this._SoftStartChargeCurrentMin = 0;
            else
                this._SoftStartChargeCurrentMin = (double)theRow.SoftStartChargeCurrentMin;
            if (theRow.IsNull("SoftStartChargeCurrentNominal"))
                this._SoftStartChargeCurrentNominal = 0;
            else
                this._SoftStartChargeCurrentNominal = (double)theRow.SoftStartChargeCurrentNominal;
            if (theRow.IsNull("SupportExternalSoftStart"))
                this._SoftStartExternalSupport = false;
            else
                this._SoftStartExternalSupport = theRow.SupportExternalSoftStart;
            // The soft-start time columns are divided by 10^6, so they are stored in microseconds
            // and held in seconds; a stored 1500 becomes 0.0015 s. The three soft-start columns
            // after this one use the same scaling.
            if (theRow.IsNull("ExternalSoftStartTimeMax"))
                this._SoftStartExternalTimeMax = 0;
            else
                this._SoftStartExternalTimeMax = theRow.ExternalSoftStartTimeMax / Math.Pow(10,6);
            if (theRow.IsNull("ExternalSoftStartTimeMin"))
                this._SoftStartExternalTimeMin = 0;
            else
                this._SoftStartExternalTimeMin = theRow.ExternalSoftStartTimeMin / Math.Pow(10, 6);
            if (theRow.IsNull("SupportInternalSoftStart"))
                this._SoftStartInternalSupport = false;
            else 
                this._SoftStartInternalSupport = theRow.SupportInternalSoftStart;
            if (theRow.IsNull("InternalSoftStartTimeMax"))
                this._SoftStartInternalTimeMax = 0;
            else
                this._SoftStartInternalTimeMax = theRow.InternalSoftStartTimeMax / Math.Pow(10, 6);
            if (theRow.IsNull("InternalSoftStartTimeMin"))
                this._SoftStartInternalTimeMin = 0;
            else
                this._SoftStartInternalTimeMin = theRow.InternalSoftStartTimeMin / Math.Pow(10, 6);
            if (theRow.IsNull("SupportSynchronous"))
                this._SychronousSwitchingSupport = false;
            else
                this._SychronousSwitchingSupport = theRow.SupportSynchronous;
            if (theRow.IsNull("TemperatureAmbMax"))
                this.TempAmbMax = 0;
            else
                this.TempAmbMax = theRow.TemperatureAmbMax;
            if (theRow.IsNull("TemperatureAmbMin"))
                this.TempAmbMin = 0;
            else
                this.TempAmbMin = theRow.TemperatureAmbMin;
            // A NULL topology id falls back to Buck.
            if (theRow.IsNull("TopologyID"))
                this._Topology = ControllerTopologies.Buck;
            else
                this._Topology = (ControllerTopologies)theRow.TopologyID;
            if (theRow.IsNull("TypicalWorstCaseLoss"))
                this._TypicalWorstCaseLoss = 0;
            else
                this._TypicalWorstCaseLoss = (double)theRow.TypicalWorstCaseLoss;
            if (theRow.IsNull("SupportExternalUVLO"))
                this._UVLOExternalSupport = false;
            else
                this._UVLOExternalSupport = theRow.SupportExternalUVLO;
            if (theRow.IsNull("SupportInternalUVLO"))
                this._UVLOInternalSupport = false;
            else
                this._UVLOInternalSupport = theRow.SupportInternalUVLO;
            if (theRow.IsNull("VinMax"))
                this._VinMax = 0;
            else
                this._VinMax = (double)theRow.VinMax;
            if (theRow.IsNull("VinMin"))
                this._VinMin = 0;
            else
                this._VinMin = (double)theRow.VinMin;
            if (theRow.IsNull("VoutMax"))
                this._VoutMax = 0;
            else
                this._VoutMax = (double)theRow.VoutMax;
            if (theRow.IsNull("VoutMin"))
                this._VoutMin = 0;
            else
                this._VoutMin = (double)theRow.VoutMin;
            if (theRow.IsNull("Vref"))
                this._Vref = 0;
            else
                this._Vref = (double)theRow.Vref;
            if (theRow.IsNull("VrefTolerance"))
                this._VrefTolerance = 0;
            else
                this._VrefTolerance = (double)theRow.VrefTolerance;
            // The column is divided by 10^9, so it is stored in nanoseconds and held in seconds; a
            // stored 150 becomes 1.5e-7 s.
            if (theRow.IsNull("MinimumControllableOnTime"))
                this._MinimumControllableOnTime = 0;
            else
                this._MinimumControllableOnTime = theRow.MinimumControllableOnTime / Math.Pow(10,9);
            if (theRow.IsNull("InternalUVLOMinStart"))
                this._UVLOInternalMinStart = 0;
            else
                this._UVLOInternalMinStart = (double)theRow.InternalUVLOMinStart;
            if (theRow.IsNull("InternalUVLONomStart"))
                this._UVLOInternalNomStart = 0;
            else
                this._UVLOInternalNomStart = (double)theRow.InternalUVLONomStart;
            if (theRow.IsNull("InternalUVLOMaxStart"))
                this._UVLOInternalMaxStart = 0;
            else
                this._UVLOInternalMaxStart = (double)theRow.InternalUVLOMaxStart;
            if (theRow.IsNull("InternalUVLOMinStop"))
                this._UVLOInternalMinStop = 0;
            else
                this._UVLOInternalMinStop = (double)theRow.InternalUVLOMinStop;
            if (theRow.IsNull("InternalUVLONomStop"))
                this._UVLOInternalNomStop = 0;
            else
                this._UVLOInternalNomStop = (double)theRow.InternalUVLONomStop;
            if (theRow.IsNull("InternalUVLOMaxStop"))
                this._UVLOInternalMaxStop = 0;
            else
                this._UVLOInternalMaxStop = (double)theRow.InternalUVLOMaxStop;
            if (theRow.IsNull("ExternalUVLOMinStart"))
                this._UVLOExternalMinStart = 0;
            else
                this._UVLOExternalMinStart = (double)theRow.ExternalUVLOMinStart;
            if (theRow.IsNull("ExternalUVLONomStart"))
                this._UVLOExternalNomStart = 0;
            else
                this._UVLOExternalNomStart = (double)theRow.ExternalUVLONomStart;
            if (theRow.IsNull("ExternalUVLOMaxStart"))
                this._UVLOExternalMaxStart = 0;
            else
                this._UVLOExternalMaxStart = (double)theRow.ExternalUVLOMaxStart;
            if (theRow.IsNull("ExternalUVLOMinStop"))
                this._UVLOExternalMinStop = 0;
            else
                this._UVLOExternalMinStop = (double)theRow.ExternalUVLOMinStop;
            if (theRow.IsNull("ExternalUVLONomStop"))
                this._UVLOExternalNomStop = 0;
            else
                this._UVLOExternalNomStop = (double)theRow.ExternalUVLONomStop;
            if (theRow.IsNull("ExternalUVLOMaxStop"))
                this._UVLOExternalMaxStop = 0;
            else
                this._UVLOExternalMaxStop = (double)theRow.ExternalUVLOMaxStop;
            if (theRow.IsNull("CurrentLimitThresholdMin"))
                this._CurrentLimitThresholdMin = 0;
            else
                this._CurrentLimitThresholdMin = (double)theRow.CurrentLimitThresholdMin;
            if (theRow.IsNull("CurrentLimitThresholdNom"))
                this._CurrentLimitThresholdNom = 0;
            else
                this._CurrentLimitThresholdNom = (double)theRow.CurrentLimitThresholdNom;
            if (theRow.IsNull("CurrentLimitThresholdMax"))
                this._CurrentLimitThresholdMax = 0;
            else
                this._CurrentLimitThresholdMax = (double)theRow.CurrentLimitThresholdMax;
            // Unlike the other numeric columns, a NULL here gives 1 rather than 0, so downstream
            // code never sees zero phases from a NULL column.
            if (theRow.IsNull("NumberOfPhases"))
                this._NumberOfPhases = 1;
            else
                this._NumberOfPhases = theRow.NumberOfPhases;
            if (theRow.IsNull("ElementNotRecommendForNewDesign"))
                this._ElementNotRecommendForNewDesign = false;
            else
                this._ElementNotRecommendForNewDesign = theRow.ElementNotRecommendForNewDesign;

            //All Controllers/Converters should have at least 1 input related cap and 1 output-related cap.
            //Although many controllers/converters will have more.
            Quantity = 1;
            
            // Every chip loaded through this method gets the same manufacturer name whatever the
            // database holds, and the tooltip shows this value.
            this.ManufacturerName = "Contoso Semiconductor";

            // This runs last because it reads this.GUID, which was assigned earlier in the method.
            this._elementType = Element.GetElementTypeByID(this.GUID);
            return true;
        }

        /// <summary>
        /// Builds the hover HTML from values the loader sets, so it shows empty fields if it runs
        /// before a load. A chip with either MOSFET inside is labelled a Converter, otherwise a
        /// Controller. Part number and package text go into the HTML exactly as stored, without
        /// encoding.
        /// </summary>
        protected override void BuildTooltip()
        {
          string TypeText;
          string PNText;
          string MfrText;
          string QtyText;
          string PackageNameText;
          if (this.MosFETInternalHighSide || this.MosFETInternalLowSide)
            TypeText = "Converter";
          else
            TypeText = "Controller";
          PNText = "PN: " + this.PartNumber;
          MfrText = "Mfr: " + this.ManufacturerName;
          QtyText = "Qty: " + this.Quantity;
          PackageNameText = "Package: " + this.PackageName;
          this.ToolTip_HTML = "<table><tr><td nowrap><b>" + TypeText + "</b><br/>" + PNText + "<br>" + MfrText + "<br>" + QtyText + "<br>" + PackageNameText + "</td></tr></table>";
        }
        #endregion

        /// <summary>
        /// Always returns false, so a Controller is never treated as an empty element, even one
        /// built by the empty constructor.
        /// </summary>
        public override bool isEmpty()
        {
            return false;
        }

        #region IComparable Members
        /// <summary>
        /// Returns 0 only when obj is a Controller whose base comparison is 0 and every listed
        /// property and Name match exactly; any other case, including a non-Controller or null obj,
        /// returns 1, so this gives equality only and never an ordering. Doubles are compared with
        /// ==, so values that differ only by rounding make two chips unequal.
        /// </summary>
        public override int CompareTo(object obj)
        {
            int compareValue = 1;

            // Any obj that is not a Controller leaves compareValue at 1, so mixing element types
            // never reports a match.
            if (obj is Controller){
                // The base comparison runs first, so fields held on Element take part before any
                // Controller field. A property added to this class must also be added to this
                // chain, or chips that differ only in it will compare as identical.
                bool isEqual = base.CompareTo(obj)                                  == 0 &&
                               this.ControllerType                                  == ((Controller)obj).ControllerType &&
                               this.NumOutputs                                      == ((Controller)obj).NumOutputs &&
                               this.VoutMax                                         == ((Controller)obj).VoutMax &&
                               this.VoutMin                                         == ((Controller)obj).VoutMin &&
                               this.VinMin                                          == ((Controller)obj).VinMin &&
                               this.VinMax                                          == ((Controller)obj).VinMax &&
                               this.Vref                                            == ((Controller)obj).Vref &&
                               this.VrefTolerance                                   == ((Controller)obj).VrefTolerance &&
                               this.FreqSwitchingDefault                            == ((Controller)obj).FreqSwitchingDefault &&
                               this.FreqSwitchingMin                                == ((Controller)obj).FreqSwitchingMin &&
                               this.FreqSwitchingMax                                == ((Controller)obj).FreqSwitchingMax &&
                               this.ControllerType                                  == ((Controller)obj).ControllerType &&
                               this.SoftStartExternalSupport                        == ((Controller)obj).SoftStartExternalSupport &&
                               this.SoftStartInternalSupport                        == ((Controller)obj).SoftStartInternalSupport &&
                               this.SoftStartInternalTimeMin                        == ((Controller)obj).SoftStartInternalTimeMin &&
                               this.SoftStartInternalTimeMax                        == ((Controller)obj).SoftStartInternalTimeMax &&
                               this.SoftStartExternalTimeMin                        == ((Controller)obj).SoftStartExternalTimeMin &&
                               this.SoftStartExternalTimeMax                        == ((Controller)obj).SoftStartExternalTimeMax &&
                               this.SychronousSwitchingSupport                      == ((Controller)obj).SychronousSwitchingSupport &&
                               this.NonSynchronousSwitchingSupport                  == ((Controller)obj).NonSynchronousSwitchingSupport &&
                               this.UVLOInternalSupport                             == ((Controller)obj).UVLOInternalSupport &&
                               this.UVLOExternalSupport                             == ((Controller)obj).UVLOExternalSupport &&
                               this.GainMarginMin                                   == ((Controller)obj).GainMarginMin &&
                               this.GainMarginMax                                   == ((Controller)obj).GainMarginMax &&
                               this.PhaseMarginMin                                  == ((Controller)obj).PhaseMarginMin &&
                               this.PhaseMarginMax                                  == ((Controller)obj).PhaseMarginMax &&
                               this.FreqCrossOverMin                                == ((Controller)obj).FreqCrossOverMin &&
                               this.FreqCrossOverMax                                == ((Controller)obj).FreqCrossOverMax &&
                               this.RippleVoltageOutMax                             == ((Controller)obj).RippleVoltageOutMax &&
                               this.RippleVoltageOutMin                             == ((Controller)obj).RippleVoltageOutMin &&
                               this.RippleVoltageInMax                              == ((Controller)obj).RippleVoltageInMax &&
                               this.RippleVoltageInMin                              == ((Controller)obj).RippleVoltageInMin &&
                               this.PinCount                                        == ((Controller)obj).PinCount &&
                               this.Family                                          == ((Controller)obj).Family &&
                               this.ControlMethod                                   == ((Controller)obj).ControlMethod &&
                               this.FreqTolerance                                   == ((Controller)obj).FreqTolerance &&
                               this.MosFETInternalHighSide                          == ((Controller)obj).MosFETInternalHighSide &&
                               this.MosFETInternalLowSide                           == ((Controller)obj).MosFETInternalLowSide &&
                               this.Topology                                        == ((Controller)obj).Topology &&
                               this.CapacitanceOutputMax                            == ((Controller)obj).CapacitanceOutputMax &&
                               this.CapacitanceOutputMin                            == ((Controller)obj).CapacitanceOutputMin &&
                               this.CapacitanceInputMin                             == ((Controller)obj).CapacitanceInputMin &&
                               this.CapacitanceInputMax                             == ((Controller)obj).CapacitanceInputMax &&
                               this.InductanceMin                                   == ((Controller)obj).InductanceMin &&
                               this.InductanceMax                                   == ((Controller)obj).InductanceMax &&
                               this.FreqCornerMax                                   == ((Controller)obj).FreqCornerMax &&
                               this.FreqCornerMin                                   == ((Controller)obj).FreqCornerMin &&
                               this.DutyCycleMax                                    == ((Controller)obj).DutyCycleMax &&
                               this.DutyCycleMin                                    == ((Controller)obj).DutyCycleMin &&
                               this.SoftStartChargeCurrentMin                       == ((Controller)obj).SoftStartChargeCurrentMin &&
                               this.SoftStartChargeCurrentMax                       == ((Controller)obj).SoftStartChargeCurrentMax &&
                               this.SoftStartChargeCurrentNominal                   == ((Controller)obj).SoftStartChargeCurrentNominal &&
                               this.ErrorAmpType                                    == ((Controller)obj).ErrorAmpType &&
                               this.BoostRegulatorInternal                          == ((Controller)obj).BoostRegulatorInternal &&
                               this.BoostRegulatorInternalVoltage                   == ((Controller)obj).BoostRegulatorInternalVoltage &&
                               this.BoostRegulatorInternalDropOutVoltage            == ((Controller)obj).BoostRegulatorInternalDropOutVoltage &&
                               this.OscillatorVoltageRampMin                        == ((Controller)obj).OscillatorVoltageRampMin &&
                               this.OscillatorVoltageRampMax                        == ((Controller)obj).OscillatorVoltageRampMax &&
                               this.OscillatorPulseWidthDelay                       == ((Controller)obj).OscillatorPulseWidthDelay &&
                               this.BiasVoltage                                     == ((Controller)obj).BiasVoltage &&
                               this.ErrorAmpGainBandwidthFreq                       == ((Controller)obj).ErrorAmpGainBandwidthFreq &&
                               this.ErrorAmpOpenLoopGain                            == ((Controller)obj).ErrorAmpOpenLoopGain &&
                               this.BiasCurrent                                     == ((Controller)obj).BiasCurrent &&
                               this.TypicalWorstCaseLoss                            == ((Controller)obj).TypicalWorstCaseLoss &&
                               this.LineRegulation                                  == ((Controller)obj).LineRegulation &&
                               this.LoadRegulation                                  == ((Controller)obj).LoadRegulation &&
                               this.MinimumControllableOnTime                       == ((Controller)obj).MinimumControllableOnTime &&
                               this.UVLOInternalMinStart                            == ((Controller)obj).UVLOInternalMinStart &&
                               this.UVLOInternalNomStart                            == ((Controller)obj).UVLOInternalNomStart &&
                               this.UVLOInternalMaxStart                            == ((Controller)obj).UVLOInternalMaxStart &&
                               this.UVLOInternalMinStop                             == ((Controller)obj).UVLOInternalMinStop &&
                               this.UVLOInternalNomStop                             == ((Controller)obj).UVLOInternalNomStop &&
                               this.UVLOInternalMaxStop                             == ((Controller)obj).UVLOInternalMaxStop &&
                               this.UVLOExternalMinStart                            == ((Controller)obj).UVLOExternalMinStart &&
                               this.UVLOExternalNomStart                            == ((Controller)obj).UVLOExternalNomStart &&
                               this.UVLOExternalMaxStart                            == ((Controller)obj).UVLOExternalMaxStart &&
                               this.UVLOExternalMinStop                             == ((Controller)obj).UVLOExternalMinStop &&
                               this.UVLOExternalNomStop                             == ((Controller)obj).UVLOExternalNomStop &&
                               this.UVLOExternalMaxStop                             == ((Controller)obj).UVLOExternalMaxStop &&
                               this.CurrentLimitThresholdMin                        == ((Controller)obj).CurrentLimitThresholdMin &&
                               this.CurrentLimitThresholdNom                        == ((Controller)obj).CurrentLimitThresholdNom &&
                               this.CurrentLimitThresholdMax                        == ((Controller)obj).CurrentLimitThresholdMax &&
                               this.NumberOfPhases                                  == ((Controller)obj).NumberOfPhases &&
                               this.ElementNotRecommendForNewDesign                 == ((Controller)obj).ElementNotRecommendForNewDesign;


                // Name is compared apart from the chained test so a null Name on either side
                // cannot throw; two null Names count as matching, and one null against one
                // non-null makes the chips unequal even when every other field agrees.
                if (this.Name != null && ((Controller)obj).Name == null)
                    isEqual = false;
                else if (this.Name == null && ((Controller)obj).Name != null)
                    isEqual = false;
                else if (this.Name != null && ((Controller)obj).Name != null)
                    isEqual = isEqual && this.Name.Equals(((Controller)obj).Name);


                if (isEqual)
                    compareValue = 0;
            }

            return compareValue;
        }
        #endregion
    }
}
