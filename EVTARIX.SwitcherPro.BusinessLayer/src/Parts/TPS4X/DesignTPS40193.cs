/*
 * Defines the design for the TPS40193 controller, a single-channel buck controller built on the
 * TPS40K design base. Two parallel enumerations give each schematic position an index and a
 * default reference designator that share the same number. The override methods turn that index
 * into a role, a read-only flag and a socket type, and turn roles back into positions. The
 * constructor sets the gate-drive behaviour, loads the schematic from the data layer and fills in
 * the default design specification. Decouple then picks fixed virtual parts for the support
 * positions.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40193 : DesignTPS40K
    {
        /// <summary>
        /// Position indices 0–22 identify schematic sockets. The role mapping, the socket-type
        /// switch and DefaultRefDes all rely on these exact numbers, so renumbering one means
        /// updating all of them.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            CapBoot = 3,
            CapOutputBulk = 4,
            CapCompC7 = 5,
            CapCompC6 = 6,
            ResCompR3 = 7,
            ResShortCircuitProtect = 8,
            ResCompR5 = 9,
            ResDividerOutputBottom = 10,
            ResDividerOutputTop = 11,
            CapCompC8 = 12,
            ResBoot = 13,
            MosFetTop = 14,
            Inductor = 15,
            MosFetBottom = 16,
            CapOutputHighFreq = 17,
            ResEnablePullUp = 18,
            CapByPass = 19,
            ResPowerGood = 20,
            CapVddFilter = 21,
            ResVddFilter = 22
        };

        /// <summary>
        /// Each value equals the ElementPositions value at the same index: Inductor = 15 matches L1
        /// = 15, and MosFetTop = 14 matches Q2 = 14. The name is the label shown for that position.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0,
            C7 = 1,
            C9 = 2,
            C6 = 3,
            C10 = 4,
            C1 = 5,
            C3 = 6,
            R6 = 7,
            R9 = 8,
            R10 = 9,
            R7 = 10,
            R8 = 11,
            C2 = 12,
            R13 = 13,
            Q2 = 14,
            L1 = 15,
            Q3 = 16,
            C8 = 17,
            R4 = 18,
            C5 = 19,
            R12 = 20,
            C4 = 21,
            R11 = 22
        };

        #region Constructor
        /// <summary>
        /// Sets up the gate drive, loads the schematic, sets the gate-charge specs, and then builds
        /// one default channel.
        /// </summary>
        public DesignTPS40193()
        {
            // High-side and low-side gates get identical clamped voltage behaviour with the same
            // four parameters.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 5.3, -0.35, 1.0);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 5.3, -0.35, 1.0);

            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? basepartID = new int?(0);
            // The lookup by base-part reference writes the schematic ID through the ref argument.
            // That ID has to be set before LoadSchematicXamlFile runs on the next lines.
            adapter.GetDataByBasePartReference("TPS40193", ref basepartID);
            // Value is read without a HasValue check, so a null written back by the adapter would
            // throw here.
            this._SchematicID = (basepartID.Value);
            this.LoadSchematicXamlFile();

            // Both FETs are given a 30 nC gate charge (30 × 10^-9 C).
            _GateChargeLowerFETSpec = 30 * Math.Pow(10, -9); // 30.0 nC
            _GateChargeUpperFETSpec = 30 * Math.Pow(10, -9); // 30.0 nC
        
            // The positional arguments are passed straight to DesignInput; the 300000 sits among
            // them as a plain literal.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.001, true, 25, 300000, ControllerApplicationTypes.Simple, 4.2);

            DesignInputChannel channel1 = new DesignInputChannel(1.8, 4.5, 15, 20, 1, 20, 0.01, 0.05, 15, 4, 10, 45, 0.0);



            // Stores the one default channel at index 0, the only channel index this part uses.
            _DesignSpecDefaults.SetChannel(0, channel1);
            // Sets the inherited _KagrSpec field to 0.2 for this part.
            _KagrSpec = 0.2;
       }
        #endregion

        #region Overrides of DesignTPS40K

        /// <summary>
        /// Turns a design role into its socket index. ChannelNum is not used because the part has a
        /// single channel. Roles this part lacks return -1, so callers must check for -1 before
        /// using the result as an index.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Result = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    Result = ((int)DesignTPS40193.ElementPositions.Controller);
                    break;
                case ElementRoles.CapacitorInBulk:
                    Result = ((int)DesignTPS40193.ElementPositions.CapInputBulk);
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Result = ((int)DesignTPS40193.ElementPositions.CapInputHighFreq);
                    break;
                case ElementRoles.CapacitorBoot:
                    Result = ((int)DesignTPS40193.ElementPositions.CapBoot);
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Result = ((int)DesignTPS40193.ElementPositions.CapOutputBulk);
                    break;
                case ElementRoles.CapacitorCompC7:
                    Result = ((int)DesignTPS40193.ElementPositions.CapCompC7);
                    break;
                case ElementRoles.CapacitorCompC6:
                    Result = ((int)DesignTPS40193.ElementPositions.CapCompC6);
                    break;
                case ElementRoles.ResistorCompR3:
                    Result = ((int)DesignTPS40193.ElementPositions.ResCompR3);
                    break;
                // The ResistorTh1 role maps to the short-circuit-protect resistor position, index
                // 8. GetRoleByPartPosition maps it back the same way.
                case ElementRoles.ResistorTh1:
                    Result = ((int)DesignTPS40193.ElementPositions.ResShortCircuitProtect);
                    break;
                case ElementRoles.ResistorCompR5:
                    Result = ((int)DesignTPS40193.ElementPositions.ResCompR5);
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Result = ((int)DesignTPS40193.ElementPositions.ResDividerOutputBottom);
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Result = ((int)DesignTPS40193.ElementPositions.ResDividerOutputTop);
                    break;
                case ElementRoles.CapacitorCompC8:
                    Result = ((int)DesignTPS40193.ElementPositions.CapCompC8);
                    break;
                case ElementRoles.ResistorBoot:
                    Result = ((int)DesignTPS40193.ElementPositions.ResBoot);
                    break;
                case ElementRoles.MosFETHighSide:
                    Result = ((int)DesignTPS40193.ElementPositions.MosFetTop);
                    break;
                case ElementRoles.Inductor:
                    Result = ((int)DesignTPS40193.ElementPositions.Inductor);
                    break;
                case ElementRoles.MosFETLowSide:
                    Result = ((int)DesignTPS40193.ElementPositions.MosFetBottom);
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Result = ((int)DesignTPS40193.ElementPositions.CapOutputHighFreq);
                    break;
                case ElementRoles.ResistorENABLEPullUp:
                    Result = ((int)DesignTPS40193.ElementPositions.ResEnablePullUp);
                    break;
                case ElementRoles.CapacitorByPass:
                    Result = ((int)DesignTPS40193.ElementPositions.CapByPass);
                    break;
                case ElementRoles.ResistorPowerGood:
                    Result = ((int)DesignTPS40193.ElementPositions.ResPowerGood);
                    break;
                case ElementRoles.ResistorVddFilter:
                    Result = ((int)DesignTPS40193.ElementPositions.ResVddFilter);
                    break;
                case ElementRoles.CapacitorVddFilter:
                    Result = ((int)DesignTPS40193.ElementPositions.CapVddFilter);
                    break;
                default:
                    Result = -1; //The role is NOT used by controller
                    break;
            }
            return Result; // Positions N = [0,NofChannels -1]
        }

        /// <summary>
        /// Turns a socket index back into its role, mirroring GetPartPositionByRole case by case.
        /// Casting an int to an enum does not check its range, so an index outside 0–22 reaches the
        /// default branch and returns RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            DesignTPS40193.ElementPositions Position;
            try
            {
                Position = (DesignTPS40193.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles Result = ElementRoles.RoleNotDefined;

            switch (Position)
            {
                case DesignTPS40193.ElementPositions.Controller:
                    Result = ElementRoles.Controller;
                    break;
                case DesignTPS40193.ElementPositions.CapInputBulk:
                    Result = ElementRoles.CapacitorInBulk;
                    break;
                case DesignTPS40193.ElementPositions.CapInputHighFreq:
                    Result = ElementRoles.CapacitorInHighFreq;
                    break;
                case DesignTPS40193.ElementPositions.CapBoot:
                    Result = ElementRoles.CapacitorBoot;
                    break;
                case DesignTPS40193.ElementPositions.CapOutputBulk:
                    Result = ElementRoles.CapacitorOutBulk;
                    break;
                case DesignTPS40193.ElementPositions.CapCompC7:
                    Result = ElementRoles.CapacitorCompC7;
                    break;
                case DesignTPS40193.ElementPositions.CapCompC6:
                    Result = ElementRoles.CapacitorCompC6;
                    break;
                case DesignTPS40193.ElementPositions.ResCompR3:
                    Result = ElementRoles.ResistorCompR3;
                    break;
                case DesignTPS40193.ElementPositions.ResShortCircuitProtect:
                    Result = ElementRoles.ResistorTh1;
                    break;
                case DesignTPS40193.ElementPositions.ResCompR5:
                    Result = ElementRoles.ResistorCompR5;
                    break;
                case DesignTPS40193.ElementPositions.ResDividerOutputBottom:
                    Result = ElementRoles.ResistorCompBotDivider;
                    break;
                case DesignTPS40193.ElementPositions.ResDividerOutputTop:
                    Result = ElementRoles.ResistorCompTopDivider;
                    break;
                case DesignTPS40193.ElementPositions.CapCompC8:
                    Result = ElementRoles.CapacitorCompC8;
                    break;
                case DesignTPS40193.ElementPositions.ResBoot:
                    Result = ElementRoles.ResistorBoot;
                    break;
                case DesignTPS40193.ElementPositions.MosFetTop:
                    Result = ElementRoles.MosFETHighSide;
                    break;
                case DesignTPS40193.ElementPositions.Inductor:
                    Result = ElementRoles.Inductor;
                    break;
                case DesignTPS40193.ElementPositions.MosFetBottom:
                    Result = ElementRoles.MosFETLowSide;
                    break;
                case DesignTPS40193.ElementPositions.CapOutputHighFreq:
                    Result = ElementRoles.CapacitorOutHighFreq;
                    break;
                case DesignTPS40193.ElementPositions.ResEnablePullUp:
                    Result = ElementRoles.ResistorENABLEPullUp;
                    break;
                case DesignTPS40193.ElementPositions.CapByPass:
                    Result = ElementRoles.CapacitorByPass;
                    break;
                case DesignTPS40193.ElementPositions.ResPowerGood:
                    Result = ElementRoles.ResistorPowerGood;
                    break;
                case DesignTPS40193.ElementPositions.CapVddFilter:
                    Result = ElementRoles.CapacitorVddFilter;
                    break;
                case DesignTPS40193.ElementPositions.ResVddFilter:
                    Result = ElementRoles.ResistorVddFilter;
                    break;

                default:
                    Result = ElementRoles.RoleNotDefined; //The role is NOT used by controller.
                    break;
            }
            return Result;  // Positions N = [0,NofChannels -1]
        }

        /// <summary>
        /// Example: position 15 gives "L1" and position 22 gives "R11". An index outside the
        /// enumeration, such as 23 or -1, gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Return Default Ref Des if position is in Enum
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Returns all 23 positions in declared order, which callers can walk to visit every
        /// socket.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(DesignTPS40193.ElementPositions));
        }

        /// <summary>
        /// Only the controller socket is read-only. Every other index gives false, including
        /// indexes outside the enumeration, since the cast does not check range.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool ReadOnly = false;
            DesignTPS40193.ElementPositions Position = (DesignTPS40193.ElementPositions)Pos;

            switch (Position)
            {
                case DesignTPS40193.ElementPositions.Controller:
                    ReadOnly = true;
                    break;
                default:
                    ReadOnly = false;
                    break;
            }
            return ReadOnly;
        }

        /// <summary>
        /// Groups sockets by how editable they are. Compensation parts are C6, C7, C8, R3 and R5.
        /// The two feedback divider resistors form their own group. The fixed support parts (boot,
        /// bypass, VDD filter, pull-ups, short-circuit resistor) allow only a label change. An
        /// out-of-range index reaches the default branch and returns Normal, not NotDefined.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            DesignTPS40193.ElementPositions Position;
            try
            {
                Position = (DesignTPS40193.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes SocType = SocketTypes.NotDefined;

            switch (Position)
            {
                case DesignTPS40193.ElementPositions.Controller:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.CapInputBulk:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.CapInputHighFreq:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.CapBoot:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS40193.ElementPositions.CapOutputBulk:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.CapCompC7:
                    SocType = SocketTypes.Compensation;
                    break;
                case DesignTPS40193.ElementPositions.CapCompC6:
                    SocType = SocketTypes.Compensation;
                    break;
                case DesignTPS40193.ElementPositions.ResCompR3:
                    SocType = SocketTypes.Compensation;
                    break;
                case DesignTPS40193.ElementPositions.ResShortCircuitProtect:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS40193.ElementPositions.ResCompR5:
                    SocType = SocketTypes.Compensation;
                    break;
                case DesignTPS40193.ElementPositions.ResDividerOutputBottom:
                    SocType = SocketTypes.OuputVoltageDivider;
                    break;
                case DesignTPS40193.ElementPositions.ResDividerOutputTop:
                    SocType = SocketTypes.OuputVoltageDivider;
                    break;
                case DesignTPS40193.ElementPositions.CapCompC8:
                    SocType = SocketTypes.Compensation;
                    break;
                case DesignTPS40193.ElementPositions.ResBoot:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS40193.ElementPositions.MosFetTop:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.Inductor:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.MosFetBottom:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.CapOutputHighFreq:
                    SocType = SocketTypes.Normal;
                    break;
                case DesignTPS40193.ElementPositions.ResEnablePullUp:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS40193.ElementPositions.CapByPass:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS40193.ElementPositions.ResPowerGood:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS40193.ElementPositions.CapVddFilter:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS40193.ElementPositions.ResVddFilter:
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    SocType = SocketTypes.Normal;
                    break;
            }

            return SocType;
        }
        #endregion

        #region Protected Methods (Override Design Base)
        /// <summary>
        /// Uses the mid-point of the input range as the PWM gain. Example: VinMin 4.5 and VinMax 15
        /// give (15 + 4.5) / 2 = 9.75.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            double VinAverage = (VinMax + VinMin) / 2.0;
            return VinAverage;
        }

        /// <summary>
        /// Picks fixed-value virtual parts for the support sockets of one channel. It adds each
        /// attempt's message to one running result, and every selection after the bypass capacitor
        /// is ANDed into Success. A failure does not stop the sequence, so every message is still
        /// collected. Only the boot-capacitor step returns early.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult opResult = new OperationResult(true, "\nDecouple Routine Started.");

            //Cbypass
            OperationResult opAttempt = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, 4.7e-6, 6.3, ToleranceSpecifications.TenPercent);
            opResult.AddToUserMessage(opAttempt.UserMessage);

            //Rvdd (Boot) Resistor
            opAttempt = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoot, 0, 0.0625, ToleranceSpecifications.OnePercent);
            opResult.AddToUserMessage(opAttempt.UserMessage);
            opResult.Success = opResult.Success && opAttempt.Success;

            //Cvdd (Boot)
            opAttempt = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVddFilter, 1e-6, 25, ToleranceSpecifications.TenPercent);
            opResult.AddToUserMessage(opAttempt.UserMessage);
            opResult.Success = opResult.Success && opAttempt.Success;

            //Rvdd Filter Resistor
            opAttempt = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorVddFilter, 0, 0.0625, ToleranceSpecifications.OnePercent);
            opResult.AddToUserMessage(opAttempt.UserMessage);
            opResult.Success = opResult.Success && opAttempt.Success;

            //Power Good Pullup
            opAttempt = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 100000, 0.0625, ToleranceSpecifications.OnePercent);
            opResult.AddToUserMessage(opAttempt.UserMessage);
            opResult.Success = opResult.Success && opAttempt.Success;

            //Enable Pullup
            opAttempt = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorENABLEPullUp, 100000, 0.0625, ToleranceSpecifications.OnePercent);
            opResult.AddToUserMessage(opAttempt.UserMessage);
            opResult.Success = opResult.Success && opAttempt.Success;

            //Short-Circuit Protect (Th1)
            opAttempt = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTh1, 3900, 0.0625, ToleranceSpecifications.OnePercent);
            opResult.AddToUserMessage(opAttempt.UserMessage);
            opResult.Success = opResult.Success && opAttempt.Success;

            //look for a 220nF, 10V cap to start with
            double boot_cap_min_value = 220 * Math.Pow(10.0, -9.0);
            ToleranceSpecifications boot_cap_tolerance = ToleranceSpecifications.TenPercent;
            double boot_cap_min_voltage = 10;

            opAttempt = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, boot_cap_min_value, boot_cap_min_voltage, boot_cap_tolerance);

            // On failure, the result is combined with the failed attempt through the
            // OperationResult + operator and returned right away. In that case the completion
            // messages below are never added.
            if (!opAttempt.Success) {
                return opResult += opAttempt;
            }
            opResult.AddToUserMessage("Boot Cap Selected.");
            opResult.AddToUserMessage("Standard Parts Selection Complete.");
            return opResult;
        }

        /// <summary>
        /// Soft start is fixed inside the controller, so both bounds come from the selected
        /// controller's data rather than from external parts.
        /// </summary>
        protected override double AnalysisCalculateSoftStartMin()
        {
            return this._Controller.SoftStartInternalTimeMin;
        }

        protected override double AnalysisCalculateSoftStartMax()
        {
            return this._Controller.SoftStartInternalTimeMax;
        }
        /// <summary>
        /// Controller loss is bias current times input voltage. Example: 0.005 × 12 = 0.06. The
        /// selected controller must be loaded before this is called.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            return this._Controller.BiasCurrent * Vin;
        }
        #endregion
    }
}
