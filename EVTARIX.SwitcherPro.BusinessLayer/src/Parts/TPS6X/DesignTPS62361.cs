/*
 * Sets up a buck design that keeps its own schematic map instead of inheriting one. Init creates
 * the map and registers six positions with their roles and socket types, and all six position and
 * role lookup overrides forward to that map. The design flow places fixed parts for the inductor
 * and the input and output capacitors, and Decouple adds one virtual supply capacitor. The
 * compensation and inductor-spec steps answer with messages only. Loop, efficiency, duty-cycle and
 * minimum on-time output are turned off, and defaults come from one channel set in Init.
 */
using System;
using MelviDor.ModelLibrary;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using MelviDor.PartsLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62361 : DesignBuck
    {
        /// <summary>
        /// Holds the position-to-role table for this design. It is created in Init and read by
        /// every lookup override below, so it must exist before any of them are called.
        /// </summary>
        private XamlMapper _xamlMap; 
        
        public DesignTPS62361()
        {
            this.Init();
        }
        private void Init()
        {
            this.GateVoltageBehaviorHighSide = new GateVoltageIsVin(0);
            this.GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);

            this.SchematicName = "TPS62361";
            // The map must be created before InitializeXamlSchematic runs, because that method
            // adds entries to it; in the reverse order the first Add would hit a null reference.
            this._xamlMap = new XamlMapper();            
            InitializeXamlSchematic();

            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS6236XEVM-655", false);

            //Default design spec
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.00065, true, 25, 2500000, ControllerApplicationTypes.Simple);
            DesignInputChannel theChannel = new DesignInputChannel(1.2, 2.5, 5.5, 3.0, .001, 3.0, 1.755, 0.35, 10, 4, 10, 30);
            this._DesignSpecDefaults.SetChannel(0, theChannel);
        }

        void InitializeXamlSchematic()
        {
            this._xamlMap.Add(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            this._xamlMap.Add(1, "C2", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            this._xamlMap.Add(2, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            // The supply decoupling position uses the OnlyLabelCanBeChanged socket type, and its
            // part comes from Decouple rather than from a selection override.
            this._xamlMap.Add(3, "C4", ElementRoles.CapacitorVdd, SocketTypes.OnlyLabelCanBeChanged, true);
            this._xamlMap.Add(4, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            this._xamlMap.Add(5, "C6", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);

            // Validation runs only after all six entries are in place, so it checks the complete
            // table.
            this._xamlMap.Validate();
        }

        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            // The channel number is not used: the map holds one set of roles, so every channel
            // resolves to the same position.
            return this._xamlMap.GetPartPositionByRole(elementRole);
        }

        public override ElementRoles GetRoleByPartPosition(int elementPositions)
        {
            return this._xamlMap.GetRoleByPartPosition(elementPositions);
        }

        public override string GetDefaultRefDesByPosition(int position)
        {
            return this._xamlMap.GetDefaultRefDesByPosition(position);
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            return this._xamlMap.GetElementPositionsEnumerationArray();
        }

        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            return this._xamlMap.GetSocketReadOnlyInfoByPosition(position);
        }

        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            return this._xamlMap.GetSocketTypeByPosition(position);
        }  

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

        public override bool ShowDutyCycleValueInAnalysis()
        {
            return false;
        }

        public override bool ShowOnTimeMinValueInAnalysis()
        {
            return false;
        }

        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult TheMessages = new OperationResult(true, "");

            OperationResult decoupleResult;
            // Adds a virtual capacitor for the supply pin role at 0.0000001 with twenty percent
            // tolerance. Only its user message is passed on to the result, which starts as success
            // with an empty message.
            decoupleResult = this.SelectVirtualCapacitorForRole( ChannelNum, ElementRoles.CapacitorVdd, 0.0000001, 6.3, ToleranceSpecifications.TwentyPercent);   // 100nF     
            TheMessages.AddToUserMessage(decoupleResult.UserMessage);

            return TheMessages;
        }

        protected override OperationResult SelectInductor(DesignInput designInput, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // A fixed inductor part is placed whatever the input spec or calculations, so no
            // inductor sizing feeds this choice.
            return SetInductorSocket("XFL4020-102ME", channelNumber, ElementRoles.Inductor, 1);

        }

        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput designInput, int channelNumber, DesignPreference designPreference)
        {
                // Reports that a specific inductor is recommended instead of calculating inductor
                // specs, which matches the fixed part in SelectInductor.
                return new OperationResult(true, DesignMessageResource.SpecificInductorRecommended);

        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return SetCapacitorSocket("GCM188R71H104KA57B", ChannelNum, ElementRoles.CapacitorInHighFreq, 1);
        }

        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
     // This override takes no channel number, so the input bulk capacitor is always placed on
     // channel 0. The same part number is used for the output bulk capacitor below.
     return SetCapacitorSocket("GRM188R60J106ME47D", 0, ElementRoles.CapacitorInBulk, 1);
        }

        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return SetCapacitorSocket("GRM188R60J106ME47D", ChannelNum, ElementRoles.CapacitorOutBulk, 1);

        }

        //-------------------------------------------------
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput designInput, int channelNumber, DesignPreference designPreference)
        {
            // Returns success with the internal-compensation message, so no external compensation
            // parts are chosen for this design.
            return new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);    //  Just absorb this message.
        }

    }

}
