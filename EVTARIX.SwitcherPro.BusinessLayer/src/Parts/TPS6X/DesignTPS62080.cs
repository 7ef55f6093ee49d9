/*
 * Sets up the TPS62080 design on top of DesignBuckWithXamlMap. The constructor runs Init, which
 * names the schematic, builds the socket map, sets the gate-voltage and message behaviours and the
 * divider default, and fills the default DesignInput with one channel. The selection overrides
 * skip the general calculations: the inductor and the capacitors get fixed part numbers, loop and
 * efficiency work is switched off, compensation only calls SetVoltageDividerValues, and Decouple
 * picks the power-good resistor. DesignTPS62082 derives from this class, so this Init runs first
 * there and all these overrides are inherited.
 */
using System;
using MelviDor.PartsLibrary;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62080 : DesignBuckWithXamlMap
    {
        public DesignTPS62080() : base()
        {
            Init();
        }

        /// <summary>
        /// Init is private and non-virtual, so a derived Init does not replace it. Each constructor
        /// in the chain runs its own Init, base first, and the derived one overwrites any field it
        /// sets again.
        /// </summary>
        void Init()
        {
            SchematicName = "TPS62080";
            
            InitializeXamlSchematic();

            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();

            // set default values for the two resistors
            ResistorDividerBotValueDefault = DesignCalculations.FindStandardValueResistor(40E3,StandardValueOptions.FindSmaller);
            // Only the bottom divider resistor gets a default, found with FindSmaller from 40 kΩ;
            // the top one is left null, so it has no default.
            ResistorDividerTopValueDefault = null;

            // Measured-data messages are tied to the label passed here; DesignTPS62082 replaces
            // this behaviour with its own.
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62080EVM", false);

            // Default input for TPS62080

            _DesignSpecDefaults = new DesignInput(1,
                                                  DesignPriorities.Efficiency,
                                                  ElementTypes.CapCeramic,
                                                  false,
                                                  true,
                                                  false,
                                                  true,
                                                  200.0E-6,
                                                  true,
                                                  25,
                                                  2000000,
                                                  ControllerApplicationTypes.Simple,
                                                  00);

            // DesignTPS62082 passes the same thirteen channel values except the first and the
            // seventh.
            DesignInputChannel singleChannel = new DesignInputChannel(2.0, 2.3, 6.0, 1.2, 0.001, 3.0, 1.755, 0.35, 10, 4, 10, 45, 00);

            // Slot 0 is the only channel given defaults here.
            _DesignSpecDefaults.SetChannel(0, singleChannel);                                              
        }

        void InitializeXamlSchematic()
        {
            XamlMapClear();

            // Each entry ties a map index and a schematic label to an element role and a socket
            // type; R1 to R3 are label-only sockets, while U1, C1, L1 and C2 are normal ones.
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(2, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            XamlMapAdd(3, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(4, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(5, "R3", ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(6, "C2", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);

            // The bool from XamlMapValidate is not checked here, so construction goes on whatever
            // it reports.
            XamlMapValidate();
        }

        // we will skip loop calculations due to complexity of TPS62080 part next change its efficiency level is also not required
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        /// <summary>
        /// Together with SkipLoopCalculations and IsEfficiencyCalculated, this turns off loop
        /// analysis, measured loop display and efficiency for this part and for DesignTPS62082,
        /// which inherits all three.
        /// </summary>
        public override bool DisplayLoopMeasuredData()
        {
            return false;
        }

        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput inputSpec, Int32 channelNum, DesignPreference preference)
        {
            // No inductor specs are computed; the success result only carries a message, and
            // SelectInductor below puts in a fixed part.
            return new OperationResult(true, "This part has specific inductor recommended.");
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput inputSpec, Int32 channelNum, DesignCalculations calculationsForSelection)
        {
            // The input spec and the calculations are ignored; one fixed part number goes into the
            // inductor socket of the given channel.
            return this.SetInductorSocket("XFL3012-102MEB", channelNum, ElementRoles.Inductor, 1);
        }

        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, Int32 ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The computed CapSpec is ignored and a fixed part fills the output bulk socket.
            return this.SetCapacitorSocket("GRM21BR60J226M", ChannelNum, ElementRoles.CapacitorOutBulk, 1);
        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, Int32 ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return this.SetCapacitorSocket("GRM188R60J106M", ChannelNum, ElementRoles.CapacitorInHighFreq, 1);
        }
       
        protected override OperationResult Decouple(Int32 ChannelNum)
        {
            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");
                        //Select Power good resitor
            Socket rPowerGood = Channels.getSocket(ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorPowerGood);
            // The power-good socket target is capped at 0.0625 W, and its maximum value is set to
            // the standard value closest to 180 kΩ. That value and wattage are then passed, with
            // one-percent tolerance, to SelectVirtualResistorForRole.
            rPowerGood.Target.WattageMax = 0.0625;
            Double targetSpecimenResistanceValue = 180000.0;                 // 180k
            rPowerGood.Target.ValueMax = DesignCalculations.FindStandardValueResistor(targetSpecimenResistanceValue, StandardValueOptions.FindClosest);
           
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, rPowerGood.Target.ValueMax, 0.0625, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage("R3 resistor selected");
            // A new success result is returned, so the selection result and the messages gathered
            // above, including the start note and the R3 note, do not reach the caller.
            return  new OperationResult(true, String.Empty);
        }
       
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, Int32 ChannelNum, DesignPreference thePrefs)
        {
            Double coupledResistorValue, freeResistorValue;

            // The two out values are not used, and success is reported whatever
            // SetVoltageDividerValues computes.
            SetVoltageDividerValues(ChannelNum, out coupledResistorValue, out freeResistorValue);

            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }
    }
}
