/*
 * Specializes the boost design engine for a TPS40210 circuit of 27 sockets, mapping each socket
 * index to a role, a default reference designator, a socket type and a read-only flag. The
 * constructor fixes the part's behaviors: gate voltage clamps, the inductor RMS current model, the
 * divider default, FET gate charge and default design inputs. It also looks up the schematic ID
 * before loading the schematic file. Overridden steps then fill socket targets for timing, slow
 * start, current sense, snubber, MOSFET voltage and loop compensation, where a Type 2 network is
 * tried before a Type 3 one with C8 and R5. Empty C8 or R5 parts chosen during selection later
 * decide which schematic handles, labels and pictures are removed or added. A frequency table
 * round trip lets poles and zeros be read out and edited values written back into component
 * targets.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    /// <summary>
    /// Channels (sockets and per-channel calculations), _DesignSpecToUse and _DesignCalcs come from
    /// the base design; most overrides below write into a socket's Target fields, which later part
    /// selection reads.
    /// </summary>
    public class DesignTPS40210 : DesignBoost
    {
        #region Part Enumerations
        /// <summary>
        /// The descriptions of the elements and their socket positions in solver.
        /// The enumerations here are used when referring to designs by position so it is important to know the actual
        /// position in the design and match it here.
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// Each value is a socket index in the design's socket collection.
            /// GetPartPositionByRole, GetRoleByPartPosition, GetSocketTypeByPosition and the
            /// ordinal order of DefaultRefDes all depend on this numbering, so changing a value
            /// moves all of them.
            /// </summary>
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            CapTiming = 3,
            ResSlowStart = 4,
            CapSlowStart = 5,
            CapCompC6 = 6,
            CapCompC7 = 7,
            ResCompR3 = 8,
            ResDividerOutputBottom = 9,
            ResDividerOutputTop = 10,
            CapCompC8 = 11,
            ResCompR5 = 12,
            CapOutputBulk = 13,
            ResTiming = 14,
            Inductor = 15,
            DiodeRectifier = 16,
            MosFetTop = 17,
            CapByPass = 18,
            CapVdd = 19,
            CapCurrentSense = 20,
            ResCurrentSenseFilter = 21,
            CapSnubber = 22,
            ResSnubber = 23,
            CapOutputHighFreq = 24,
            ResGateTop = 25,
            ResCurrentSense = 26

        }

        /// <summary>
        /// This enumeration provides Default REFDES values for all of the components in the design.
        /// NOTE: The Controller REF DES will always be found to be "U1".
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Names are read by ordinal, so the Nth entry is the designator for socket position N
            /// in ElementPositions; for example Inductor is 15 and the sixteenth entry here is L1,
            /// while ResCurrentSense at 26 maps to R11. Reordering either enum shifts every default
            /// designator after the change.
            /// </summary>
            U1, C1, C9, C13, R7, C5, C6, C7, R3, R2, R1, C8, R5, C2, R4,
            L1, D1, Q1, C3, C4, C12, R6, C11, R8, C10, R9, R11
        }
        #endregion

        #region Part Specific Virtual Elements
        /// <summary>
        /// This initializes values what are specific to the TPS40210 design.
        /// </summary>
        public DesignTPS40210() : base()
        {
            // The "Stock" Gate voltage behavior for this part is that it will be has 0.5V of headroom from
            // Vin before the gate saturates, it will run off Vin from 1V to 8V, and will be 8V above 8V.
            // This values can be overridden if necessary.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 8, -0.5, 1);
            // The low-side behavior is a separate instance with the same limits, so either side
            // can be replaced later without altering the other.
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 8, -0.5, 1);

            // RMS Current behavior is specific to the design, different features and losses are considered in calucations.

            RMSCurrentInductorCalculation = new RMSCurrentInductorCalculation40210();


            //The default vales to be used in the design.
            ResistorDividerTopValueDefault = 51.1e3;
            ResistorDividerBotValueDefault = null;



            // Get the ID of the Schematic From the data table
            var SchematicTABLE = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // ID starts at 0 and is passed by ref so the table adapter can overwrite it with the
            // schematic ID found for the base part reference "TPS40210"; if the call leaves it
            // null, the cast to int two lines down throws InvalidOperationException.
            int? ID = 0;
            SchematicTABLE.GetDataByBasePartReference("TPS40210", ref ID);
            _SchematicID = (int)ID;

            // The designs can have multiple files.
            // This xml file is the initial file and also generates the root file
            LoadSchematicXamlFile();

            ////////////////////////////////////////////////////////
            // Sets up fET gate charge for calculations
            _GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            // Both FET gate charges are set to 30 nC, written as 30 × 10^-9.
            _GateChargeUpperFETSpec = 30 * Math.Pow(10, -9);

            #region Set the Design Specs to define Default Input Spec that makes sense for this part.
            // Only channel 0 of these defaults is filled, through SetChannel below;
            // DesignInputAdjustments later overrides their slow start time with one derived from
            // the user's output voltage.
            _DesignSpecDefaults = new EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapAluminum,
                false,
                false,
                true,
                true,
                0.008,
                true,
                30,
                300000,
                EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ControllerApplicationTypes.Simple,
                0);

            // The arguments are positional, so the inline labels are the only guide to which
            // parameter each number feeds; keep them in step if the DesignInputChannel parameter
            // order changes.
            var theChannel = new EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInputChannel(
                /* OutCurrent        */      24.0,
                /* VoutMax           */      11,
                /* VoutMin           */      13,
                /* InputCurrentMax   */      1.0,
                /* IdiodeOffMax      */      0.1,
                /* VinMax            */      4.5,
                /* VinMin            */      0.48,
                /* Vd                */      0.3,
                /* Ta                */      10,
                /* DutyCycleMin      */      4,
                /* DutyCycleMax      */      10,
                /* Tsmax             */      45
                /* OutCurrentMax     */     ,1 // "Out Current Max will be chosen as 1 full amp"
                );
            _DesignSpecDefaults.SetChannel(0, theChannel);
            #endregion

            // A calc value that is part specific.
            _KagrSpec = 0.04;
        }

        #region Part Position and Socket Descriptions
        /// <summary>
        /// This function maps the Design Element's owning socket position in the Socket Collection (contained in the design) to a description from an
        /// enumeration. The Positions are in accordance with the schematic.  Excel sheets are set up to enable will handle this mapping as wells using these numbers.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="Role"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // ChannelNum is not read, so every channel maps a role to the same index. A role with
            // no case here returns -1 through the default branch.
            int Pos = -1;
            switch (Role)
            {
                case ElementRoles.Controller: Pos = (int)ElementPositions.Controller; break;
                case ElementRoles.CapacitorInBulk: Pos = (int)ElementPositions.CapInputBulk; break;
                case ElementRoles.CapacitorInHighFreq: Pos = (int)ElementPositions.CapInputHighFreq; break;
                case ElementRoles.CapacitorTiming: Pos = (int)ElementPositions.CapTiming; break;
                case ElementRoles.ResistorTiming: Pos = (int)ElementPositions.ResTiming; break;
                case ElementRoles.CapacitorByPass: Pos = (int)ElementPositions.CapByPass; break;
                case ElementRoles.CapacitorSlowStart: Pos = (int)ElementPositions.CapSlowStart; break;
                case ElementRoles.ResistorSlowStart: Pos = (int)ElementPositions.ResSlowStart; break;
                case ElementRoles.CapacitorVdd: Pos = (int)ElementPositions.CapVdd; break;
                case ElementRoles.CapacitorCurrentSense: Pos = (int)ElementPositions.CapCurrentSense; break;
                case ElementRoles.ResistorCurrentSense: Pos = (int)ElementPositions.ResCurrentSense; break;
                case ElementRoles.CapacitorCompC6: Pos = (int)ElementPositions.CapCompC6; break;
                case ElementRoles.CapacitorCompC7: Pos = (int)ElementPositions.CapCompC7; break;
                case ElementRoles.CapacitorCompC8: Pos = (int)ElementPositions.CapCompC8; break;
                case ElementRoles.DiodeRectifier: Pos = (int)ElementPositions.DiodeRectifier; break;
                case ElementRoles.CapacitorSnubber: Pos = (int)ElementPositions.CapSnubber; break;
                case ElementRoles.CapacitorOutHighFreq: Pos = (int)ElementPositions.CapOutputHighFreq; break;
                case ElementRoles.CapacitorOutBulk: Pos = (int)ElementPositions.CapOutputBulk; break;
                case ElementRoles.Inductor: Pos = (int)ElementPositions.Inductor; break;
                case ElementRoles.ResistorCompR3: Pos = (int)ElementPositions.ResCompR3; break;
                case ElementRoles.ResistorCompR5: Pos = (int)ElementPositions.ResCompR5; break;
                case ElementRoles.ResistorCompTopDivider: Pos = (int)ElementPositions.ResDividerOutputTop; break;
                case ElementRoles.ResistorCompBotDivider: Pos = (int)ElementPositions.ResDividerOutputBottom; break;
                case ElementRoles.ResistorSnubber: Pos = (int)ElementPositions.ResSnubber; break;
                case ElementRoles.MosFETHighSide: Pos = (int)ElementPositions.MosFetTop; break;
                case ElementRoles.ResistorGateTop: Pos = (int)ElementPositions.ResGateTop; break;
                case ElementRoles.ResistorCurrentSenseFilter: Pos = (int)ElementPositions.ResCurrentSenseFilter; break;
                default: Pos = -1; break;
            }

            return Pos;
        }

        /// <summary>
        /// Performs the reverse action of GetPartPositionByRole.  Avoids an actual map between position and role, which doesn't policy users from
        /// assigning new meaning to the enum.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions MyType;
            try
            {
                // Casting an int to an enum in C# does no range check and does not throw, so
                // values such as -1 or 27 pass through unchanged and land in the default case
                // below, giving RoleNotDefined.
                MyType = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles Role = ElementRoles.RoleNotDefined;

            // The cases cover all 27 ElementPositions, so for every role that
            // GetPartPositionByRole maps, this switch returns that role from its position.
            switch (MyType)
            {
                case ElementPositions.ResTiming: Role = ElementRoles.ResistorTiming; break;
                case ElementPositions.ResSnubber: Role = ElementRoles.ResistorSnubber; break;
                case ElementPositions.CapByPass: Role = ElementRoles.CapacitorByPass; break;
                case ElementPositions.ResSlowStart: Role = ElementRoles.ResistorSlowStart; break;
                case ElementPositions.CapSnubber: Role = ElementRoles.CapacitorSnubber; break;
                case ElementPositions.DiodeRectifier: Role = ElementRoles.DiodeRectifier; break;
                case ElementPositions.ResCurrentSense: Role = ElementRoles.ResistorCurrentSense; break;
                case ElementPositions.CapSlowStart: Role = ElementRoles.CapacitorSlowStart; break;
                case ElementPositions.CapCurrentSense: Role = ElementRoles.CapacitorCurrentSense; break;
                case ElementPositions.CapInputBulk: Role = ElementRoles.CapacitorInBulk; break;
                case ElementPositions.CapInputHighFreq: Role = ElementRoles.CapacitorInHighFreq; break;
                case ElementPositions.CapOutputBulk: Role = ElementRoles.CapacitorOutBulk; break;
                case ElementPositions.CapOutputHighFreq: Role = ElementRoles.CapacitorOutHighFreq; break;
                case ElementPositions.Controller: Role = ElementRoles.Controller; break;
                case ElementPositions.CapVdd: Role = ElementRoles.CapacitorVdd; break;
                case ElementPositions.CapCompC6: Role = ElementRoles.CapacitorCompC6; break;
                case ElementPositions.CapCompC7: Role = ElementRoles.CapacitorCompC7; break;
                case ElementPositions.CapCompC8: Role = ElementRoles.CapacitorCompC8; break;
                case ElementPositions.Inductor: Role = ElementRoles.Inductor; break;
                case ElementPositions.ResDividerOutputBottom: Role = ElementRoles.ResistorCompBotDivider; break;
                case ElementPositions.ResDividerOutputTop: Role = ElementRoles.ResistorCompTopDivider; break;
                case ElementPositions.ResCompR3: Role = ElementRoles.ResistorCompR3; break;
                case ElementPositions.ResCompR5: Role = ElementRoles.ResistorCompR5; break;
                case ElementPositions.MosFetTop: Role = ElementRoles.MosFETHighSide; break;
                case ElementPositions.CapTiming: Role = ElementRoles.CapacitorTiming; break;
                case ElementPositions.ResGateTop: Role = ElementRoles.ResistorGateTop; break;
                case ElementPositions.ResCurrentSenseFilter: Role = ElementRoles.ResistorCurrentSenseFilter; break;
                default: Role = ElementRoles.RoleNotDefined; break;
            }
            return Role;
        }



        /// <summary>
        /// This function maps the Design Elements RefDes tag based on the socket position in the Socket Collection to a string.
        /// </summary>
        /// <param name="Position"></param>
        /// <returns></returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined with a boxed int checks the numeric value against DefaultRefDes, so
            // only 0 through 26 are accepted; 26 gives "R11", while 27 or -1 falls to the else
            // branch.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                // A miss is only printed to the debug output; the caller gets the literal
                // "NoRefDes" rather than null or an exception.
                Debug.Print("GetDefaultRefDesByPosition: " + Position.ToString(CultureInfo.InvariantCulture) + " no match found.");
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Returns an array of the enumerations used for elements and their position in the design.
        /// </summary>
        /// <returns></returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            // Enum.GetValues returns the 27 ElementPositions members sorted by value, 0 through
            // 26.
            return Enum.GetValues(typeof(ElementPositions));
        }

        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool IsReadOnly = false;

            // Only the controller socket, position 0, is read-only; any other int, including
            // out-of-range ones that the unchecked cast lets through, returns false.
            ElementPositions MyPos = (ElementPositions)Pos;

            switch (MyPos)
            {
                case ElementPositions.Controller: IsReadOnly = true; break;
                default:
                    IsReadOnly = false; break;
            }

            return IsReadOnly;
        }

        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions MyPos;
            try
            {
                MyPos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            // The enum cast accepts any int, so range problems are not caught by the try above;
            // this explicit check turns negative positions into NotDefined. A positive
            // out-of-range value such as 27 is not caught here and falls to the default below,
            // returning Normal.
            if (Pos < 0)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes type = SocketTypes.NotDefined;


            // Sockets with no case, such as the controller, the input and output capacitors, the
            // inductor, the diode and the high-side MOSFET, come back as Normal. The top divider
            // and the current sense resistor are typed Compensation, while the bottom divider
            // alone is OuputVoltageDivider.
            switch (MyPos)
            {
                case ElementPositions.CapTiming:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.ResSlowStart:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.CapSlowStart:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.ResTiming:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.CapCompC6:
                    type = SocketTypes.Compensation; break;
                case ElementPositions.CapCompC7:
                    type = SocketTypes.Compensation; break;
                case ElementPositions.ResCompR3:
                    type = SocketTypes.Compensation; break;
                case ElementPositions.ResDividerOutputBottom:
                    type = SocketTypes.OuputVoltageDivider; break;
                case ElementPositions.ResDividerOutputTop:
                    type = SocketTypes.Compensation; break;
                case ElementPositions.CapCompC8:
                    type = SocketTypes.Compensation; break;
                case ElementPositions.ResCompR5:
                    type = SocketTypes.Compensation; break;
                case ElementPositions.CapByPass:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.CapVdd:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.CapCurrentSense:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.ResCurrentSense:
                    type = SocketTypes.Compensation; break;
                case ElementPositions.ResCurrentSenseFilter:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.CapSnubber:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.ResSnubber:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                case ElementPositions.ResGateTop:
                    type = SocketTypes.OnlyLabelCanBeChanged; break;
                default: type = SocketTypes.Normal; break;
            }
            return type;
        }
        #endregion

        #endregion

        #region Optimization Overrides not normally needed
        /// <summary>
        /// Performs a calculation to determine the value for the current sense resistor in this design.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForResistorCurrentSense(int ChannelNum)
        {
            Debug.Print("User wants to enable current limit so Rsense will be calculated");
            var socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentSense);
            if (socket != null)
            {
                // The helper reads channel 0 whatever ChannelNum is and returns a value already
                // rounded down to a standard resistor; it is snapped again here with FindClosest.
                double current_sense_resistor_value = _CalculateCurrentSenseResistorValue();
                ToleranceSpecifications tolerance_required = ToleranceSpecifications.OnePercent;
                current_sense_resistor_value = DesignCalculations.FindStandardValueResistor(current_sense_resistor_value, StandardValueOptions.FindClosest);
                // Dissipation is I²R from the socket's worst-case RMS current, floored at 0.0625
                // W. For example, 2 A RMS through 0.03 Ω gives 0.12 W, while 1 A through 0.03 Ω
                // gives 0.03 W and is raised to 0.0625 W before a standard rating is chosen.
                double calculated_wattage = Math.Pow(Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentSense).WorstCaseRMS.RMSCurrent, 2) * current_sense_resistor_value;
                if (calculated_wattage < 0.0625)
                    calculated_wattage = 0.0625;

                // Setting ValueMax and ValueMin to the same number pins the target to one exact
                // value at one percent tolerance.
                socket.Target.ValueMax = current_sense_resistor_value;
                socket.Target.ValueMin = current_sense_resistor_value;
                socket.Target.Tolerance = tolerance_required;
                socket.Target.WattageRatingTarget = Resistor.FindReasonableWattageRatingForWattage(calculated_wattage);
                socket.Target.IsNeeded = true;
                return new OperationResult(true, "External current Sense Resistor spec calculated.");
            }
            else
            {
                // A missing socket still reports success, so the design flow goes on without an
                // external sense resistor.
                return new OperationResult(true, "No external current Sense Resistor Needed.");
                
            }
            
        }


        protected override double CalculateRMSCurrentForInductorVinMax(int channelNum)
        {
            DesignInput inputSpec = _DesignSpecToUse;
            var theChannelSpec = inputSpec.GetChannel(channelNum);

            // Both inductor RMS overrides hand off to the RMSCurrentInductorCalculation40210
            // instance assigned in the constructor, passing the active spec, the design
            // calculations and the channel collection; replacing that property changes the result
            // of both.
            return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMax(inputSpec, _DesignCalcs, Channels, channelNum);

        }

        protected override double CalculateRMSCurrentForInductorVinMin(int channelNum)
        {
            DesignInput inputSpec = _DesignSpecToUse;
            var theChannelSpec = inputSpec.GetChannel(channelNum);

            // Same delegation as the VinMax case, evaluated at minimum input voltage.
            return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMin(inputSpec, _DesignCalcs, Channels, channelNum);

        }

        protected override OperationResult PreCalculate_Basic_Design_Information_For_Part_Selection(DesignInput theInputSpec, int ChannelNum)
        {
            // Read this first it is close to what is needed.
            var Result = base.PreCalculate_Basic_Design_Information_For_Part_Selection(theInputSpec, ChannelNum);

            // Make sure design will work, and give us a warning if  it won't
            if (Result.Success)
            {
                // A base failure is returned unchanged. After a base success, the result is
                // whatever CheckMinimumVin returns, success or failure, so the base success
                // message is replaced in both branches.
                var IsInputVoltageOkay = CheckMinimumVin(ChannelNum);

                if (IsInputVoltageOkay.Success)
                {
                    return IsInputVoltageOkay;
                }
                else
                {
                    Result = IsInputVoltageOkay;
                }
            }

            return Result;
        }

        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            // Handles Base Class user level adjustments
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);

            // Default soft start needs to be at 1/2 Vout/1000 (1/2 output in mV.
            double SoftStartDefault = ((double)_DesignSpecUserInput.GetChannel(0).Vout / 2.0) / 1000.0;
            // For example, a 12 V output gives 12 / 2 / 1000 = 0.006 s, a 6 ms soft start. The
            // value comes from channel 0 of the user input whatever ChannelNum is, and it is
            // written into the defaults rather than into the user's spec.
            _DesignSpecDefaults.OverrideSlowStartTime(SoftStartDefault);
        }



        #endregion

        #region Parts Selection Overrides
        /// <summary>
        /// When Decouple is called with the Part Selection Flag, the design inputs values tha have been calculated
        /// previously will be used to service the necessary criteria needed to select the correct parts that are 
        /// needed in all designs.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // MasterResult gathers one user message per successful step. The first failing
            // selection is appended to it with += and returned at once, so the parts after it are
            // not selected.
            var MasterResult = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult Result = null;

            // BypassCap Part selection
            double ByPassCapCValueGuess = Math.Pow(10, -6);
            ToleranceSpecifications ByPassCapTolerance = ToleranceSpecifications.OnePercent;
            double ByPassCapVoltageRating = 5.0;
            // The bypass capacitor asks for 1 µF with a 5 V rating at one percent; the VDD
            // capacitor below asks for 0.1 µF at 16 V and ten percent.
            Result = SelectVirtualCapacitorForRole(ChannelNum,
                                                    ElementRoles.CapacitorByPass,
                                                    ByPassCapCValueGuess,
                                                    ByPassCapVoltageRating,
                                                    ByPassCapTolerance);
            if (!Result.Success)
            {
                return MasterResult += Result;
            }
            else
            {
                MasterResult.AddToUserMessage("Capacitor ByPass  Selected.");
            }

            // VDD Capacitor Part Selection
            double VDDCCValueGuess = 0.1 * (Math.Pow(10, -6));
            ToleranceSpecifications CCVDDTolerance = ToleranceSpecifications.TenPercent;
            double CapVoltageRating = 16;
            Result = SelectVirtualCapacitorForRole(ChannelNum,
                                                    ElementRoles.CapacitorVdd,
                                                    VDDCCValueGuess,
                                                    CapVoltageRating,
                                                    CCVDDTolerance);
            if (!Result.Success)
            {
                return MasterResult += Result;
            }
            else
            {
                MasterResult.AddToUserMessage("VDD Cap Selected.");
            }

            // Gate Top Resistor
            double GateResGuess = 3.3;
            ToleranceSpecifications GateTolerance = ToleranceSpecifications.OnePercent;
            double GateResWattage = 0.0625;
            // The gate and filter resistors use fixed guesses of 3.3 Ω and 1 kΩ, each at 0.0625 W
            // and one percent.
            Result = SelectVirtualResistorForRole(ChannelNum,
                                                    ElementRoles.ResistorGateTop,
                                                    GateResGuess,
                                                    GateResWattage,
                                                    GateTolerance);
            if (!Result.Success)
            {
                return MasterResult += Result;
            }
            else
            {
                MasterResult.AddToUserMessage("Gate Res Selected.");
            }

            // CurrentSenseFilterResistor
            double CurrentSenseResGuess = 1000;
            ToleranceSpecifications CurrentSenseResTolerance = ToleranceSpecifications.OnePercent;
            double CurrentSenseResWattage = 0.0625;
            Result = SelectVirtualResistorForRole(ChannelNum,
                                                    ElementRoles.ResistorCurrentSenseFilter,
                                                    CurrentSenseResGuess,
                                                    CurrentSenseResWattage,
                                                    CurrentSenseResTolerance);
            if (!Result.Success)
            {
                return MasterResult += Result;
            }
            else
            {
                MasterResult.AddToUserMessage("Current Sense Filter Res Selected.");
            }




            // CurrentSenseFilterCap
            double DutyCycleMax = Channels.getCalculation(ChannelNum).DutyCycleMax;
            // The filter resistor must be selected before this step, because its chosen component
            // value sets the filter capacitor: C = 0.1 × on-time / R. At a 0.5 maximum duty cycle
            // and 300 kHz, on-time is 1.667 µs, and with 1 kΩ the target is about 167 pF before
            // snapping to the closest standard value.
            double onTime = DutyCycleMax / _DesignCalcs.FrequencySwitchingNom;
            // The as-cast yields null if that socket holds something other than a Resistor, and
            // reading Value on the next line would then throw.
            var theRes = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSenseFilter) as Resistor;
            double CCCurrentSenseFilterValue = (0.1 * onTime / theRes.Value);
            CCCurrentSenseFilterValue = DesignCalculations.FindStandardValueCapacitor(CCCurrentSenseFilterValue, StandardValueOptions.FindClosest);
            ToleranceSpecifications CCCurrentSenseFilterTolerance = ToleranceSpecifications.OnePercent;
            double CCCurrentSenseFilterVoltageRating = 16;
            Result = SelectVirtualCapacitorForRole(ChannelNum,
                                                    ElementRoles.CapacitorCurrentSense,
                                                    CCCurrentSenseFilterValue,
                                                    CCCurrentSenseFilterVoltageRating,
                                                    CCCurrentSenseFilterTolerance);
            if (!Result.Success)
            {
                return MasterResult += Result;
            }
            else
            {
                MasterResult.AddToUserMessage("Current Sense Capacitor is Selected.");
            }


            MasterResult.AddToUserMessage("Standard Parts Selection Complete.");

            return MasterResult;
        }

        protected override void SchematicAddRemoveSpecialHandles()
        {
            // Get rid of handles to empty parts.
            if (Channels.getSocketComponent(0, ElementRoles.CapacitorCompC8).ElementType == ElementTypes.EmptyCapacitor)
            {
                // An empty C8 means the Type 2 network is in use, so the R5 handle is removed
                // along with it. SelectCompensationComponents places empty parts in these sockets
                // when their values are zero or less. Only channel 0 is checked.
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorCompC8);
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompR5);
            }

            if (Channels.getSocketComponent(0, ElementRoles.ResistorSlowStart).ElementType == ElementTypes.EmptyResistor)
            {
                // The slow start resistor handle is removed only when that socket holds an empty
                // resistor.
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorSlowStart);
            }

        }

        // Special External load function for this part because it can do Type2 and Type3 gain structures

        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {

            var myFreqType = DesignEngine.FrequencyTypes.NotSet;
            var myValue = 0.0;
            // totalOutputCap holds the value from CalculatePeakOutputVoltage; it becomes the
            // VoltageMax of C6 and C7 and the input for picking their voltage rating.
            var totalOutputCap = CalculatePeakOutputVoltage(ChannelNum);
            var OutCapVoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(totalOutputCap);


            // This is a member variable of the actual gain phase calculator for the main design.
            var myGainPhaseCalculator = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            // Each row's FrequencyType cell is parsed as an int and cast, and Value as an
            // invariant-culture double; a malformed cell throws FormatException. Rows of type
            // NotSet are skipped, and if a type appears twice the later row's value wins.
            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                myFreqType = (DesignEngine.FrequencyTypes)Int32.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), CultureInfo.InvariantCulture);
                myValue = double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

                if (myFreqType != DesignEngine.FrequencyTypes.NotSet)
                {
                    if (myFreqType == DesignEngine.FrequencyTypes.FirstPole) myGainPhaseCalculator.Fp1 = myValue;
                    if (myFreqType == DesignEngine.FrequencyTypes.FirstZero) myGainPhaseCalculator.Fz1 = myValue;
                    if (myFreqType == DesignEngine.FrequencyTypes.SecondPole) myGainPhaseCalculator.Fp2 = myValue;
                    if (myFreqType == DesignEngine.FrequencyTypes.SecondZero) myGainPhaseCalculator.Fz2 = myValue;
                    if (myFreqType == DesignEngine.FrequencyTypes.FreqIntCrossOver) myGainPhaseCalculator.Fint = myValue;
                }


            }


            // If using a flat loop we need to update main design values before designing this way.  If we are using 
            // a type2 and not a type3

            if (((myGainPhaseCalculator.Fp2 != 0.0) && (myGainPhaseCalculator.Fz2 != 0.0)))
            {
                // With both a second pole and a second zero nonzero on the calculator, the whole
                // load is handed to the base implementation and nothing below runs.
                return base.SetDesignCompensationComponentsFromFrequenciesTable(ChannelNum, FreqTable);
            }

            // After this call, the calculator's R1, R2, R3, C6 and C7 are read into the socket
            // targets that follow.
            myGainPhaseCalculator.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            Socket theSocket = null;


            theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // R1 is used as computed. R2 is rounded down to a standard value, so the bottom
            // divider never exceeds the calculated value. R3 and both capacitors are snapped to
            // the closest standard value.
            theSocket.Target.ValueMax = myGainPhaseCalculator.R1;
            theSocket.Target.WattageRatingTarget = 0.0625;
            theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            theSocket.Target.ValueMax = myGainPhaseCalculator.R2;
            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(theSocket.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            theSocket.Target.WattageRatingTarget = 0.0625;
            theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            theSocket.Target.ValueMax = myGainPhaseCalculator.R3;
            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(theSocket.Target.ValueMax, StandardValueOptions.FindClosest);
            theSocket.Target.WattageRatingTarget = 0.0625;


            theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            theSocket.Target.ValueMax = myGainPhaseCalculator.C6;
            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, StandardValueOptions.FindClosest);
            theSocket.Target.VoltageMax = totalOutputCap;
            theSocket.Target.VoltageRatingTarget = OutCapVoltageRatingTarget;

            theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            theSocket.Target.ValueMax = myGainPhaseCalculator.C7;
            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, StandardValueOptions.FindClosest);
            theSocket.Target.VoltageMax = totalOutputCap;
            theSocket.Target.VoltageRatingTarget = OutCapVoltageRatingTarget;

            // Part selection runs directly from here. Through this class's override, it also swaps
            // in empty parts for R5 or C8 when their selected values are zero or less.
            SelectCompensationComponents(_DesignSpecToUse, ChannelNum, _DesignCalcs);

            return new OperationResult(true, "Frequency Values Loaded into design.");
        }

        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // C8 depends ont the part type, when not part of feedback loop Type3 is ot used.
            if (Channels.getSocketComponent(0, ElementRoles.CapacitorCompC8).ElementType == ElementTypes.EmptyCapacitor)
            {
                SchematicNameValueLabelRemove(0, ElementRoles.CapacitorCompC8);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompR5);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorCompC8);
            }
            else
            {
                SchematicElementsAddNewPicture("Type3Circuit");
            }

            // RSS depends on whether the user wants to use a soft start resistor or not.
            if (Channels.getSocketComponent(0, ElementRoles.ResistorSlowStart).ElementType == ElementTypes.EmptyResistor)
            {
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorSlowStart);
            }
            else
            {
                SchematicElementsAddNewPicture("ResSlowStart");
            }
        }


        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            var theSpec = theInputsSpec.GetChannel(ChannelNum);
            OperationResult Result = null;
            bool UseType3 = false;

            // The compensation capacitors get a fixed 10 V maximum in this path, unlike the peak
            // output voltage used in SetDesignCompensationComponentsFromFrequenciesTable.
            var totalOutputCap = 10.0;
            var OutCapVoltageRatingSpec = Capacitor.FindReasonableVoltageRatingForVoltage(totalOutputCap);

            // TPS40210 Special
            var myGainPhaseCalculator = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum) as GainPhaseCalculatorTPS40210;

            // Try Type2 First
            Result = myGainPhaseCalculator.CalcType2CompensationValuesForNewDesign();
            // Type 3 runs only when Type 2 fails. If both fail, the Type 3 result is returned and
            // no socket target is touched.
            if (!Result.Success)
            {
                Result = myGainPhaseCalculator.CalcType3CompensationValuesForNewDesign();
                if (!Result.Success)
                {
                    return Result;
                }
                else
                {
                    UseType3 = true;
                }

            }
            else
            {
                UseType3 = false;
            }

            double StandardValue = 0;
            Socket theSocket;

            // __________________Resistors__________________
            theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            // R3, C6 and C7 targets are written without rounding here; only the Type 3 parts below
            // are snapped to standard values.
            theSocket.Target.ValueMax = myGainPhaseCalculator.R3;
            theSocket.Target.WattageRatingTarget = 0.0625;
            theSocket = null;

            // __________________Caps__________________
            theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            theSocket.Target.ValueMax = myGainPhaseCalculator.C6;
            theSocket.Target.VoltageMax = totalOutputCap;
            theSocket.Target.VoltageRatingTarget = OutCapVoltageRatingSpec;
            theSocket = null;

            theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            theSocket.Target.ValueMax = myGainPhaseCalculator.C7;
            theSocket.Target.VoltageMax = totalOutputCap;
            theSocket.Target.VoltageRatingTarget = OutCapVoltageRatingSpec;
            theSocket = null;

            // __________________Type3 Parts__________________
            if (UseType3)
            {
                // C8 is snapped to the closest standard capacitor and R5 to the next smaller
                // standard resistor (FindSmaller), with the same 10 V and 0.0625 W targets as the
                // other compensation parts.
                StandardValue = DesignCalculations.FindStandardValueCapacitor(myGainPhaseCalculator.C8, StandardValueOptions.FindClosest);
                theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                theSocket.Target.ValueMax = StandardValue;
                theSocket.Target.VoltageMax = totalOutputCap;
                theSocket.Target.VoltageRatingTarget = OutCapVoltageRatingSpec;
                theSocket = null;

                StandardValue = DesignCalculations.FindStandardValueResistor(myGainPhaseCalculator.R5, StandardValueOptions.FindSmaller);

                theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                theSocket.Target.ValueMax = StandardValue;
                theSocket.Target.WattageRatingTarget = 0.0625;
            }
            else
            {
                // Get rid of these parts
                Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8).Target.ValueMax = 0.0;
                // Zero targets for C8 and R5 mark the Type 2 case; SelectCompensationComponents
                // later replaces those parts with empty ones when the selected component's value
                // is zero or less.
                Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5).Target.ValueMax = 0.0;
            }

            OperationResult CalcResult = new OperationResult(true, "\nCompensation Calculation Complete.");
            return CalcResult;
        }
        /// <summary>
        /// This function selects the parts associated with the Compensation Components
        /// after calculation has been made in CalculateSpecForCompensationSelection.
        /// </summary>
        /// <param name="theInputSpec"></param>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec,
                                                                             int ChannelNum,
                                                                             DesignCalculations CalculationsForSelection)
        {
            // The base selection runs first, then R5 and C8 are checked on the selected
            // components; a value of zero or less swaps in an empty part, which is the condition
            // the schematic routines test. The as-casts give null for a component of another type,
            // and reading Value would then throw.
            var SelResult = base.SelectCompensationComponents(theInputSpec, ChannelNum, CalculationsForSelection);

            var theR5 = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR5) as Resistor;
            if (theR5.Value <= 0)
            {
                SelectEmptyResitorForRole(ChannelNum, ElementRoles.ResistorCompR5);
            }

            var theC8 = Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC8) as Capacitor;
            if (theC8.Value <= 0)
            {
                SelectEmptyCapacitorForRole(ChannelNum, ElementRoles.CapacitorCompC8);
            }


            return SelResult;
        }


        protected override double CalculateFrequencyCrossOverTarget(double SwitchingFreq)
        {
            double FCrossOverTarget;
            // The crossover target is 100 kHz, a third of the 300 kHz default switching frequency,
            // and a third of the switching frequency when that is lower, so it stays below it.
            FCrossOverTarget = Math.Min(100e3, SwitchingFreq / 3);
            // For example, 240 kHz gives 80 kHz, and 600 kHz is capped at 100 kHz.
            return FCrossOverTarget;
        }
        #region Gain Phase Calculator Retrievals


        protected override GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
        {
            // The as-cast expects the base to return a GainPhaseCalculatorTPS40210; any other type
            // leaves theGP null, and the field writes below would throw.
            var theGP = base.RetrievePopulatedGainPhaseCalculator(ContType, ChannelNum) as GainPhaseCalculatorTPS40210;

            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense) == null)
            {
                // When the sense socket holds no component, _ResSense is set to 0.01 Ω, so the
                // calculator can be populated before a sense resistor has been placed.
                theGP._ResSense = 0.01;
            }
            else
            {
                theGP._ResSense = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense)).Value;
            }

            // Duty cycle, ripple and offset all describe the maximum-duty, minimum-input operating
            // point. Ripple comes from the inductor's VinMin calculation, and IoffsetBoost
            // combines VinMin, IoutMax, that duty cycle and the ripple.
            theGP._DutyCycle = Channels.getCalculation(ChannelNum).DutyCycleMax;
            theGP._inductorPeakToPeakCurrent = Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent;
            theGP._inductorCurrentOffset = Calculation.AnalogCalculators.GenericRMSCurrentHelper.RMSCurrentHelper.IoffsetBoost(_DesignSpecToUse.GetChannel(ChannelNum).VinMin,
                                                                                                        _DesignSpecToUse.GetChannel(ChannelNum).IoutMax,
                                                                                                        theGP._DutyCycle, theGP._inductorPeakToPeakCurrent);

            return theGP;
        }

        #endregion

        #region Component Helper Functions

        private double _CalculateCurrentSenseResistorValue()
        {

            double R_Sense = 0;
            double R_sense_prime;
            // K_agr is a local 0.15, not the _KagrSpec value set in the constructor. Every input
            // is read from channel 0, and the diode drop is taken from the rectifier's VinMin
            // calculation.
            double K_agr = 0.15;
            double f_sw = _DesignCalcs.FrequencySwitchingNom;
            double L = ((Inductor)Channels.getSocketComponent(0, ElementRoles.Inductor)).Value;
            double D_max = Channels.getCalculation(0).DutyCycleMax;
            double Vin_min = _DesignSpecToUse.GetChannel(0).VinMin;
            double Iout_max = _DesignSpecToUse.GetChannel(0).IoutMax;
            double Io_Limit = _DesignSpecToUse.GetChannel(0).IoutCurrentLimit;
            double Vout = _DesignSpecToUse.GetChannel(0).Vout;
            double Vdiode = Channels.getSocket(0, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMin.Voltage;


            if (Channels.getCalculation(0).isDiscontinousCurrentMode)
            {
                // Discontinuous mode: R' = f·L·K / sqrt(2·L·f·Ilimit·(Vout + Vdiode − VinMin)).
                // The square root needs Vout + Vdiode above VinMin; otherwise Math.Sqrt returns
                // NaN, and a zero argument divides by zero.
                R_sense_prime = (f_sw * L * K_agr) / Math.Sqrt(2 * L * f_sw * Io_Limit * (Vout + Vdiode - Vin_min));
            }
            else
            {
                // Continuous mode: R' = K / (Ilimit/(1 − Dmax) + Dmax·VinMin/(2·f·L)). For
                // example, 2 A, Dmax 0.5, VinMin 5 V, 300 kHz and 10 µH give 4 + 0.417 = 4.417, so
                // R' = 0.15 / 4.417 ≈ 0.034 Ω, then rounded down to a standard value. A Dmax of 1
                // makes the first term infinite and R' zero.
                R_sense_prime = K_agr / (Io_Limit / (1.0 - D_max) + (D_max * Vin_min) / (2 * f_sw * L));
            }
            // We round the calc value to the standard value
            R_Sense = DesignCalculations.FindStandardValueResistor(R_sense_prime, StandardValueOptions.FindSmaller);
            return R_Sense;
        }



        protected override OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, bool Enable)
        {

            // The snubber capacitor's voltage limit is Vout plus half the output ripple; for
            // example, 12 V with 0.2 V ripple gives 12.1 V. The sockets are taken from channel 0,
            // and both parts are marked needed with fixed targets: 100 pF at ten percent, and 3.3
            // Ω at 0.1 W.
            double VPinSW = _DesignSpecToUse.GetChannel(ChannelNum).Vout + (_DesignSpecToUse.GetChannel(ChannelNum).VoRipple / 2);

            Channels.getSocket(0, ElementRoles.CapacitorSnubber).Target.IsNeeded = true;
            Channels.getSocket(0, ElementRoles.CapacitorSnubber).Target.ValueMax = 100.0e-12;
            Channels.getSocket(0, ElementRoles.CapacitorSnubber).Target.VoltageMax = VPinSW;
            Channels.getSocket(0, ElementRoles.CapacitorSnubber).Target.Tolerance = ToleranceSpecifications.TenPercent;
            Channels.getSocket(0, ElementRoles.ResistorSnubber).Target.IsNeeded = true;
            Channels.getSocket(0, ElementRoles.ResistorSnubber).Target.ValueMax = 3.3;
            Channels.getSocket(0, ElementRoles.ResistorSnubber).Target.WattageRatingTarget = 0.1;

            return new OperationResult(true, "Snubber RC Circuit specified.");
        }
        #endregion

        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            OperationResult theResult;


            // The timing capacitor is selected first at a fixed 100 pF. That requested 100 pF, not
            // the selected part's value, feeds the resistor formula below.
            double CapValue = 100.0 * Math.Pow(10, -12);
            ToleranceSpecifications tolerance_required = ToleranceSpecifications.TenPercent;
            double MaxCapVoltage = 16;
            theResult = SelectVirtualCapacitorForRole(
                ChannelNum,
                ElementRoles.CapacitorTiming,
                CapValue,
                MaxCapVoltage,
                tolerance_required);
            if (!theResult.Success)
            {
                return theResult;
            }
            else
            {
                theResult.AddToUserMessage("Timing Cap Selected.");
            }


            // Now the resistor in the timing circuit.
            // Start by quickly setting up the type of socket, it will be needed.
            Socket TimingSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            TimingSocket.Target.IsNeeded = true;

            double Rmax = 1000e3;
            double Rmin = 100e3;

            double SwitchingFreq = _DesignSpecToUse.FrequencySwitching / 1000; // Freq in kHz
            double C_ct_pf = CapValue * Math.Pow(10, 12);

            // The fitted expression takes kHz and pF and yields kΩ. At 300 kHz and 100 pF the
            // denominator sums to about 1.828e-3, giving about 547 kΩ, or 547,000 Ω after scaling.
            // That is within limits and is then snapped to the closest standard value.
            double RTiming = 1.0 / (5.79e-8 * SwitchingFreq * C_ct_pf + 8.07e-10 * SwitchingFreq * SwitchingFreq +
                1.44e-7 * SwitchingFreq - 153.0e-6 + 1.67e-6 * C_ct_pf - 3.92e-9 * C_ct_pf * C_ct_pf);

            RTiming = RTiming * 1000.0; // Convert from kOhm to Ohm

            // Results are clamped to 100 kΩ–1 MΩ; a negative result, from a denominator below
            // zero, is also raised to 100 kΩ by the Rmin branch.
            if (Rmax < RTiming)
                RTiming = Rmax;
            else if (Rmin > RTiming)
                RTiming = Rmin;

            TimingSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RTiming, StandardValueOptions.FindClosest);
            TimingSocket.Target.WattageRatingTarget = 0.0625;

            return new OperationResult(true, "Timing Resistor is selected.");
        }


        protected override OperationResult CalculateMosFETSpecForUpperFETSelection(DesignInput theInputsSpec,
                                                                                int ChannelNum,
                                                                                DesignPreference thePrefs)
        {
            // Adjust max voltage to reflect possibilities with higher voltage nodes
            var FETSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // When the socket exists and has a target, the base spec's VoltageMax is doubled and
            // capped at 300 V, so 40 V becomes 80 V and 200 V becomes 300 V. Without a socket or a
            // target, the method reports failure even if the base call succeeded.
            if (FETSocket != null)
            {
                var result = base.CalculateMosFETSpecForUpperFETSelection(theInputsSpec, ChannelNum, thePrefs);

                if (FETSocket.Target != null)
                {
                    FETSocket.Target.VoltageMax = FETSocket.Target.VoltageMax * 2.0;
                    if (FETSocket.Target.VoltageMax > 300.0)
                    {
                        FETSocket.Target.VoltageMax = 300.0;
                    }
                    return result;
                }
            }

            return new OperationResult(false, "\nMosFET specifications  not calculated successfully.");

        }



        /// <summary>
        /// Calculates the slow start capacitor value from the requested soft start time.
        /// The slow start resistor is marked as not needed.
        /// </summary>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            Socket theSocketResistor = Channels.getSocket(ChannelNum, ElementRoles.ResistorSlowStart);

            theSocketResistor.Target.IsNeeded = false;
            theSocketResistor.Target.ValueMax = 10000; // max value when it starts getting selected otherwise
            theSocketResistor.Target.WattageRatingTarget = 0.0625; // Will not be changed by algorithm.

            double tss = _DesignSpecToUse.SoftStartTime; // get soft start time.
            double I_SS = 500e3;
            double Vref = 8;
            double VFB = 0.7;
            double Vicont_max = VFB;


            Socket theSocketCapacitor = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);

            // CSS = tss / (I_SS · ln((Vref − VFB)/(Vref − 2·VFB))). With the constants here, the
            // log is ln(7.3/6.6) ≈ 0.101, so CSS ≈ tss / 50,400; a 6 ms soft start gives about 119
            // nF before rounding.
            theSocketCapacitor.Target.IsNeeded = true;

            // Calculate CSS from TSS
            theSocketCapacitor.Target.ValueMax = tss / (I_SS * Math.Log((Vref - Vicont_max) / (Vref - (Vicont_max + VFB))));
            // Rounding goes to the next larger or equal standard capacitor; since CSS grows with
            // tss, the soft start is never shorter than requested.
            theSocketCapacitor.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocketCapacitor.Target.ValueMax, StandardValueOptions.FindLargerOrEqual);

            var VoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(Vref);
            // The capacitor's voltage limit and its rating both come from Vref, 8 V.
            theSocketCapacitor.Target.VoltageMax = Vref;
            theSocketCapacitor.Target.VoltageRatingTarget = VoltageRatingTarget;




            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum,
                                                                                            ref DesignEngine.FrequencyTable FreqTable)
        {
            // Existing rows are cleared first, so the table holds only this call's values.
            FreqTable.Rows.Clear();
            DataRow NewRow;

            DesignInput inputSpec = _DesignSpecToUse;
            var channelSpec = inputSpec.GetChannel(0);
            var myGainPhaseCalculator = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            // Retrieve values directly from calculator into the table
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
            {
                // Each compensation part found in its socket overwrites the calculator's copy; a
                // socket with no component leaves whatever value the calculator already held.
                myGainPhaseCalculator.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
            {
                myGainPhaseCalculator.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
            {
                myGainPhaseCalculator.R3 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR5) != null)
            {
                myGainPhaseCalculator.R5 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR5)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
            {
                myGainPhaseCalculator.C6 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
            {
                myGainPhaseCalculator.C7 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC8) != null)
            {
                myGainPhaseCalculator.C8 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC8)).Value;
            }


            // Send these values to the gain phase calculator to update it.
            myGainPhaseCalculator.CalcPolesNZeroesType2BasedOnComponents();
            // Frequencies are recomputed from those parts, then rows are added in a fixed order,
            // Fint, Fz1, optional Fz2, Fp1, optional Fp2, each rounded to whole Hz. A second zero
            // or pole is listed only when nonzero, the same test
            // SetDesignCompensationComponentsFromFrequenciesTable applies when deciding to hand
            // off to the base.
            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FreqIntCrossOver;
            NewRow["Name"] = "Int Pole Crossover";
            NewRow["Value"] = Math.Round(myGainPhaseCalculator.Fint);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);

            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            NewRow["Name"] = "First Zero";
            NewRow["Value"] = Math.Round(myGainPhaseCalculator.Fz1);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);

            if (myGainPhaseCalculator.Fz2 != 0.0)
            {
                NewRow = FreqTable.NewRow();
                NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondZero;
                NewRow["Name"] = "Second Zero";
                NewRow["Value"] = Math.Round(myGainPhaseCalculator.Fz2);
                NewRow["Units"] = "Hz";
                FreqTable.Rows.Add(NewRow);
            }


            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
            NewRow["Name"] = "First Pole";
            NewRow["Value"] = Math.Round(myGainPhaseCalculator.Fp1);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);

            if (myGainPhaseCalculator.Fp2 != 0.0)
            {
                NewRow = FreqTable.NewRow();
                NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondPole;
                NewRow["Name"] = "Second Pole";
                NewRow["Value"] = Math.Round(myGainPhaseCalculator.Fp2);
                NewRow["Units"] = "Hz";
                FreqTable.Rows.Add(NewRow);
            }

            // FrequencyType, Name and Units become read-only while Value stays editable;
            // SetDesignCompensationComponentsFromFrequenciesTable reads the FrequencyType and
            // Value columns back from such a table.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            return new OperationResult(true, "Compensation Frequencies Loaded.");
        }




        #endregion


    }
}
