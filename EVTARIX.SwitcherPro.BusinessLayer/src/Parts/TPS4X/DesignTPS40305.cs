/*
 * Models a buck converter design built around the TPS40305 controller. The constructor wires the
 * gate-voltage behaviours, finds and loads the schematic for the base part reference, and builds
 * the default design inputs and their single channel. The selection overrides give the engine
 * fixed or derived targets: four decoupling parts with fixed values, a slow-start capacitor sized
 * from the soft-start time, a constant PWM gain, and an LC target at a fifth of the crossover
 * frequency. The remaining methods translate between engine roles, integer part positions, default
 * reference designators, and the editing rules for each socket.
 */
using MelviDor.PartsLibrary;
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.DataSets.Core;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40305 : DesignBuck
    {

        /// <summary>
        /// Paired with ElementPositions by integer value, so the same index gives a part's default
        /// designator: position 4 (CapacitorBoot) maps to "C3", and 13 (CapacitorSlowStart) maps to
        /// "Css". Both enums have 19 members, and reordering either one breaks the pairing.
        /// </summary>
        public enum DefaultRefDes { U1, C7, R3, R5, C3, Q2, C5, Q1, L1, C10, C2, C9, C6, Css, R1, R2, C8, R4, R9 };
        /// <summary>
        /// These integer values are the part positions returned by GetPartPositionByRole and used
        /// to query stored design elements, such as the Controller lookup at position 0 in
        /// SimpleInputPresenter.
        /// </summary>
        public enum ElementPositions { Controller, CapacitorCompC7, ResistorCompR3, ResistorCompR5, CapacitorBoot, MosFETLowSide, CapacitorCompC6, MosFETHighSide, Inductor, CapacitorOutHighFreq, CapacitorOutBulk, CapacitorInHighFreq, CapacitorByPass, CapacitorSlowStart, ResistorCompTopDivider, ResistorCompBotDivider, CapacitorCompC8, ResistorSwitchNode, ResistorBoot };
        
        /// <summary>
        /// The order of steps matters. _SchematicID is assigned before LoadSchematicXamlFile is
        /// called. SetDefaultInputs must run before SetChannel, because it replaces
        /// _DesignSpecDefaults with a new DesignInput; a channel set earlier would be lost with the
        /// old object.
        /// </summary>
        public DesignTPS40305()
        {            
            this.GateVoltageBehaviorHighSide = new GateVoltagetps40303();
            this.GateVoltageBehaviorLowSide = new GateVoltagetps40303();

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter sAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The adapter fills the schematic ID through this ref argument; if it comes back null,
            // reading .Value throws InvalidOperationException.
            int? tempPosition = 0;
            sAdapter.GetDataByBasePartReference("TPS40305", ref tempPosition);
            this._SchematicID = tempPosition.Value;
            LoadSchematicXamlFile();

            
            SetDefaultInputs();
            
            DesignInputChannel channelInput = SetDesignInputForChannel();
            _DesignSpecDefaults.SetChannel(0, channelInput);
            // Both FETs use a gate charge of 30 × 10^-9 = 3.0e-8 C (30 nC).
            this._GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            this._GateChargeUpperFETSpec = 30 * Math.Pow(10, -9);
        }
                
        /// <summary>
        /// Places the LC target at one fifth of the channel's crossover target; for example, a 40
        /// kHz crossover gives 8 kHz.
        /// </summary>
        protected override double CalculateFrequencyLCTarget(int ChannelNum)
        {
            DesignChannelCalculation myCalcs;
            myCalcs = Channels.getCalculation(ChannelNum);
            return (myCalcs.FreqCrossOverTarget * 0.2);
        }

        private DesignInputChannel SetDesignInputForChannel()
        {
            // The arguments are positional, so their order must match the DesignInputChannel
            // constructor's parameter list.
            return new DesignInputChannel(5, 12, 14, 14, 0.001, 10, 0.01, 0.03, 10, 4, 10, 45, 0);                        
        }

        private void SetDefaultInputs()
        {
            // The arguments are positional, so their order must match the DesignInput
            // constructor's parameter list.
            _DesignSpecDefaults = new DesignInput(1,  
                                                  DesignPriorities.Efficiency, ElementTypes.CapCeramic, 
                                                  false, true, true, false, 
                                                  0.008, true, 25, 1200000,
                                                  ControllerApplicationTypes.Simple, 2);
        }


        /// <summary>
        /// Selects four virtual parts with fixed values instead of calculating them: a 0.1 µF, 6.3
        /// V boot capacitor; a 3240 switch-node resistor; a 1 µF, 10 V bypass capacitor; and a 2
        /// boot resistor. The returned result is created as successful, and each selection only
        /// appends its message, so a failed pick does not change Success.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult returnResult = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult selectionResult;

            selectionResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 0.1 * Math.Pow(10, -6), 6.3, ToleranceSpecifications.TenPercent);
            returnResult.AddToUserMessage(selectionResult.UserMessage);

            // `1 / 16f` is float division and yields 0.0625; without the f suffix, integer
            // division would give 0.
            selectionResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 3240, 1 / 16f,  ToleranceSpecifications.OnePercent);
            returnResult.AddToUserMessage(selectionResult.UserMessage);

            selectionResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, 1f * Math.Pow(10, -6), 10.0, ToleranceSpecifications.TenPercent);
            returnResult.AddToUserMessage(selectionResult.UserMessage);

            selectionResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoot, 2, 1 / 16f,  ToleranceSpecifications.OnePercent);
            returnResult.AddToUserMessage(selectionResult.UserMessage);            

            returnResult.AddToUserMessage("Standard Parts Selection Complete.");
            return returnResult;
        }

        /// <summary>
        /// Sizes the slow-start capacitor as time × 10 µA / 0.8. For a soft-start time of 0.004,
        /// that is 0.004 × 0.00001 / 0.8 = 5e-8, or 50 nF, which is then snapped to the closest
        /// standard value. The time comes from _DesignSpecToUse, so that spec must be set before
        /// this runs.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {

            double TypicalSoftStartCurrent = 0.00001;  
            double capValue;
            double SoftStartFactor = 0.8;

            double SoftStartTime;

            SoftStartTime = _DesignSpecToUse.SoftStartTime;
            capValue = (SoftStartTime * TypicalSoftStartCurrent) / SoftStartFactor;

            Socket myS;
            OperationResult selectionResult;
            // The socket's target is updated first (standard value, needed flag, 8 V limit), and
            // the same ValueMax and VoltageMax are then passed to the selection, so both stay
            // consistent.
            myS = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            myS.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(capValue, StandardValueOptions.FindClosest);
            myS.Target.IsNeeded = true;
            myS.Target.VoltageMax = 8;

            selectionResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, myS.Target.ValueMax, myS.Target.VoltageMax, ToleranceSpecifications.TenPercent);

            // On failure, only a fixed message is returned; the selection's own UserMessage is not
            // carried over.
            if (selectionResult.Success == false)
                return new OperationResult(false, "Slow Start Cap Could not be selected.");

            return new OperationResult(true, "Slow Start Cap Value Calculated and selected.");
        }

        /// <summary>
        /// The PWM gain is fixed at 6 and ignores both input-voltage bounds.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return 6;
        }

        /// <summary>
        /// Maps each of the 19 roles used by this design to its ElementPositions value. Any other
        /// ElementRoles member returns -1, so callers must check for -1 before using the result as
        /// a position.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int intRole = -1;

            switch (Role)
            {
                case ElementRoles.Controller:
                    intRole = (int)ElementPositions.Controller;
                    break;                    
                case ElementRoles.CapacitorCompC7:
                    intRole = (int)ElementPositions.CapacitorCompC7;
                    break;
                case ElementRoles.ResistorCompR3:
                    intRole = (int)ElementPositions.ResistorCompR3;
                    break;
                case ElementRoles.ResistorCompR5:
                    intRole = (int)ElementPositions.ResistorCompR5;
                    break;
                case ElementRoles.CapacitorByPass:
                    intRole = (int)ElementPositions.CapacitorByPass;
                    break;
                case ElementRoles.CapacitorCompC6:
                    intRole = (int)ElementPositions.CapacitorCompC6;
                    break;
                case ElementRoles.MosFETHighSide:
                    intRole = (int)ElementPositions.MosFETHighSide;
                    break;
                case ElementRoles.Inductor:
                    intRole = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    intRole = (int)ElementPositions.CapacitorOutHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    intRole = (int)ElementPositions.CapacitorOutBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    intRole = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                case ElementRoles.CapacitorBoot:
                    intRole = (int)ElementPositions.CapacitorBoot;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    intRole = (int)ElementPositions.ResistorCompTopDivider;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    intRole = (int)ElementPositions.ResistorCompBotDivider;
                    break;
                case ElementRoles.CapacitorCompC8:
                    intRole = (int)ElementPositions.CapacitorCompC8;
                    break;
                case ElementRoles.MosFETLowSide:
                    intRole = (int)ElementPositions.MosFETLowSide;
                    break;
                case ElementRoles.ResistorSwitchNode:
                    intRole = (int)ElementPositions.ResistorSwitchNode;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    intRole = (int)ElementPositions.CapacitorSlowStart;
                    break;
                case ElementRoles.ResistorBoot:
                    intRole = (int)ElementPositions.ResistorBoot;
                    break;
                default:
                    intRole = -1;  // ROLE Does Not Exist
                    break;
            }
            return intRole;
        }

        /// <summary>
        /// Casting an int to an enum does not throw in C#, so an out-of-range Pos passes the try
        /// block and falls to the default branch, returning RoleNotDefined. Each defined position
        /// maps back to the same role that GetPartPositionByRole maps it from.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions elementRole;
            try
            {
                elementRole = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles enumRole = ElementRoles.RoleNotDefined;
            switch (elementRole)
            {
                case ElementPositions.Controller:
                    enumRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorCompC7:
                    enumRole = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.ResistorCompR3:
                    enumRole = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResistorCompR5:
                    enumRole = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.CapacitorByPass:
                    enumRole = ElementRoles.CapacitorByPass;
                    break;
                case ElementPositions.CapacitorCompC6:
                    enumRole = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.MosFETHighSide:
                    enumRole = ElementRoles.MosFETHighSide;
                    break;
                case ElementPositions.Inductor:
                    enumRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapacitorOutHighFreq:
                    enumRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    enumRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    enumRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapacitorBoot:
                    enumRole = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.ResistorCompTopDivider:
                    enumRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResistorCompBotDivider:
                    enumRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapacitorCompC8:
                    enumRole = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.MosFETLowSide:
                    enumRole = ElementRoles.MosFETLowSide;
                    break;
                case ElementPositions.ResistorSwitchNode:
                    enumRole = ElementRoles.ResistorSwitchNode;
                    break;
                case ElementPositions.CapacitorSlowStart:
                    enumRole = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.ResistorBoot:
                    enumRole = ElementRoles.ResistorBoot;
                    break;
                default:
                    enumRole = ElementRoles.RoleNotDefined;  // ROLE Does Not Exist
                    break;
            }
            return enumRole;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined accepts only values 0 to 18 here; any other integer yields the
            // literal "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString();
            }
            return "NoRefDes";
        }
        public override Array GetElementPositionsEnumerationArray()
        {
            // Enum.GetValues returns the positions sorted by underlying value, from Controller (0)
            // to ResistorBoot (18).
            return Enum.GetValues(typeof(ElementPositions));
        }


        /// <summary>
        /// Only the Controller position is read-only; every other integer, including undefined
        /// ones, returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool intSocketReadOnly = false;
            ElementPositions elementPos = (ElementPositions)Pos;
            switch (elementPos)
            {
                case ElementPositions.Controller:  // Different type for Controller                    
                    intSocketReadOnly = true;
                    break;                
                default:
                    intSocketReadOnly = false;
                    break;
            }
            return intSocketReadOnly;
        }

        /// <summary>
        /// The five positions filled by Decouple and the slow-start routine with fixed values allow
        /// only label changes. The top divider counts as compensation, while the bottom divider has
        /// its own output-divider type. Every remaining position, plus any undefined integer (the
        /// cast does not throw), is Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions elementPosition;
            try
            {
                elementPosition = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes enumSocketType = SocketTypes.NotDefined;
            switch (elementPosition)
            {                
                case ElementPositions.CapacitorBoot:
                case ElementPositions.CapacitorByPass:
                case ElementPositions.CapacitorSlowStart:
                case ElementPositions.ResistorSwitchNode:
                case ElementPositions.ResistorBoot:
                    enumSocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapacitorCompC7:
                case ElementPositions.ResistorCompR3:
                case ElementPositions.ResistorCompR5:
                case ElementPositions.CapacitorCompC6:
                case ElementPositions.ResistorCompTopDivider:
                case ElementPositions.CapacitorCompC8:
                    enumSocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResistorCompBotDivider:                    
                    enumSocketType = SocketTypes.OuputVoltageDivider;
                    break;
                default:                    
                    enumSocketType = SocketTypes.Normal;
                    break;
            }
            return enumSocketType;
        }
    }
}
