/*
 * Describes the TPS40304 as a buck design. The constructor wires its gate-voltage behavior, looks
 * up its schematic by part reference, and sets default design inputs and FET gate charge.
 * Overrides give the base design flow part-specific rules: the LC target frequency, fixed
 * decoupling and boot parts, slow-start capacitor sizing and a constant PWM gain. The rest maps
 * between element roles, integer part positions, default reference designators and socket types,
 * with the ElementPositions enum as the shared index.
 */
using System;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
        public class DesignTPS40304 : DesignBuck
    {
        public DesignTPS40304()
            : base()
        {
            this.GateVoltageBehaviorHighSide = new GateVoltagetps40303();
            this.GateVoltageBehaviorLowSide = new GateVoltagetps40303();

            // The schematic ID comes back through a nullable ref parameter. If the lookup leaves
            // it null, the cast to int throws InvalidOperationException and construction fails.
            var SchematicDataSet = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicTempID = 0;
            SchematicDataSet.GetDataByBasePartReference("TPS40304", ref schematicTempID);
            _SchematicID = (int)schematicTempID;
            LoadSchematicXamlFile();

            // SetDefaultInputs assigns a new DesignInput to _DesignSpecDefaults, so it must run
            // before SetChannel below. In the reverse order, the channel defaults would land in an
            // object that is then replaced.
            this.SetDefaultInputs();

            DesignInputChannel SpecDefaultsForChannel1 = SetDesignInputForChannel();


            _DesignSpecDefaults.SetChannel(0, SpecDefaultsForChannel1);

            // Both FET gate-charge specs are 30 nC (30 × 10^-9).
            _GateChargeLowerFETSpec = 30.0 * System.Math.Pow(10.0, -9.0);
            _GateChargeUpperFETSpec = 30.0 * System.Math.Pow(10.0, -9.0);
        }

        /// <summary>
        /// Places the LC target at one fifth of the channel's crossover target; for example, a 50
        /// kHz crossover gives 10 kHz.
        /// </summary>
        protected override double CalculateFrequencyLCTarget(int ChannelNum)
        {
            DesignChannelCalculation channel = Channels.getCalculation(ChannelNum);
            return channel.FreqCrossOverTarget * 0.2;
        }
        /// <summary>
        /// Arguments are passed by position, so the trailing comments are the only guide to which
        /// constructor parameter each value fills.
        /// </summary>
        private DesignInputChannel SetDesignInputForChannel()
        {
            return new DesignInputChannel(5, //VoutNominal
                12,     //VinMax
                14,     //VinMin
                14,     //IoutMax
                0.001,   //AlternativeCrossoverFrequency
                10.0,   //Output cap max voltage
                10e-3,    //Inductor Saturation override
                0.03,    //Percentage VoutTol
                10.0,   //Percentage IndRipple override
                4.0,    //Percentage VoutCapESRCompInductorESRDCR
                10.0,    //Percentage VoutCapESRContrib
                45, // //Trise Max
                0   //StartupVoutDischargeCurrent
                );
        }

        /// <summary>
        /// Builds the part-wide defaults, including a 600e3 switching frequency and an emulated
        /// ramp value of 2.0. Each call assigns a fresh object, dropping any channel settings
        /// already stored on _DesignSpecDefaults.
        /// </summary>
        private void SetDefaultInputs()
        {
            _DesignSpecDefaults = new DesignInput(1,
                   DesignPriorities.Efficiency,
                   ElementTypes.CapCeramic,
                   false, //Startup discharge
                   true, //Need higher fSw Margin 
                   true, //Slow Start
                   false, //Use BoundaryMOT
                   0.008, //MOT (Estimated)
                   true, //Huns Rev Ripple Mer
                   25, //RFBLT
                   600e3, //fSw
                   ControllerApplicationTypes.Simple,//Use Emulated RAMP
                    2.0 //Emulated Ramp
           );
        }
        /// <summary>
        /// Picks four fixed-value virtual parts instead of computing them: a 0.1 µF 6.3 V boot
        /// capacitor, a 3240 Ω switch-node resistor, a 1 µF 10 V bypass capacitor and a 2 Ω boot
        /// resistor. Resistors use 0.0625 W and 1 percent, capacitors 10 percent.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // The result starts as a success and each selection only appends its user message, so
            // the returned Success stays true even when a selection reports failure.
            OperationResult Result =
                new OperationResult(true, "\nDecouple Routine Started." );
            OperationResult SelectionResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 0.1e-6, 6.3, ToleranceSpecifications.TenPercent);
            Result.AddToUserMessage(SelectionResult.UserMessage);
            SelectionResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 3240, 0.0625, ToleranceSpecifications.OnePercent);
            Result.AddToUserMessage(SelectionResult.UserMessage);
            SelectionResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, 1e-6, 10, ToleranceSpecifications.TenPercent);
            Result.AddToUserMessage(SelectionResult.UserMessage);
            SelectionResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoot, 2, 0.0625, ToleranceSpecifications.OnePercent);
            Result.AddToUserMessage(SelectionResult.UserMessage);
            Result.AddToUserMessage("Standard Parts Selection Complete.");
            return Result;
        }

        
        /// <summary>
        /// Sizes the slow-start capacitor from the soft-start time, snaps it to a standard value,
        /// marks the socket as needed with an 8 V rating, and selects a virtual part for it.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            double VrefVoltage = 10e-6;
            double CapacitorValueForSlowStart;
            double CapacitorVoltage = 0.8;
            double TimeToFullOutput;
            TimeToFullOutput = _DesignSpecToUse.SoftStartTime;
            // Worked example: a SoftStartTime of 4e-3 gives 4e-3 × 10e-6 / 0.8 = 5e-8, which is
            // then snapped to the closest standard capacitor value.
            CapacitorValueForSlowStart = TimeToFullOutput * VrefVoltage / CapacitorVoltage;
            OperationResult OutputResult;

            var SlowStartSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            SlowStartSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(CapacitorValueForSlowStart, StandardValueOptions.FindClosest);
            SlowStartSocket.Target.IsNeeded = true;
            SlowStartSocket.Target.VoltageMax = 8.0;
            // The selection reads the ValueMax and VoltageMax just written to the socket target,
            // so those assignments must come before this call.
            OutputResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, SlowStartSocket.Target.ValueMax, SlowStartSocket.Target.VoltageMax, ToleranceSpecifications.TenPercent);

            // Only the selection outcome decides the returned result; the calculated target values
            // remain on the socket in both cases.
            if (OutputResult.Success == false)
            {
                return new OperationResult(false,"Slow Start Cap Could not be selected.");
            }
            return new OperationResult(true, "Slow Start Cap Value Calculated and selected.");
        }

        /// <summary>
        /// Returns a constant gain of 6 and ignores VinMax and VinMin.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return 6;
        }

        #region Part Position Mappings
        /// <summary>
        /// Converts a role to its ElementPositions integer; any role not listed here returns -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int myType = -1;
            switch (Role)
            {
                case ElementRoles.Controller: myType = (int)ElementPositions.Controller; break;
                case ElementRoles.CapacitorCompC7: myType = (int)ElementPositions.CapacitorCompC7; break;
                case ElementRoles.ResistorCompR3: myType = (int)ElementPositions.ResistorCompR3; break;
                case ElementRoles.ResistorCompR5: myType = (int)ElementPositions.ResistorCompR5; break;
                case ElementRoles.CapacitorByPass: myType = (int)ElementPositions.CapacitorByPass; break;
                case ElementRoles.CapacitorCompC6: myType = (int)ElementPositions.CapacitorCompC6; break;
                case ElementRoles.MosFETHighSide: myType = (int)ElementPositions.MosFETHighSide; break;
                case ElementRoles.Inductor: myType = (int)ElementPositions.Inductor; break;
                case ElementRoles.CapacitorOutHighFreq: myType = (int)ElementPositions.CapacitorOutHighFreq; break;
                case ElementRoles.CapacitorOutBulk: myType = (int)ElementPositions.CapacitorOutBulk; break;
                case ElementRoles.CapacitorInHighFreq: myType = (int)ElementPositions.CapacitorInHighFreq; break;
                case ElementRoles.CapacitorBoot: myType = (int)ElementPositions.CapacitorBoot; break;
                case ElementRoles.ResistorCompTopDivider: myType = (int)ElementPositions.ResistorCompTopDivider; break;
                case ElementRoles.ResistorCompBotDivider: myType = (int)ElementPositions.ResistorCompBotDivider; break;
                case ElementRoles.CapacitorCompC8: myType = (int)ElementPositions.CapacitorCompC8; break;
                case ElementRoles.MosFETLowSide: myType = (int)ElementPositions.MosFETLowSide; break;
                case ElementRoles.ResistorSwitchNode: myType = (int)ElementPositions.ResistorSwitchNode; break;
                case ElementRoles.CapacitorSlowStart: myType = (int)ElementPositions.CapacitorSlowStart; break;
                case ElementRoles.ResistorBoot: myType = (int)ElementPositions.ResistorBoot; break;
                default:
                    myType = -1; //Undefined
                    break;
            }
            return myType;
        }
        /// <summary>
        /// Inverse of GetPartPositionByRole over the same 19 positions. Any integer that matches
        /// none of the listed members reaches the default branch and gives RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions Role;
            try
            {
                Role = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            ElementRoles ReturnElementRole = ElementRoles.RoleNotDefined;
            switch (Role)
            {
                case ElementPositions.Controller: ReturnElementRole = ElementRoles.Controller; break;
                case ElementPositions.CapacitorCompC7: ReturnElementRole = ElementRoles.CapacitorCompC7; break;
                case ElementPositions.ResistorCompR3: ReturnElementRole = ElementRoles.ResistorCompR3; break;
                case ElementPositions.ResistorCompR5: ReturnElementRole = ElementRoles.ResistorCompR5; break;
                case ElementPositions.CapacitorByPass: ReturnElementRole = ElementRoles.CapacitorByPass; break;
                case ElementPositions.CapacitorCompC6: ReturnElementRole = ElementRoles.CapacitorCompC6; break;
                case ElementPositions.MosFETHighSide: ReturnElementRole = ElementRoles.MosFETHighSide; break;
                case ElementPositions.Inductor: ReturnElementRole = ElementRoles.Inductor; break;
                case ElementPositions.CapacitorOutHighFreq: ReturnElementRole = ElementRoles.CapacitorOutHighFreq; break;
                case ElementPositions.CapacitorOutBulk: ReturnElementRole = ElementRoles.CapacitorOutBulk; break;
                case ElementPositions.CapacitorInHighFreq: ReturnElementRole = ElementRoles.CapacitorInHighFreq; break;
                case ElementPositions.CapacitorBoot: ReturnElementRole = ElementRoles.CapacitorBoot; break;
                case ElementPositions.ResistorCompTopDivider: ReturnElementRole = ElementRoles.ResistorCompTopDivider; break;
                case ElementPositions.ResistorCompBotDivider: ReturnElementRole = ElementRoles.ResistorCompBotDivider; break;
                case ElementPositions.CapacitorCompC8: ReturnElementRole = ElementRoles.CapacitorCompC8; break;
                case ElementPositions.MosFETLowSide: ReturnElementRole = ElementRoles.MosFETLowSide; break;
                case ElementPositions.ResistorSwitchNode: ReturnElementRole = ElementRoles.ResistorSwitchNode; break;
                case ElementPositions.CapacitorSlowStart: ReturnElementRole = ElementRoles.CapacitorSlowStart; break;
                case ElementPositions.ResistorBoot: ReturnElementRole = ElementRoles.ResistorBoot; break;
                default:
                    ReturnElementRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return ReturnElementRole;
        } 
        /// <summary>
        /// Reads the designator by index in DefaultRefDes. Position 8 (Inductor) gives "L1" and
        /// position 4 (CapacitorBoot) gives "C3"; values outside 0 to 18 give "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "NoRefDes";
        }

        /// <summary>
        /// Only the Controller position is read-only; every other integer returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool ReturnValue = false;

            ElementPositions ePos = (ElementPositions)Pos;
            switch (ePos)
            {
                case ElementPositions.Controller:
                    ReturnValue = true;
                    break;
                default:
                    ReturnValue = false;
                    break;
            }

            return ReturnValue;
        }

        /// <summary>
        /// The boot, bypass and slow-start capacitors and the switch-node and boot resistors are
        /// filled with fixed virtual parts by Decouple and the slow-start calculation, and are
        /// label-only here. The compensation parts and top divider are Compensation, and the bottom
        /// divider is the output-voltage divider. The controller, FETs, inductor and input/output
        /// capacitors, like any other integer, get Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {

            ElementPositions ePos;
            try
            {
                ePos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
            SocketTypes ReturnType = SocketTypes.NotDefined;
            switch (ePos)
            {
                #region Quick Code in case switch with multiple cases, instead of multiple cases within a single case
                case ElementPositions.CapacitorBoot:
                case ElementPositions.CapacitorByPass:
                case ElementPositions.CapacitorSlowStart:
                case ElementPositions.ResistorSwitchNode:
                case ElementPositions.ResistorBoot:
                    ReturnType = SocketTypes.OnlyLabelCanBeChanged;
                    break; 
                #endregion  
                case ElementPositions.CapacitorCompC7:
                case ElementPositions.ResistorCompR3:
                case ElementPositions.ResistorCompR5:
                case ElementPositions.CapacitorCompC6:
                case ElementPositions.ResistorCompTopDivider:
                case ElementPositions.CapacitorCompC8:
                    ReturnType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResistorCompBotDivider:
                    ReturnType = SocketTypes.OuputVoltageDivider;
                    break;
                default:
                    ReturnType = SocketTypes.Normal;
                    break;
            }

            return ReturnType;
        }
        #region Default Reference Designator

        /// <summary>
        /// Indexed in parallel with ElementPositions: the nth name is the designator for the nth
        /// position. Inserting or reordering a member in either enum shifts the designator of every
        /// later position.
        /// </summary>
        public enum DefaultRefDes
        {
            U1,
            C7,
            R3,
            R5,
            C3,
            Q2,
            C5,
            Q1,
            L1,
            C10,
            C2,
            C9,
            C6,
            Css,
            R1,
            R2,
            C8,
            R4,
            R9
        }
        #endregion //Default Reference Designator
        /// <summary>
        /// The underlying values 0 to 18 are the integer positions used by every mapping method in
        /// this class.
        /// </summary>
        public enum ElementPositions
        {
            Controller,
            CapacitorCompC7,
            ResistorCompR3,
            ResistorCompR5,
            CapacitorBoot,
            MosFETLowSide,
            CapacitorCompC6,
            MosFETHighSide,
            Inductor,
            CapacitorOutHighFreq,
            CapacitorOutBulk,
            CapacitorInHighFreq,
            CapacitorByPass,
            CapacitorSlowStart,
            ResistorCompTopDivider,
            ResistorCompBotDivider,
            CapacitorCompC8,
            ResistorSwitchNode,
            ResistorBoot
        }

        /// <summary>
        /// Returns all ElementPositions values in declared order, the same 0 to 18 range accepted
        /// by the position-based methods.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }
        #endregion
    }
}
