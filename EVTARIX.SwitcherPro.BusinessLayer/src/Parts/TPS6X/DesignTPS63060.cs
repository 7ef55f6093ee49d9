/*
 * Sets up the TPS63060 design on DesignBuckWithXamlMap. Its Init sets both gate-voltage
 * behaviours, the schematic name, a ten-entry socket map and the measured-data messages. The
 * inductor and the three capacitors handled here get fixed part numbers. Inductor specs and
 * compensation are not calculated and only return resource messages, and Decouple adds a Vdd
 * capacitor. Loop, efficiency, duty-cycle and minimum on-time output are all switched off.
 * DesignTPS63061 derives from this class and calls InitializeXamlSchematic again.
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
    public class DesignTPS63060 : DesignBuckWithXamlMap
    {
        public DesignTPS63060() : base()
        {
            Init();
        }

        void Init()
        {
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0d);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0d);
            SchematicName = "TPS63060";

            InitializeXamlSchematic();
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS63060EVM-619", false);
        }

        /// <summary>
        /// This method is protected and returns the validation result. No XamlMapClear call comes
        /// first, so entries are added to whatever map is current; DesignTPS63061 assigns a new
        /// XamlMapper before calling it.
        /// </summary>
        protected bool InitializeXamlSchematic()
        {
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(2, "C2", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            // Indices are passed explicitly: 3 is not used, and 8 is added before 7.
            XamlMapAdd(4, "C4", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(5, "C5", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            XamlMapAdd(6, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            XamlMapAdd(8, "C8", ElementRoles.CapacitorVINAFilter, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(7, "R3", ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(9, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            // R1 alone uses the OuputVoltageDivider socket type; R2, R3 and C8 are label-only.
            XamlMapAdd(10, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider, false);

            return XamlMapValidate();
        }

        // we will skip loop calculations due to complexity of TPS63060 part next change its efficiency level is also not required
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        public override bool DisplayLoopMeasuredData()
        {
            return false;
        }

        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        /// <summary>
        /// This override and the next, with the loop and efficiency overrides above, keep
        /// duty-cycle and minimum on-time values out of the analysis for this part and for
        /// DesignTPS63061.
        /// </summary>
        public override bool ShowDutyCycleValueInAnalysis()
        {
            return false;
        }

        public override bool ShowOnTimeMinValueInAnalysis()
        {
            return false;
        }
        #region methods

        protected override OperationResult Decouple(Int32 ChannelNum)
        {
            OperationResult result = new OperationResult(true,"");

            // select C7 which is a capacitor between Vdd and PGND. 
            OperationResult opResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 0.1e-6, 6.3, ToleranceSpecifications.TwentyPercent);
            // Only the message of the capacitor selection is copied. The result was created as a
            // success and is returned as one, whatever opResult reports.
            result.AddToUserMessage(opResult.UserMessage);
            
            return result;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput designInput, Int32 channelNumber, DesignCalculations calculationsForSelection)
        {
            // The input spec and the calculations are ignored; one fixed part goes into the
            // inductor socket of the given channel.
            return this.SetInductorSocket("XFL4020-102ME", channelNumber, ElementRoles.Inductor, 1);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput designInput, Int32 channelNumber, DesignPreference designPreference)
        {
            // No inductor specs are calculated; the result only carries the resource message, and
            // SelectInductor above puts in the fixed part.
            return new OperationResult(true, DesignMessageResource.SpecificInductorRecommended);
        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, Int32 ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return this.SetCapacitorSocket("GCM188R71H104KA57B", ChannelNum, ElementRoles.CapacitorInHighFreq, 1);
        }

        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            // This override has no channel parameter, so channel 0 is used; the same part number
            // also fills the output bulk socket below.
            return this.SetCapacitorSocket("GRM188R60J106ME47D", 0, ElementRoles.CapacitorInBulk, 1);
        }
       
        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, Int32 ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return this.SetCapacitorSocket("GRM188R60J106ME47D", ChannelNum, ElementRoles.CapacitorOutBulk, 1);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput designInput, Int32 channelNumber, DesignPreference designPreference)
        {
            // Compensation is not calculated at all here, whereas DesignTPS62080 sets divider
            // values; only a resource message is returned.
            return new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);
        }

        #endregion
    }
}
