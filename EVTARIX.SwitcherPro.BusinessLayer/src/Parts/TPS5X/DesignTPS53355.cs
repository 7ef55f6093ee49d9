/*
 * Configures the design engine for one controller part with a single channel. The constructor runs
 * Init, which sets the gate-voltage, frequency-adjustment and message behaviours, maps 24
 * schematic sockets and sets the default design inputs. The overrides then fill those sockets:
 * some with fixed values, some with values chosen by range from the channel spec, and some with
 * values computed from components already chosen. SetExtraComponents reads the selected inductor
 * and the output capacitors, so it only gives useful results once those sockets are filled.
 * UpdateVoltageCalculations reuses one fall-time calculator, held in a field, to set the fall time
 * of both MOSFETs.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.MosFET;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS53355 : DesignSWIFTWithXamlMap
    {        
        #region Fields

        /// <summary>
        /// Created in Init. UpdateVoltageCalculations sets its Vin and Vout before each use, so its
        /// values always reflect the last channel updated.
        /// </summary>
        private TPS53355FallTimeCalculator _fallTimeCalculator; 

	    #endregion

        #region Constructors
        
        public DesignTPS53355()
        {
            // All setup lives in Init so that it can be run again to reset this design to its
            // defaults.
            Init();
        }

        #endregion
        
        #region Public Methods
        
        public void Init()
        {            
            // Both gates get identical clamped behaviour; the four constructor arguments are
            // passed as they stand.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 5.0, 0.0, 1.0);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 5.0, 0.0, 1.0);

            FrequencyAdjustment = new SwitchingFrequencyAdjustmentTPS53355();

            _fallTimeCalculator = new TPS53355FallTimeCalculator();

            // The top divider default is left null. Only the bottom default is read:
            // SetOutputVoltageDivider computes the top resistor from it.
            ResistorDividerTopValueDefault = null;
            // This 10 k value is also the base for the ideal top-resistor ratio in
            // SetOutputVoltageDivider, so changing it rescales both divider resistors.
            ResistorDividerBotValueDefault = 10000.0;

            var hsSpec = new DesignMessage();
            hsSpec.Text = DesignMessageResource.EcoModeNotAvailable;
            hsSpec.Type = DesignMessage.DesignMessageTypes.Info;
            hsSpec.Category = DesignMessage.DesignMesssageCategory.Efficiency;
            // An Info message in the Efficiency category, shown through the generic custom-message
            // behaviour.
            CustomMessagesBehavior = new CustomMessageGeneric(hsSpec);

            SchematicName = "TPS53355";
            
            // The mapper must exist before InitializeXamlSchematic adds sockets to it, which is
            // why these two lines come in this order.
            _xamlMap = new XamlMapper();
            InitializeXamlSchematic();

            // The default spec has one channel, and its channel 0 entry is filled by SetChannel
            // below. Until then the spec has no channel data.
            _DesignSpecDefaults = new DesignInput(
                1,                                              // Number of Chanels
                DesignPriorities.Efficiency,    // Design Preference

                ElementTypes.CapCeramic,        // Input Cap Type
                false,                          // Input Cap Need Duplicate

                true,                           // Need ESR
                false,                          // ESR Need Duplicate

                true,                           // Need Cap Derating Temp
                0.0028,                         // Cap Dearing Temp

                true,                           // Need Cap Derating Voltage
                25,                             // Cap Derating Voltage

                500000,                         // Min Switching Freq

                ControllerApplicationTypes.Simple,  // Custom part properties used during design
                0.0);                               // HSA Disable V2Vref Ratio;

            DesignInputChannel theChannel0Defaults = new DesignInputChannel(
                1.2,
                2.5,
                5.5,
                3.0,
                0.001,
                3.0,
                1.755,
                0.35,
                10,
                4,
                10,
                30,
                0.0);

            _DesignSpecDefaults.SetChannel(0, theChannel0Defaults);
        }

        /// <summary>
        /// Adds sockets 0 to 23 in index order. Only the controller U1 is added with the last flag
        /// set to true. R10 and R12 are the OuputVoltageDivider sockets that
        /// SetOutputVoltageDivider looks up by role.
        /// </summary>
        protected void InitializeXamlSchematic()
        {            
            this._xamlMap.Add(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            this._xamlMap.Add(1, "C9", ElementRoles.CapacitorVBias, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(2, "C19", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(3, "C11", ElementRoles.CapacitorOvth1, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(4, "C8", ElementRoles.CapacitorVINAFilter, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(5, "C7", ElementRoles.CapacitorVdd, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(6, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            this._xamlMap.Add(7, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            this._xamlMap.Add(8, "R14", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(9, "R13", ElementRoles.ResistorSlowStart, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(10, "C5", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            this._xamlMap.Add(11, "C12", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            this._xamlMap.Add(12, "C16", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            this._xamlMap.Add(13, "R9", ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(14, "C10", ElementRoles.CapacitorBoost, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(15, "R1", ElementRoles.ResistorTh2, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(16, "R4", ElementRoles.ResistorENABLEPullUp, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(17, "R10", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider, false);
            this._xamlMap.Add(18, "R7", ElementRoles.ResistorSYNC, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(19, "R12", ElementRoles.ResistorCompBotDivider, SocketTypes.OuputVoltageDivider, false);
            this._xamlMap.Add(20, "R5", ElementRoles.ResistorTh1, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(21, "R3", ElementRoles.ResistorTh3, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(22, "R8", ElementRoles.ResistorBoost, SocketTypes.OnlyLabelCanBeChanged, false);
            this._xamlMap.Add(23, "R6", ElementRoles.ResistorVddFilter, SocketTypes.OnlyLabelCanBeChanged, false);            
            
            // Validate runs after every Add so that it checks the whole map at once.
            _xamlMap.Validate();
        }

        public override bool SkipLoopCalculations()
        {
            return true;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Places fixed-value parts. The resistor calls target channel 0, while the capacitor calls
        /// use channelNumber. If any call throws, the result becomes a failure, but selections made
        /// before the throw are not undone.
        /// </summary>
        protected override OperationResult Decouple(int channelNumber)
        {
            var result = new OperationResult(true, "Decoupled pass.");
            try
            {
                this.SelectVirtualResistorForRole(0, ElementRoles.ResistorVddFilter, 2.05, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
                this.SelectVirtualResistorForRole(0, ElementRoles.ResistorBoost, 3.01, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
                this.SelectVirtualResistorForRole(0, ElementRoles.ResistorENABLEPullUp, 1000, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
                this.SelectVirtualResistorForRole(0, ElementRoles.ResistorPowerGood, 100000.0, Resistor.SixteenthWatt, ToleranceSpecifications.FivePercent);

                this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVINAFilter, 1E-06, 45.0, ToleranceSpecifications.TwentyPercent);
                this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVdd, 4.7E-06, 20.0, ToleranceSpecifications.TwentyPercent);
                this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoost, 2.2E-09, 45.0, ToleranceSpecifications.TwentyPercent);
                this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVBias, 1E-07, 45.0, ToleranceSpecifications.TwentyPercent);
                this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorByPass, 1E-09, 45.0, ToleranceSpecifications.TwentyPercent);

                this.SelectVirtualResistorForRole(0, ElementRoles.ResistorTh1, 100000.0, Resistor.SixteenthWatt, ToleranceSpecifications.FivePercent);

                var vinMax = _DesignSpecToUse.GetChannel(channelNumber).VinMax;
                // The bounds are inclusive: VinMax of 10 or 15 gives 200 k, while 9.9 or 15.1
                // gives 100 k.
                if (vinMax >= 10.0 && vinMax <= 15.0)
                {
                    this.SelectVirtualResistorForRole(0, ElementRoles.ResistorTh3, 200000.0, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
                }
                else
                {
                    this.SelectVirtualResistorForRole(0, ElementRoles.ResistorTh3, 100000.0, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
                }

            }
            catch
            {
                result = new OperationResult(false, "Decouple failed.");
            }

            return result;
        }



        /// <summary>
        /// Works on channel 0 only. The &amp;&amp; short-circuits, so a failed current-sense step
        /// skips the divider and the theInductor.Value read. That matters when the inductor socket
        /// is empty: CalculateResistorCurrentSense then returns false instead of the code
        /// dereferencing null.
        /// </summary>
        protected override OperationResult SetExtraComponents()
        {
            var result = new OperationResult(false, "Extra component selection failed.");
            var channelNum = 0;
            var theInductor = (Inductor)Channels.getSocketComponent(channelNum, ElementRoles.Inductor);
            var complete = this.CalculateResistorCurrentSense(channelNum, theInductor).Success &&
                           this.SetOutputVoltageDivider(channelNum).Success &&
                           this.CalculateRtripResistorValue(channelNum, theInductor.Value).Success;

            if (complete)
            {
                result = new OperationResult(true, "Extra component selection complete.");
            }

            return result;
        }

        /// <summary>
        /// Sizes the SYNC resistor and the Ovth1 capacitor from the inductor value, the total
        /// derated output capacitance and the on-time sw = DutyCycleMax / FrequencySwitching. If
        /// there is no inductor, or sw is NaN, infinite or not positive (for example when the
        /// frequency is 0), it returns a failure with an empty message and selects nothing.
        /// </summary>
        protected OperationResult CalculateResistorCurrentSense(int channelNumber, Inductor inductor)
        {
            var result = new OperationResult(false, string.Empty);
            if (inductor != null)
            {
                var coefficient = this.GetCoefficient(channelNumber);
                var cVthl1 = 22.0 / 1000000000.0;
                var fsw = _DesignSpecToUse.FrequencySwitching;
                var dmax = Channels.getCalculation(channelNumber).DutyCycleMax;
                var sw = dmax / fsw;

                if (!double.IsNaN(sw) && !double.IsInfinity(sw) && sw > 0)
                {
                    // If neither output-capacitor socket holds a component,
                    // GetTotalOutputCapacitorValue returns 0, so ivthMax and the resistor target
                    // are both 0.
                    var ivthMax = inductor.Value * GetTotalOutputCapacitorValue(channelNumber) * 2.0;
                    var ovthl = cVthl1 * coefficient * sw * 0.9;
                    var rsync = ivthMax / ovthl;
                    // Rounded down to a standard value, so the resistor never exceeds the computed
                    // ratio.
                    rsync = DesignCalculations.FindStandardValueResistor(rsync, StandardValueOptions.FindSmaller);

                    this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorSYNC, rsync, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);

                    var minVin = _DesignSpecToUse.GetChannel(channelNumber).VinMax;
                    var targetVout = _DesignSpecToUse.GetChannel(channelNumber).Vout;
                    // Uses VinMax and the rounded rsync. ovcl1 below uses the original 22e-9, not
                    // any scaled capacitance.
                    var ovth = (minVin - targetVout) * sw;
                    var ovcl1 = cVthl1 * rsync;
                    if ((ovth / ovcl1) > 0.05)
                    {
                        // Scales the capacitor so that the ratio falls to 0.05, plus a 10 %
                        // margin. Example: a ratio of 0.1 gives 22e-9 × (0.1 / 0.05) × 1.1 =
                        // 48.4e-9 before the capacitor is selected.
                        cVthl1 = cVthl1 * (ovth / (ovcl1 * 0.05)) * 1.1;
                    }
                    this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorOvth1, cVthl1, 45.0, ToleranceSpecifications.TwentyPercent);
                    result = new OperationResult(true, string.Empty);
                }
            }

            return result;
        }

        /// <summary>
        /// Starts as a failure and becomes a success only when both divider sockets exist, the
        /// bottom default is not null and the ideal top value is finite.
        /// </summary>
        protected OperationResult SetOutputVoltageDivider(int channelNumber)
        {
            var result = new OperationResult(false, DesignMessageResource.ResistorDividerTopSelectionFailed);
            var botResistor = Channels.getSocket(channelNumber, ElementRoles.ResistorCompBotDivider);

            if (botResistor != null)
            {

                if (this.ResistorDividerBotValueDefault != null)
                {
                    // The bottom resistor is rounded to the closest standard value, but the top
                    // calculation below still uses the unrounded default.
                    var rBotStandard = DesignCalculations.FindStandardValueResistor((double)this.ResistorDividerBotValueDefault, StandardValueOptions.FindClosest);
                    this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorCompBotDivider, rBotStandard, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
                    var spec = _DesignSpecToUse;
                    var channel = spec.GetChannel(channelNumber);
                    var voutNom = channel.Vout;
                    // Example: Vout 1.2 and Vref 0.6 give (1.2 − 0.6) / 0.6 × 10000 = 10 k. A Vref
                    // of 0 makes the value infinite or NaN, so no top resistor is placed.
                    var idealRTop = (voutNom - _Controller.Vref) / _Controller.Vref * (double)this.ResistorDividerBotValueDefault;

                    if (!double.IsNaN(idealRTop) && !double.IsInfinity(idealRTop))
                    {
                        var rTopSocket = Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
                        if (rTopSocket != null)
                        {
                            // Rounded down, which keeps the top resistor at or below the ideal
                            // value.
                            var rTopStandard = DesignCalculations.FindStandardValueResistor(idealRTop, StandardValueOptions.FindSmaller);

                            this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorCompTopDivider, rTopStandard, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);

                            result = new OperationResult(true, DesignMessageResource.ResistorDividerTopSelectionComplete);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Subtracts a term built from the inductor, frequency, VinMax and Vout from 1.3 × IoutMax,
        /// then scales by 32 × 1.6 / 10.6 × 1000. Example: IoutMax 20, L 1e-6, f 500e3, VinMax 12,
        /// Vout 1.2 give (26 − 1 × 1.08) × 51.2 / 10.6 × 1000 ≈ 120.4 k before rounding to the
        /// closest standard value.
        /// </summary>
        protected OperationResult CalculateRtripResistorValue(int channelNumber, double inductorValue)
        {
            var iout = _DesignSpecToUse.GetChannel(channelNumber).IoutMax * 1.3;
            var vinMax = _DesignSpecToUse.GetChannel(channelNumber).VinMax;
            var vout = _DesignSpecToUse.GetChannel(channelNumber).Vout;
            var freq = _DesignSpecToUse.FrequencySwitching;
            var idsh = 1.6;
            var idth = (iout - 1.0 / (2.0 * inductorValue * freq) * ((vinMax - vout) * vout / vinMax)) * 32.0 * idsh;
            var ilim = idth / 10.6; 
            var rtrip_ = DesignCalculations.FindStandardValueResistor((ilim * 1000), StandardValueOptions.FindClosest);

            this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorTh2, rtrip_, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);

            // Always reports success. Input that is not finite is not checked here before the
            // value goes to the rounding call.
            return new OperationResult(true, string.Empty);
        }

        /// <summary>
        /// Vout bands: Vout ≤ 1.8 gives 2.0, values strictly between 1.8 and 3.3 give 3.0, and 3.3
        /// or more gives 4.0. For example, 1.8 gives 2.0, 2.5 gives 3.0 and 3.3 gives 4.0.
        /// </summary>
        protected double GetCoefficient(int channelNumber)
        {
            var vout = _DesignSpecToUse.GetChannel(channelNumber).Vout;
            var coefficient = 2.0;
            if (vout > 1.8 && vout < 3.3)
            {
                coefficient = 3.0;
            }
            else if (vout >= 3.3)
            {
                coefficient = 4.0;
            }

            return coefficient;
        }

        /// <summary>
        /// Sums derated value × quantity over the bulk and high-frequency output capacitor sockets.
        /// Empty sockets add nothing.
        /// </summary>
        protected double GetTotalOutputCapacitorValue(int channelNumber)
        {
            var result = 0.0;
            var outSocket = Channels.getSocket(channelNumber, ElementRoles.CapacitorOutBulk);
            if (outSocket != null && outSocket.Component != null)
            {
                result = outSocket.ValueDerated * outSocket.Component.Quantity;
            }

            var outHighFreq = Channels.getSocket(channelNumber, ElementRoles.CapacitorOutHighFreq);
            if (outHighFreq != null && outHighFreq.Component != null)
            {
                result += outHighFreq.ValueDerated * outHighFreq.Component.Quantity;
            }

            return result;
        }

        protected override OperationResult UpdateVoltageCalculations(int channelNumber)
        {
            // The base update runs first. The checks below only lower its Success flag and append
            // messages.
            var opResult = base.UpdateVoltageCalculations(channelNumber);

            var vinMax = _DesignSpecToUse.GetChannel(channelNumber).VinMax;
            var vinMin = _DesignSpecToUse.GetChannel(channelNumber).VinMin;
            // The calculator gets the midpoint of the input range. Example: VinMin 8 and VinMax 14
            // give Vin 11.
            _fallTimeCalculator.Vin = (vinMax + vinMin) / 2;
            _fallTimeCalculator.Vout = _DesignSpecToUse.GetChannel(channelNumber).Vout;

            var highSideMosFET = (MosFET)Channels.getSocketComponent(channelNumber, ElementRoles.MosFETHighSide);
            // A missing high-side FET marks failure, but the low-side FET is still processed.
            if (highSideMosFET == null)
            {
                opResult.Success = false;
                opResult.AddToUserMessage("UpdateVoltageCalculations failed.  No high-side MosFET in socket.");
            }
            else
            {                
                highSideMosFET.FallTime = _fallTimeCalculator.CalculateFallTime();
                opResult.AddToUserMessage("UpdateVoltageCalculations used to set VinNom for FallTimeCalculator");
            }

            var lowSideMosFET = (MosFET)Channels.getSocketComponent(channelNumber, ElementRoles.MosFETLowSide);
            if (lowSideMosFET == null)
            {
                opResult.Success = false;
                opResult.AddToUserMessage("UpdateVoltageCalculations failed.  No low-side MosFET in socket.");
            }
            else
            {
                // Both FETs get the same value because the calculator inputs do not change between
                // the two calls.
                lowSideMosFET.FallTime = _fallTimeCalculator.CalculateFallTime();
                opResult.AddToUserMessage("UpdateVoltageCalculations used to set VinNom for FallTimeCalculator");
            }
            

            return opResult;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Reports success without selecting any compensation parts.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputsSpecifications, int channelNumber, DesignPreference thePrefs)
        {
            return new OperationResult(true, "Compensation components not needed.");
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            var voutNom = _DesignSpecToUse.GetChannel(channelNumber).Vout;
            var iout = _DesignSpecToUse.GetChannel(channelNumber).IoutMax;

            try
            {
                // Example: 1.2 V at 30 A takes the second branch. Any Vout of 2.0 or more takes
                // the last branch whatever the current.
                if (voutNom < 2.0 && iout <= 25.0)
                {
                    this.SetInductorSocket("PA0513.441NLT", channelNumber, ElementRoles.Inductor, 1);
                }
                else if (voutNom < 2.0 && iout > 25.0)
                {
                    this.SetInductorSocket("SC5021-R50M", channelNumber, ElementRoles.Inductor, 1);
                }
                else
                {
                    this.SetInductorSocket("PCMC135T-R82MF", channelNumber, ElementRoles.Inductor, 1);
                }

                return new OperationResult(true, DesignMessageResource.InductorSelectionComplete);
            }
            catch
            {
                // Any exception from SetInductorSocket turns into a failure result.
                return new OperationResult(false, DesignMessageResource.InductorSelectionFailed);
            }
        }

        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
        {
            var result = new OperationResult(false, DesignMessageResource.SlowStartCalculationsFailed);

            // The default applies unless a positive user value or a positive working-spec value
            // overrides it. The user value takes precedence.
            var targetStartTime = _DesignSpecDefaults.SoftStartTime;
            if (this._DesignSpecUserInput.SoftStartTime > 0.0 &&
                this._DesignSpecUserInput.SoftStartTime != null)
            {
                // The user value is scaled by 1e-6, so it is taken in microseconds. Example: 2000
                // gives 0.002.
                targetStartTime = this._DesignSpecUserInput.SoftStartTime.Value * 0.000001;
            }
            else if (this._DesignSpecToUse.SoftStartTime > 0.0)
            {
                targetStartTime = this._DesignSpecToUse.SoftStartTime;
            }

            // Start times outside the bands below, at 5.6 ms or more or under 0.7 ms, keep 475 k.
            // Example: 0.002 falls in [0.0014, 0.0028), so 100 k is used.
            var rss = 475000.0;

            if (targetStartTime >= 0.00280 && targetStartTime < 0.00560)
            {
                rss = 200000.00;
            }
            else if (targetStartTime >= 0.00140 && targetStartTime < 0.00280)
            {
                rss = 100000.00;
            }
            else if (targetStartTime >= 0.00070 && targetStartTime < 0.00140)
            {
                rss = 39000.00;
            }

            var rslowStartSocket = Channels.getSocket(channelNumber, ElementRoles.ResistorSlowStart);
            if (rslowStartSocket != null)
            {
                // Rounding happens only after the socket is confirmed to exist. With no socket,
                // the result stays a failure and nothing is placed.
                rss = DesignCalculations.FindStandardValueResistor(rss, StandardValueOptions.FindClosest);
                this.SetResistorSocket(channelNumber, ElementRoles.ResistorSlowStart, rss, Resistor.SixteenthWatt,
                                       ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

                rslowStartSocket.Target.IsNeeded = true;
                result = new OperationResult(true, DesignMessageResource.SlowStartCalculationsComplete);
            }

            return result;
        }

        protected override double AnalysisCalculateSoftStartNom()
        {
            var result = 0.0;
            var rss = (Resistor)(Channels.getSocketComponent(0, ElementRoles.ResistorSlowStart));
            // No soft-start resistor in the socket returns NaN rather than zero, so callers can
            // tell "not calculated" from a zero-length start.
            if (rss == null)
            {
                result = double.NaN;
            }
            else
            {
                // The inverse of the bands in CalculateSpecForSlowStartComponentSelection: 39 k,
                // 100 k, 200 k and 475 k give 0.7, 1.4, 2.8 and 5.6 ms, returned in seconds.
                var tstart_ms = rss.Value < 70000.0 ? 0.7 : rss.Value < 150000.0 ? 1.4 : rss.Value < 300000.0 ? 2.8 : 5.6;
                result = tstart_ms * 0.001;
            }

            return result;
        }

        /// <summary>
        /// Maps the switching frequency to a timing resistor by band. Example: 800 kHz gives 124 k.
        /// Frequencies outside 300 kHz to 850 kHz leave rTiming at 0.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int channelNumber)
        {
            var result = new OperationResult(false, DesignMessageResource.TimingResistorCalculationsFailed);

            var rTimingSocket = Channels.getSocket(channelNumber, ElementRoles.ResistorTiming);
            if (rTimingSocket != null)
            {
                rTimingSocket.Target.IsNeeded = true;
                var freq = this._DesignSpecToUse.FrequencySwitching;
                var rTiming = 0.0;
                if (freq >= 750000.00 && freq < 850000.00)
                {
                    rTiming = 124000.0;
                }
                else if (freq >= 650000.00 && freq < 750000.00)
                {
                    rTiming = 866000;
                }
                else if (freq >= 500000.00 && freq < 650000.00)
                {
                    // Not a resistance to place. It is a marker that the check below turns into an
                    // open (unpopulated) resistor.
                    rTiming = 1000000000000000000.0;
                }
                else if (freq >= 400000.00 && freq < 500000.00)
                {
                    rTiming = 619000;
                }
                else if (freq >= 300000.00 && freq < 400000.00)
                {
                    rTiming = 187000;
                }

                if (rTiming == 0.0)
                {
                    // The 0 case comes from a frequency matched by no band, and it selects an
                    // empty resistor.
                    this.SelectEmptyResitorForRole(channelNumber, ElementRoles.ResistorTiming);
                }
                else if (rTiming == 1000000000000000000.0)
                {
                    this.SelectOpenResitorForRole(channelNumber, ElementRoles.ResistorTiming);
                }
                else
                {
                    SetResistorSocket(channelNumber, ElementRoles.ResistorTiming, rTiming, Resistor.SixteenthWatt,
                                      ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);
                }

                // Once the socket exists, every band, including the empty and open cases, reports
                // success.
                result = new OperationResult(true, DesignMessageResource.TimingResistorCalculationsComplete);
            }
            else
            {
                result = new OperationResult(false, DesignMessageResource.TimingResistorCalculationsFailed);
            }

            return result;
        }

        /// <summary>
        /// The low-side and high-side FETs return the same 0.92 factor.
        /// </summary>
        public override double PercentageCorrectionForLowsideFetTemperature()
        {
            return 0.92;
        }

        public override double PercentageCorrectionForHighsideFetTemperature()
        {
            return 0.92;
        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int channelNumber, DesignCalculations designCalculations)
        {
            const string def1stPartNumber = "GRM32ER61C226KE20L";
            // Puts this fixed part number into the input high-frequency socket, with 4 as the
            // count argument. The design inputs are not consulted.
            return this.SetCapacitorSocket(def1stPartNumber, channelNumber, ElementRoles.CapacitorInHighFreq, 4);
        }

        #endregion
        
        /// <summary>
        /// Fall-time calculator for the TPS53355.
        /// </summary>
        protected class TPS53355FallTimeCalculator : IFallTimeCalculator
        {
            /// <summary>
            /// Set by UpdateVoltageCalculations to the midpoint of VinMin and VinMax, not to a
            /// single operating point.
            /// </summary>
            public double Vin { get; set; }

            public double Vout { get; set; }

            /// <summary>
            /// Both inputs start at 0. A call to CalculateFallTime before they are set therefore
            /// returns 0.
            /// </summary>
            public TPS53355FallTimeCalculator()
            {
                Vin = 0;
                Vout = 0;
            }

            public double CalculateFallTime()
            {
                // A linear fit in Vin and Vout. Example: Vin 11 and Vout 1.2 give 10.8686 − 0.5527
                // ≈ 10.316, which the 1e-9 scaling below turns into about 1.03e-8.
                double result = (0.988051175 * Vin) + (-0.460579463335132 * Vout);

                return result*0.000000001;
            }
        }
    }
}
