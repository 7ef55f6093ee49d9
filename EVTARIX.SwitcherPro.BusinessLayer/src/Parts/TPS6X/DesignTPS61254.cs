/*
 * Sets up a boost design whose parts are fixed rather than computed. The constructor runs Init,
 * which names the schematic, maps six schematic positions to element roles, and sets gate-voltage
 * behaviours, resistor-divider defaults, a measured-data message source and a one-channel default
 * design spec. The selection overrides place a named inductor and named input and output
 * capacitors. The inductor-spec and compensation steps only return success with a message. Loop,
 * efficiency, duty-cycle and minimum on-time output are switched off, and decoupling adds nothing.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS61254 : DesignBoostWithXamlMap
    {

        public DesignTPS61254()
        {
            this.Init();
        }

        public void Init()
        {
            this.SchematicName = "TPS61254";

            InitializeXamlSchematic();           // Schematic.
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            // Passing FindSmaller asks the standard-value lookup for a value on the low side of
            // the 40000 request. The top resistor default below is left null, so only the bottom
            // resistor is preset.
            this.ResistorDividerBotValueDefault = DesignCalculations.FindStandardValueResistor(40000, StandardValueOptions.FindSmaller);        // this chip recommends about 45k, 40k is the next lowest standard
            this.ResistorDividerTopValueDefault = null;

            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS61254EVM", false);

            // Default designspec is setup here.
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.0005, true, 25, 3500000, ControllerApplicationTypes.Simple);
            // Only channel 0 receives defaults; SetChannel below stores this channel at index 0 of
            // the default spec.
            DesignInputChannel theChannel = new DesignInputChannel(4.5, 2.3, 6.0, 0.5, .001, 2.15, 1.755, 0.35, 10, 4, 10, 45);
            this._DesignSpecDefaults.SetChannel(0, theChannel);

        }
        protected bool InitializeXamlSchematic()
        {

            // Position indices run 0 to 5 with no gaps, each paired with a schematic reference and
            // a role; the method returns the result of validating the finished table.
            this.XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            this.XamlMapAdd(1, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);

            this.XamlMapAdd(2, "C4", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            this.XamlMapAdd(3, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            this.XamlMapAdd(4, "C3", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            this.XamlMapAdd(5, "C2", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);

            return this.XamlMapValidate();
        }

        //-------------------------------------------------
        public override bool SkipLoopCalculations()
        {
            // Returning true skips the loop calculations; the flags that follow likewise hide loop
            // measured data, efficiency, duty cycle and minimum on-time for this part.
            return true;
        }
        //-------------------------------------------------
        public override bool DisplayLoopMeasuredData()
        {
            return false;
        }
        //-------------------------------------------------
        public override bool IsEfficiencyCalculated()
        {
            return false;
        }
        //-------------------------------------------------
        public override bool ShowDutyCycleValueInAnalysis()
        {
            return false;
        }
        //-------------------------------------------------
        public override bool ShowOnTimeMinValueInAnalysis()
        {
            return false;
        }

        //-------------------------------------------------
        protected override OperationResult Decouple(int ChannelNum)
        {
            // No decoupling part is selected; the result is success with an empty message, so this
            // step adds no user message.
            OperationResult TheMessages = new OperationResult(true, string.Empty);

            return TheMessages;
        }

        //-------------------------------------------------
        protected override OperationResult SelectInductor(DesignInput designInput, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // The inductor is fixed by part number and ignores the design input and calculations,
            // so a change to the input spec does not change this choice.
            return SetInductorSocket("LQM32PN1R0MG0L", channelNumber, ElementRoles.Inductor, 1);
        }
        //-------------------------------------------------
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput designInput, int channelNumber, DesignPreference designPreference)
        {
            return new OperationResult(true, DesignMessageResource.SpecificInductorRecommended);
        }

        //-------------------------------------------------
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return SetCapacitorSocket("GRM155R60J475U", ChannelNum, ElementRoles.CapacitorInHighFreq, 1);
        }
        //-------------------------------------------------
        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // Only the bulk output role gets a part here; the output high-frequency position in
            // the map is not set by this method.
            return SetCapacitorSocket("GRM188R60J106ME84D", ChannelNum, ElementRoles.CapacitorOutBulk, 1);
        }

        //-------------------------------------------------
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput designInput, int channelNumber, DesignPreference designPreference)
        {
            return new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);    //  Just absorb this message.
        }


        //-------------------------------------------------
        protected override void DesignInputAdjustments(Int32 ChannelNum, DesignInputNullable UsersInputSpec)
        {
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);
            // Runs after the base adjustments, so this value is the one left in place. It writes
            // to the default spec for the channel, not to the user's input, and repeats the 2.15
            // given in the channel defaults in Init.
            this._DesignSpecDefaults.GetChannel(ChannelNum).IoutCurrentLimit = 2.15;

        }

    }
}
