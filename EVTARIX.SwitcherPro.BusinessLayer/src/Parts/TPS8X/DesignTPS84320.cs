/*
 * Defines a buck design for the TPS84320 module, with a fixed internal inductor. The constructor
 * builds a ten-socket schematic map keyed by element role and sets default input limits. The
 * overridden selection steps then fill each socket from fixed part strings, from table rows chosen
 * by Vout, or from threshold lookups rather than general formulas. Most steps read Vout from
 * _DesignSpecToUse, but the UVLO step reads VinMin from _DesignSpecUserInput, so both specs must
 * be filled before those steps run. Loop and efficiency calculations are turned off, and
 * DesignInputChecks gates the whole flow.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
    public class DesignTPS84320 : DesignBuckWithXamlMap
    {
        #region Constructor
        public DesignTPS84320()
        {
            // All setup lives in Init, so constructing the object is enough to get a mapped
            // schematic and populated defaults.
            Init();
        }

        private void Init()
        {
            // SchematicName is assigned before InitializeXamlSchematic runs, so the map is built
            // while the name is already set.
            this.SchematicName = "TPS84320";
            InitializeXamlSchematic();
            // Both gate-voltage behaviors use the same Vin-equal model for the high-side and
            // low-side switches.
            this.GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            this.GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            this.CustomMessagesBehavior = new CustomMessagesTPS84320("TPS84320EVM");

            DesignInputChannel inputChannel1 = new DesignInputChannel(
                3.35, 4.5, 14.5,      // EffIMin, VinMin, VinMax
                6,                     // IoutMax
                0.1, 4,                  // VoutMin, VoutMax
                0.067, 0.19,           // RippleCurrentFraction, RippleVoltageFraction
                10, 4, 10, 60        // TONMin(not required), COUT, NumParallelOutputCaps, LoadResistance
                );

            // Channel limits are attached afterwards through SetChannel(0, …), so channel index 0
            // is the one that carries them. DesignInputChecks below also reads only channel 0.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, true, 0.0028, true, 4, 330000, ControllerApplicationTypes.Simple);
            _DesignSpecDefaults.SetChannel(0, inputChannel1);
        }
        #endregion

        #region Design initalization

        private void InitializeXamlSchematic()
        {

            // The map is cleared before the entries are added, so a repeated call rebuilds it
            // instead of appending duplicates. Validation runs only after all ten sockets are
            // added.
            XamlMapClear();
            // Only the controller entry passes the extra true flag. Sockets marked
            // OnlyLabelCanBeChanged (R1 onward) are the ones this class computes values for.
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            XamlMapAdd(2, "C2", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            XamlMapAdd(3, "C9", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            XamlMapAdd(4, "C10", ElementRoles.CapacitorOutBulk, SocketTypes.Normal);
            XamlMapAdd(5, "R1", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(6, "R2", ElementRoles.ResistorCompExtraR, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(7, "C8", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(8, "R12", ElementRoles.ResistorUVLOTopDivider, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(9, "R14", ElementRoles.ResistorUVLOBotDivider, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapValidate();
        }





        #endregion


        #region Private methods (including selection for the element)

        /// <summary>
        /// The user interface for this device will skip the Loop Analysis Section.
        /// </summary>
        /// <returns></returns>
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        public override bool DisplayLoopMeasuredData()
        {
            return true;
        }

        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        /// <summary>
        /// Picks a table row from Vout for a fixed capacitor part. For example, Vout 5 gives row 1,
        /// 3.3 gives row 2, 1.8 gives row 3 and 1.0 gives row 4. Vout below 0.8 matches no branch
        /// and keeps the initial row 1.
        /// </summary>
        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            int TableRow = 1;
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            if (Vout >= 4) TableRow = 1;
            else if (Vout >= 3 && Vout < 4) TableRow = 2;
            else if (Vout >= 1.2 && Vout < 3) TableRow = 3;
            else if (Vout >= 0.8 && Vout < 1.2) TableRow = 4;

            // The channel index is passed through, unlike SelectCapacitorInputBulk, which always
            // targets channel 0.
            return SetCapacitorSocket("GRM32ER60J476M", ChannelNum, ElementRoles.CapacitorOutBulk, TableRow);

        }
        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {

            int TableRow = 1;
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            // At Vout of 4 V or more, no table row is used. A virtual capacitor is selected
            // instead, with a near-zero target ESR and a 25-ohm ceiling.
            if (Vout >= 4)
            {
                double targetESR = 0.00000000000000001;  //no ESR required
                double ESRMax_Target = 25; //25Ohm max
                return SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOutHighFreq, targetESR, ESRMax_Target, ToleranceSpecifications.TenPercent);
            }

            // The rows here are shifted by one compared with SelectCapacitorOutput, because the 4
            // V-and-up band has already returned. For example, Vout 3.3 gives row 1 and 1.0 gives
            // row 3. Below 0.8 the row stays at 1.
            if (Vout >= 3 && Vout < 4) TableRow = 1;
            else if (Vout >= 1.2 && Vout < 3) TableRow = 2;
            else if (Vout >= 0.8 && Vout < 1.2) TableRow = 3;

            return SetCapacitorSocket("GRM32ER60J476M", ChannelNum, ElementRoles.CapacitorOutHighFreq, TableRow);
        }
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // Always uses row 2 of a fixed part, whatever the input conditions.
            return SetCapacitorSocket("GRM32ER61E226K", ChannelNum, ElementRoles.CapacitorInHighFreq, 2);
        }

        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            // The bulk input capacitor takes no channel number and is always placed on channel 0,
            // row 1.
            return SetCapacitorSocket("16TQC68M", 0, ElementRoles.CapacitorInBulk, 1);
        }
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult result = new OperationResult(true, "\nDecouple routine started.");
            // This writes to the defaults, not to _DesignSpecToUse, so it changes the
            // switching-frequency default seen by any later step that reads _DesignSpecDefaults.
            _DesignSpecDefaults.FrequencySwitching = 100; //this will allow us a pass on the upper bound
            Socket CompExtraRSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
            //some basic setting of resistor needs that don't change
            CompExtraRSocket.Target.WattageMax = 0.0625;

            double CompExtraR_Target = 330000;
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            if (Vout > 0.8)
            {
                // Sizes the resistor against a 0.8 V reference. For example, Vout 3.3 gives
                // 3.3/0.8 − 1 = 3.125, and 1430/3.125 ≈ 457.6 ohms, before rounding to the closest
                // standard value. The Vout > 0.8 guard keeps the divisor from reaching zero or
                // going negative.
                CompExtraR_Target = 1430 / (Vout / 0.8 - 1);
                CompExtraRSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(CompExtraR_Target, StandardValueOptions.FindClosest);

                result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompExtraR, CompExtraRSocket.Target.ValueMax, 0.0625, ToleranceSpecifications.OnePercent);
            }
            else
            {
                // At or below 0.8 V the socket is left open, and the open selection's result
                // replaces the starting result.
                result = SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorCompExtraR);
            }

            // The message is appended on both branches, to whichever result was kept.
            result.AddToUserMessage("RSet resistor selected");

            return result;
        }






        /// <summary>
        /// RT will set the minimum off time of the converter.
        /// It will also affect quiescent current, so we allow larger Rt at higher output
        /// voltages.
        ///
        /// For 3.3Vout, we need a valley current that will allow us to handle larger ripple
        /// currents at the higher input voltages the device is rated for on the past. We
        /// can allow the valley current to increase from 3A to 5A by updating the minimum tOff
        /// for the converter to 300 ns. We can then lower the RT resistor to 158K for the new
        /// minimum tOFF setting.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            // Picks the timing resistor by Vout band: 105 k at 5 V and above, 158 k from 3.3 V,
            // and 324 k from 1.2 V. Each is then rounded to the closest standard value.
            OperationResult result = new OperationResult(true, "\nCalculateResistorSpecForTimingResistor routine started.");

            Socket RTSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            //some basic setting of resistor needs that don't change
            RTSocket.Target.WattageMax = 0.0625;



            // IsNeeded is set before the Vout check, so it stays true even on the branch that
            // selects an open resistor.
            RTSocket.Target.IsNeeded = true;

            //Setting the timing for TON/TOFF
            double RTResistor_Target = 100000;
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            if (Vout >= 5)
                RTResistor_Target = 105e3;
            else if (Vout >= 3.3 && Vout < 5)
                RTResistor_Target = 158e3;
            else if (Vout >= 1.2 && Vout < 3.3)
                RTResistor_Target = 324e3;
            else if (Vout < 1.2)
            {
                // The return value of this call is not stored, so for Vout below 1.2 the method
                // returns the starting result plus the appended message.
                SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorTiming);
            }

            // This guard matches the first three bands exactly, so the 100 k initial target is
            // always overwritten before it is used.
            if (Vout >= 1.2)
            {
                RTSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RTResistor_Target, StandardValueOptions.FindClosest);
                result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTiming, RTSocket.Target.ValueMax, 0.0625, ToleranceSpecifications.OnePercent);
            }

            result.AddToUserMessage("RT resistor selected");

            return result;
        }

        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            // No inductor spec is computed, because SelectInductor installs fixed values.
            return new OperationResult(true, "This device has internal inductor.");
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The fixed internal inductor is described as 1.125 µH with 13 milliohms DCR and 12 A
            // for both the RMS and saturation ratings. It is written straight into the Inductor
            // socket of the channel.
            Inductor IndActual = new Inductor();
            IndActual.DCR = 0.013;
            IndActual.Value = 1.125e-6;
            IndActual.RMSCurrentRating = 12;
            IndActual.SatCurrentRating = 12;
            Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, IndActual);

            return new OperationResult(true, "Fixed internal inductor for this device.");

        }

        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // Compensation gets no calculation and always reports success.
            return new OperationResult(true, "No divider.");
        }


        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            OperationResult result = new OperationResult(true, "\nCalculateSpecForUVLOComponentSelection routine started.");

            // The top resistor is always 68.1 k. Only the bottom resistor varies with VinMin, in
            // 0.5 V bands. For example, VinMin 7.2 falls in the 7–7.5 band and gives 14.0 k, which
            // becomes 14000 ohms. The value only increases as VinMin drops, reaching 21.5 k below
            // 5.5 V.
            double RUVLOTop = 68.1; //Input from Datasheet graphs
            double RUVLOBot = 0;
            // VinMin comes from the user-input spec, not from _DesignSpecToUse like Vout does
            // elsewhere in this class.
            double VIN_input = ((_DesignSpecUserInput.GetChannel(ChannelNum).VinMin)).Value;

            if (VIN_input >= 10)
                RUVLOBot = 9.31;
            else if (VIN_input >= 9.5 && VIN_input < 10)
                RUVLOBot = 9.76;
            else if (VIN_input >= 9 && VIN_input < 9.5)
                RUVLOBot = 10.5;
            else if (VIN_input >= 8.5 && VIN_input < 9)
                RUVLOBot = 11.3;
            else if (VIN_input >= 8 && VIN_input < 8.5)
                RUVLOBot = 12.1;
            else if (VIN_input >= 7.5 && VIN_input < 8)
                RUVLOBot = 13.0;
            else if (VIN_input >= 7 && VIN_input < 7.5)
                RUVLOBot = 14.0;
            else if (VIN_input >= 6.5 && VIN_input < 7)
                RUVLOBot = 15.4;
            else if (VIN_input >= 6 && VIN_input < 6.5)
                RUVLOBot = 16.9;
            else if (VIN_input >= 5.5 && VIN_input < 6)
                RUVLOBot = 18.7;
            else if (VIN_input < 5.5)
                RUVLOBot = 21.5;

            // Converting values in kiloOhms to Ohms
            RUVLOTop *= 1000;
            // Both values are scaled here, so the table above is kept in kilo-ohms while the
            // sockets receive ohms.
            RUVLOBot *= 1000;

            // Both divider sockets are found by role and receive only a target value and a wattage
            // limit. Selecting the actual parts is left to later steps.
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(RUVLOTop, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.WattageMax = 0.0625;

            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(RUVLOBot, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.WattageMax = 0.0625;

            result.AddToUserMessage("UVLO component values calculated.");
            return result;
        }

        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {

            // The target starts from the defaults. It is replaced by the user value when one is
            // set; otherwise it is replaced by _DesignSpecToUse when that value is positive. The
            // user value is scaled by 10^-3, while both other sources are scaled by 10^3.
            double TSS_Target = _DesignSpecDefaults.SoftStartTime * Math.Pow(10, 3);

            if (_DesignSpecUserInput.SoftStartTime != null)
            {
                TSS_Target = ((double)_DesignSpecUserInput.SoftStartTime) * Math.Pow(10, -3);
            }
            else
            {
                if (_DesignSpecToUse.SoftStartTime > 0)
                    TSS_Target = ((double)_DesignSpecToUse.SoftStartTime) * Math.Pow(10, 3);
            }

            double CapSS_Target = 0;
            // Steps the capacitor target down through the TSS_Target thresholds. For example, 5
            // falls in the 4.6–6.4 band and gives 10 nF, and 2.0 gives 2.2 nF.
            if (TSS_Target >= 9.8)
                CapSS_Target = 25e-9;
            else if (TSS_Target >= 8.8 && TSS_Target < 9.8)
                CapSS_Target = 22e-9;
            else if (TSS_Target >= 6.4 && TSS_Target < 8.8)
                CapSS_Target = 15e-9;
            else if (TSS_Target >= 4.6 && TSS_Target < 6.4)
                CapSS_Target = 10e-9;
            else if (TSS_Target >= 2.8 && TSS_Target < 4.6)
                CapSS_Target = 4.7e-9;
            else if (TSS_Target >= 1.9 && TSS_Target < 2.8)
                CapSS_Target = 2.2e-9;
            else if (TSS_Target < 1.9)
                CapSS_Target = 0.00000000000000001;

            // Only ValueMax is set on this socket; no wattage or tolerance is specified, unlike
            // the resistor sockets.
            Socket CapSSSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            CapSSSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(CapSS_Target, StandardValueOptions.FindClosest);
            return new OperationResult(true, "Slow Start component values calculated.");


        }

        /// <summary>
        /// A switcher with an internal inductor does not have the properties required
        /// for Average Current Mode calculations.
        /// </summary>
        /// <returns></returns>
        protected override bool HasInternalInductor
        {
            get
            {
                // Always true for this module, matching the fixed inductor written in
                // SelectInductor.
                return true;
            }
        }
        #endregion

        public override bool ShowDefaultInputNominalSwitchingFrequencyInAnalysis()
        {
            return false;
        }

        protected override OperationResult DesignInputChecks()
        {
            // The result starts as a failure, so success here can only come from the base checks
            // at the end.
            OperationResult result = new OperationResult(false, string.Empty);

            DesignInputChannel ch1 = _DesignSpecToUse.GetChannel(0);

            double VinMin = ch1.VinMin;
            double Vout = ch1.Vout;

            double MinVout = 0;

            // A step-up request is rejected first, with its own message, before the headroom rule
            // is applied.
            if (Vout > VinMin)
            {
                result.Success = false;
                result.UserMessage = _Controller.PartNumber + " is a Buck (Step Down) device. Vout must be less than or equal to VinMin.";
                return result;
            }

            // The required VinMin is the larger of Vout + 0.5 V and 4.5 V, rounded to millivolts.
            // For example, Vout 3.3 gives max(3.8, 4.5) = 4.5, so VinMin 4.4 fails. Vout 5
            // requires 5.5.
            MinVout = Math.Round(Math.Max(Vout + 0.5, 4.5), 3);

            if (VinMin < MinVout)
            {
                result.AddToUserMessage("For the given VOut, VInMin must not be less than " + Math.Round(MinVout, 3) + "V.");
                result.Success = false;
                return result;
            }
            // Only inputs that pass both device-specific checks reach the shared base validation.
            return base.DesignInputChecks();
        }
    }
}
