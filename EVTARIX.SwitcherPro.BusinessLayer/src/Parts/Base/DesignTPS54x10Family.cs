/*
 * Builds designs for one regulator controller family on top of DesignSWIFT. It maps element roles
 * to fixed layout positions, reference designators and socket kinds, and its constructor sets
 * default specs and loads the 20-pin schematic. The sizing overrides fill socket targets from the
 * design spec: two fixed decoupling capacitors, a slow-start capacitor and a timing resistor.
 * CalculateResistorSpecForTimingResistor sets isSyncPinConnectedToVin, which
 * SelectResistorForTimingResistor later reads to show or hide the sync-to-Vin line, so the spec
 * step must run first. The schematic overrides then read which channel 0 sockets are empty to
 * remove labels, pictures and handles and to add trace and junction pictures.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    public class DesignTPS54x10Family : DesignSWIFT
    {
        #region Enumerations

        /// <summary>
        /// The integer value of each member is the position used by every lookup below, and it is
        /// the same index DefaultRefDes is read with. For example, position 14 is the bottom
        /// divider and gets "R2", and position 15 is the top divider and gets "R1".
        /// </summary>
        public enum ElementPositions                    //Ordered by how they were laid out in the layout database.
        {
            Controller,                                 //0
            CapInputBulk,                               //1
            CapInputHighFreq,                           //2
            Inductor,                                   //3
            CapBoot,                                    //4
            CapOutputHighFreq,                          //5
            CapOutputBulk,                              //6
            ResTiming,                                  //7
            CapSlowStart,                               //8
            CapVBias,                                   //9
            CapCompC7,                                  //10
            ResCompR3,                                  //11
            CapCompC6,                                  //12
            ResCompR5,                                  //13
            ResDividerOutputBottom,                     //14
            ResDividerOutputTop,                        //15
            CapCompC8,                                  //16
            OptionSyncPinToVin,                         //17
        }

        /// <summary>
        /// Read by casting a position integer, so its order must stay in step with ElementPositions
        /// member by member. Inserting or moving a name in either enum silently shifts every
        /// reference designator after it.
        /// </summary>
        public enum DefaultRefDes
        {
            U1,
            C1,
            C9,
            L1,
            C3,
            C10,
            C2,
            R4,
            C5,
            C4,
            C7,
            R3,
            C6,
            R5,
            R2,
            R1,
            C8,
            LineSyncToVin,
        }

        /// <summary>
        /// Chosen by AnalysisCalculateFreqSwitchingSetting: exactly 350000 or 550000 Hz selects an
        /// internal setting, and any other frequency selects externallyProgrammed.
        /// </summary>
        public enum SwitchingFreqSetting
        {
            internal550Khz,
            internal350Khz,
            externallyProgrammed,
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Starts at the 550 kHz setting and is set again in the constructor. It changes only when
        /// AnalysisCalculateFreqSwitchingSetting runs.
        /// </summary>
        public SwitchingFreqSetting FreqSetting = SwitchingFreqSetting.internal550Khz;

        /// <summary>
        /// Written by CalculateResistorSpecForTimingResistor (true only at exactly 550000 Hz) and
        /// read by SelectResistorForTimingResistor. Until the spec step runs it holds the default
        /// false.
        /// </summary>
        protected bool isSyncPinConnectedToVin;

        #endregion

        #region Constructors (and destructors)

        public DesignTPS54x10Family()
        {
            // Both the high-side and the low-side gate drive use a GateVoltageIsVin behavior built
            // with 0.
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);

            // The adapter call fills schemID by ref from the "TPS54x10-20pin" reference. If the
            // lookup leaves it null, .Value throws InvalidOperationException and the constructor
            // fails.
            int? schemID = 0;
            SchematicsTableAdapter tableAdapter = new SchematicsTableAdapter();

            tableAdapter.GetDataByBasePartReference("TPS54x10-20pin", ref schemID);

            _SchematicID = schemID.Value;

            // Runs only after _SchematicID is assigned. A derived class that changes the ID must
            // call it again, as DesignTPS54610 does.
            this.LoadSchematicXamlFile();

            // The default switching frequency of 550000 Hz matches the internal 550 kHz setting,
            // so a default design needs no timing resistor and shows the sync line.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, true,
                false, false, 3E-3, true, 25, 550000, ControllerApplicationTypes.Simple, 0);

            // Default settings for channel 0. DesignTPS54610 rebuilds this channel and changes
            // only the fourth argument.
            DesignInputChannel NewGuyChannel = new DesignInputChannel(3.3, 4.5, 5.5, 3, .1,
                6.5, .066, .3, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
                DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                10, 45, 0.0);

            _DesignSpecDefaults.SetChannel(0, NewGuyChannel);

            FreqSetting = SwitchingFreqSetting.internal550Khz;
        

        }

        #endregion

        #region Default Ref Des, Roles, Parameters, Etc.

        /// <summary>
        /// Ignores ChannelNum because the family has a single fixed layout. Roles not listed here
        /// return -1. The top divider role maps to position 15 and the bottom divider role maps to
        /// 14, the reverse of the order the roles are listed in.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int returnValue = -1;

            switch (Role)
            {
                case ElementRoles.Controller:
                    returnValue = (int) ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    returnValue = (int) ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    returnValue = (int) ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.Inductor:
                    returnValue = (int) ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorBoot:
                    returnValue = (int) ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    returnValue = (int) ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    returnValue = (int) ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.ResistorTiming:
                    returnValue = (int) ElementPositions.ResTiming;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    returnValue = (int) ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.CapacitorVBias:
                    returnValue = (int) ElementPositions.CapVBias;
                    break;
                case ElementRoles.CapacitorCompC7:
                    returnValue = (int) ElementPositions.CapCompC7;
                    break;
                case ElementRoles.ResistorCompR3:
                    returnValue = (int) ElementPositions.ResCompR3;
                    break;
                case ElementRoles.CapacitorCompC6:
                    returnValue = (int) ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR5:
                    returnValue = (int) ElementPositions.ResCompR5;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    returnValue = (int) ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    returnValue = (int) ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorCompC8:
                    returnValue = (int) ElementPositions.CapCompC8;
                    break;
                case ElementRoles.Option1:
                    returnValue = (int) ElementPositions.OptionSyncPinToVin;
                    break;
                default:
                    returnValue = -1;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// The inverse of GetPartPositionByRole. An integer outside 0 to 17 casts to an unnamed
        /// enum value and falls to the default branch, which returns RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions test;
            try
            {
                test = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles returnValue = ElementRoles.RoleNotDefined;

            switch (test)
            {
                case ElementPositions.Controller:
                    returnValue = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputBulk:
                    returnValue = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    returnValue = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    returnValue = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapBoot:
                    returnValue = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    returnValue = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    returnValue = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.ResTiming:
                    returnValue = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.CapSlowStart:
                    returnValue = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapVBias:
                    returnValue = ElementRoles.CapacitorVBias;
                    break;
                case ElementPositions.CapCompC7:
                    returnValue = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.ResCompR3:
                    returnValue = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.CapCompC6:
                    returnValue = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.ResCompR5:
                    returnValue = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    returnValue = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    returnValue = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.CapCompC8:
                    returnValue = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.OptionSyncPinToVin:
                    returnValue = ElementRoles.Option1;
                    break;
                default:
                    returnValue = ElementRoles.RoleNotDefined;
                    break;
            }

            return returnValue;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined keeps out-of-range positions away from the cast. For example, 3
            // returns "L1" and 18 returns "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }

            return "NoRefDes";
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Returns all 18 positions in declaration order, from Controller (0) to
            // OptionSyncPinToVin (17).
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket and the sync-to-Vin option socket are read-only. Every other
        /// position, including integers outside the enum, returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool returnValue = false;

            switch ((ElementPositions)Pos)
            {
                case ElementPositions.Controller:
                    returnValue = true;
                    break;
                case ElementPositions.OptionSyncPinToVin:
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Boot, timing, slow-start and VBias sockets allow only label changes. The compensation
        /// parts and the top divider are classed as Compensation, and the bottom divider as
        /// OuputVoltageDivider. Controller, input and output capacitors, inductor, the sync option
        /// and any unnamed integer get Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions test;
            try
            {
                test = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
            SocketTypes returnValue = SocketTypes.NotDefined;


            switch (test)
            {
                case ElementPositions.CapBoot:
                    returnValue = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResTiming:
                    returnValue = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapSlowStart:
                    returnValue = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapVBias:
                    returnValue = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapCompC7:
                    returnValue = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR3:
                    returnValue = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC6:
                    returnValue = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR5:
                    returnValue = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    returnValue = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    returnValue = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC8:
                    returnValue = SocketTypes.Compensation;
                    break;
                default:
                    returnValue = SocketTypes.Normal;
                    break;
            }

            return returnValue;
        }

        #endregion

        #region Public and Protected Member Variables and Functions

        /// <summary>
        /// The PWM gain is taken to be VinMax itself. VinMin does not affect the result.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return VinMax;
        }

        /// <summary>
        /// Selects two fixed-value capacitors in order: boot, then VBias. It stops at the first
        /// failed selection and merges that result into the running result, so the caller sees the
        /// messages collected so far and a failure. The completion messages are added only when
        /// both selections succeed.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult returnValue = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult OpReturn;

            //Boot Cap Specification
            double CBootRequired = 4.7 * Math.Pow(10, -8);
            ToleranceSpecifications CBootTolerance = ToleranceSpecifications.TenPercent;
            double CBootVoltage = 16;

            OpReturn = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot,
                CBootRequired, CBootVoltage, CBootTolerance);
            if (!OpReturn.Success)
            {
                returnValue += OpReturn;
                return returnValue;
            }

            returnValue.AddToUserMessage("Boot Cap Selected.");

            //VBias Cap Specification
            double CVBiasRequired = 1E-7;
            ToleranceSpecifications CVBiasTolerance = ToleranceSpecifications.TenPercent;
            double CVBiasVoltage = 16;

            OpReturn = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVBias,
                CVBiasRequired, CVBiasVoltage, CVBiasTolerance);
            if (!OpReturn.Success)
            {
                returnValue += OpReturn;
                return returnValue;
            }

            returnValue.AddToUserMessage("VBias Cap Selected.");

            returnValue.AddToUserMessage("Standard Parts Selection Complete.");

            return returnValue;
        }

        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            // Loss is the controller's bias current times the input voltage passed in, so it grows
            // linearly with Vin.
            return _Controller.BiasCurrent * Vin;
        }

        /// <summary>
        /// Sizes the slow-start capacitor or marks its socket as not needed. A missing socket is
        /// the only failure, and every path that finds the socket sets Target.IsNeeded.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            Socket SocketToUse = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            if (SocketToUse == null)
            {
                return new OperationResult(false, "No Slow Start Cap Socket Available.");
            }

            // The internal soft start takes priority over any requested soft-start time.
            if (_DesignSpecToUse.InternalSoftStart)
            {
                SocketToUse.Target.IsNeeded = false;

                return new OperationResult(true, "No Slow Start Cap Needed.");
            }

            // Times of 3.35 ms or less, including zero and negative values, need no external
            // capacitor.
            if (_DesignSpecToUse.SoftStartTime <= 0.00335)
            {
                SocketToUse.Target.IsNeeded = false;

                return new OperationResult(true, "No Slow Start Cap Needed.");
            }

            SocketToUse.Target.IsNeeded = true;

            // Value = time × 5E-6 / 1.2. For 10 ms this gives 0.01 × 5E-6 / 1.2 ≈ 41.7 nF, which
            // the next line snaps to the closest standard capacitor. ValueMin and ValueMax are
            // then set equal, so only that exact value fits.
            SocketToUse.Target.ValueMin = (_DesignSpecToUse.SoftStartTime * 5E-6) / 1.2;
            SocketToUse.Target.ValueMin = DesignCalculations.FindStandardValueCapacitor(SocketToUse.Target.ValueMin, StandardValueOptions.FindClosest);
            SocketToUse.Target.ValueMax = SocketToUse.Target.ValueMin;

            // The capacitor is specified for 1.2 V, the same divisor used for its value. The
            // voltage rating target is derived from that value.
            SocketToUse.Target.VoltageMax = 1.2;
            SocketToUse.Target.VoltageRatingTarget = EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor.
                FindReasonableVoltageRatingForVoltage(SocketToUse.Target.VoltageMax);

            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        /// <summary>
        /// Sizes the timing resistor for externally programmed frequencies. It also sets
        /// isSyncPinConnectedToVin, which SelectResistorForTimingResistor needs later. A missing
        /// socket fails before the flag is touched.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket SocketToUse = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            if (SocketToUse == null)
            {
                return new OperationResult(false, "No Timing Resistor Socket found.");
            }

            // The comparison is exact double equality, so a frequency such as 549999.9 Hz counts
            // as not 550 kHz and leaves the sync pin off Vin.
            if (_DesignSpecToUse.FrequencySwitching == 550000)
            {
                 isSyncPinConnectedToVin = true;
            }
            else
            {
                isSyncPinConnectedToVin = false;
            }

            // The two internal frequencies need no resistor. At 350 kHz the sync flag is false,
            // and at 550 kHz it is true.
            if (_DesignSpecToUse.FrequencySwitching == 550000 || _DesignSpecToUse.FrequencySwitching == 350000)
            {
                SocketToUse.Target.IsNeeded = false;

                return new OperationResult(true, "No Timing Resistor Needed.");
            }

            SocketToUse.Target.IsNeeded = true;
            // R = 5 × 10¹⁰ / f. At 400 kHz this gives 125 kΩ, which is then snapped to the closest
            // standard value. The next steps clamp the value to 68 kΩ–180 kΩ, so 250 kHz (200 kΩ)
            // becomes 180 kΩ and 1 MHz (50 kΩ) becomes 68 kΩ.
            SocketToUse.Target.ValueMin = Math.Pow(10, 5) * 5 * Math.Pow(10, 5) / _DesignSpecToUse.FrequencySwitching;
            SocketToUse.Target.ValueMin = DesignCalculations.FindStandardValueResistor(SocketToUse.Target.ValueMin, StandardValueOptions.FindClosest);
            if (SocketToUse.Target.ValueMin > 180000)
            {
                SocketToUse.Target.ValueMin = 180000;
            }

            if (SocketToUse.Target.ValueMin < 68000)
            {
                SocketToUse.Target.ValueMin = 68000;
            }

            SocketToUse.Target.ValueMax = SocketToUse.Target.ValueMin;
            // Power rating = BiasVoltage² / R, using the clamped resistance.
            SocketToUse.Target.WattageMax = Math.Pow(_Controller.BiasVoltage, 2) / SocketToUse.Target.ValueMin;

            return new OperationResult(true, "Timing Resistor Spec Calculated.");
        }

        /// <summary>
        /// Runs the base timing-resistor selection, then places an optional-line element in the
        /// Option1 socket to draw the sync-to-Vin connection. If the base selection fails, its
        /// result is replaced by a generic failure message.
        /// </summary>
        protected override OperationResult SelectResistorForTimingResistor(int ChannelNum)
        {
            OperationResult OpReturn  = base.SelectResistorForTimingResistor(ChannelNum);

            if (!OpReturn.Success)
            {
                return new OperationResult(false, "Timing Res Could not be selected.");
            }

            //Get the Sync to Vin Line in there
            OperationResult returnValue;
            EVTARIX.SwitcherPro.BusinessLayer.Engine.Element NewGuy;

            ElementsTableAdapter adapter = new ElementsTableAdapter();
            DataSets.ElementDataSet.ElementsDataTable SyncLineTable = new DataSets.ElementDataSet.ElementsDataTable();
            // Looks up the optional-line element by its fixed GUID. With no row, the failure is
            // merged into the base result, and the Option1 socket is left as it was.
            SyncLineTable = adapter.GetData(EmptyElementGUIDs.OptionalLine);
            if (SyncLineTable.Rows.Count < 1)
            {
                returnValue = new OperationResult(false, "Couldn't Connect Sync Pin to Vin");
                OpReturn += returnValue;
                return OpReturn;
            }

            // Only the GUID is copied from the table row onto the new element.
            NewGuy = new Engine.Element();

            NewGuy.GUID = SyncLineTable[0].GUID;

            // Visibility is the only thing that differs between the connected and unconnected
            // cases. SchematicAddRemoveSpecialPicturesAndNameValueLabels later reads it to decide
            // whether to draw "SyncTrace".
            if (isSyncPinConnectedToVin)
            {
                NewGuy.isVisible = true;
            }
            else
            {
                NewGuy.isVisible = false;
            }

            this.Channels.setSocketComponent(ChannelNum, ElementRoles.Option1, NewGuy);

            // Returns the base selection result, so callers see its messages and not the sync-line
            // step.
            return OpReturn;
        }

        /// <summary>
        /// Targets crossover at SwitchingFreq × KagrSpec, capped at 70 kHz. The method then writes
        /// the effective ratio back into _KagrSpec. For example, at 550 kHz with a ratio of 0.2 the
        /// target is 110 kHz, which is cut to 70 kHz, and _KagrSpec becomes about 0.127.
        /// </summary>
        protected override double CalculateFrequencyCrossOverTarget(double SwitchingFreq)
        {
            double returnValue = SwitchingFreq * KagrSpec;

            if (returnValue > 70000)
            {
                returnValue = 70000;
            }

            _KagrSpec = returnValue / SwitchingFreq;

            return returnValue;
        }

        #endregion

        #region Protected Functions

        /// <summary>
        /// Maps the spec frequency onto FreqSetting using the same exact-equality tests as the
        /// timing resistor sizing. Any other value, including 0, becomes externallyProgrammed.
        /// </summary>
        protected void AnalysisCalculateFreqSwitchingSetting()
        {
            if (_DesignSpecToUse.FrequencySwitching == 350000)
            {
                FreqSetting = SwitchingFreqSetting.internal350Khz;
            }
            else if (_DesignSpecToUse.FrequencySwitching == 550000)
            {
                FreqSetting = SwitchingFreqSetting.internal550Khz;
            }
            else
            {
                FreqSetting = SwitchingFreqSetting.externallyProgrammed;
            }
        }

        #endregion

        #region Schematic Block Diagram Stuff

        /// <summary>
        /// Adjusts the channel 0 schematic to match which optional parts were chosen. It keys
        /// compensation visibility off the top divider socket. It adds trace pictures for filled
        /// sync, slow-start, VBias and timing sockets and removes labels for empty ones, then adds
        /// junction pictures where traces meet.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            //Handle turning the gain divider resistors off if they're empty or on if they're filled
            Socket socketToCheck = this.Channels.getSocket(0, ElementRoles.ResistorCompTopDivider);
            // An empty top divider removes labels and pictures for the whole compensation network
            // and both dividers, then shows the "CompOff" picture. Any filled top divider shows
            // "CompOn" instead.
            if (socketToCheck.Component.isEmpty())
            {
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompTopDivider);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompR3);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompR5);
                SchematicNameValueLabelRemove(0, ElementRoles.CapacitorCompC6);
                SchematicNameValueLabelRemove(0, ElementRoles.CapacitorCompC7);
                SchematicNameValueLabelRemove(0, ElementRoles.CapacitorCompC8);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorCompC8);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorCompC6);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorCompC7);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompR3);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompR5);
                SchematicElementsAddNewPicture("CompOff");

            }
            else
            {
                SchematicElementsAddNewPicture("CompOn");
            }

            //Now the Sync to Vin Line Trace
            socketToCheck = this.Channels.getSocket(0, ElementRoles.Option1);
            // Each reference is checked for null before isVisible is read, so the sync trace
            // appears only when SelectResistorForTimingResistor placed a visible element.
            if ((socketToCheck != null) && (socketToCheck.Component != null) && (socketToCheck.Component.isVisible))
            {
                SchematicElementsAddNewPicture("SyncTrace");
            }

            //Handle Slow Start and VBias
            EVTARIX.SwitcherPro.BusinessLayer.Engine.Element NonNullResult;
            bool isRTOn = false;
            bool isSSOn = false;
            bool isVBiasOn = false;

            // A null component skips the slow-start block and leaves isSSOn false, the same as an
            // empty one, but nothing is removed in that case.
            NonNullResult = this.Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart);
            if (NonNullResult != null)
            {
                if (NonNullResult.isEmpty())
                {
                    isSSOn = false;
                    SchematicNameValueLabelRemove(0, ElementRoles.CapacitorSlowStart);
                    SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
                }
                else
                {
                    isSSOn = true;
                    SchematicElementsAddNewPicture("SSTrace");
                }
            }

            NonNullResult = this.Channels.getSocketComponent(0, ElementRoles.CapacitorVBias);
            if (NonNullResult != null)
            {
                if (NonNullResult.isEmpty())
                {
                    isVBiasOn = false;
                    SchematicNameValueLabelRemove(0, ElementRoles.CapacitorVBias);
                    SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorVBias);
                }
                else
                {
                    isVBiasOn = true;
                    SchematicElementsAddNewPicture("VbiasTrace");
                }
            }

            // An empty timing resistor loses only its name/value label. Unlike the slow-start and
            // VBias cases, its pictures are not removed here.
            NonNullResult = this.Channels.getSocketComponent(0, ElementRoles.ResistorTiming);
            if (NonNullResult != null)
            {
                if (NonNullResult.isEmpty())
                {
                    isRTOn = false;
                    SchematicNameValueLabelRemove(0, ElementRoles.ResistorTiming);
                }
                else
                {
                    isRTOn = true;
                    SchematicElementsAddNewPicture("RTResistorOn");
                }
            }

            //Decide if the Junction should be drawn in the Trace
            if (isRTOn)
            {
                if (isSSOn)
                {
                    SchematicElementsAddNewPicture("JunctionRT_SS");
                }
            }

            if (isRTOn)
            {
                if (isVBiasOn)
                {
                    SchematicElementsAddNewPicture("JunctionRT_VBias");
                }
            }
            else
            {
                if (isVBiasOn)
                {
                    if (isSSOn)
                    {
                        SchematicElementsAddNewPicture("JunctionRT_VBias");
                    }
                }
            }
        }

        /// <summary>
        /// Removes the drag handles of the slow-start, VBias and timing parts on channel 0 when
        /// their socket holds an empty component. A null component leaves its handle in place.
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            List<ElementRoles> ListOfRolesToUse = new List<ElementRoles>();
            ListOfRolesToUse.Add(ElementRoles.CapacitorSlowStart);
            ListOfRolesToUse.Add(ElementRoles.CapacitorVBias);
            ListOfRolesToUse.Add(ElementRoles.ResistorTiming);

            EVTARIX.SwitcherPro.BusinessLayer.Engine.Element existingChannelForRole;
            foreach (ElementRoles role in ListOfRolesToUse)
            {
                existingChannelForRole = Channels.getSocketComponent(0, role);

                if (existingChannelForRole != null && existingChannelForRole.isEmpty())
                {
                    SchematicHandleRemoveBasedOnElementRole(0, role);
                }
            }
        }

        #endregion
    }
}
