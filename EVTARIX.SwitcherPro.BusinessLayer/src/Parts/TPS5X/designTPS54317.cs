/*
 * Sets up the design for the TPS54317 part. The constructor looks up the schematic ID by base-part
 * reference, loads the schematic, and fills in default design inputs for one channel. Decouple
 * selects the boot and bias capacitors in that order and stops at the first failure. The role,
 * position, refdes and socket methods translate between ElementRoles and the nested
 * ElementPositions and DefaultRefDes enums, which share the same integers. The timing resistor
 * step uses the switching frequency to decide whether the resistor is needed, computes its value
 * if so, and sets isSyncPinConnectedToVin.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54317 : DesignTPS54x10Family
    {
        public DesignTPS54317()
            : base()
        {
            SchematicsTableAdapter taSchematics = new SchematicsTableAdapter();
            // schemaID starts at 0 and is filled through the ref argument; it must hold a value
            // after the lookup, because a null here would make .Value throw
            // InvalidOperationException.
            int? schemaID = 0;

            taSchematics.GetDataByBasePartReference("TPS54317", ref schemaID);
            _SchematicID = schemaID.Value;

            // This call comes only after _SchematicID has been assigned from the lookup above.
            LoadSchematicXamlFile();

            // The arguments are positional and their meaning comes from the DesignInput
            // constructor's parameter order. A change of order there would silently shift these
            // values, so edit them against that signature.
            _DesignSpecDefaults = new DesignInput(1,
                                                        DesignPriorities.Efficiency,
                                                        ElementTypes.CapCeramic,
                                                        false,
                                                        true,
                                                        false,
                                                        false,
                                                        0.004,
                                                        true,
                                                        25,
                                                        1100000,
                                                        ControllerApplicationTypes.Simple,
                                                        0);

            // These defaults describe the single channel and are stored at index 0 just below. The
            // two DesignSWIFT constants share transient step values with other code, so they are
            // not repeated here.
            DesignInputChannel dInputChA =  new DesignInputChannel(1.8,
                                                                          3,
                                                                          6,
                                                                          3,
                                                                          0.001,
                                                                          6.5,
                                                                          0.036,
                                                                          0.3,
                                                                          DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
                                                                          DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                                                                          10,
                                                                          60,
                                                                          0);


            _DesignSpecDefaults.SetChannel(0, dInputChA);

            _NetListSupported = false;

            _KagrSpec = 0.2;

        }

        protected override OperationResult Decouple(int ChannelNum)
        {
            // The leading newline starts this routine's messages on a fresh line when they are
            // appended after earlier output.
            OperationResult myResult = new OperationResult(true, "\nDecouple Routine Started.");

            ///
            ///  Boot Capacitor Decouple
            ///  
            double capacitanceReq = 4.7 * Math.Pow(10.0, -8.0);
            // Each selection has a required capacitance, a tolerance, a minimum rated voltage and
            // a role; 4.7 * 10^-8 F is 47 nF.
            ToleranceSpecifications Tolerance = ToleranceSpecifications.TenPercent;
            double minRatedVoltage = 16;
            ElementRoles Role = ElementRoles.CapacitorBoot;

            //Select Capacitors
            OperationResult result = SelectVirtualCapacitorForRole(ChannelNum,
                                                                   Role,
                                                                   capacitanceReq,
                                                                   minRatedVoltage,
                                                                   Tolerance
                                                                   );
            //Error Handling
            if (!result.Success)
            {
                // The failed result is merged into myResult through OperationResult's + operator
                // and returned at once, so the VBias capacitor is not attempted once the boot
                // selection fails.
                return myResult += result;
            }
            else
            {
                myResult.AddToUserMessage("Boot Cap Selected.");
            }

            //
            // Vbias Cap Decoupling
            //
            capacitanceReq = 1 * Math.Pow(10.0, -7.0);
            // The same variables are reused for the second selection; 1 * 10^-7 F is 100 nF, with
            // the same 10 % tolerance and 16 V minimum rating as the boot capacitor.
            Tolerance = ToleranceSpecifications.TenPercent;
            minRatedVoltage = 16;
            Role = ElementRoles.CapacitorVBias;

            //Select Capacitors
            result = SelectVirtualCapacitorForRole(ChannelNum,
                                                                   Role,
                                                                   capacitanceReq,
                                                                   minRatedVoltage,
                                                                   Tolerance
                                                                   );
            //Error Handling
            if (!result.Success)
            {
                // This is the same early return as for the boot capacitor, and it skips the
                // completion message below.
                return myResult += result;
            }
            else
            {
                myResult.AddToUserMessage("VBias Cap Selected.");
            }


            myResult.AddToUserMessage("Standard Parts Selection Complete.");
            return myResult;
        }

        #region RefdesChannel implementation
        /// <summary>
        /// Maps each of the 18 roles handled here to its ElementPositions integer. This is the
        /// inverse of GetRoleByPartPosition: for example, CapacitorBoot gives 13 and
        /// GetRoleByPartPosition(13) gives CapacitorBoot back.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int position;
            switch (Role)
            {
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;

                case ElementRoles.CapacitorInBulk:
                    position = (int)ElementPositions.CapInputBulk;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapInputHighFreq;
                    break;

                case ElementRoles.CapacitorBoot:
                    position = (int)ElementPositions.CapBoot;
                    break;

                case ElementRoles.Inductor:
                    position = (int)ElementPositions.Inductor;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapOutputBulk;
                    break;

                case ElementRoles.CapacitorOutHighFreq:
                    position = (int)ElementPositions.CapOutHighFreq;
                    break;


                case ElementRoles.ResistorCompTopDivider:
                    position = (int)ElementPositions.ResDividerOutputTop;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    position = (int)ElementPositions.ResDividerOutputBottom;
                    break;

                case ElementRoles.ResistorTiming:
                    position = (int)ElementPositions.ResTiming;
                    break;

                case ElementRoles.CapacitorCompC6:
                    position = (int)ElementPositions.CapCompC6;
                    break;

                case ElementRoles.ResistorCompR3:
                    position = (int)ElementPositions.ResCompR3;
                    break;

                case ElementRoles.CapacitorCompC7:
                    position = (int)ElementPositions.CapCompC7;
                    break;

                case ElementRoles.ResistorCompR5:
                    position = (int)ElementPositions.ResCompR5;
                    break;

                case ElementRoles.CapacitorSlowStart:
                    position = (int)ElementPositions.CapSlowStart;
                    break;

                case ElementRoles.CapacitorCompC8:
                    position = (int)ElementPositions.CapCompC8;
                    break;

                case ElementRoles.CapacitorVBias:
                    position = (int)ElementPositions.CapVbias;
                    break;


                case ElementRoles.Option1:
                    position = (int)ElementPositions.OptionSyncPinToVin;
                    break;

                // Any role not listed, RoleNotDefined included, gives -1, which matches no
                // ElementPositions member.
                default:
                    position = -1;
                    break;
            }

            return position;
        }

        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementRoles result = ElementRoles.RoleNotDefined;
            ElementPositions position;

            try
            {
                // Casting an int to an enum type does not throw in C#. An out-of-range value such
                // as 40 therefore passes through and ends in the default branch, which gives
                // RoleNotDefined.
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return result;
            }

            result = ElementRoles.RoleNotDefined;

            switch (position)
            {
                case ElementPositions.CapBoot:
                    result = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapCompC6:
                    result = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapCompC7:
                    result = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC8:
                    result = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.CapInputBulk:
                    result = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    result = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    result = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutHighFreq:
                    result = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapSlowStart:
                    result = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapVbias:
                    result = ElementRoles.CapacitorVBias;
                    break;
                case ElementPositions.Controller:
                    result = ElementRoles.Controller;
                    break;
                case ElementPositions.Inductor:
                    result = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResCompR3:
                    result = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResCompR5:
                    result = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    result = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    result = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResTiming:
                    result = ElementRoles.ResistorTiming;
                    break;
                // The sync-pin option position maps to the generic Option1 role, matching the
                // Option1 case in GetPartPositionByRole.
                case ElementPositions.OptionSyncPinToVin:
                    result = ElementRoles.Option1;
                    break;
                default:
                    result = ElementRoles.RoleNotDefined;
                    break;
            }

            return result;

        }

        /// <summary>
        /// Works because DefaultRefDes members carry the same integers as ElementPositions.
        /// Position 13 (CapBoot) yields "C3", position 2 (ResTiming) yields "R4", and 17 yields
        /// "LineSyncToVin". A value outside 0..17, such as -1 from GetPartPositionByRole, yields
        /// "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString();
            }
            return "NoRefDes";
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Enum.GetValues returns the members sorted by value, so callers get the positions 0
            // through 17 in order.
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// This method has no guard on the cast; any integer other than the Controller and
        /// sync-option positions, including an out-of-range one, returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool result = false;
            ElementPositions position = (ElementPositions)Pos;

            switch (position)
            {
                case ElementPositions.Controller:
                    result = true;
                    break;
                case ElementPositions.OptionSyncPinToVin:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions position;
            SocketTypes result;
            try
            {
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return Enumerations.SocketTypes.NotDefined;
            }

            // The try block above returns NotDefined, while an out-of-range integer that gets past
            // the cast reaches the default branch and is reported as Normal.
            result = Enumerations.SocketTypes.NotDefined;
            switch (position)
            {
                case ElementPositions.CapBoot:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    result = SocketTypes.OuputVoltageDivider;
                    break;
                // The top divider resistor is classed with the compensation parts, while the
                // bottom one is the only position given OuputVoltageDivider.
                case ElementPositions.ResDividerOutputTop:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResTiming:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapSlowStart:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapVbias:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapCompC6:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC7:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC8:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR3:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR5:
                    result = SocketTypes.Compensation;
                    break;
                // The controller, the input and output capacitors, the inductor and the sync-pin
                // option all fall here and count as Normal sockets.
                default:
                    result = SocketTypes.Normal;
                    break;
            }

            return result;
        }
        #endregion

        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            //
            // Retreive the resistor socket representing "Rt"
            //
            Socket sTiming = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            // If no socket has the timing role, the method returns a failed result without
            // touching isSyncPinConnectedToVin.
            if (sTiming == null)
            {
                return new OperationResult(false, "No Timing resistor socket found in this design.");
            }

            // This is an exact equality test, so only a frequency of exactly 550000 sets the flag,
            // and a value such as 549999 leaves it false.
            if (_DesignSpecToUse.FrequencySwitching == 550000)
            {
                isSyncPinConnectedToVin = true;
            }
            else
            {
                isSyncPinConnectedToVin = false;
            }

            // At 550000 and 350000 the socket is marked as not needed and the method returns
            // success early. No value or wattage is written for the socket in that case.
            if (_DesignSpecToUse.FrequencySwitching == 550000 || _DesignSpecToUse.FrequencySwitching == 350000)
            {
                sTiming.Target.IsNeeded = false;
                return new OperationResult(true, "No Timing Resistor Needed.");
            }

            //
            // Per the design spec, this resistor is required then calculate the value and wattage.
            //
            sTiming.Target.IsNeeded = true;

            //
            //Formula: 51kOhm/Fsw(MHz) - 4700Ohm, limited to 27.4kOhm .. 180kOhm
            //
            sTiming.Target.ValueMin = (51000 / (_DesignSpecToUse.FrequencySwitching * Math.Pow(10, -6)) - 4700);
            sTiming.Target.ValueMin = DesignCalculations.FindStandardValueResistor(sTiming.Target.ValueMin,
                                                                                   StandardValueOptions.FindSmallerOrEqual);
            // The clamps run after standard-value rounding, so 27400 and 180000 are used as they
            // are. At 200000 Hz the formula gives 250300 ohms and is clamped to 180000; at 2000000
            // Hz it gives 20800 ohms and is raised to 27400.
            if(sTiming.Target.ValueMin > 180000)
                sTiming.Target.ValueMin = 180000;
            if(sTiming.Target.ValueMin < 27400)
                sTiming.Target.ValueMin = 27400;
            // Power is BiasVoltage squared divided by the chosen resistance, the dissipation with
            // the full bias voltage across the resistor. _Controller must already be set when this
            // step runs.
            sTiming.Target.WattageMax = ((Math.Pow(_Controller.BiasVoltage, 2) / (sTiming.Target.ValueMin)));
            // Setting the maximum equal to the minimum pins the socket to one exact resistance
            // instead of a range.
            sTiming.Target.ValueMax = sTiming.Target.ValueMin;

            return new OperationResult(true, "Timing Resistor Spec Calculated.");
        }

        /// <summary>
        /// The integers here are the position numbers used by every lookup above and by
        /// DefaultRefDes. Renumbering a member changes the refdes and socket type that the other
        /// methods report for that integer.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputBulk = 1,
            ResTiming = 2,
            CapSlowStart = 3,
            CapVbias = 4,
            CapInputHighFreq = 5,
            CapCompC7 = 6,
            ResCompR3 = 7,
            CapCompC6 = 8,
            ResDividerOutputBottom = 9,
            CapCompC8 = 10,
            ResCompR5 = 11,
            ResDividerOutputTop = 12,
            CapBoot = 13,
            Inductor = 14,
            CapOutHighFreq = 15,
            CapOutputBulk = 16,
            OptionSyncPinToVin = 17,
        }

        /// <summary>
        /// RefDes for the design part as default in the schematic sheet
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Each member is defined from its ElementPositions counterpart, so the two enums stay
            /// aligned when positions are renumbered. Adding a position still needs a matching
            /// member here, or GetDefaultRefDesByPosition returns "NoRefDes" for it.
            /// </summary>
            U1 = (int)ElementPositions.Controller,
            C1 = (int)ElementPositions.CapInputBulk,
            R4 = (int)ElementPositions.ResTiming,
            C5 = (int)ElementPositions.CapSlowStart,
            C4 = (int)ElementPositions.CapVbias,
            C9 = (int)ElementPositions.CapInputHighFreq,
            C7 = (int)ElementPositions.CapCompC7,
            R3 = (int)ElementPositions.ResCompR3,
            C6 = (int)ElementPositions.CapCompC6,
            R2 = (int)ElementPositions.ResDividerOutputBottom,
            C8 = (int)ElementPositions.CapCompC8,
            R5 = (int)ElementPositions.ResCompR5,
            R1 = (int)ElementPositions.ResDividerOutputTop,
            C3 = (int)ElementPositions.CapBoot,
            L1 = (int)ElementPositions.Inductor,
            C10 = (int)ElementPositions.CapOutHighFreq,
            C2 = (int)ElementPositions.CapOutputBulk,
            LineSyncToVin = (int)ElementPositions.OptionSyncPinToVin,
        }
    }
}
