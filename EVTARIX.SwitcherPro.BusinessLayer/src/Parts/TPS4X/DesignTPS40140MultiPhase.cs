/*
 * Describes one buck design for a controller whose power stage uses paired sockets: a primary part
 * plus a second copy of it, such as the inductor, both MOSFETs, the high-frequency input capacitor
 * and the snubber parts. The constructor sets up the gate-voltage behaviors, the output capacitor
 * specification, the schematic id and the default design inputs. The overrides then supply the
 * base DesignBuck flow with several things: the position and reference-designator tables, the
 * socket kinds, computed targets for the timing, current-limit, snubber and inductor parts, and
 * the fixed values for supporting parts chosen in Decouple. SetExtraComponents copies each primary
 * socket that holds a component into its partner position, and CalculateStress appends stress rows
 * for several of those partners after the base rows. ElementPositions and DefaultRefDes share the
 * integer indices 0 to 49, and every position-based method relies on that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    /// <summary>
    /// Many overrides read or write sockets through channel 0 even when they are given a
    /// ChannelNum, so the socket table of this design is treated as one shared set for the
    /// controller and its paired parts.
    /// </summary>
    public class DesignTPS40140MultiPhase : DesignBuck
    {
        #region Constructor
        /// <summary>
        /// Order matters here: SetDefaultInputs replaces _DesignSpecDefaults with a new
        /// DesignInput, so it has to run before SetChannel stores the default channel spec on that
        /// object. Swapping the two would attach the channel to an object that is then replaced, or
        /// would call SetChannel on a null reference.
        /// </summary>
        public DesignTPS40140MultiPhase() : base()
        {
            // The high side and the low side each get their own gate-voltage behavior instance of
            // the same type, not one shared object.
            GateVoltageBehaviorHighSide = new GateVoltageTPS40140();
            GateVoltageBehaviorLowSide = new GateVoltageTPS40140();
            // This is assigned after the base constructor has run, so this output bulk capacitor
            // specification replaces any one the base set.
            PartSpecificationCapacitorOutputBulk = new Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorCurrentModeSWIFT();

            //Set & Load Schematics info
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Starts at 0 so that schematicId.Value below still reads a number if the lookup
            // leaves the ref argument untouched. If the lookup writes null instead, reading Value
            // throws InvalidOperationException.
            int? schematicId = 0;
            schematicsAdapter.GetDataByBasePartReference("TPS40140MultiPhase", ref schematicId);
            _SchematicID = schematicId.Value;
            // This comes after _SchematicID is assigned; moving it earlier would run it before the
            // id just looked up by base part reference is in place.
            LoadSchematicXamlFile();

            //Set default design inputs
            SetDefaultInputs();

            //Set and Load design s default spec
            DesignInputChannel channelTemp = SetDesignInputForChannel();
            // Only channel index 0 is filled, which matches the channel-0 socket use across the
            // overrides below.
            _DesignSpecDefaults.SetChannel(0, channelTemp);

            //Set and load datasheet sand app note info,
            //Daatasheet with SLVSA99A - September 2010 - Revised November 2010
            _KagrSpec = 0.1;
            // 50 * 10^-9 evaluates to 5e-8, and the upper-FET value on the next line is the same.
            _GateChargeLowerFETSpec = 50 * Math.Pow(10, -9);
            _GateChargeUpperFETSpec = 50 * Math.Pow(10, -9);

        }



        /// <summary>
        /// Builds the default per-channel spec from positional literals, and only the trailing
        /// comments name each slot, so the order must match the DesignInputChannel constructor
        /// exactly. VoRipple is written as 3.0 / 100.0 so the division is done in floating point
        /// and yields 0.03; integer 3 / 100 would give 0. The final 0 has no label and is passed as
        /// is.
        /// </summary>
        private DesignInputChannel SetDesignInputForChannel()
        {
            return new DesignInputChannel(
    //typically needed-------------     
    1.8,    //VoutMax
    10,     //VinMin
    12,     //VinNom
    20,    //VinMax
    0.001,   //Iout
    10,    //IoRipple
    0.01, //KIndOverride
    3.0 / 100.0, //VoRipple
    //not typically needed
    10,  //Ambient Temp
    4,    //Thermal Impedence PCB
    10,    //MOSFET Thermal Imp PCB
    60,    //Cond Area 
    0
    );


        }

        /// <summary>
        /// Replaces _DesignSpecDefaults with a new DesignInput. The arguments are positional, and
        /// several of them (0.008, the second false and the trailing 2, 2) carry no label, so any
        /// edit must follow the DesignInput constructor's parameter order.
        /// </summary>
        private void SetDefaultInputs()
        {
            _DesignSpecDefaults = new DesignInput(1,
                    DesignPriorities.Efficiency,
                    ElementTypes.CapCeramic,
                    false,//Highftech
                    true, //Hyperlife
                    true, //Lowesr
                    false, // HeatSink
                    0.008,
                    false,
                    25,//ambient
                    300000, //HeatSinkJC
                    ControllerApplicationTypes.Simple, 2, 2);
        }
        #endregion

        #region Enums
        /// <summary>
        /// Lists socket positions as consecutive integers: Controller is 0 and each later member is
        /// one more, ending with ResistorCurrentSense at 49, for 50 members in all.
        /// GetDefaultRefDesByPosition reads DefaultRefDes with the same integer. Inserting or
        /// moving a member here therefore shifts the label of every later socket unless
        /// DefaultRefDes changes in step.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            ResistorCompR3,
            ResistorCompTopDivider,
            ResistorCompR5,
            ResistorCurrentLimit,
            ResistorCurrentLimitBot2,
            ResistorPhaseSelect,
            ResistorCompBotDivider,
            ResistorDIFFO,
            /// <summary>
            /// Position 9; DefaultRefDes gives R17 at the same index.
            /// </summary>
            ResistorTiming,
            ResistorPowerGood,
            ResistorUVLOBotDivider,
            ResistorUVLOTopDivider,
            ResistorPowerGood2,
            /// <summary>
            /// Inductor is 14 (L1) and Inductor2 is 15 (L2); SetExtraComponents copies the first
            /// into the second.
            /// </summary>
            Inductor,
            Inductor2,
            /// <summary>
            /// The primary switches are 16 and 17 (Q1, Q2). Their copies are MosfetLowSide2 at 18
            /// (Q4) and MosfetHighSide2 at 19 (Q6), so the low-side copy comes first, the reverse
            /// of the primaries.
            /// </summary>
            MosFETHighSide,
            MosFETLowSide,
            MosfetLowSide2,
            MosfetHighSide2,
            CapacitorCompC6,
            CapacitorCompC7,
            CapacitorCompC8,
            CapacitorByPass,
            CapacitorCurrentSense2,
            CapacitorVdd,
            CapacitorSlowStart,
            CapacitorCurrentSense,
            CapacitorVShare,
            CapacitorOutBulk,
            CapacitorOutHighFreq,
            ResistorSnubber,
            ResistorSnubber2,
            CapacitorSnubber,
            CapacitorSnubber2,
            /// <summary>
            /// CapacitorInHighFreq is 35 (C1) and pairs with CapacitorInHighFreq2 at 36 (C25).
            /// </summary>
            CapacitorInHighFreq,
            CapacitorInHighFreq2,
            /// <summary>
            /// ResistorOutputSenseTop is 37 (R1) and ResistorOutputSenseBottom is 38 (R23); the
            /// bottom one is filled by copying the top one in SetExtraComponents.
            /// </summary>
            ResistorOutputSenseTop,
            ResistorOutputSenseBottom,
            ResistorBoot,
            ResistorBoot2,
            CapacitorOptional1,
            CapacitorOptional2,
            CapacitorOptional3,
            CapacitorOptional4,
            CapacitorOptional5,
            ResistorByPass,
            DiodeExtra1,
            DiodeExtra2,
            /// <summary>
            /// The last member is 49, and the label at that index is Rsns.
            /// </summary>
            ResistorCurrentSense
        }

        /// <summary>
        /// Holds the default reference designators, indexed by the ElementPositions integers: the
        /// member at index n is the label for the socket at position n. Its 50 members line up one
        /// for one with ElementPositions, for example 0 U1 for Controller, 14 L1 for Inductor and
        /// 47 D1 for DiodeExtra1.
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// The position in this list carries the mapping, not the label text: R2 at index 1
            /// belongs to ResistorCompR3 and C6 at index 20 belongs to CapacitorCompC6.
            /// </summary>
            U1 = 0, R2, R8, R5, R14, R15, R13, R7, R9, R17, R6, R24, R21, R19, L1, L2, Q1, Q2, Q4, Q6, C6, C5, C9, C18, C23, C24, C4, C8, C17, C12, C16, R3, R20, C7, C22, C1, C25, R1, R23, R12, R18, C11, C10, C19, C21, C20, R16, D1, D2, Rsns
        }
        #endregion

        #region Overrides

        //Methods
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            //All controller based parts will have the the same channel id of 0, since they are not expected to change channels
            int pos = -1;
            // Maps each role to the ElementPositions member of the same name, whose integer is the
            // socket's position. All 50 positions have a case; for example, ElementRoles.Inductor2
            // returns 15. ChannelNum plays no part in the result.
            switch (Role)
            {

                case ElementRoles.Controller:
                    pos = (int)ElementPositions.Controller;
                    break;

                case ElementRoles.ResistorCompR3:
                    pos = (int)ElementPositions.ResistorCompR3;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    pos = (int)ElementPositions.ResistorCompTopDivider;
                    break;

                case ElementRoles.ResistorCompR5:
                    pos = (int)ElementPositions.ResistorCompR5;
                    break;

                case ElementRoles.ResistorCurrentLimit:
                    pos = (int)ElementPositions.ResistorCurrentLimit;
                    break;

                case ElementRoles.ResistorCurrentLimitBot2:
                    pos = (int)ElementPositions.ResistorCurrentLimitBot2;
                    break;

                case ElementRoles.ResistorPhaseSelect:
                    pos = (int)ElementPositions.ResistorPhaseSelect;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    pos = (int)ElementPositions.ResistorCompBotDivider;
                    break;

                case ElementRoles.ResistorDIFFO:
                    pos = (int)ElementPositions.ResistorDIFFO;
                    break;
                case ElementRoles.ResistorTiming:
                    pos = (int)ElementPositions.ResistorTiming;
                    break;
                case ElementRoles.ResistorPowerGood:
                    pos = (int)ElementPositions.ResistorPowerGood;
                    break;
                case ElementRoles.ResistorUVLOBotDivider:
                    pos = (int)ElementPositions.ResistorUVLOBotDivider;
                    break;
                case ElementRoles.ResistorUVLOTopDivider:
                    pos = (int)ElementPositions.ResistorUVLOTopDivider;
                    break;
                case ElementRoles.ResistorPowerGood2:
                    pos = (int)ElementPositions.ResistorPowerGood2;
                    break;
                case ElementRoles.Inductor:
                    pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.Inductor2:
                    pos = (int)ElementPositions.Inductor2;
                    break;

                case ElementRoles.MosFETHighSide:
                    pos = (int)ElementPositions.MosFETHighSide;
                    break;


                case ElementRoles.MosFETLowSide:
                    pos = (int)ElementPositions.MosFETLowSide;
                    break;

                case ElementRoles.MosfetLowSide2:
                    pos = (int)ElementPositions.MosfetLowSide2;
                    break;

                case ElementRoles.MosfetHighSide2:
                    pos = (int)ElementPositions.MosfetHighSide2;
                    break;


                case ElementRoles.CapacitorCompC6:
                    pos = (int)ElementPositions.CapacitorCompC6;
                    break;


                case ElementRoles.CapacitorCompC7:
                    pos = (int)ElementPositions.CapacitorCompC7;
                    break;


                case ElementRoles.CapacitorCompC8:
                    pos = (int)ElementPositions.CapacitorCompC8;
                    break;

                case ElementRoles.CapacitorByPass:
                    pos = (int)ElementPositions.CapacitorByPass;
                    break;

                case ElementRoles.CapacitorCurrentSense2:
                    pos = (int)ElementPositions.CapacitorCurrentSense2;
                    break;

                case ElementRoles.CapacitorVdd:
                    pos = (int)ElementPositions.CapacitorVdd;
                    break;

                case ElementRoles.CapacitorSlowStart:
                    pos = (int)ElementPositions.CapacitorSlowStart;
                    break;

                case ElementRoles.CapacitorCurrentSense:
                    pos = (int)ElementPositions.CapacitorCurrentSense;
                    break;

                case ElementRoles.CapacitorVShare:
                    pos = (int)ElementPositions.CapacitorVShare;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    pos = (int)ElementPositions.CapacitorOutBulk;
                    break;

                case ElementRoles.CapacitorOutHighFreq:
                    pos = (int)ElementPositions.CapacitorOutHighFreq;
                    break;

                case ElementRoles.ResistorSnubber:
                    pos = (int)ElementPositions.ResistorSnubber;
                    break;

                case ElementRoles.ResistorSnubber2:
                    pos = (int)ElementPositions.ResistorSnubber2;
                    break;

                case ElementRoles.CapacitorSnubber:
                    pos = (int)ElementPositions.CapacitorSnubber;
                    break;

                case ElementRoles.CapacitorSnubber2:
                    pos = (int)ElementPositions.CapacitorSnubber2;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    pos = (int)ElementPositions.CapacitorInHighFreq;
                    break;

                case ElementRoles.CapacitorInHighFreq2:
                    pos = (int)ElementPositions.CapacitorInHighFreq2;
                    break;

                case ElementRoles.ResistorOutputSenseBottom:
                    pos = (int)ElementPositions.ResistorOutputSenseBottom;
                    break;
                case ElementRoles.ResistorOutputSenseTop:
                    pos = (int)ElementPositions.ResistorOutputSenseTop;
                    break;

                case ElementRoles.ResistorBoot:
                    pos = (int)ElementPositions.ResistorBoot;
                    break;

                case ElementRoles.ResistorBoot2:
                    pos = (int)ElementPositions.ResistorBoot2;
                    break;

                case ElementRoles.CapacitorOptional1:
                    pos = (int)ElementPositions.CapacitorOptional1;
                    break;

                case ElementRoles.CapacitorOptional2:
                    pos = (int)ElementPositions.CapacitorOptional2;
                    break;

                case ElementRoles.CapacitorOptional3:
                    pos = (int)ElementPositions.CapacitorOptional3;
                    break;

                case ElementRoles.CapacitorOptional4:
                    pos = (int)ElementPositions.CapacitorOptional4;
                    break;

                case ElementRoles.CapacitorOptional5:
                    pos = (int)ElementPositions.CapacitorOptional5;
                    break;

                case ElementRoles.ResistorByPass:
                    pos = (int)ElementPositions.ResistorByPass;
                    break;

                // ResistorCurrentSense maps to 49, the last position.
                case ElementRoles.ResistorCurrentSense:
                    pos = (int)ElementPositions.ResistorCurrentSense;
                    break;

                case ElementRoles.DiodeExtra1:
                    pos = (int)ElementPositions.DiodeExtra1;
                    break;

                case ElementRoles.DiodeExtra2:
                    pos = (int)ElementPositions.DiodeExtra2;
                    break;

                // Roles with no socket in this design land here and return -1, and CalculateStress
                // tests for that value.
                default:
                    pos = -1;
                    break;
            }
            return pos;
        }

        /// <summary>
        /// The inverse of GetPartPositionByRole: each of the 50 positions returns the role of the
        /// same name. A position added to ElementPositions needs a case in both switches, or it
        /// round-trips to RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            //The ElementPositions enumeration is a common enumeration for all parts, so Pos shoudl tecnecilla be valid for all design
            ElementPositions ePos;

            try
            {
                ePos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles eRole = ElementRoles.RoleNotDefined;

            switch (ePos)
            {

                case ElementPositions.Controller:
                    eRole = ElementRoles.Controller;
                    break;


                case ElementPositions.ResistorCompR3:
                    eRole = ElementRoles.ResistorCompR3;
                    break;


                case ElementPositions.ResistorCompTopDivider:
                    eRole = ElementRoles.ResistorCompTopDivider;
                    break;


                case ElementPositions.ResistorCompR5:
                    eRole = ElementRoles.ResistorCompR5;
                    break;


                case ElementPositions.ResistorCurrentLimit:
                    eRole = ElementRoles.ResistorCurrentLimit;
                    break;

                case ElementPositions.ResistorCurrentLimitBot2:
                    eRole = ElementRoles.ResistorCurrentLimitBot2;
                    break;

                case ElementPositions.ResistorPhaseSelect:
                    eRole = ElementRoles.ResistorPhaseSelect;
                    break;


                case ElementPositions.ResistorCompBotDivider:
                    eRole = ElementRoles.ResistorCompBotDivider;
                    break;


                case ElementPositions.ResistorDIFFO:
                    eRole = ElementRoles.ResistorDIFFO;
                    break;


                case ElementPositions.ResistorTiming:
                    eRole = ElementRoles.ResistorTiming;
                    break;


                case ElementPositions.ResistorPowerGood:
                    eRole = ElementRoles.ResistorPowerGood;
                    break;

                case ElementPositions.ResistorUVLOBotDivider:
                    eRole = ElementRoles.ResistorUVLOBotDivider;
                    break;

                case ElementPositions.ResistorUVLOTopDivider:
                    eRole = ElementRoles.ResistorUVLOTopDivider;
                    break;


                case ElementPositions.ResistorPowerGood2:
                    eRole = ElementRoles.ResistorPowerGood2;
                    break;


                case ElementPositions.Inductor:
                    eRole = ElementRoles.Inductor;
                    break;


                case ElementPositions.Inductor2:
                    eRole = ElementRoles.Inductor2;
                    break;


                case ElementPositions.MosFETHighSide:
                    eRole = ElementRoles.MosFETHighSide;
                    break;


                case ElementPositions.MosFETLowSide:
                    eRole = ElementRoles.MosFETLowSide;
                    break;

                case ElementPositions.MosfetLowSide2:
                    eRole = ElementRoles.MosfetLowSide2;
                    break;


                case ElementPositions.MosfetHighSide2:
                    eRole = ElementRoles.MosfetHighSide2;
                    break;

                case ElementPositions.CapacitorCompC6:
                    eRole = ElementRoles.CapacitorCompC6;
                    break;


                case ElementPositions.CapacitorCompC7:
                    eRole = ElementRoles.CapacitorCompC7;
                    break;


                case ElementPositions.CapacitorCompC8:
                    eRole = ElementRoles.CapacitorCompC8;
                    break;

                case ElementPositions.CapacitorByPass:
                    eRole = ElementRoles.CapacitorByPass;
                    break;


                case ElementPositions.CapacitorCurrentSense2:
                    eRole = ElementRoles.CapacitorCurrentSense2;
                    break;

                case ElementPositions.CapacitorVdd:
                    eRole = ElementRoles.CapacitorVdd;
                    break;


                case ElementPositions.CapacitorSlowStart:
                    eRole = ElementRoles.CapacitorSlowStart;
                    break;


                case ElementPositions.CapacitorCurrentSense:
                    eRole = ElementRoles.CapacitorCurrentSense;
                    break;


                case ElementPositions.CapacitorVShare:
                    eRole = ElementRoles.CapacitorVShare;
                    break;

                case ElementPositions.CapacitorOutBulk:
                    eRole = ElementRoles.CapacitorOutBulk;
                    break;

                case ElementPositions.CapacitorOutHighFreq:
                    eRole = ElementRoles.CapacitorOutHighFreq;
                    break;


                case ElementPositions.ResistorSnubber:
                    eRole = ElementRoles.ResistorSnubber;
                    break;


                case ElementPositions.ResistorSnubber2:
                    eRole = ElementRoles.ResistorSnubber2;
                    break;


                case ElementPositions.CapacitorSnubber:
                    eRole = ElementRoles.CapacitorSnubber;
                    break;


                case ElementPositions.CapacitorSnubber2:
                    eRole = ElementRoles.CapacitorSnubber2;
                    break;


                case ElementPositions.CapacitorInHighFreq:
                    eRole = ElementRoles.CapacitorInHighFreq;
                    break;


                case ElementPositions.CapacitorInHighFreq2:
                    eRole = ElementRoles.CapacitorInHighFreq2;
                    break;


                case ElementPositions.ResistorOutputSenseBottom:
                    eRole = ElementRoles.ResistorOutputSenseBottom;
                    break;


                case ElementPositions.ResistorOutputSenseTop:
                    eRole = ElementRoles.ResistorOutputSenseTop;
                    break;

                case ElementPositions.ResistorCurrentSense:
                    eRole = ElementRoles.ResistorCurrentSense;
                    break;


                case ElementPositions.ResistorBoot:
                    eRole = ElementRoles.ResistorBoot;
                    break;


                case ElementPositions.ResistorBoot2:
                    eRole = ElementRoles.ResistorBoot2;
                    break;


                case ElementPositions.CapacitorOptional1:
                    eRole = ElementRoles.CapacitorOptional1;
                    break;


                case ElementPositions.CapacitorOptional2:
                    eRole = ElementRoles.CapacitorOptional2;
                    break;


                case ElementPositions.CapacitorOptional3:
                    eRole = ElementRoles.CapacitorOptional3;
                    break;


                case ElementPositions.CapacitorOptional4:
                    eRole = ElementRoles.CapacitorOptional4;
                    break;


                case ElementPositions.CapacitorOptional5:
                    eRole = ElementRoles.CapacitorOptional5;
                    break;


                case ElementPositions.ResistorByPass:
                    eRole = ElementRoles.ResistorByPass;
                    break;

                case ElementPositions.DiodeExtra1:
                    eRole = ElementRoles.DiodeExtra1;
                    break;

                case ElementPositions.DiodeExtra2:
                    eRole = ElementRoles.DiodeExtra2;
                    break;



                // Any integer outside 0 to 49 reaches this branch, because an enum cast keeps the
                // raw value, and it yields RoleNotDefined.
                default:
                    eRole = ElementRoles.RoleNotDefined;
                    break;
            }


            return eRole;
        }

        /// <summary>
        /// Turns a position into its default label by reading the DefaultRefDes member with the
        /// same integer and taking its name. For instance, 15 gives "L2" and 49 gives "Rsns", while
        /// an integer that DefaultRefDes does not define, such as -1 or 50, gives "NoRefDes".
        /// SetExtraComponents uses this to label each copied socket.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            //The DefaultRefDes enumeration is a common identifier for all parts, so Pos shoudl tecnecilla be valid for all design
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            return "NoRefDes";
        }

        /// <summary>
        /// Enum.GetValues returns the members sorted by numeric value, so callers receive positions
        /// 0 to 49 in order as ElementPositions values inside an Array.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket at position 0 is reported read-only; every other integer
        /// returns false, including integers that ElementPositions does not define.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            /*
             Full form of the param Pos would be "ElementPositions Pos". But since we don't have this type info at the base class
             we will typecast to the object by ourself. You need to make sure your type info (ElementPositions) is proper, because its not trivial to get easily, And its nice in a way to hide these intermediate details from the caller function
             */
            bool isReadOnly = false;
            ElementPositions temp = (ElementPositions)Pos; // Typecast

            if (temp == ElementPositions.Controller)
            {
                isReadOnly = true;
            }
            else
            {
                isReadOnly = false;
            }
            return isReadOnly;
        }

        // This function returns all the labels of sockets that could be cloned with the socket at the specified position
        public override IList<int> GetAvailableCloneSocketsByPosition(int position)
        {
            // Four primary positions each offer exactly one partner: 16 to 19, 17 to 18, 35 to 36
            // and 14 to 15. Any other position returns null rather than an empty list, so callers
            // must test for null. SetExtraComponents copies more pairs than the four listed here.
            IList<int> listSocketPosition = new List<int>();
            {
                switch (position)
                {
                    case (int)DesignTPS40140MultiPhase.ElementPositions.MosFETHighSide:
                        listSocketPosition.Add((int)DesignTPS40140MultiPhase.ElementPositions.MosfetHighSide2);
                        break;

                    case (int)DesignTPS40140MultiPhase.ElementPositions.MosFETLowSide:

                        listSocketPosition.Add((int)DesignTPS40140MultiPhase.ElementPositions.MosfetLowSide2);
                        break;

                    case (int)DesignTPS40140MultiPhase.ElementPositions.CapacitorInHighFreq:

                        listSocketPosition.Add((int)DesignTPS40140MultiPhase.ElementPositions.CapacitorInHighFreq2);
                        break;

                    case (int)DesignTPS40140MultiPhase.ElementPositions.Inductor:

                        listSocketPosition.Add((int)DesignTPS40140MultiPhase.ElementPositions.Inductor2);
                        break;


                    default:
                        // Assigning null here replaces the list created above, for positions that
                        // have no clone partner.
                        listSocketPosition = null;
                        break;
                }
                return listSocketPosition;

            }
        }

        /// <summary>
        /// Sorts each position into a socket kind. Any integer the switch does not match, including
        /// out-of-range numbers, comes out as Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions ePos;
            SocketTypes sockType;

            try
            {
                ePos = (ElementPositions)Pos;

            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;

            }

            sockType = SocketTypes.NotDefined;
            // There are five explicit groups: label-only, compensation, snubber resistor, snubber
            // capacitor and output-voltage divider. The positions left to the default are Normal:
            // Controller, Inductor, both primary MOSFETs, CapacitorOutBulk, CapacitorOutHighFreq,
            // CapacitorInHighFreq and ResistorCurrentSense.
            switch (ePos)
            {


                // The label-only sockets are the ones whose part is set by code in this class.
                // They are the fixed values picked in Decouple, the partner copies made by
                // SetExtraComponents, and the timing and current-limit resistors computed below.
                case ElementPositions.ResistorCurrentLimit:

                case ElementPositions.ResistorCurrentLimitBot2:

                case ElementPositions.ResistorPhaseSelect:

                case ElementPositions.ResistorDIFFO:

                case ElementPositions.ResistorTiming:

                case ElementPositions.ResistorPowerGood:

                case ElementPositions.ResistorUVLOBotDivider:

                case ElementPositions.ResistorUVLOTopDivider:

                case ElementPositions.ResistorPowerGood2:

                case ElementPositions.Inductor2:

                case ElementPositions.MosfetLowSide2:

                case ElementPositions.MosfetHighSide2:

                case ElementPositions.CapacitorByPass:

                case ElementPositions.CapacitorCurrentSense2:

                case ElementPositions.CapacitorVdd:

                case ElementPositions.CapacitorSlowStart:

                case ElementPositions.CapacitorCurrentSense:

                case ElementPositions.CapacitorVShare:

                case ElementPositions.ResistorSnubber2:

                case ElementPositions.CapacitorSnubber2:

                case ElementPositions.CapacitorInHighFreq2:

                case ElementPositions.ResistorOutputSenseTop:
                case ElementPositions.ResistorOutputSenseBottom:


                case ElementPositions.ResistorBoot:

                case ElementPositions.ResistorBoot2:

                case ElementPositions.CapacitorOptional1:

                case ElementPositions.CapacitorOptional2:

                case ElementPositions.CapacitorOptional3:

                case ElementPositions.CapacitorOptional4:

                case ElementPositions.CapacitorOptional5:

                case ElementPositions.ResistorByPass:

                case ElementPositions.DiodeExtra1:

                case ElementPositions.DiodeExtra2:
                    sockType = SocketTypes.OnlyLabelCanBeChanged;
                    break;


                // The six compensation network parts share one socket kind, and the top divider
                // belongs to this group.
                case ElementPositions.ResistorCompR3:


                case ElementPositions.ResistorCompTopDivider:


                case ElementPositions.ResistorCompR5:


                case ElementPositions.CapacitorCompC6:


                case ElementPositions.CapacitorCompC7:


                case ElementPositions.CapacitorCompC8:
                    sockType = SocketTypes.Compensation;
                    break;


                // Only the primary snubber parts get snubber kinds; their copies at 32 and 34 are
                // label-only above.
                case ElementPositions.ResistorSnubber:
                    sockType = SocketTypes.SnubberResistor;
                    break;


                case ElementPositions.CapacitorSnubber:
                    sockType = SocketTypes.SnubberCapacitor;
                    break;


                // The bottom divider alone is marked as the output voltage divider.
                case ElementPositions.ResistorCompBotDivider:
                    sockType = SocketTypes.OuputVoltageDivider;
                    break;

                default:
                    sockType = SocketTypes.Normal;
                    break;
            }
            return sockType;
        }

        /// <summary>
        /// Sets only the upper bound for the timing resistor, on the channel-0 socket, whatever
        /// ChannelNum is. A switching frequency of 0 makes Math.Pow return positive infinity, so
        /// ValueMax is infinite before the standard-value step.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            //the minimum of calculation and range of this resistor is not very important because in calculation controller doesn?t caring about downvalue of this resistor
            //but this resistor has an impact on switching frequency Range, so maximum of range should be calculated precisely.
            Socket s;
            //converting the switching frequency   (300KHz to 500KHz fixed frequency)
            //(item 1)"TPS40140MultiPhase.pdf"  on page:49/77 section "8.4.3.4  R6 (R_t) - Oscillator Frequency Adjust"
            s = Channels.getSocket(0, ElementRoles.ResistorTiming);
            s.Target.IsNeeded = true;
            // 0.0625 W equals 1/16 W, the same rating used for the current-limit resistors.
            s.Target.WattageMax = 0.0625;

            // Maximum timing resistance from the switching frequency, taken in kHz: 1.33 * (39.2k
            // * f^-1.041 - 7). For example, at 300 kHz, 300^-1.041 is about 0.00266, so 39.2k *
            // 0.00266 is about 104.3; minus 7 gives 97.3, and times 1.33 gives about 129 kilohms
            // before snapping to a standard value. Only ValueMax is set because the shown comment
            // says the minimum does not matter.
            s.Target.ValueMax = (1.33 * ((39.2 * 1000 * Math.Pow((_DesignSpecToUse.FrequencySwitching / 1000), (-1.041))) - 7)) * 1000;
            // FindClosest can land slightly above or below the computed maximum, so the stored
            // ValueMax is the nearest standard value rather than the raw result.
            s.Target.ValueMax = DesignCalculations.FindStandardValueResistor(s.Target.ValueMax, StandardValueOptions.FindClosest);

            return new OperationResult(true, "Timing Resistor is selected.");
        }

        /// <summary>
        /// Computes upper bounds for the two current-limit resistors. The inputs are the inductor's
        /// DCR and inductance on the ChannelNum socket, VinMax and Vout from channel 0, the
        /// switching frequency, and fixed constants (offset 30, Ocl 1.8, gm 13, Ksns 0.5, Ncl 8,
        /// Ass 2e-5). An inductor component must already be set, because the casts are followed
        /// directly by reads of DCR and Value.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        {
            //Item 2 from "TPS40140_CALCS_DCR_CL_OCP_Phase3.xlsm" on sheet calcsCL
            double DCR = ((Engine.Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).DCR;
            double inductorValue = ((Engine.Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).Value;
            double VinMax = _DesignSpecToUse.GetChannel(0).VinMax;
            double Vout = _DesignSpecToUse.GetChannel(0).Vout;
            double internalOffset = 30;
            double Ocl = 1.8;
            double gm = 13;
            double Ksns = 0.5;
            double Ncl = 8;
            double Ass = 2e-5;
            double Value;

            //bottom Resistor
            Socket socketResistorCurrentLimitBot2 = Channels.getSocket(0, ElementRoles.ResistorCurrentLimitBot2);
            socketResistorCurrentLimitBot2.Target.IsNeeded = true;
            socketResistorCurrentLimitBot2.Target.WattageMax = 0.0625;

            // Vout / 2.0 * inductorValue evaluates as (Vout / 2) * L. Example with DCR 0.001, L
            // 1e-6, VinMax 20, Vout 1.8 and 300 kHz: the first term is (1/16 + 1.8/20) * 0.5 =
            // 0.07625. The bracket is about 20 * 3e-7 + 30, roughly 30, and 0.013 times that is
            // 0.39. The sum 0.46625 divided by (1 - 0.025) * 2e-5 = 1.95e-5 gives about 23.9
            // kilohms.
            Value = (((1.0 / (2.0 * Ncl)) + (Ocl / VinMax)) * Ksns + DCR * gm * ((VinMax - (Vout / 2.0 * inductorValue)) * (Vout / VinMax / _DesignSpecToUse.FrequencySwitching) + internalOffset)) / ((1.0 - Ksns / VinMax) * Ass);
            // Results above 1 megohm are capped at 1e6 before snapping to a standard value.
            if (Value > 1000000.0)
                Value = 1000000.0;
            Value = DesignCalculations.FindStandardValueResistor(Value, StandardValueOptions.FindClosest);
            socketResistorCurrentLimitBot2.Target.ValueMax = Value;

            //top Resistor
            Socket socketResistorCurrentLimit = Channels.getSocket(0, ElementRoles.ResistorCurrentLimit);
            socketResistorCurrentLimit.Target.IsNeeded = true;
            socketResistorCurrentLimit.Target.WattageMax = 0.0625;
            // Uses the same terms arranged differently: the bracket is divided by Ksns and
            // multiplied by VinMax / Ass, instead of the whole sum being divided. With the numbers
            // above, 0.013 * 60 * 1e6 is about 780 kilohms, plus 0.07625, so the result stays
            // under the 1 megohm cap.
            double d = (1.0 / (2.0 * Ncl) + Ocl / VinMax) * Ksns + DCR * gm * (((VinMax - (Vout / 2.0 * inductorValue)) * (Vout / VinMax / _DesignSpecToUse.FrequencySwitching) + internalOffset) / Ksns) * (VinMax / Ass);
            if (d > 1000000.0)
                d = 1000000.0;
            d = DesignCalculations.FindStandardValueResistor(d, StandardValueOptions.FindClosest);
            socketResistorCurrentLimit.Target.ValueMax = d;


            // Only ValueMax is set for both resistors, and ValueMin is left as it was.
            return new OperationResult(true, "Current Limit Resistor Spec Calculated.");
        }

        /// <summary>
        /// Runs the base selection first and discards its result, then selects the bottom
        /// current-limit resistor with the generic routine. Only the bottom resistor's
        /// OperationResult returns to the caller. Its socket's ValueMax is the one set in
        /// CalculateResistorSpecForCurrentLimitResistor.
        /// </summary>
        protected override OperationResult SelectResistorForCurrentLimitResistor(int ChannelNum)
        {
            base.SelectResistorForCurrentLimitResistor(ChannelNum);
            //bottom Resistor
            return SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCurrentLimitBot2);
        }

        // Select additional supporting components

        protected override OperationResult Decouple(int ChannelNum)
        {
            // Each selection below appends only its UserMessage to opr and its success value is
            // not read. opr is created as successful and returned that way, so a failed pick shows
            // only in the message text.
            OperationResult opr = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult result;


            //RefDes						Value		Tolerance	Type	Mfg	Volt	Non-Derated	Watts
            //C21							1uF			10%			X7r		Any	16V+	Any			N/A

            //RefDes						Value		Tolerance	Type	Mfg	Volt	Non-Derated	Watts
            //R20							10k			1%			Any		Any	N/A		Any			1/16 
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVShare, 1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);

            // The resistors here are 10 kilohms, 0.065 W and 1 percent; the capacitors around them
            // are mostly 1 uF or 0.1 uF at 16 V and 10 percent.
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 10e3, 0.065, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorUVLOBotDivider, 10e3, 0.065, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorUVLOTopDivider, 10e3, 0.065, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, 1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorCurrentSense, 0.1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);

            // The phase-select resistor is fixed at 39.2 kilohms.
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPhaseSelect, 39.2e3, 0.065, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);

            // DIFFO uses 20 ohms at 0.0625 W with 10 percent tolerance, a looser tolerance than
            // the other resistors in this method.
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorDIFFO, 20, 0.0625, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);


            // The slow-start capacitor is 22 nF with 1 percent tolerance, tighter than the other
            // capacitors here.
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, 22e-9, 16, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);


            //RefDes R1
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorOutputSenseTop, UpdateElement(), 0.065, ToleranceSpecifications.OnePercent);
            // The R1 value in the preceding call comes from UpdateElement, which reads the
            // channel-0 inductor, so an inductor must be selected before Decouple runs; 1 uH with
            // 0.01 ohm DCR gives 1 kilohm.
            opr.AddToUserMessage(result.UserMessage);

            // Both boot resistors are 10 ohms, and ResistorByPass below is 4.7 ohms.
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoot2, 10, 0.065, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoot, 10, 0.065, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorByPass, 4.7, 0.065, ToleranceSpecifications.OnePercent);
            opr.AddToUserMessage(result.UserMessage);


            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional2, 0.1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional1, 0.1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional3, 0.1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);

            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional5, 0.1e-6, 16, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);


            // CapacitorOptional4 differs from the other optional capacitors: it is 4.7 uF rated at
            // 6.3 V.
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional4, 4.7e-6, 6.3, ToleranceSpecifications.TenPercent);
            opr.AddToUserMessage(result.UserMessage);


            //D1
            SelectDiodeByPartNumber(ChannelNum, "BAT54HT1", ElementRoles.DiodeExtra1);


            // The diode above is chosen by part number and its result is not captured, so nothing
            // from it is added to opr's messages.
            opr.AddToUserMessage("Decouple Successful.");
            return opr;
        }

        /// <summary>
        /// Pins the snubber capacitor to exactly 1 nF, and sets the snubber resistor to 1 ohm at
        /// 0.125 W, on the channel-0 sockets. ChannelNum only chooses which channel's Vout and
        /// VoRipple set the capacitor voltage. A missing socket is skipped rather than
        /// dereferenced, and success is reported either way.
        /// </summary>
        protected override OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, bool Enable)
        {
            //default high value to start with
            double voltageForCapSnubber = _DesignSpecToUse.GetChannel(ChannelNum).Vout + (_DesignSpecToUse.GetChannel(ChannelNum).VoRipple) / 2;

            //capacitor
            ElementRoles socketRole = ElementRoles.CapacitorSnubber;
            Socket socketFromLib = Channels.getSocket(0, socketRole);
            if (socketFromLib != null)
            {
                //Formula from SLVA247 PP13

                socketFromLib.Target.IsNeeded = true;
                socketFromLib.Target.ValueMax = 1e-9;
                // Setting ValueMin equal to ValueMax leaves a zero-width range, so only 1e-9 fits.
                socketFromLib.Target.ValueMin = socketFromLib.Target.ValueMax;
                // With Vout 1.8 and VoRipple 0.03, the capacitor's voltage target is 1.8 + 0.015 =
                // 1.815.
                socketFromLib.Target.VoltageMax = voltageForCapSnubber;

            }


            //resistor
            socketRole = ElementRoles.ResistorSnubber;
            socketFromLib = Channels.getSocket(0, socketRole);
            if (socketFromLib != null)
            {
                //Formula from SLVA247 PP13

                socketFromLib.Target.IsNeeded = true;
                socketFromLib.Target.ValueMax = 1;
                socketFromLib.Target.WattageMax = 0.125;
            }
            return new OperationResult(true, "Snubber Resistor & Capacitor are calculated.");
        }


        /// <summary>
        /// Copies each of ten primary sockets into its partner position when the primary holds a
        /// component. The ten are Inductor, CapacitorInHighFreq, both primary MOSFETs, both snubber
        /// parts, CapacitorCurrentSense, ResistorPowerGood, ResistorOutputSenseTop and DiodeExtra1.
        /// Running this again replaces the partners with fresh copies, while partners of
        /// still-empty primaries stay as they were.
        /// </summary>
        protected override OperationResult SetExtraComponents()
        {
            //Code to set extra components as per needs of user
            Socket Sock;
            int Pos;
            //Inductor
            Sock = Channels.getSocket(0, ElementRoles.Inductor);
            // The partner's current Position and its default label are handed to Clone, so the
            // inductor copy is placed at 15 as L2 rather than at the primary's slot.
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.Inductor2).Position;
                Channels.setSocket(0, ElementRoles.Inductor2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //CapacitorInHighFreq
            Sock = Channels.getSocket(0, ElementRoles.CapacitorInHighFreq);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.CapacitorInHighFreq2).Position;
                Channels.setSocket(0, ElementRoles.CapacitorInHighFreq2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //MosFETLowSide
            Sock = Channels.getSocket(0, ElementRoles.MosFETLowSide);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.MosfetLowSide2).Position;
                Channels.setSocket(0, ElementRoles.MosfetLowSide2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //MosFETHighSide
            Sock = Channels.getSocket(0, ElementRoles.MosFETHighSide);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.MosfetHighSide2).Position;
                Channels.setSocket(0, ElementRoles.MosfetHighSide2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //Capacitor Snubber
            Sock = Channels.getSocket(0, ElementRoles.CapacitorSnubber);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.CapacitorSnubber2).Position;
                Channels.setSocket(0, ElementRoles.CapacitorSnubber2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //ResistorSnubber
            Sock = Channels.getSocket(0, ElementRoles.ResistorSnubber);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.ResistorSnubber2).Position;
                Channels.setSocket(0, ElementRoles.ResistorSnubber2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //CapacitorCurrentSense
            Sock = Channels.getSocket(0, ElementRoles.CapacitorCurrentSense);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.CapacitorCurrentSense2).Position;
                Channels.setSocket(0, ElementRoles.CapacitorCurrentSense2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //ResistorPowerGood
            Sock = Channels.getSocket(0, ElementRoles.ResistorPowerGood);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.ResistorPowerGood2).Position;
                Channels.setSocket(0, ElementRoles.ResistorPowerGood2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //ResistorOutputSenseTop
            Sock = Channels.getSocket(0, ElementRoles.ResistorOutputSenseTop);
            // ResistorOutputSenseBottom gets no value of its own anywhere in this class; it
            // becomes a copy of the top resistor, placed at 38 as R23.
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.ResistorOutputSenseBottom).Position;
                Channels.setSocket(0, ElementRoles.ResistorOutputSenseBottom, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            //DiodeExtra1
            Sock = Channels.getSocket(0, ElementRoles.DiodeExtra1);
            if (Sock.Component != null)
            {
                Pos = Channels.getSocket(0, ElementRoles.DiodeExtra2).Position;
                Channels.setSocket(0, ElementRoles.DiodeExtra2, (Socket)Sock.Clone(Pos, GetDefaultRefDesByPosition(Pos)));
            }

            return new OperationResult(true, "Extra components set successfully");
        }

        /// <summary>
        /// Lets the base fill StressInfo first, then appends rows for four partner parts. They are
        /// Inductor2, MosfetHighSide2, MosfetLowSide2 (only when the low side is external) and
        /// CapacitorInHighFreq2. Each row uses the worse of the VinMin and VinMax results and
        /// divides current and power by Quantity for the switches and the capacitor. Any
        /// over-rating message goes into the Error Message column.
        /// </summary>
        protected override OperationResult CalculateStress(ControllerTypes ContType, out DataTable StressInfo)
        {
            // The base call assigns the out table. The rows below index columns by name, such as
            // Device, Power and Error Message, so those columns must exist in it.
            base.CalculateStress(ContType, out StressInfo);

            DataRow dr;

            if (GetPartPositionByRole(0, ElementRoles.Inductor2) != -1)
            {
                //Inductor
                Socket sInd2 = Channels.getSocket(0, ElementRoles.Inductor2);
                Engine.Inductor inductor2 = (Engine.Inductor)sInd2.Component;
                // GetLarger takes the higher of the VinMax and VinMin RMS currents as the worst
                // case.
                double sInd2RMSCurrent = DesignCalculations.GetLarger(sInd2.ActualCalulatedWithVinMax.RMSCurrent, sInd2.ActualCalulatedWithVinMin.RMSCurrent);

                dr = StressInfo.NewRow();
                dr["Device"] = inductor2.RefDes + " (Output Inductor)";
                dr["Rated Voltage"] = "-";
                dr["Calculated Voltage"] = "-";
                dr["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(inductor2.RMSCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                dr["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((sInd2RMSCurrent).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                string sErr = inductor2.RefDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";
                if (IsCurrentStressed(sInd2RMSCurrent, inductor2.RMSCurrentRating, sErr))
                {
                    dr["Error Message"] = sErr;
                }
                else
                {
                    dr["Error Message"] = "";
                }

                // Inductor copper loss is RMS current squared times DCR, using the total current
                // without dividing by Quantity; for example, 10 A through 0.002 ohm gives 0.2 W.
                dr["Power"] = Formatter.ConvertToUserFriendlyValue(((Math.Pow(sInd2RMSCurrent, 2)) * inductor2.DCR).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                dr["Calculated Max Temp"] = "-";

                StressInfo.Rows.Add(dr);
            }


            // MosfetHighSide2 is the copy of the high-side switch. Its calculated voltage is the
            // socket's Target.VoltageMax, which is checked against BreakdownVoltage.
            if (GetPartPositionByRole(0, ElementRoles.MosfetHighSide2) != -1)
            {
                //MOSFET
                Socket sQ4 = Channels.getSocket(0, ElementRoles.MosfetHighSide2);
                Engine.MosFET mosFet4 = (Engine.MosFET)sQ4.Component;
                double sQ4RMSCurrent = DesignCalculations.GetLarger(sQ4.ActualCalulatedWithVinMin.RMSCurrent, sQ4.ActualCalulatedWithVinMax.RMSCurrent);
                double sQ4MaxLoss = DesignCalculations.GetLarger(sQ4.ActualCalulatedWithVinMin.Loss, sQ4.ActualCalulatedWithVinMax.Loss);
                double sQ4MaxJunTemp = DesignCalculations.GetLarger(sQ4.ActualCalulatedWithVinMin.JunctionTemperature, sQ4.ActualCalulatedWithVinMax.JunctionTemperature);

                dr = StressInfo.NewRow();
                dr["Device"] = mosFet4.RefDes + " (Power Switch)";
                dr["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(mosFet4.BreakdownVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                dr["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue((sQ4.Target.VoltageMax).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                dr["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(mosFet4.CurrentForward.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                // Current per device is the worst RMS current divided by Quantity, so 12 A over 2
                // parallel MOSFETs is 6 A, and that per-device figure is what IsCurrentStressed
                // compares with CurrentForward.
                dr["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((sQ4RMSCurrent / mosFet4.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                string sErr = mosFet4.RefDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";
                if (IsCurrentStressed((sQ4RMSCurrent / mosFet4.Quantity), mosFet4.CurrentForward, sErr))
                {
                    dr["Error Message"] = sErr;
                }
                else
                {
                    dr["Error Message"] = "";
                }

                sErr = mosFet4.RefDes + " calculated voltage is greater than rated voltage for the device.";
                if (IsVoltageStressed(sQ4.Target.VoltageMax, mosFet4.BreakdownVoltage, sErr))
                {
                    // When both the current check and the voltage check fail, the two messages are
                    // joined with an HTML line break so the cell shows both.
                    if (dr["Error Message"].ToString() == "")
                    {
                        dr["Error Message"] = sErr;
                    }
                    else
                    {
                        dr["Error Message"] = dr["Error Message"].ToString() + "<br/>" + sErr;
                    }
                }


                dr["Power"] = Formatter.ConvertToUserFriendlyValue((sQ4MaxLoss / mosFet4.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                dr["Calculated Max Temp"] = Formatter.ConvertToUserFriendlyValue(sQ4MaxJunTemp.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);
                StressInfo.Rows.Add(dr);
            }


            // The nested if has no braces, so only the low-side row depends on the controller
            // having no internal low-side MOSFET; the capacitor block after it runs regardless.
            if (_Controller.MosFETInternalLowSide == false) //if external Mosfet::lowSide
                if (GetPartPositionByRole(0, ElementRoles.MosfetLowSide2) != -1)
                {
                    Socket sQ3 = Channels.getSocket(0, ElementRoles.MosfetLowSide2);
                    Engine.MosFET mosFet3 = (Engine.MosFET)sQ3.Component;
                    double sQ3RMSCurrent = DesignCalculations.GetLarger(sQ3.ActualCalulatedWithVinMin.RMSCurrent, sQ3.ActualCalulatedWithVinMax.RMSCurrent);
                    double sQ3MaxLoss = DesignCalculations.GetLarger(sQ3.ActualCalulatedWithVinMax.Loss, sQ3.ActualCalulatedWithVinMin.Loss);
                    double sQ3MaxJunTemp = DesignCalculations.GetLarger(sQ3.ActualCalulatedWithVinMax.JunctionTemperature, sQ3.ActualCalulatedWithVinMin.JunctionTemperature);


                    dr = StressInfo.NewRow();
                    dr["Device"] = mosFet3.RefDes + " (Sync. Rectifier)";
                    dr["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(mosFet3.BreakdownVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                    dr["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue((sQ3.Target.VoltageMax).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                    dr["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(mosFet3.CurrentForward.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                    dr["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((sQ3RMSCurrent / mosFet3.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                    string sErr = mosFet3.RefDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";
                    if (IsCurrentStressed((sQ3RMSCurrent / mosFet3.Quantity), mosFet3.CurrentForward, sErr))
                    {
                        dr["Error Message"] = sErr;
                    }
                    else
                    {
                        dr["Error Message"] = "";
                    }

                    sErr = mosFet3.RefDes + " calculated voltage is greater than rated voltage for the device.";
                    if (IsVoltageStressed(sQ3.Target.VoltageMax, mosFet3.BreakdownVoltage, sErr))
                    {
                        if (dr["Error Message"].ToString() == "")
                        {
                            dr["Error Message"] = sErr;
                        }
                        else
                        {
                            dr["Error Message"] = dr["Error Message"].ToString() + "<br/>" + sErr;
                        }
                    }

                    dr["Power"] = Formatter.ConvertToUserFriendlyValue((sQ3MaxLoss / mosFet3.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                    dr["Calculated Max Temp"] = Formatter.ConvertToUserFriendlyValue(sQ3MaxJunTemp.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);
                    StressInfo.Rows.Add(dr);
                }
            //Cap In High freq value
            Socket sHighFreqInCap2 = Channels.getSocket(0, ElementRoles.CapacitorInHighFreq2);
            // A row is added only when the partner socket exists and its component is not empty.
            if (sHighFreqInCap2 != null)
                if (!sHighFreqInCap2.Component.isEmpty()) //if we have a block capacitor
                {
                    // This is the copy of the high-frequency input capacitor. Its rated current is
                    // ACCurrentRating, compared per device after dividing by Quantity.
                    Engine.Capacitor cHighFreqInCap = (Engine.Capacitor)sHighFreqInCap2.Component;
                    double sHighFreqInCapRMSCurrent = sHighFreqInCap2.WorstCaseRMS.RMSCurrent;

                    dr = StressInfo.NewRow();
                    dr["Device"] = cHighFreqInCap.RefDes + " (High Freq. Input Cap)";
                    dr["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(cHighFreqInCap.VoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                    dr["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue((sHighFreqInCap2.Target.VoltageMax).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                    dr["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(cHighFreqInCap.ACCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                    dr["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((sHighFreqInCapRMSCurrent / cHighFreqInCap.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                    string sErr = cHighFreqInCap.RefDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";
                    if (IsCurrentStressed((sHighFreqInCapRMSCurrent / cHighFreqInCap.Quantity), cHighFreqInCap.ACCurrentRating, sErr))
                    {
                        dr["Error Message"] = sErr;
                    }
                    else
                    {
                        dr["Error Message"] = "";
                    }

                    sErr = cHighFreqInCap.RefDes + " calculated voltage is greater than rated voltage for the device.";
                    if (IsVoltageStressed(sHighFreqInCap2.Target.VoltageMax, cHighFreqInCap.VoltageRating, sErr))
                    {
                        if (dr["Error Message"].ToString() == "")
                        {
                            dr["Error Message"] = sErr;
                        }
                        else
                        {
                            dr["Error Message"] = dr["Error Message"].ToString() + "<br/>" + sErr;
                        }
                    }

                    // Capacitor loss is total RMS current squared times ESR divided by Quantity,
                    // the ESR of the parallel bank; 2 A with 0.01 ohm and 2 parts gives 4 * 0.005
                    // = 0.02 W.
                    dr["Power"] = Formatter.ConvertToUserFriendlyValue((Math.Pow(sHighFreqInCapRMSCurrent, 2) * (cHighFreqInCap.MaxESR / cHighFreqInCap.Quantity)).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                    dr["Calculated Max Temp"] = "-";

                    StressInfo.Rows.Add(dr);
                }
            // Success is returned whatever the checks found, and overstress appears only in the
            // Error Message cells.
            return new OperationResult(true, "successfully added extra components to stress grid.");
        }

        /// <summary>
        /// Returns the channel-0 inductor's inductance divided by DCR times 1e-7, and Decouple uses
        /// it as the output-sense top resistor value. For 1 uH and 0.01 ohm this is 1e-6 / 1e-9 =
        /// 1000 ohms. A DCR of 0 makes the double division return infinity.
        /// </summary>
        private double UpdateElement()
        {
            //RefDes R1
            Engine.Inductor ind = (Engine.Inductor)Channels.getSocketComponent(0, ElementRoles.Inductor);
            double rds = (ind.Value / (ind.DCR * 0.0000001));

            return rds;
        }

        /// <summary>
        /// Places a virtual resistor whose value equals the inductor's DCR in the current-sense
        /// socket, then sets that component's Quantity to 0. The two schematic overrides below drop
        /// this role's name/value label and its handle from the schematic.
        /// </summary>
        protected override OperationResult SelectResistorCurrentSense(int ChannelNum)
        {
            Engine.Inductor ind = (Engine.Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);

            OperationResult opr = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCurrentSense, ind.DCR, 0.065, ToleranceSpecifications.OnePercent);
            //disabling output socket
            Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense).Quantity = 0;
            return opr;


        }

        /// <summary>
        /// Removes the channel-0 current-sense resistor's name/value label, pairing with the zero
        /// Quantity set in SelectResistorCurrentSense.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            SchematicNameValueLabelRemove(0, ElementRoles.ResistorCurrentSense);
        }

        /// <summary>
        /// Removes the schematic handle for the same current-sense resistor role.
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCurrentSense);
        }

        /// <summary>
        /// Sizes the inductor for a ripple of 30 percent of IoutToUse with L = Vout * (VinMax -
        /// Vout) / (VinMax * Fsw * ripple). Fsw here is _DesignCalcs.FrequencySwitchingNom, rather
        /// than the spec's FrequencySwitching used by the resistor calculations. The result is
        /// clamped to the controller's InductanceMin and InductanceMax and then passed through the
        /// standard-value search with FindSmallerOrEqual.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            // The ripple target is 30 percent of the load current, so 10 A gives 3 A; the multiply
            // comes before the divide and all of it is double arithmetic.
            IoutToUse = (IoutToUse * 30) / 100;

            double value;
            DesignInput spec = _DesignSpecToUse;
            DesignInputChannel channelSpec = spec.GetChannel(ChannelNum);

            // Example: Vout 1.8, VinMax 20, 300 kHz and 3 A give 1.8 * 18.2 / (20 * 300000 * 3) =
            // 32.76 / 1.8e7, about 1.82 uH. An IoutToUse of 0 divides by zero and gives positive
            // infinity, which the InductanceMax clamp below then caps.
            value = (double)channelSpec.Vout * (channelSpec.VinMax - channelSpec.Vout) / (channelSpec.VinMax * _DesignCalcs.FrequencySwitchingNom * (IoutToUse));

            if (_Controller.InductanceMin > value)
                value = _Controller.InductanceMin;

            if (_Controller.InductanceMax < value)
                value = _Controller.InductanceMax;

            value = DesignCalculations.FindStandardValueInductor(value, StandardValueOptions.FindSmallerOrEqual);


            return value;
        }


        #endregion


    }
}
