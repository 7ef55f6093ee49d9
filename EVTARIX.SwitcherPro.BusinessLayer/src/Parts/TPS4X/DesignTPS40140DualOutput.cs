/*
 * Defines a two-channel buck design in which both channels share one controller. It maps each
 * schematic position to a component role and to the channel that owns it, and fills socket targets
 * with calculated or fixed values. The constructor looks up the schematic ID in the database,
 * loads the drawing, and installs default design inputs for two identical channels.
 * PopulateSocketsInDesignChannels walks the ElementPositions values through GetRoleByPartPosition
 * and files one socket per position under its role, in channel 0 or channel 1.
 * GetPartPositionByRole does the reverse lookup for a given channel. The Calculate, Select and
 * Decouple overrides then set socket targets; several of them always act on channel 0 for parts
 * that both channels share.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    /// <summary>
    /// The two channels share the controller and its timing, phase-select, bypass, VShare, Vdd,
    /// optional-capacitor and diode parts. Each channel has its own inductor, FET pair,
    /// compensation network, current-limit, current-sense, snubber and output parts. Roles carry no
    /// channel, so the _2 and ...2 positions exist only to give channel 1 its own socket for a role
    /// that channel 0 also has.
    /// </summary>
    public class DesignTPS40140DualOutput : DesignBuck {

        /// <summary>
        /// Socket positions run from 0 to 67 with no gaps. PopulateSocketsInDesignChannels loops
        /// Pos from 0 to the number of values and casts each index back to this enum, so a new
        /// member must take the next free number. If a number were skipped, the loop would stop one
        /// short and the highest-numbered position would get no socket.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            ResistorCompR3 = 1,
            ResistorCompTopDivider = 2,
            ResistorCompR5 = 3,
            ResistorCurrentLimit = 4,
          
            /// <summary>
            /// From here on, channel 1 copies are mixed in with shared parts. Numeric order says
            /// nothing about the channel; only the channel 1 lists in GetPartPositionByRole and
            /// PopulateSocketsInDesignChannels decide which channel owns a position.
            /// </summary>
            ResistorCompR3_2 = 5,
            ResistorPhaseSelect = 6,
            ResistorCompTopDivider_2 = 7,
            ResistorTiming = 8,
            ResistorCompR5_2 = 9,
            ResistorPowerGood = 10,
            ResistorUVLOBotDivider = 11,
            ResistorUVLOTopDivider = 12,

            ResistorByPass = 13,
            Inductor = 14,
            Inductor_2 = 15,
            /// <summary>
            /// The FET pairs are not numbered in matching order: 16 and 17 are channel 0 high side
            /// and low side, while 19 and 18 are the channel 1 high side and low side.
            /// </summary>
            MosFETHighSide = 16,
            MosFETLowSide = 17,
            MosFETLowSide_2 = 18,
            MosFETHighSide_2 = 19,

            CapacitorCompC6 = 20,
            CapacitorCompC7 = 21,
            CapacitorCompC8 = 22,
            CapacitorCompC8_2 = 23,
            CapacitorCurrentSense_2 = 24,
            CapacitorByPass = 25,
            CapacitorSlowStart = 26,
            CapacitorCurrentSense = 27,
            CapacitorVShare = 28,
            CapacitorOutBulk = 29,
            CapacitorOutHighFreq = 30,
            ResistorSnubber = 31,
            ResistorSnubber_2 = 32,
            CapacitorSnubber = 33,
            CapacitorSnubber_2 = 34,
            CapacitorInHighFreq = 35,
            /// <summary>
            /// The channel 1 input capacitor is spelled differently from its channel 0 partner.
            /// GetPartPositionByRole and GetRoleByPartPosition pair the two by explicit case, not
            /// by name.
            /// </summary>
            CapacitorInHighFrequency_2 = 36,
            ResistorOutputSenseTop = 37,
            ResistorBoot_2 = 38,
            ResistorCSRT = 39,
            CapacitorCSRT = 40,
            CapacitorOuputBulk_2 = 41,
            CapacitorOutputHighFreq_2 = 42,

            /// <summary>
            /// The optional capacitors, the Vdd capacitor and both extra diodes have no channel 1
            /// copy. They are shared and are always addressed through channel 0.
            /// </summary>
            CapacitorOptional5 = 43,
            CapacitorOptional4 = 44,
            CapacitorOptional3 = 45,
            DiodeExtra2 = 46,
            CapacitorVdd = 47,
            CapacitorOptional2 = 48,
            CapacitorOptional1 = 49,
            DiodeExtra1 = 50,
            ResistorBoot = 51,
            CapacitorCompC7_2 = 52,
            CapacitorCompC6_2 = 53,
            CapacitorCSRT_2 = 54,
            ResistorCSRT_2 = 55,

            ResistorCurrentLimitBot = 56,
            ResistorCompBotDivider = 57,
            /// <summary>
            /// ResistorOutputSenseBottom has no suffix, yet it belongs to channel 1. It is listed
            /// with the channel 1 positions in both GetPartPositionByRole and
            /// PopulateSocketsInDesignChannels, while ResistorOutputSenseTop stays in channel 0.
            /// </summary>
            ResistorOutputSenseBottom = 58,
            ResistorCompBotDivider_2 = 59,
            ResistorCurrentLimitBot2 = 60,
            ResistorCurrentLimit2 = 61,
            ResistorUVLOTopDivider2 = 62,
            ResistorUVLOBotDivider2 = 63,
            ResistorPowerGood2 = 64,
            CapacitorSlowStart2 = 65,
            /// <summary>
            /// These are the current-sense resistor positions, one per channel.
            /// SelectResistorCurrentSense gives each a value equal to its channel's inductor DCR.
            /// </summary>
            Rsns = 66,
            Rsns2 = 67,

        }

        /// <summary>
        /// Each reference designator is set equal to one ElementPositions value, so
        /// GetDefaultRefDesByPosition can cast a position number straight to a name. All 68
        /// positions have an entry, but designator numbers do not follow position order: position 2
        /// is R7, while position 57 is R8.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = ElementPositions.Controller,
            R3 = ElementPositions.ResistorCompR3,
            R7 = ElementPositions.ResistorCompTopDivider,
            R5 = ElementPositions.ResistorCompR5,
            R13 = ElementPositions.ResistorCurrentLimit,
            R24 = ElementPositions.ResistorCompR3_2,
            R23 = ElementPositions.ResistorPhaseSelect,
            R22 = ElementPositions.ResistorCompTopDivider_2,
            R14 = ElementPositions.ResistorTiming,
            R20 = ElementPositions.ResistorCompR5_2,
            R6 = ElementPositions.ResistorPowerGood,
            R31 = ElementPositions.ResistorUVLOBotDivider,
            R27 = ElementPositions.ResistorUVLOTopDivider,
            R17 = ElementPositions.ResistorByPass,

            L1 = ElementPositions.Inductor,
            L2 = ElementPositions.Inductor_2,

            Q1 = ElementPositions.MosFETHighSide,
            Q2 = ElementPositions.MosFETLowSide,
            Q6 = ElementPositions.MosFETLowSide_2,
            Q8 = ElementPositions.MosFETHighSide_2,

            C9 = ElementPositions.CapacitorCompC6,
            C7 = ElementPositions.CapacitorCompC7,
            C11 = ElementPositions.CapacitorCompC8,
            C23 = ElementPositions.CapacitorCompC8_2,
            C30 = ElementPositions.CapacitorCurrentSense_2,
            C21 = ElementPositions.CapacitorByPass,
            C5 = ElementPositions.CapacitorSlowStart,
            C8 = ElementPositions.CapacitorCurrentSense,
            C20 = ElementPositions.CapacitorVShare,
            C17 = ElementPositions.CapacitorOutBulk,
            C18 = ElementPositions.CapacitorOutHighFreq,
            R4 = ElementPositions.ResistorSnubber,
            R25 = ElementPositions.ResistorSnubber_2,
            C10 = ElementPositions.CapacitorSnubber,
            C28 = ElementPositions.CapacitorSnubber_2,
            C1 = ElementPositions.CapacitorInHighFreq,
            C38 = ElementPositions.CapacitorInHighFrequency_2,
            R1 = ElementPositions.ResistorOutputSenseTop,
            R21 = ElementPositions.ResistorBoot_2,
            R2 = ElementPositions.ResistorCSRT,
            C6 = ElementPositions.CapacitorCSRT,
            C31 = ElementPositions.CapacitorOuputBulk_2,
            C35 = ElementPositions.CapacitorOutputHighFreq_2,

            C24 = ElementPositions.CapacitorOptional5,
            C25 = ElementPositions.CapacitorOptional4,
            C22 = ElementPositions.CapacitorOptional3,
            D2 = ElementPositions.DiodeExtra2,
            C29 = ElementPositions.CapacitorVdd,
            C12 = ElementPositions.CapacitorOptional2,
            C13 = ElementPositions.CapacitorOptional1,
            D1 = ElementPositions.DiodeExtra1,
            R12 = ElementPositions.ResistorBoot,
            C26 = ElementPositions.CapacitorCompC7_2,
            C27 = ElementPositions.CapacitorCompC6_2,
            C36 = ElementPositions.CapacitorCSRT_2,
            R28 = ElementPositions.ResistorCSRT_2,

            R15 = ElementPositions.ResistorCurrentLimitBot,
            R8 = ElementPositions.ResistorCompBotDivider,
            R30 = ElementPositions.ResistorOutputSenseBottom,
            R26 = ElementPositions.ResistorCompBotDivider_2,
            R16 = ElementPositions.ResistorCurrentLimitBot2,
            R18 = ElementPositions.ResistorCurrentLimit2,
            R33 = ElementPositions.ResistorUVLOTopDivider2,
            R32 = ElementPositions.ResistorUVLOBotDivider2,
            R29 = ElementPositions.ResistorPowerGood2,
            C37 = ElementPositions.CapacitorSlowStart2,
            /// <summary>
            /// Unlike the other entries, Rsns and Rsns2 reuse the position name as their
            /// designator.
            /// </summary>
            Rsns=ElementPositions.Rsns,
            Rsns2=ElementPositions.Rsns2,
        }


        /// <summary>
        /// The steps run in a fixed order. The schematic ID is fetched and stored, the schematic
        /// drawing is loaded, design-wide defaults are created, then per-channel inputs are
        /// attached, and finally the per-channel K factors and the FET gate-charge figures are set.
        /// </summary>
        public DesignTPS40140DualOutput()
        {
            // Both FET sides use the same gate-voltage behaviour class, each with its own
            // instance.
            GateVoltageBehaviorHighSide = new GateVoltageTPS40140();
            GateVoltageBehaviorLowSide = new GateVoltageTPS40140();

            // Replaces the bulk output capacitor specification for this design with a
            // PartSpecificationOutputCapacitorCurrentModeSWIFT instance.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorCurrentModeSWIFT();
            // Get the Schematic ID for this material from the DB.
            DataSets.Core.DesignDataSetTableAdapters.SchematicsTableAdapter SchematicsAdapter =
                    new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Starts at 0 and is passed by ref so the adapter can overwrite it with the ID it
            // finds for this base part reference.
            int? SchematicID = 0;
            SchematicsAdapter.GetDataByBasePartReference("TPS40140DualOutput", ref SchematicID);
            // .Value throws InvalidOperationException if the lookup leaves the nullable ID null.
            // The ID is stored in _SchematicID before LoadSchematicXamlFile runs on the next step.
            _SchematicID = SchematicID.Value;

            // Get the Schematic special full XamlFilePath, With extension
            LoadSchematicXamlFile();
            
            // Must run before the SetChannel calls below. It assigns a new DesignInput to
            // _DesignSpecDefaults, so calling it afterwards would replace the object that holds
            // the channel inputs.
            SetDefaultInputs();
            
            //300kHz TPS40140 (12V Input)
            DesignInputChannel MyDesignInputChannel1 = SetDesignInputForChannel();
            // Each call builds a new DesignInputChannel. The two channels start with equal values
            // but do not share one object, so a later change to one channel's inputs leaves the
            // other as it was.
            DesignInputChannel MyDesignInputChannel2 = SetDesignInputForChannel();
          
            // Indexes 0 and 1 match the ChannelNum values that GetPartPositionByRole accepts; any
            // other index there returns -1.
            _DesignSpecDefaults.SetChannel(0, MyDesignInputChannel1);
            _DesignSpecDefaults.SetChannel(1, MyDesignInputChannel2);

            // Both channels get the same K factor of 0.1, set through their calculation objects
            // rather than through the design inputs.
            Channels.getCalculation(0).Kfactor = 0.1;
            Channels.getCalculation(1).Kfactor = 0.1;

            // 50 × 10^-9 is 50 nC. The same gate charge is assumed for the lower and the upper
            // FET.
            _GateChargeLowerFETSpec = 50.0 * Math.Pow(10.0, -9.0);
            _GateChargeUpperFETSpec = 50.0 * Math.Pow(10.0, -9.0);
        }

        /// <summary>
        /// Builds the default per-channel targets: 10 to 12 V input, up to 10 A output and a 60
        /// degree phase angle. Vout is 0.0, so with these defaults CalculateInductorTargetValue
        /// gets a numerator of 0 and ends up at the controller's InductanceMin. The current-limit
        /// formulas likewise lose every term that contains Vout.
        /// </summary>
        private DesignInputChannel SetDesignInputForChannel()
        {
            return new DesignInputChannel(
                1.8, // DownThreshold
                10.0, // UpThreshold
                12.0, // VinMax
                10.0, // VinMin
                0.001, // Iout Min
                10.0, // Iout Max
                0.01, // Vout Ripple
                0.03, // Efficiency Target
                10, // Vin Ripple Percent
                4, // Out Cap Derating
                10, // Duty Cycle percent
                60, // PhaseAngle ;
                0.0 // Vout
                );
        }

        /// <summary>
        /// Sets the design-wide defaults shared by both channels. The arguments are positional and
        /// several have no label, so they must follow the DesignInput constructor order exactly.
        /// The 300000 Hz switching frequency feeds the timing-resistor formula, which divides it by
        /// 1000 to work in kHz.
        /// </summary>
        private void SetDefaultInputs()
        {
            _DesignSpecDefaults = new DesignInput(
                2,  // BomLevel
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false, // CES
                true, // APD 
                true,
                false,
                0.008,
                false,
                25,
                300000, // FrequencySwitching (Hz)
                ControllerApplicationTypes.Simple,
                2.0, // FrequencyCrossOver
                2 //_FilterLevel
            );

        }

        /// <summary>
        /// Turns a role, which has no channel, into the socket position that holds it for one
        /// channel. Channel 0 resolves to the base positions, including every shared part, while
        /// channel 1 resolves only the roles that have a channel 1 copy. A role without a case, or
        /// any ChannelNum other than 0 or 1, returns -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {

            // -1 means no position. It is the result that remains when ChannelNum matches neither
            // branch.
            int Position = -1;
            if (ChannelNum ==0)
            {
                // Shared parts, such as the controller, timing, phase select, bypass, VShare, Vdd,
                // optional capacitors and diodes, appear only in this switch. Asking for them on
                // channel 1 therefore returns -1.
                switch (Role)
                {
                    case ElementRoles.Controller:
                        Position =  (int)ElementPositions.Controller;
                        break;
                   case ElementRoles.ResistorCompR3:
                        Position = (int)ElementPositions.ResistorCompR3;
                        break;
                    case ElementRoles.ResistorCompTopDivider:
                        Position = (int)ElementPositions.ResistorCompTopDivider;
                        break;
                    case ElementRoles.ResistorCompR5:
                        Position = (int)ElementPositions.ResistorCompR5;
                        break;
                    case ElementRoles.ResistorCurrentLimit:
                        Position = (int)ElementPositions.ResistorCurrentLimit;
                        break; 
                    case ElementRoles.ResistorPhaseSelect:
                        Position = (int)ElementPositions.ResistorPhaseSelect;
                        break;
                    case ElementRoles.ResistorTiming:
                        Position = (int)ElementPositions.ResistorTiming;
                        break;
                    case ElementRoles.ResistorPowerGood:
                        Position = (int)ElementPositions.ResistorPowerGood;
                        break;
                    case ElementRoles.ResistorUVLOBotDivider:
                        Position = (int)ElementPositions.ResistorUVLOBotDivider;
                        break;
                    case ElementRoles.ResistorUVLOTopDivider:
                        Position = (int)ElementPositions.ResistorUVLOTopDivider;
                        break;
                    case ElementRoles.ResistorByPass:
                        Position = (int)ElementPositions.ResistorByPass;
                        break;
                    case ElementRoles.Inductor:
                        Position = (int)ElementPositions.Inductor;
                        break;
                    case ElementRoles.MosFETHighSide:
                        Position = (int)ElementPositions.MosFETHighSide;
                        break;
                    case ElementRoles.MosFETLowSide:
                        Position = (int)ElementPositions.MosFETLowSide;                        
                        break;
                    case ElementRoles.CapacitorCompC6:
                        Position = (int)ElementPositions.CapacitorCompC6;
                        break;
                    case ElementRoles.CapacitorCompC7:
                        Position = (int)ElementPositions.CapacitorCompC7;
                        break;
                    case ElementRoles.CapacitorCompC8:
                        Position = (int)ElementPositions.CapacitorCompC8;
                        break;
                    case ElementRoles.CapacitorByPass:
                        Position = (int)ElementPositions.CapacitorByPass;
                        break;
                    case ElementRoles.CapacitorSlowStart:
                        Position = (int)ElementPositions.CapacitorSlowStart;
                        break;
                    case ElementRoles.CapacitorCurrentSense:
                        Position = (int)ElementPositions.CapacitorCurrentSense;
                        break;
                     case ElementRoles.CapacitorVShare:
                        Position = (int)ElementPositions.CapacitorVShare;
                        break;
                     case ElementRoles.CapacitorOutBulk:
                        Position = (int)ElementPositions.CapacitorOutBulk;
                        break;
                    case ElementRoles.CapacitorOutHighFreq:
                        Position = (int)ElementPositions.CapacitorOutHighFreq;
                        break;
                    case ElementRoles.ResistorSnubber:
                        Position = (int)ElementPositions.ResistorSnubber;
                        break;
                    case ElementRoles.CapacitorSnubber:
                        Position = (int)ElementPositions.CapacitorSnubber;
                        break;
                    case ElementRoles.CapacitorInHighFreq:
                        Position = (int)ElementPositions.CapacitorInHighFreq;
                        break;
                    // The output sense top resistor is mapped only for channel 0, and
                    // ResistorOutputSenseBottom only for channel 1. Channel 0 therefore gets -1
                    // for the bottom role.
                    case ElementRoles.ResistorOutputSenseTop:
                        Position = (int)ElementPositions.ResistorOutputSenseTop;
                        break; 
                    case ElementRoles.ResistorCSRT:
                        Position = (int)ElementPositions.ResistorCSRT;
                        break;
                    case ElementRoles.CapacitorCSRT:
                        Position = (int)ElementPositions.CapacitorCSRT;
                        break;


                    case ElementRoles.CapacitorOptional5:
                        Position = (int)ElementPositions.CapacitorOptional5;
                        break;
                    case ElementRoles.CapacitorOptional4:
                        Position = (int)ElementPositions.CapacitorOptional4;
                        break;
                    case ElementRoles.CapacitorOptional3:
                        Position = (int)ElementPositions.CapacitorOptional3;
                        break;
                    case ElementRoles.CapacitorVdd:
                        Position = (int)ElementPositions.CapacitorVdd;
                        break;
                    case ElementRoles.CapacitorOptional2:
                        Position = (int)ElementPositions.CapacitorOptional2;
                        break;
                    case ElementRoles.CapacitorOptional1:
                        Position = (int)ElementPositions.CapacitorOptional1;
                        break;
                    case ElementRoles.DiodeExtra1:
                        Position = (int)ElementPositions.DiodeExtra1;
                        break;
                    case ElementRoles.DiodeExtra2:
                        Position = (int)ElementPositions.DiodeExtra2;
                        break;
                    case ElementRoles.ResistorBoot:
                        Position = (int)ElementPositions.ResistorBoot;
                        break;
                    case ElementRoles.ResistorCurrentLimitBot:
                        Position = (int)ElementPositions.ResistorCurrentLimitBot;
                        break;
                    case ElementRoles.ResistorCompBotDivider:
                        Position = (int)ElementPositions.ResistorCompBotDivider;
                        break;
                    // The current-sense role resolves to the Rsns position, not to a position
                    // named after the role.
                    case ElementRoles.ResistorCurrentSense:
                        Position = (int)ElementPositions.Rsns;
                        break;
                    default:
                        Position = -1;
                        break;
                }
            }
            else if (ChannelNum==1)
            {
                // This case list must hold the same 27 positions as the channel 1 list in
                // PopulateSocketsInDesignChannels. If a position is added to one list and not the
                // other, the two methods disagree about which channel owns that socket.
                switch (Role)
                {
                    case ElementRoles.ResistorCompR3:
                        Position = (int)ElementPositions.ResistorCompR3_2;
                        break;
                    case ElementRoles.ResistorCompTopDivider:
                        Position = (int)ElementPositions.ResistorCompTopDivider_2;
                        break;
                    case ElementRoles.ResistorCompR5:
                        Position = (int)ElementPositions.ResistorCompR5_2;
                        break;
                    case ElementRoles.Inductor:
                        Position = (int)ElementPositions.Inductor_2;
                        break;
                    case ElementRoles.MosFETLowSide:
                        Position = (int)ElementPositions.MosFETLowSide_2;
                        break;
                    case ElementRoles.MosFETHighSide:
                        Position = (int)ElementPositions.MosFETHighSide_2;
                        break;
                    case ElementRoles.CapacitorCompC8:
                        Position = (int)ElementPositions.CapacitorCompC8_2;
                        break;
                    case ElementRoles.CapacitorCurrentSense:
                        Position = (int)ElementPositions.CapacitorCurrentSense_2;
                        break;
                    case ElementRoles.ResistorSnubber:
                        Position = (int)ElementPositions.ResistorSnubber_2;
                        break;
                    case ElementRoles.CapacitorInHighFreq:
                        Position = (int)ElementPositions.CapacitorInHighFrequency_2;
                        break;
                    case ElementRoles.ResistorBoot:
                        Position = (int)ElementPositions.ResistorBoot_2;
                        break;
                    case ElementRoles.CapacitorOutBulk:
                        Position = (int)ElementPositions.CapacitorOuputBulk_2;
                        break;
                    case ElementRoles.CapacitorOutHighFreq:
                        Position = (int)ElementPositions.CapacitorOutputHighFreq_2;
                        break;
                    case ElementRoles.CapacitorCompC7:
                        Position = (int)ElementPositions.CapacitorCompC7_2;
                        break;
                    case ElementRoles.CapacitorCompC6:
                        Position = (int)ElementPositions.CapacitorCompC6_2;
                        break;
                    case ElementRoles.CapacitorCSRT:
                        Position = (int)ElementPositions.CapacitorCSRT_2;
                        break;
                    case ElementRoles.ResistorCSRT:
                        Position = (int)ElementPositions.ResistorCSRT_2;
                        break;
                    case ElementRoles.ResistorCompBotDivider:
                        Position = (int)ElementPositions.ResistorCompBotDivider_2;
                        break;
                    case ElementRoles.CapacitorSnubber:
                        Position = (int)ElementPositions.CapacitorSnubber_2;
                        break;
                    // Channel 1's output sense bottom resistor uses the unsuffixed position, with
                    // no _2 copy.
                    case ElementRoles.ResistorOutputSenseBottom:
                        Position = (int)ElementPositions.ResistorOutputSenseBottom;
                        break;
                    case ElementRoles.ResistorCurrentLimitBot:
                        Position = (int)ElementPositions.ResistorCurrentLimitBot2;
                        break;
                    case ElementRoles.ResistorCurrentLimit:
                        Position = (int)ElementPositions.ResistorCurrentLimit2;
                        break;
                   case ElementRoles.ResistorUVLOTopDivider:
                        Position = (int)ElementPositions.ResistorUVLOTopDivider2;
                        break;
                   case ElementRoles.ResistorUVLOBotDivider:
                        Position = (int)ElementPositions.ResistorUVLOBotDivider2;
                        break;
                    case ElementRoles.CapacitorSlowStart:
                        Position = (int)ElementPositions.CapacitorSlowStart2;
                        break;
                   case ElementRoles.ResistorPowerGood:
                        Position = (int)ElementPositions.ResistorPowerGood2;
                        break;
                   case ElementRoles.ResistorCurrentSense:
                        Position = (int)ElementPositions.Rsns2;
                        break;
                    default:
                        Position = -1;
                        break;

                }
            }

            return Position;

        }  
    
        /// <summary>
        /// Reverses GetPartPositionByRole. A base position and its channel 1 copy map to the same
        /// role, so the channel is lost here and can only be recovered from the channel 1 position
        /// list in PopulateSocketsInDesignChannels. Each of the 68 positions has a case; any other
        /// integer reaches the default and returns RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions EPos;
            try
            {
                EPos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            

            // The grouped cases pair a channel 0 position with its channel 1 copy, for example 14
            // and 15 both give Inductor.
            switch (EPos)
            {
                case ElementPositions.Controller:
                    return ElementRoles.Controller; 
                case ElementPositions.ResistorCompR3:
                case ElementPositions.ResistorCompR3_2:
                    return ElementRoles.ResistorCompR3; 
                case ElementPositions.ResistorCompTopDivider:
                case ElementPositions.ResistorCompTopDivider_2:
                    return ElementRoles.ResistorCompTopDivider; 
                case ElementPositions.ResistorCompR5:
                case ElementPositions.ResistorCompR5_2:
                    return ElementRoles.ResistorCompR5; 
                case ElementPositions.ResistorCurrentLimit:
                case ElementPositions.ResistorCurrentLimit2:
                    return ElementRoles.ResistorCurrentLimit; 
                case ElementPositions.ResistorPhaseSelect:
                    return ElementRoles.ResistorPhaseSelect; 
                case ElementPositions.ResistorTiming:
                    return ElementRoles.ResistorTiming; 
                case ElementPositions.ResistorPowerGood:
                case ElementPositions.ResistorPowerGood2:
                    return ElementRoles.ResistorPowerGood; 
                case ElementPositions.ResistorUVLOBotDivider:
                case ElementPositions.ResistorUVLOBotDivider2:
                    return ElementRoles.ResistorUVLOBotDivider; 
                case ElementPositions.ResistorUVLOTopDivider:
                case ElementPositions.ResistorUVLOTopDivider2:
                    return ElementRoles.ResistorUVLOTopDivider; 
                case ElementPositions.ResistorByPass:
                    return ElementRoles.ResistorByPass; 
                case ElementPositions.Inductor:
                case ElementPositions.Inductor_2:
                    return ElementRoles.Inductor; 
                case ElementPositions.MosFETHighSide:
                case ElementPositions.MosFETHighSide_2:
                    return ElementRoles.MosFETHighSide; 
                case ElementPositions.MosFETLowSide:
                case ElementPositions.MosFETLowSide_2:
                    return ElementRoles.MosFETLowSide; 
                case ElementPositions.CapacitorCompC6:
                case ElementPositions.CapacitorCompC6_2:
                    return ElementRoles.CapacitorCompC6; 
                case ElementPositions.CapacitorCompC7:
                case ElementPositions.CapacitorCompC7_2:
                    return ElementRoles.CapacitorCompC7; 
                case ElementPositions.CapacitorCompC8:
                case ElementPositions.CapacitorCompC8_2:
                    return ElementRoles.CapacitorCompC8;
                case ElementPositions.CapacitorCurrentSense_2:
                case ElementPositions.CapacitorCurrentSense:
                    return ElementRoles.CapacitorCurrentSense; 
                case ElementPositions.CapacitorByPass:
                    return ElementRoles.CapacitorByPass; 
                case ElementPositions.CapacitorSlowStart:
                case ElementPositions.CapacitorSlowStart2:
                    return ElementRoles.CapacitorSlowStart; 
                case ElementPositions.CapacitorVShare:
                    return ElementRoles.CapacitorVShare; 
                case ElementPositions.CapacitorOutBulk:
                case ElementPositions.CapacitorOuputBulk_2:
                    return ElementRoles.CapacitorOutBulk; 
                case ElementPositions.CapacitorOutHighFreq:
                case ElementPositions.CapacitorOutputHighFreq_2:
                    return ElementRoles.CapacitorOutHighFreq; 
                case ElementPositions.ResistorSnubber:
                case ElementPositions.ResistorSnubber_2:
                    return ElementRoles.ResistorSnubber; 
                case ElementPositions.CapacitorSnubber:
                case ElementPositions.CapacitorSnubber_2:
                    return ElementRoles.CapacitorSnubber; 
                case ElementPositions.CapacitorInHighFreq:
                case ElementPositions.CapacitorInHighFrequency_2:
                    return ElementRoles.CapacitorInHighFreq;
                case ElementPositions.ResistorOutputSenseTop:
                    return ElementRoles.ResistorOutputSenseTop;
                case ElementPositions.ResistorBoot_2:
                case ElementPositions.ResistorBoot:
                    return ElementRoles.ResistorBoot; 
                case ElementPositions.ResistorCSRT:
                case ElementPositions.ResistorCSRT_2:
                    return ElementRoles.ResistorCSRT; 
                case ElementPositions.CapacitorCSRT:
                case ElementPositions.CapacitorCSRT_2:
                    return ElementRoles.CapacitorCSRT;

                case ElementPositions.CapacitorOptional5:
                    return ElementRoles.CapacitorOptional5; 
                case ElementPositions.CapacitorOptional4:
                    return ElementRoles.CapacitorOptional4; 
                case ElementPositions.CapacitorOptional3:
                    return ElementRoles.CapacitorOptional3; 
                case ElementPositions.CapacitorOptional2:
                    return ElementRoles.CapacitorOptional2; 
                case ElementPositions.CapacitorOptional1:
                    return ElementRoles.CapacitorOptional1; 
                case ElementPositions.DiodeExtra2:
                    return ElementRoles.DiodeExtra2; 
                case ElementPositions.CapacitorVdd:
                    return ElementRoles.CapacitorVdd; 
                case ElementPositions.DiodeExtra1:
                    return ElementRoles.DiodeExtra1;
                case ElementPositions.ResistorCurrentLimitBot:
                case ElementPositions.ResistorCurrentLimitBot2:
                    return ElementRoles.ResistorCurrentLimitBot;
                case ElementPositions.ResistorCompBotDivider:
                case ElementPositions.ResistorCompBotDivider_2:
                    return ElementRoles.ResistorCompBotDivider;
                case ElementPositions.ResistorOutputSenseBottom:
                    return ElementRoles.ResistorOutputSenseBottom;
                // Both sense resistors report ResistorCurrentSense, the role that
                // GetPartPositionByRole maps back to Rsns or Rsns2 depending on the channel.
                case ElementPositions.Rsns:
                case ElementPositions.Rsns2:
                    return ElementRoles.ResistorCurrentSense;

                default:
                    return ElementRoles.RoleNotDefined;
            }
        }
    
        /// <summary>
        /// Works because every DefaultRefDes value equals its ElementPositions number: position 14
        /// gives "L1" and position 15 gives "L2". Enum.IsDefined screens out numbers with no
        /// designator, and those return "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            return (Enum.IsDefined(typeof(DefaultRefDes), Position)) ? ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture) : "NoRefDes"; 


        }

        /// <summary>
        /// Enum.GetValues returns the values in ascending numeric order. Index i holds position i
        /// only while the enum has no gaps; PopulateSocketsInDesignChannels uses only the array's
        /// length.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));             
        }

        /// <summary>
        /// Only the controller socket is read-only. Every other position returns false, including
        /// numbers that are not enum members.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool IsReadOnly=false;

            ElementPositions EPos = (ElementPositions)Pos;            

            if (EPos==ElementPositions.Controller)
            {
                IsReadOnly = true;
            }
            else
            {
                IsReadOnly = false;
            }

            return IsReadOnly;
        }

        /// <summary>
        /// Sorts each position into one of four socket types by how it may be edited. Calculated or
        /// fixed support parts allow only a label change, and the compensation resistors and
        /// capacitors of both channels are Compensation. The two bottom divider resistors are
        /// OuputVoltageDivider, and everything else falls to Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions EPos;
            SocketTypes ST = SocketTypes.NotDefined;

            try
            {
                EPos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            //default is normal socket            
            ST = SocketTypes.NotDefined;

            // Each position appears in at most one group, so moving a position means deleting its
            // case from the old group as well, or the compiler reports a duplicate case label.
            switch (EPos)
            {
                    
                case ElementPositions.ResistorCurrentLimit:
                case ElementPositions.ResistorPhaseSelect:
                case ElementPositions.ResistorTiming:
                case ElementPositions.ResistorPowerGood:
                case ElementPositions.ResistorUVLOBotDivider:
                case ElementPositions.ResistorUVLOTopDivider:
                case ElementPositions.ResistorByPass:
                case ElementPositions.CapacitorCurrentSense_2:
                case ElementPositions.CapacitorByPass:
                case ElementPositions.CapacitorSlowStart:
                case ElementPositions.CapacitorCurrentSense:
                case ElementPositions.CapacitorVShare:
                case ElementPositions.ResistorSnubber:
                case ElementPositions.ResistorSnubber_2:
                case ElementPositions.CapacitorSnubber:
                case ElementPositions.CapacitorSnubber_2:
                case ElementPositions.ResistorOutputSenseTop:
                case ElementPositions.ResistorBoot_2:
                case ElementPositions.ResistorCSRT:
                case ElementPositions.CapacitorCSRT:
                case ElementPositions.CapacitorOptional5:
                case ElementPositions.CapacitorOptional4:
                case ElementPositions.CapacitorOptional3:
                case ElementPositions.DiodeExtra2:
                case ElementPositions.CapacitorVdd:
                case ElementPositions.CapacitorOptional2:
                case ElementPositions.CapacitorOptional1:
                case ElementPositions.DiodeExtra1:
                case ElementPositions.ResistorBoot:
                case ElementPositions.CapacitorCSRT_2:
                case ElementPositions.ResistorCSRT_2:

                case ElementPositions.ResistorCurrentLimitBot:
                case ElementPositions.ResistorOutputSenseBottom:
                case ElementPositions.ResistorCurrentLimitBot2:
                case ElementPositions.ResistorCurrentLimit2:
                case ElementPositions.ResistorUVLOTopDivider2:
                case ElementPositions.ResistorUVLOBotDivider2:
                case ElementPositions.ResistorPowerGood2:
                case ElementPositions.CapacitorSlowStart2:
                case ElementPositions.Rsns:
                case ElementPositions.Rsns2:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResistorCompR3:
                case ElementPositions.ResistorCompTopDivider:
                case ElementPositions.ResistorCompR5:
                case ElementPositions.ResistorCompR3_2:
                case ElementPositions.ResistorCompTopDivider_2:
                case ElementPositions.ResistorCompR5_2:
                case ElementPositions.CapacitorCompC6:
                case ElementPositions.CapacitorCompC7:
                case ElementPositions.CapacitorCompC8:
                case ElementPositions.CapacitorCompC8_2:
                case ElementPositions.CapacitorCompC7_2:
                case ElementPositions.CapacitorCompC6_2:
                    ST = SocketTypes.Compensation;
                    break;
                // Only the bottom divider resistors get this type. The matching top divider
                // resistors are in the Compensation group above.
                case ElementPositions.ResistorCompBotDivider:
                case ElementPositions.ResistorCompBotDivider_2:
                    ST = SocketTypes.OuputVoltageDivider;
                    break;
                // Normal covers the controller, both inductors, all four FETs, and the input and
                // output filter capacitors of both channels.
                default:
                    ST = SocketTypes.Normal;
                    break; 
            }
            


            return ST;
        }

        /// <summary>
        /// Fixed at two, matching the two channel inputs installed in the constructor and the
        /// channel indexes 0 and 1 used throughout this class.
        /// </summary>
        protected override int GetDefualtNumberOfChannels()
        {
            return 2;
        }

        /// <summary>
        /// Creates one Socket per enum position that has a role and files it under that role in the
        /// channel that owns the position. The position decides the channel and the role is the key
        /// within it, so two positions sharing a role can only both be kept when they land in
        /// different channels. Always returns success.
        /// </summary>
        protected override OperationResult PopulateSocketsInDesignChannels(Controller Controller)
        {
            OperationResult OperationResult = new OperationResult();
            ElementRoles Role;
            ElementPositions EPos;
            Socket DesignSocket;
            Array AllPot = GetElementPositionsEnumerationArray();
            
            // Indexes from 0 up to Length - 1 are treated as position numbers. This holds because
            // ElementPositions runs from 0 to 67 with no gaps.
            for (int Pos = 0; Pos < AllPot.Length; ++Pos)
            {
                Role = GetRoleByPartPosition(Pos);
                EPos = (ElementPositions)Pos;

                // Every current position has a role, so a socket is made for each. The check
                // matters only for numbers that GetRoleByPartPosition does not know.
                if (Role!=ElementRoles.RoleNotDefined)
                {
                    DesignSocket = new Socket(Pos);

                    // Channel 1 positions are listed explicitly. Everything else, shared parts
                    // included, goes to channel 0 through the default branch.
                    switch (EPos)
                    {
                        case ElementPositions.ResistorCompR3_2:
                        case ElementPositions.ResistorCompTopDivider_2:
                        case ElementPositions.ResistorCompR5_2:
                        case ElementPositions.Inductor_2:
                        case ElementPositions.MosFETLowSide_2:
                        case ElementPositions.MosFETHighSide_2:
                        case ElementPositions.CapacitorCompC8_2:
                        case ElementPositions.CapacitorCurrentSense_2:                        
                        case ElementPositions.ResistorSnubber_2: 
                        case ElementPositions.CapacitorSnubber_2:
                        case ElementPositions.CapacitorInHighFrequency_2:
                        case ElementPositions.ResistorBoot_2:
                        case ElementPositions.CapacitorOuputBulk_2:
                        case ElementPositions.CapacitorOutputHighFreq_2:
                        case ElementPositions.CapacitorCompC7_2:
                        case ElementPositions.CapacitorCompC6_2:
                        case ElementPositions.CapacitorCSRT_2:
                        case ElementPositions.ResistorCSRT_2:
                        case ElementPositions.ResistorOutputSenseBottom:
                        case ElementPositions.ResistorCompBotDivider_2:
                        case ElementPositions.ResistorCurrentLimitBot2:
                        case ElementPositions.ResistorCurrentLimit2:
                        case ElementPositions.ResistorUVLOTopDivider2:
                        case ElementPositions.ResistorUVLOBotDivider2:
                        case ElementPositions.ResistorPowerGood2:
                        case ElementPositions.CapacitorSlowStart2:
                        case ElementPositions.Rsns2:
                            // setSocket is keyed by role, so the channel 1 socket is stored under
                            // the same role name as its channel 0 partner. For example, Inductor_2
                            // becomes channel 1's Inductor.
                            Channels.setSocket(1, Role, DesignSocket);
                            break;

                        default:
                            Channels.setSocket(0, Role, DesignSocket);
                            break; 
                    }
                }//role Not defined

            }//for loop

            OperationResult.Success = true;
            return OperationResult;
        }

        /// <summary>
        /// Sets the timing resistor target from the switching frequency. The socket is always read
        /// from channel 0, whatever ChannelNum is, because the single timing resistor lives only in
        /// channel 0.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket MySocket = Channels.getSocket(0,ElementRoles.ResistorTiming);
            MySocket.Target.IsNeeded = true;

            // 0.0625 W is a 1/16 W power limit for this resistor.
            MySocket.Target.WattageMax = 0.0625;

            //Calculation for setting the frequency, done on the first channel only.

            MySocket.Target.ValueMax = 1000.0 * 1.33 * (39200*Math.Pow(_DesignSpecToUse.FrequencySwitching/1000.0,-1.041) - 7);

            // The formula takes the frequency in kHz. At the default 300000 Hz: 300^-1.041 ≈
            // 0.002638, and 39200 × 0.002638 ≈ 103.4. Subtracting 7 gives 96.4, and × 1.33 gives
            // about 128.2 kΩ, stored as about 128200 Ω, before it is snapped to the closest standard value.
            MySocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(MySocket.Target.ValueMax, StandardValueOptions.FindClosest);


            // Always reports success; the message text is fixed.
            return new OperationResult(true, "Timing Resistor is selected.");
        }

        /// <summary>
        /// Computes both current-limit resistors for one channel. It uses that channel's inductor
        /// DCR and value, VinMax, Vout and the switching frequency, plus the fixed constants
        /// declared below. The bottom and upper resistors use different arrangements of the same
        /// terms. Each result is capped at 1 MΩ and then snapped to the closest standard value. The
        /// component in the channel's inductor socket must be an Inductor, since DCR and Value are
        /// read through a cast.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        { 
            double R0 = ((Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).DCR;
            double L = ((Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).Value;
            double Vin = _DesignSpecToUse.GetChannel(ChannelNum).VinMax; 
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout; 
            double Rds_on = 30.0;
            double Vm = 1.8;//Vinlow_threshold
            double TCR = 13;//Inductor temp coef
            double Td = 0.5;
            double Cg = 8.0;// MosFET-Qg
            double Ib = 2E-5;
            double Rilim;

            //Bottom Limit
            Socket C_RilimB = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimitBot);
            C_RilimB.Target.IsNeeded = true;
            C_RilimB.Target.WattageMax = 0.0625;//watts
            C_RilimB.Target.Tolerance = ToleranceSpecifications.OnePercent;

            // Operator precedence matters: Vout / 2.0 * L means (Vout / 2) × L, and the whole
            // numerator is divided by (1 − Td / Vin) × Ib. Example with Vout = 0, Vin = 12 and R0
            // = 0.005: (1/16 + 1.8/12) × 0.5 = 0.10625, and R0 × 13 × 30 = 1.95, for a sum of
            // 2.05625. Dividing by 0.95833 × 2e-5 gives about 107,300 Ω, which is under the cap.
            Rilim = ((1.0 / (2.0 * Cg) + Vm / Vin) * Td + R0 * TCR * ((Vin - Vout / 2.0 * L) * (Vout / (Vin * _DesignSpecToUse.FrequencySwitching)) + Rds_on)) / ((1 - Td / Vin) * Ib);
            // The cap is applied before rounding, so a value above 1 MΩ is first set to 1e6 and
            // then passed to the standard-value search.
            if (Rilim > 1E+6)
            {
                Rilim = 1E+6;//set to biggest res value I have
            }

            Rilim = DesignCalculations.FindStandardValueResistor(Rilim, StandardValueOptions.FindClosest);
            C_RilimB.Target.ValueMax = Rilim;

            //Upper Limit
            Socket C_RilimT = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit);
            C_RilimT.Target.IsNeeded = true;
            C_RilimT.Target.WattageMax = 0.0625;//watts
            C_RilimT.Target.Tolerance = ToleranceSpecifications.OnePercent;

            // In this formula only the R0 × TCR term is divided by Td and multiplied by Vin / Ib;
            // the first term is added unscaled. With the same numbers: 0.005 × 13 × (30 / 0.5) ×
            // (12 / 2e-5) = 2,340,000, plus 0.10625. The result is over 1e6, so it is capped at 1
            // MΩ.
            double R_ILIMDEL = ((1.0 / (2.0 * Cg) + Vm / Vin) * Td + R0 * TCR * (((Vin - Vout / 2.0 * L) * (Vout / (Vin * _DesignSpecToUse.FrequencySwitching)) + Rds_on)/Td)*(Vin/Ib));
            if (R_ILIMDEL > 1E+6)
            {
                R_ILIMDEL = 1E+6;//set to biggest res value I have
            }

            R_ILIMDEL = DesignCalculations.FindStandardValueResistor(R_ILIMDEL, StandardValueOptions.FindClosest);
            C_RilimT.Target.ValueMax = R_ILIMDEL;
        
            return new OperationResult(true, "Current Limit Resistor Spec Calculated.");
        }

        /// <summary>
        /// Runs the base selection first, then selects the part for the ResistorCurrentLimitBot
        /// socket whose target CalculateResistorSpecForCurrentLimitResistor set. Only the second
        /// step's result is returned.
        /// </summary>
        protected override OperationResult SelectResistorForCurrentLimitResistor(int ChannelNum)
        {
            
            base.SelectResistorForCurrentLimitResistor(ChannelNum);
            return SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCurrentLimitBot);

          
        }

        /// <summary>
        /// Gives the snubber parts fixed targets in the given channel: a 3.3 nF, 50 V, 10 %
        /// capacitor and a 1 Ω, 0.125 W, 1 % resistor. If the channel has no socket for a role,
        /// that part is skipped, and the method still reports success.
        /// </summary>
        protected override OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, bool Enable)
        {
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            double HalfVout=_DesignSpecToUse.GetChannel(ChannelNum).VoRipple/2.0;
            ElementRoles Role = ElementRoles.CapacitorSnubber;
            Socket MySocket = Channels.getSocket(ChannelNum, Role);
            if (MySocket!=null)
            {
                MySocket.Target.IsNeeded = true;
                MySocket.Target.ValueMax = 3.3 * Math.Pow(10.0,-9.0);
                // Setting ValueMin equal to ValueMax pins the capacitor to one exact value instead
                // of a range.
                MySocket.Target.ValueMin = MySocket.Target.ValueMax;
                MySocket.Target.VoltageMax = 50;
                MySocket.Target.Tolerance = ToleranceSpecifications.TenPercent;
            }
            Role = ElementRoles.ResistorSnubber;
            MySocket = Channels.getSocket(ChannelNum, Role);
            if (MySocket != null)
            {
                MySocket.Target.IsNeeded = true;
                MySocket.Target.ValueMax = 1.0;
                MySocket.Target.WattageMax = 0.125;
                MySocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }
            return new OperationResult(true, "Snubber Resistor & Capacitor are calculated.");
        }

        /// <summary>
        /// Returns the inductor's value divided by DCR × 1e-7. For L = 1 µH and DCR = 5 mΩ this is
        /// 1e-6 / 5e-10 = 2000. Because these are doubles, a DCR of 0 gives infinity rather than an
        /// exception.
        /// </summary>
        private double UpdateElement(int ChannelNum)
        {   Inductor L = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            
            double RIRatio = L.Value / (L.DCR * 1E-7);

            return RIRatio;
        }

        /// <summary>
        /// Sizes the sense resistor as a virtual part whose value equals the channel's inductor
        /// DCR, at 65 mW and 1 %, then sets its quantity to 0. The inductor must already be in the
        /// channel's socket, because its DCR is read through a cast.
        /// </summary>
        protected override OperationResult SelectResistorCurrentSense(int ChannelNum)
        {
            Inductor IndL = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            OperationResult op = SelectVirtualResistorForRole(
                 ChannelNum,  // ChannelNum
                 ElementRoles.ResistorCurrentSense, // ER
                 IndL.DCR,  // TargetValue
                 65e-3,  // MaxWattage
                 ToleranceSpecifications.OnePercent // Tolerance
                 );
            // Quantity is changed on the component now in the socket, so this step relies on the
            // selection above having placed one there. The part stays in the design with a count
            // of zero.
            Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense).Quantity = 0;
            return op;
        }

        /// <summary>
        /// Removes the name/value label of the current-sense resistor on both channels, in line
        /// with the zero-quantity part that SelectResistorCurrentSense leaves in those sockets.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels() 
        {
            SchematicNameValueLabelRemove(0, ElementRoles.ResistorCurrentSense);
            SchematicNameValueLabelRemove(1, ElementRoles.ResistorCurrentSense);
        }

        /// <summary>
        /// Removes the schematic handle of the current-sense resistor on both channels. Only the
        /// ResistorCurrentSense role is affected.
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCurrentSense);
            SchematicHandleRemoveBasedOnElementRole(1, ElementRoles.ResistorCurrentSense);
        }
      

        /// <summary>
        /// Assigns fixed values to the support parts. Shared parts are always addressed to channel
        /// 0, while per-channel parts use ChannelNum, so a call for either channel reselects the
        /// shared parts with the same values. The result starts as success, and each step adds only
        /// its user message, so a failing step changes the text but not the success flag.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // The leading newline keeps this routine's messages apart from any earlier text in the
            // combined message.
            OperationResult MyOperationResult = new OperationResult(true, "\nDecouple Routine Started.");

            // Reused for every step below; only its UserMessage is read.
            OperationResult TempOperationResult;
            //Constant Capacitors/Resistors of Channel 1
            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorVShare,  // ER
                1.0 * Math.Pow(10,-6),   // TargetValue
                6.3,    // volt
                ToleranceSpecifications.TenPercent // Tolerance
                );
            // VShare is a shared part: 1 µF, 6.3 V, 10 %.
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The power-good, UVLO bottom and UVLO top resistors are each 10 kΩ, 65 mW, 1 %,
            // selected for the given channel.
            TempOperationResult = SelectVirtualResistorForRole(
                ChannelNum,
                ElementRoles.ResistorPowerGood,
                10000.0,
                65e-3,
                ToleranceSpecifications.OnePercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualResistorForRole(
                ChannelNum,
                ElementRoles.ResistorUVLOBotDivider,
                10000.0,
                65e-3,
                ToleranceSpecifications.OnePercent
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualResistorForRole(
                ChannelNum,
                ElementRoles.ResistorUVLOTopDivider,
                10000.0,
                65e-3,
                ToleranceSpecifications.OnePercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The shared bypass capacitor is 1 µF at 6.3 V. It uses 1 % tolerance, unlike the 10 %
            // of most other capacitors here.
            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorByPass,
                1.0 * Math.Pow(10,-6),
                6.3,
                ToleranceSpecifications.OnePercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The current-sense capacitor is per channel: 0.1 µF, 16 V, 10 %.
            TempOperationResult = SelectVirtualCapacitorForRole(
                ChannelNum,
                ElementRoles.CapacitorCurrentSense,
                0.1 * Math.Pow(10,-6),
                16.0,
                ToleranceSpecifications.TenPercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The phase-select resistor is shared: 39 kΩ, 1 %.
            TempOperationResult = SelectVirtualResistorForRole(
                0, 
                ElementRoles.ResistorPhaseSelect, 
                39000.0, 
                65e-3,
                ToleranceSpecifications.OnePercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The Vdd capacitor is shared: 0.1 µF, 16 V, 10 %.
            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorVdd,
                0.1 * Math.Pow(10,-6),
                16.0,
                ToleranceSpecifications.TenPercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The slow-start capacitor is per channel: 22 nF, 16 V, 1 %.
            TempOperationResult = SelectVirtualCapacitorForRole(
                ChannelNum, 
                ElementRoles.CapacitorSlowStart,
                0.022 * Math.Pow(10,-6),
                16.0,
                ToleranceSpecifications.OnePercent  
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The output sense top resistor is addressed to channel 0 and the bottom one to
            // ChannelNum. PopulateSocketsInDesignChannels puts the top socket in channel 0 and the
            // bottom socket in channel 1.
            TempOperationResult = SelectVirtualResistorForRole(
                0,
                ElementRoles.ResistorOutputSenseTop,
                10000.0,
                65e-3,
                ToleranceSpecifications.OnePercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualResistorForRole(
                ChannelNum,
                ElementRoles.ResistorOutputSenseBottom, 
                10000.0,
                65e-3,
                ToleranceSpecifications.OnePercent
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The per-channel boot resistor and the shared bypass resistor below are both 4.7 Ω at
            // 5 %.
            TempOperationResult = SelectVirtualResistorForRole(
                ChannelNum, 
                ElementRoles.ResistorBoot,
                4.7, 
                65e-3,
                ToleranceSpecifications.FivePercent  
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualResistorForRole(
                0, 
                ElementRoles.ResistorByPass,
                4.7,
                65e-3,
                ToleranceSpecifications.FivePercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // Optional capacitors 1, 2, 3 and 5 are 0.1 µF, 16 V, 10 %, all shared on channel 0;
            // option 4 below is 4.7 µF at 6.3 V.
            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorOptional2,
                0.1 * Math.Pow(10,-6),
                16.0,
                ToleranceSpecifications.TenPercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorOptional1,
                0.1 * Math.Pow(10,-6),
                16.0,
                ToleranceSpecifications.TenPercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorOptional3,
                0.1 * Math.Pow(10,-6),
                16.0,
                ToleranceSpecifications.TenPercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorOptional5,
                0.1 * Math.Pow(10,-6),
                16.0,
                ToleranceSpecifications.TenPercent 
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            TempOperationResult = SelectVirtualCapacitorForRole(
                0, 
                ElementRoles.CapacitorOptional4,
                4.7 * Math.Pow(10,-6),
                6.3,
                ToleranceSpecifications.TenPercent 
                ); 
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            //Diodes
            SelectDiodeByPartNumber(0, "BAT54HT1", ElementRoles.DiodeExtra1);
            // Both extra diodes are chosen by one fixed part number on channel 0. The results of
            // these two calls are not added to the message.
            SelectDiodeByPartNumber(0, "BAT54HT1", ElementRoles.DiodeExtra2);
            
            //New Additions

            TempOperationResult = SelectVirtualCapacitorForRole(
                ChannelNum,
                ElementRoles.CapacitorCSRT,
                1.0E-6,
                16.0,
                ToleranceSpecifications.TenPercent
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage);

            // The CSRT network is per channel: a 1 µF, 16 V capacitor above and this 10 kΩ, 1 %
            // resistor.
            TempOperationResult = SelectVirtualResistorForRole(
                ChannelNum,
                ElementRoles.ResistorCSRT,
                10000.0,
                65e-3,
                ToleranceSpecifications.OnePercent
                );
            MyOperationResult.AddToUserMessage(TempOperationResult.UserMessage); 

            // Added whatever the earlier steps reported.
            MyOperationResult.AddToUserMessage("Decouple Successful.");
            return MyOperationResult;
        }

        /// <summary>
        /// Computes the inductance that gives a ripple current of 30 % of IoutToUse, clamps it to
        /// the controller's inductance range, then passes it through the standard-value search with
        /// FindSmallerOrEqual, not the FindClosest used for resistors in this class.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            double TargetValue;
            DesignInput DesignInputLocal = _DesignSpecToUse;
            DesignInputChannel DesignInputChannelToUse = DesignInputLocal.GetChannel(ChannelNum);
            // From here on IoutToUse holds 30 % of the current passed in, and the formula divides
            // by that ripple figure. For example, 10 A becomes 3 A.
            IoutToUse = IoutToUse * 30 / 100;
    
            // Example: Vout = 1.2 V, VinMax = 12 V, a nominal 300 kHz and a 3 A ripple give 1.2 ×
            // 10.8 / (12 × 300000 × 3) = 12.96 / 10,800,000 = 1.2 µH.
            TargetValue = DesignInputChannelToUse.Vout * (DesignInputChannelToUse.VinMax - DesignInputChannelToUse.Vout) 
                / (DesignInputChannelToUse.VinMax * _DesignCalcs.FrequencySwitchingNom * IoutToUse);
            
            // The minimum clamp runs before the maximum clamp, so if both apply, the controller's
            // InductanceMax is the value that stays.
            if (this._Controller.InductanceMin > TargetValue)
            {
                TargetValue = this._Controller.InductanceMin;
            }

            if (this._Controller.InductanceMax < TargetValue)
            {
                TargetValue = this._Controller.InductanceMax;
            }
            TargetValue = DesignCalculations.FindStandardValueInductor(TargetValue, StandardValueOptions.FindSmallerOrEqual);

            return TargetValue;
        }
    }
}
