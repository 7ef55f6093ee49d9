/*
 * Defines a fixed design recipe for one buck controller. The constructor sets gate-voltage limits,
 * the schematic name, the socket map, the divider defaults, a by-part-number output capacitor and
 * default inputs for channel 0. The overridden steps then fill each socket with a fixed part
 * number, a value picked from Vout bands, or a computed value, and loop calculations are skipped.
 * Decouple selects the small virtual parts and folds every result into one message and success
 * flag. CalculateSpecForCompensationSelection sizes the feedback divider from
 * ResistorDividerBotValueDefault. UpdateVoltageCalculations runs the base calculation before
 * overriding the high-side MOSFET fall time.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gi;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54527 : DesignSWIFTWithXamlMap
    {
        public DesignTPS54527()
            : base()
        {
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 6.0, -0.5, 1.0);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 6.0, -0.5, 1.0);

            SchematicName = "TPS54527";

            // The socket map is built during construction, so subclasses that call base() inherit
            // the same sockets and labels.
            InitializeXamlSchematic();

            // Only the bottom divider has a default. The top resistor is computed from Vout and
            // this bottom value in CalculateSpecForCompensationSelection, which casts it to double
            // and would throw if it were null.
            ResistorDividerTopValueDefault = null;
            ResistorDividerBotValueDefault = 22.1e3;
            
            // The output bulk capacitor is chosen by a fixed part number and quantity instead of a
            // calculated specification.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "C3216X5R0J226M";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 2;

            _DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true,
                false,
                true,
                0.00115,
                true,
                25,
                650000,
                ControllerApplicationTypes.Simple,
                0.0);

            DesignInputChannel ch = new DesignInputChannel(
                3.0,
                4.5,
                18.0,
                5.0,
                0.001,
                10.0,
                1.755,
                0.35,
                10,
                4,
                10,
                30,
                0.0);

            // Only channel 0 receives default channel inputs.
            _DesignSpecDefaults.SetChannel(0, ch);
        }

        private void InitializeXamlSchematic()
        {
            // Every Controller must include the "U1" socket so it can access the associated schematic map
            XamlMapClear();

	        // U1 is the only entry passed the extra true flag. The indices run from 0 to 13
	        // without gaps, and XamlMapValidate runs only after every entry is added.
	        XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            XamlMapAdd(2, "C2", ElementRoles.CapacitorInHighFreq2, SocketTypes.Normal);
            XamlMapAdd(3, "C3", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            // R1 and R2 carry different socket types, and CalculateSpecForCompensationSelection
            // sets both of their targets directly.
            XamlMapAdd(4, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider);
            XamlMapAdd(5, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.Compensation);
            XamlMapAdd(6, "C5", ElementRoles.CapacitorOptional1, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(7, "C6", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(8, "R3", ElementRoles.ResistorENABLEPullUp, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(9, "C7", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(10, "L1", ElementRoles.Inductor, SocketTypes.Normal);
            XamlMapAdd(11, "C8", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            XamlMapAdd(12, "C9", ElementRoles.CapacitorOutBulk, SocketTypes.Normal);
            XamlMapAdd(13, "C4", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged);

            XamlMapValidate();
        }

        #region Loop Calculations
        /// <summary>
        /// Always true, and DesignTPS54528 does not override it, so neither design runs loop
        /// calculations.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }
        #endregion

        #region Select Passive

        protected override OperationResult Decouple(int ChannelNum)
        {
            // Each section below ANDs its result into Success and appends its message. One failed
            // selection does not stop the later ones, but it makes the whole routine report
            // failure.
            OperationResult outResult = new OperationResult(true, "");
            outResult = new OperationResult(true, "\nDecouple Routine Started.");

            OperationResult capacitorResult;
            double value, voltage;

            #region Soft-start

            double Vref = this._Controller.Vref;
            double Vss = 6.0; //Start-up voltage for capacitor (V)
            double Tss = this._DesignSpecToUse.SoftStartTime * 1000; //Target soft-start time (ms)
            double Iss = 1.1; //Soft-start pull-up source current (uA), Refer to TPS54527 Datasheet page 9.
            // e.g. SoftStartTime 0.001 gives Tss 1, and with a Vref of 0.765 the value is 6 * 1 /
            // (1.1 * 0.765) * 1e-9, about 7.13e-9.
            value = ((Vss * Tss) / (Iss * Vref)) * 1e-9;
            voltage = 25;
            capacitorResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, value, voltage, ToleranceSpecifications.TenPercent);
            outResult.AddToUserMessage(capacitorResult.UserMessage);
            outResult.Success = outResult.Success && capacitorResult.Success;
            #endregion

            #region Compensation Feed-Forward

            // Feed-forward and bootstrap values are fixed; among the Decouple capacitors, only the
            // soft-start and bypass values depend on design inputs.
            value = 1E-6;
            voltage = 16.0;
            capacitorResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional1, value, voltage, ToleranceSpecifications.TenPercent);
            outResult.AddToUserMessage(capacitorResult.UserMessage);
            outResult.Success = outResult.Success && capacitorResult.Success;

            #endregion

            #region Bootstrap

            value = 0.1E-6;
            voltage = 50;

            capacitorResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, value, voltage, ToleranceSpecifications.TenPercent);
            outResult.AddToUserMessage(capacitorResult.UserMessage);
            outResult.Success = outResult.Success && capacitorResult.Success;

            #endregion

            #region Bypass Capacitor (C4)

            DesignInput spec = this._DesignSpecToUse;

            DesignInputChannel ch = spec.GetChannel(ChannelNum);
            double Vout = ch.Vout;

            // Bypass value steps with Vout at 1.65, 2.15, 2.9 and 4.15; e.g. Vout 3.3 falls in the
            // 2.9 to 4.15 band and selects 1.8e-11. The 2.15 and 4.15 thresholds match those in
            // SelectInductor.
            if (Vout < 1.65)
            {
                value = 0;      // No Bypass Capacitor
            }
            else if (Vout < 2.15)
            {
                value = 1.0E-11;     // Vout Between 1.65 and 2.150
            }
            else if (Vout < 2.90)
            {
                value = 1.2E-11;     // Vout Between 2.150 and 2.9
            }
            else if (Vout < 4.15)
            {
                value = 1.8E-11;     // Vout Between 2.9 and 4.15
            }
            else
            {
                value = 2.2E-11;     // Vout Higher than 4.15
            }

            voltage = 50;

            capacitorResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, value, voltage, ToleranceSpecifications.TenPercent);
            outResult.AddToUserMessage(capacitorResult.UserMessage);
            outResult.Success = outResult.Success && capacitorResult.Success;

            #endregion

            #region EN/UVLO

            double PullUpResistorValue = 10000;
            double wattage_calc = Resistor.SixteenthWatt;

            capacitorResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorENABLEPullUp, PullUpResistorValue, wattage_calc, ToleranceSpecifications.OnePercent);
            outResult.AddToUserMessage(capacitorResult.UserMessage);
            outResult.Success = outResult.Success && capacitorResult.Success;

            #endregion

            #region Input C2

            value = 0.0;    // Leave blank

            voltage = 50;

            capacitorResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorInHighFreq2, value, voltage, ToleranceSpecifications.TenPercent);
            outResult.AddToUserMessage(capacitorResult.UserMessage);
            outResult.Success = outResult.Success && capacitorResult.Success;

            #endregion

            return outResult;


        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult UpdateVoltageCalculations(int channelNum)
        {
            // The base calculation runs first so its results and messages are kept; this method
            // only adds a fall-time override on top.
            OperationResult outResult = base.UpdateVoltageCalculations(channelNum);

            // VinMax and Vout feed the linear fall-time expression below; e.g. VinMax 18 and Vout
            // 5 give 1e-9 * (2.015 + 11.944), about 13.96e-9.
            double vinMax = this._DesignSpecToUse.GetChannel(channelNum).VinMax;
            double vout = this._DesignSpecToUse.GetChannel(channelNum).Vout;

            MosFET hsfet = (MosFET)this.Channels.getSocketComponent(channelNum, ElementRoles.MosFETHighSide);
            // Without a high-side MOSFET the method returns failure, but it still carries the base
            // result's message.
            if (hsfet == null)
            {
                outResult.Success = false;
                outResult.AddToUserMessage("UpdateVoltageCalculations failed.  No high-side MosFET in socket.");
                return outResult;
            }

            // Custom FXT calculation
            hsfet.FallTime = 1e-9 * ((0.111946950575854 * vinMax) + (2.38894900445196 * vout));

            outResult.AddToUserMessage("UpdateVoltageCalculations custom update for FallTimeCalculator");

            return outResult;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputsSpecifications, int channelNumber, DesignPreference thePrefs)
        {

            double ohms;

            Socket resistorBotDividerSocket = this.Channels.getSocket(channelNumber, ElementRoles.ResistorCompBotDivider);
            // A missing bottom socket is skipped silently, while a missing top socket further down
            // is reported as failure. The bottom target is written before Vout is checked, so it
            // stays set even when the method then fails.
            if (resistorBotDividerSocket != null)
            {
                // ROHMM Buck - Bottom resistor divider is not part of the compensation network
                resistorBotDividerSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor((double)this.ResistorDividerBotValueDefault, StandardValueOptions.FindClosest);
                resistorBotDividerSocket.Target.WattageMax = 1.0 / 16.0;
                resistorBotDividerSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }

            DesignInput spec = this._DesignSpecToUse;
            DesignInputChannel ch = spec.GetChannel(channelNumber);
            double Vout = ch.Vout;
            // A NaN or infinite Vout is rejected before it reaches the standard-value lookup.
            if (double.IsNaN(Vout) || double.IsInfinity(Vout))
            {
                return new OperationResult(false, "Top divider calculation failed: Vout not a valid number.");
            }

            double R2 = (double)this.ResistorDividerBotValueDefault;
            // Divider equation with a 0.765 reference: e.g. Vout 3.3 and the 22.1e3 default give
            // (4.314 - 1) * 22100, about 73.2e3 ohms before rounding to the closest standard
            // value. A Vout below 0.765 makes ohms negative.
            ohms = (((Vout / 0.765) - 1.0) * R2);

            Socket resistorTopDividerSocket = this.Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);

            if (resistorTopDividerSocket != null)
            {
                resistorTopDividerSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(ohms, StandardValueOptions.FindClosest);
                resistorTopDividerSocket.Target.WattageMax = 1.0 / 16.0;
                resistorTopDividerSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }
            else
            {
                return new OperationResult(false, "Top divider calculation failed: resistorTopDividerSocket is null");
            }


            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            DesignInput spec = this._DesignSpecToUse;
            DesignInputChannel ch = spec.GetChannel(channelNumber);
            double vout = ch.Vout;

            // The inductor part is picked from the same Vout bands as the bypass capacitor: below
            // 2.15, below 4.15, and everything above. E.g. Vout 3.3 takes the middle part, and
            // each band uses quantity 1.
            if (vout < 2.15)
            {
                return this.SetInductorSocket("SPM6530T-1R5M", channelNumber, ElementRoles.Inductor, 1);
            }
            else if (vout < 4.15)
            {
                return this.SetInductorSocket("SPM6530T-2R2M", channelNumber, ElementRoles.Inductor, 1);
            }
            else
            {
                return this.SetInductorSocket("SPM6530T-3R3M", channelNumber, ElementRoles.Inductor, 1);
            }
        }

        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            // This override receives no channel number, so the fixed input bulk pair (quantity 2)
            // always goes to channel 0.
            int channelNumber = 0;
            return this.SetCapacitorSocket("C3225X5R1E106K", channelNumber, ElementRoles.CapacitorInBulk, 2);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, int channelNum, DesignCalculations calculationsForSelection)
        {
            // One fixed high-frequency input capacitor is placed on the channel passed in.
            return this.SetCapacitorSocket("C1608JB1H104K", channelNum, ElementRoles.CapacitorInHighFreq, 1);
        }

        #endregion
    }
	
}
