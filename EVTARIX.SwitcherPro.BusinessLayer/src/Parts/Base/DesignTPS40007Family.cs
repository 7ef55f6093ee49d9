/*
 * Describes one converter design as a fixed table of 24 element positions (0 to 23) and supplies
 * the per-design answers its base class asks for: role-to-position and position-to-role mapping,
 * default designators, socket kinds and read-only flags, plus sizing targets for the snubber,
 * slow-start and standard parts. The position integer is the shared key. GetPartPositionByRole,
 * GetRoleByPartPosition, DefaultRefDes order and the ElementPositions values must all agree, or a
 * part lands in the wrong socket or gets the wrong label. The constructor fixes gate voltage
 * behaviors, loads the schematic ID and file, and seeds the gate charge and _KagrSpec values used
 * later. Decouple then selects boot and Vdd capacitors and both gate resistors in that order,
 * stopping at the first failure.
 */
using System;
using System.Linq;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using System.Globalization;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    /// <summary>
    /// Every int position taken or returned by the overrides below is an ElementPositions value,
    /// and no override checks the channel number against the table.
    /// </summary>
    public class DesignTPS40007Family : DesignTPS40K
    {
        /// <summary>
        /// The Reference designator map, if you want to add a new designator just add it to the end, don't reorder the ones already existing
        /// as this will break the part elements from loading correctly (something depends upon the position)
        /// </summary>
        public enum DefaultRefDes : int
        {
            /// <summary>
            /// Values are implicit and follow declaration order, so U1 is 0 and C2 is 23, matching
            /// the ElementPositions member of the same number; for example R6 is 3, the
            /// current-limit resistor position, and Q2 is 16, the bottom FET.
            /// </summary>
            U1, //Controller
            C1, //CapInBulk
            C9, //CapInHighFreq
            R6, //ResCurrLim
            C6, //CapC6
            R3, //ResR3
            C7, //CapC7
            C5, //CapSS
            C8, //CapC8
            R5, //ResR5
            R1, //ResDividerTOP
            R2, //ResDividerBOT
            C3, //CapBoot
            R8, //ResTop
            Q1, //FETHS
            L1, //Inductor
            Q2, //FETLS
            C12, //CapVdd
            R9, //ResBot
            R10, //ResSnub
            C11, //CapSnub
            C10, //CapOutHighFreq
            C14, //CapOutExtra
            C2, // CapOutputBulk
        }

        /// <summary>
        /// Values are contiguous from 0 to 23, so any int outside that range names no member, and
        /// the switch statements below send it to their default case.
        /// </summary>
        public enum ElementPositions : int
        {
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            ResCurrentLimit = 3,
            CapCompC6 = 4,
            ResCompR3 = 5,
            CapCompC7 = 6,
            CapSlowStart = 7,
            CapCompC8 = 8,
            ResCompR5 = 9,
            ResDividerOutputTop = 10,
            ResDividerOutputBottom = 11,
            CapBoot = 12,
            ResGateTop = 13,
            MosFetTop = 14,
            Inductor = 15,
            MosFetBottom = 16,
            CapVdd = 17,
            ResGateBottom = 18,
            ResSnubber = 19,
            CapSnubber = 20,
            CapOutputHighFreq = 21,
            CapOutputExtra = 22,
            CapOutputBulk = 23

        }

        public DesignTPS40007Family()
        {
            // The high-side FET gets a behavior object specific to this family, while the low side
            // uses the generic clamped model.
            this.GateVoltageBehaviorHighSide = new GateVoltageCustomTPS40007Top();
            this.GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 8, 0, 1);
            
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adap = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Starts at 0 and is overwritten through the ref argument. Reading Value on the next
            // lines requires the query to leave a non-null ID.
            int? SchemID = 0;
            adap.GetDataByBasePartReference("TPS40007", ref SchemID);
            _SchematicID = SchemID.Value;

            // Runs after _SchematicID is assigned, so anything it reads from that field sees this
            // design's ID.
            LoadSchematicXamlFile();

            // 30 × 10^-9, i.e. 30 nC when expressed in coulombs, used for both the lower and upper
            // FET gate charge.
            _GateChargeLowerFETSpec = 30.0 * Math.Pow(10, -9);
            _GateChargeUpperFETSpec = 30.0 * Math.Pow(10, -9);
            _KagrSpec = 0.2;
        }

        /// <summary> 
        /// This should take a role and convert it into a position 
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // Any role without a case, including roles from other designs, yields -1. ChannelNum
            // is not used, so every channel maps a role to the same position.
            int ElementPosition = -1; // then this is not a part used on this design
            // Each result equals the ElementPositions value of the matching member; for example
            // ResistorGateBot gives 18, which is ResGateBottom, and CapacitorOutBulkExtra gives
            // 22, which is CapOutputExtra.
            switch (Role)
            {
                case ElementRoles.Controller:
                    ElementPosition = 0;
                    break;

                case ElementRoles.CapacitorInBulk:
                    ElementPosition = 1;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    ElementPosition = 2;
                    break;

                case ElementRoles.CapacitorBoot:
                    ElementPosition = 12;
                    break;

                case ElementRoles.CapacitorCompC6:
                    ElementPosition = 4;
                    break;

                case ElementRoles.CapacitorCompC7:
                    ElementPosition = 6;
                    break;

                case ElementRoles.CapacitorCompC8:
                    ElementPosition = 8;
                    break;

                case ElementRoles.CapacitorSlowStart:
                    ElementPosition = 7;
                    break;

                case ElementRoles.CapacitorVdd:
                    ElementPosition = 17;
                    break;

                case ElementRoles.CapacitorSnubber:
                    ElementPosition = 20;
                    break;

                case ElementRoles.CapacitorOutHighFreq:
                    ElementPosition = 21;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    ElementPosition = 23;
                    break;

                case ElementRoles.CapacitorOutBulkExtra:
                    ElementPosition = 22;
                    break;

                case ElementRoles.Inductor:
                    ElementPosition = 15;
                    break;

                case ElementRoles.ResistorCurrentLimit:
                    ElementPosition = 3;
                    break;

                case ElementRoles.ResistorCompR3:
                    ElementPosition = 5;
                    break;

                case ElementRoles.ResistorCompR5:
                    ElementPosition = 9;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    ElementPosition = 10;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    ElementPosition = 11;
                    break;

                case ElementRoles.ResistorGateTop:
                    ElementPosition = 13;
                    break;

                case ElementRoles.ResistorGateBot:
                    ElementPosition = 18;
                    break;

                case ElementRoles.ResistorSnubber:
                    ElementPosition = 19;
                        break;

                case ElementRoles.MosFETHighSide:
                    ElementPosition = 14;
                    break;

                case ElementRoles.MosFETLowSide:
                    ElementPosition = 16;
                    break;

                default:
                    ElementPosition = -1;
                    break;
            }
            return ElementPosition;
        }

        /// <summary> 
        /// This should take a position and turn it into a role
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            // if you cast an invalid position into the ElementPosition type it can cause a crash (like -1)
            ElementPositions PosUsed;
            try
            {
                PosUsed = (ElementPositions)Pos;
            }
            catch (Exception ex)
            {
                return ElementRoles.RoleNotDefined;
            }

            // Kept as RoleNotDefined unless a case below matches.
            ElementRoles PartRole = ElementRoles.RoleNotDefined;
            // An int with no member, such as -1 or 24, matches no case and falls to default, so
            // callers get RoleNotDefined rather than an exception. This switch is the inverse of
            // GetPartPositionByRole; a change to one must be mirrored in the other.
            switch (PosUsed)
            {
                case ElementPositions.CapBoot:
                    PartRole = ElementRoles.CapacitorBoot;
                    break;

                case ElementPositions.CapInputBulk:
                    PartRole = ElementRoles.CapacitorInBulk;
                    break;

                case ElementPositions.CapInputHighFreq:
                    PartRole = ElementRoles.CapacitorInHighFreq;
                    break;

                case ElementPositions.CapOutputBulk:
                    PartRole = ElementRoles.CapacitorOutBulk;
                    break;

                case ElementPositions.CapOutputExtra:
                    PartRole = ElementRoles.CapacitorOutBulkExtra;
                    break;

                case ElementPositions.CapOutputHighFreq:
                    PartRole = ElementRoles.CapacitorOutHighFreq;
                    break;

                case ElementPositions.Controller:
                    PartRole = ElementRoles.Controller;
                    break;

                case ElementPositions.CapSnubber:
                    PartRole = ElementRoles.CapacitorSnubber;
                    break;

                case ElementPositions.CapVdd:
                    PartRole = ElementRoles.CapacitorVdd;
                    break;

                case ElementPositions.CapSlowStart:
                    PartRole = ElementRoles.CapacitorSlowStart;
                    break;

                case ElementPositions.CapCompC6:
                    PartRole = ElementRoles.CapacitorCompC6;
                    break;

                case ElementPositions.CapCompC7:
                    PartRole = ElementRoles.CapacitorCompC7;
                    break;

                case ElementPositions.CapCompC8:
                    PartRole = ElementRoles.CapacitorCompC8;
                    break;

                case ElementPositions.Inductor:
                    PartRole = ElementRoles.Inductor;
                    break;

                case ElementPositions.ResCurrentLimit:
                    PartRole = ElementRoles.ResistorCurrentLimit;
                    break;

                case ElementPositions.ResSnubber:
                    PartRole = ElementRoles.ResistorSnubber;
                    break;

                case ElementPositions.ResDividerOutputBottom:
                    PartRole = ElementRoles.ResistorCompBotDivider;
                    break;

                case ElementPositions.ResDividerOutputTop:
                    PartRole = ElementRoles.ResistorCompTopDivider;
                    break;

                case ElementPositions.ResCompR3:
                    PartRole = ElementRoles.ResistorCompR3;
                    break;

                case ElementPositions.ResCompR5:
                    PartRole = ElementRoles.ResistorCompR5;
                    break;

                case ElementPositions.ResGateTop:
                    PartRole = ElementRoles.ResistorGateTop;
                    break;

                case ElementPositions.ResGateBottom:
                    PartRole = ElementRoles.ResistorGateBot;
                    break;

                case ElementPositions.MosFetTop:
                    PartRole = ElementRoles.MosFETHighSide;
                    break;

                case ElementPositions.MosFetBottom:
                    PartRole = ElementRoles.MosFETLowSide;
                    break;

                default:
                    PartRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return PartRole;
        }

        /// <summary> 
        /// This should return the default refdes for a part based upon a position.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // IsDefined is true only for 0 to 23 here. For example, position 3 returns "R6", while
            // 24 or -1 returns "NoRefDes".
            if (Enum.IsDefined(typeof(DesignTPS40007Family.DefaultRefDes), Position))
            {
                return ((DesignTPS40007Family.DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            return "NoRefDes";
        }

        /// <summary> 
        /// This should return the enumeration of element positions for a design
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            // GetValues returns the members sorted by value, so callers iterating the array visit
            // positions 0 through 23 in order.
            return Enum.GetValues(typeof(DesignTPS40007Family.ElementPositions));
        }

        /// <summary> 
        ///This function should tell a part whether it is a generic socket which is just a holder for anything.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool IsReadOnly = false;
            // The cast of an out-of-range int just yields an unnamed value, which falls to default
            // below.
            ElementPositions CurrentPosition = (ElementPositions)Pos;
            // Only the controller socket (position 0) is reported as read-only. Every other int,
            // including out-of-range ones, gives false.
            switch (CurrentPosition)
            {
                case ElementPositions.Controller:
                    IsReadOnly = true;
                    break;

                default:
                    IsReadOnly = false;
                    break;
            }
            return IsReadOnly;
        }

        /// <summary> 
        /// This function tells returns what type a socket should be based upon its position in the table
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            // if you cast an invalid position into the ElementPosition type it can cause a crash (like -1)
            ElementPositions PosUsed;
            try
            {
                PosUsed = (ElementPositions)Pos;
            }
            catch (Exception ex)
            {
                return SocketTypes.NotDefined;
            }
            // Starts as NotDefined, but the default case below overwrites it, so an unmatched
            // position never returns NotDefined from here.
            SocketTypes SocketType = SocketTypes.NotDefined;
            // Positions without a case (controller, input capacitors, inductor, both FETs, output
            // bulk and extra capacitors) and out-of-range ints such as -1 all become Normal. Note
            // the divider split: the bottom resistor is OuputVoltageDivider while the top resistor
            // is Compensation.
            switch (PosUsed)
            {
                case ElementPositions.CapBoot:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                case ElementPositions.CapSnubber:
                    SocketType = SocketTypes.SnubberCapacitor;
                    break;

                case ElementPositions.CapOutputHighFreq:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                case ElementPositions.CapVdd:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                case ElementPositions.CapSlowStart:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                case ElementPositions.CapCompC6:
                    SocketType = SocketTypes.Compensation;
                    break;

                case ElementPositions.CapCompC7:
                    SocketType = SocketTypes.Compensation;
                    break;

                case ElementPositions.CapCompC8:
                    SocketType = SocketTypes.Compensation;
                    break;

                case ElementPositions.ResCurrentLimit:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                case ElementPositions.ResSnubber:
                    SocketType = SocketTypes.SnubberResistor;
                    break;

                case ElementPositions.ResDividerOutputBottom:
                    SocketType = SocketTypes.OuputVoltageDivider;
                    break;

                case ElementPositions.ResDividerOutputTop:
                    SocketType = SocketTypes.Compensation;
                    break;

                case ElementPositions.ResCompR3:
                    SocketType = SocketTypes.Compensation;
                    break;

                case ElementPositions.ResCompR5:
                    SocketType = SocketTypes.Compensation;
                    break;

                case ElementPositions.ResGateTop:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                case ElementPositions.ResGateBottom:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                default:
                    SocketType = SocketTypes.Normal;
                    break;
            }
            return SocketType;
        }

        protected override OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, bool Enable)
        {
            // Worst-case node voltage is the output plus half the ripple; for example, Vout 3.3
            // and VoRipple 0.05 give 3.325.
            double VBounceMax = _DesignSpecToUse.GetChannel(ChannelNum).Vout + (_DesignSpecToUse.GetChannel(ChannelNum).VoRipple / 2.0);
            ElementRoles SnubberCapRole = ElementRoles.CapacitorSnubber;
            // Looks up channel 0's socket. When no socket exists for the role, the capacitor
            // target is left as it was.
            Socket SnubberCapSocket = Channels.getSocket(0, SnubberCapRole);
            if (SnubberCapSocket != null)
            {
                // The part is marked not needed, but its limits are still filled in so the targets
                // stay populated.
                SnubberCapSocket.Target.IsNeeded = false;
                // 10^-8 F, i.e. 10 nF, as the capacitor's upper value.
                SnubberCapSocket.Target.ValueMax = Math.Pow(10, -8); //CapacitorSelectionInfo MagicNumber
                SnubberCapSocket.Target.VoltageMax = VBounceMax;
            }

            ElementRoles SnubberResRole = ElementRoles.ResistorSnubber;
            Socket SnubberResSocket = Channels.getSocket(0, SnubberResRole);
            if (SnubberResSocket != null)
            {
                SnubberResSocket.Target.IsNeeded = false;
                SnubberResSocket.Target.ValueMax = 2.2;
                // Reads ValueMax set on the line above, so that assignment must stay first. The
                // result is V²/R: with 3.325 V and 2.2 Ω this is about 11.06 / 2.2 ≈ 5.03 W.
                SnubberResSocket.Target.WattageMax = VBounceMax * VBounceMax / SnubberResSocket.Target.ValueMax;
            }

            // Reports success even when neither snubber socket was found.
            return new OperationResult(true, "success");
        }

        /// <summary>
        /// Decouple Serves the Purpose of Selecting Standard Parts
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // Collects a message per step. On a failed selection the method returns Res combined
            // with that step's result, so later parts are not selected at all.
            OperationResult Res = new OperationResult(true, "\nDecouple Routine Started.");


            //CapacitorBoot
            double TargetMinCValueBoot = 0.1 * Math.Pow(10, -6);
            // Boot capacitor target is 0.1 × 10^-6 F (100 nF), at least 16 V, with 10 % tolerance.
            ToleranceSpecifications BootCapTolerance = ToleranceSpecifications.TenPercent;
            double VoltageBootCapMin = 16;
            OperationResult ResBoot = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, TargetMinCValueBoot, VoltageBootCapMin, BootCapTolerance);
            if (!ResBoot.Success)
                return Res += ResBoot;
            Res.AddToUserMessage("Boot Cap Selected.");


            //CapacitorVdd
            double TargetMinCValueVdd = 1 * Math.Pow(10, -6);
            // Vdd capacitor target is 1 × 10^-6 F (1 µF), at least 16 V, with 10 % tolerance.
            ToleranceSpecifications VddCapTolerance = ToleranceSpecifications.TenPercent;
            double VoltageVddCapMin = 16;
            OperationResult ResVdd = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, TargetMinCValueVdd, VoltageVddCapMin, VddCapTolerance);
            if (!ResVdd.Success)
                return Res += ResVdd;
            Res.AddToUserMessage("VDD Cap Selected.");



            //GateResistors
            double TargetMinRValue = 1.8;
            ToleranceSpecifications GateResTolerance = ToleranceSpecifications.OnePercent;
            double PowerRating = 0.1;//100mW, since this is only used for the charge off of the FETs, I doubt the power from this transition will ever exceed 100mW, it better with 1% resistances,  because we want this resistor to not show to much power dissipation

            // The top and bottom gate resistors share the same 1.8 Ω target, 0.1 W rating and 1 %
            // tolerance; only the role differs.
            OperationResult ResGateTop = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorGateTop, TargetMinRValue, PowerRating, GateResTolerance);
            if (!ResGateTop.Success)
                return Res += ResGateTop;
            Res.AddToUserMessage("Top Gate Res Selected.");

            OperationResult ResGateBot = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorGateBot, TargetMinRValue, PowerRating, GateResTolerance);
            if (!ResGateBot.Success)
                return Res += ResGateBot;
            Res.AddToUserMessage("Bot Gate Res Selected.");


            Res.AddToUserMessage("Standard Parts Selection Complete.");


            return Res;
        }

        protected override double AnalysisCalculateSoftStartMin()
        {
            // Soft-start timing in the analysis comes from the controller's internal minimum, not
            // from the slow-start capacitor chosen by CalculateSpecForSlowStartComponentSelection.
            return this._Controller.SoftStartInternalTimeMin;
        }

        protected override double AnalysisCalculateSoftStartMax()
        {
            return this._Controller.SoftStartInternalTimeMax;
        }

        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            // Loss is bias current times input voltage; for example, 0.0015 at Vin 12 gives 0.018.
            return this._Controller.BiasCurrent * Vin;
        }

        /// <summary>
        /// CalculateSpecForSlowStartComponentSelection
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // The result is dereferenced without a null check, so this channel must have a
            // slow-start socket before the method is called.
            Socket SocketSlowStart = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);

            SocketSlowStart.Target.IsNeeded = true;

            double MaxAllowedRampVoltage = 0.65;// normal to set this below 95 percent of the overvolt reference / 0.65 Volts is 95% of 0.684 Volts
            // Capacitance is time × current / voltage. For example, SoftStartTime 0.002 and a
            // nominal charge current of 10 × 10^-6 give 0.002 × 10^-5 / 0.65 ≈ 3.08 × 10^-8.
            // SoftStartTime is design-wide, so every channel gets the same target.
            SocketSlowStart.Target.ValueMax = _DesignSpecToUse.SoftStartTime * this._Controller.SoftStartChargeCurrentNominal / MaxAllowedRampVoltage;
            // Replaces the raw value with the closest standard capacitor value, which may be above
            // or below the computed one.
            SocketSlowStart.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(SocketSlowStart.Target.ValueMax, StandardValueOptions.FindClosest);
            SocketSlowStart.Target.VoltageMax = MaxAllowedRampVoltage;
            // Derives the rating target from the 0.65 V ramp limit rather than from any supply
            // rail.
            SocketSlowStart.Target.VoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(SocketSlowStart.Target.VoltageMax);

            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // The snubber picture is added for every controller.
            SchematicElementsAddNewPicture("Snubber");
            // Exact, case-sensitive string comparison: only part number "TPS40000" gets the first
            // picture, and any other part number, including null, gets the second.
            if (this._Controller.PartNumber == "TPS40000")
            {
            SchematicElementsAddNewPicture("TPS40007HDD");
            }
            else
            {
             SchematicElementsAddNewPicture("TPS40007HDRV");
            }
        }

    }
}
