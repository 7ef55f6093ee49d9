/*
 * Describes the TPS54260 design's sockets. ElementPositions numbers the seventeen sockets, and
 * DefaultRefDes gives each position its default reference designator through the same integer. The
 * overrides translate between positions, element roles, designators, read-only flags and socket
 * types. Callers pass positions as plain ints, so every mapping depends on both enums keeping the
 * same order. Adding or moving a socket means updating both enums and each switch together. The
 * constructor sets the output capacitor spec, gate voltage behaviors, schematic, input defaults
 * and channel constants.
 */
using System;
using System.Globalization;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// PWM controller TPS54260 design
    /// </summary>
    public class DesignTPS54260 : DesignTPS54160
    {
        /// <summary>
        /// Available sockets
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// Members take the values 0 to 16 in declaration order. These integers are the socket
            /// positions used by every method here, so reordering them shifts each role mapping and
            /// each designator pairing.
            /// </summary>
            Controller = 0, //No cap socket
            CapInputBulk,
            CapInputHighFreq,
            ResUVLOTop,
            ResUVLOBottom,
            CapBoot,
            CapSlowStart,
            DiodeRectifier,
            Inductor,
            ResistorTiming,
            CapOutputBulk,
            CapCompC7,
            CapCompC6,
            ResCompR3,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            ResistorPowerGood
        }

        /// <summary>
        /// Default RefDes list
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Designators pair with ElementPositions by integer value; for example, 8 is Inductor
            /// and L1, and 10 is CapOutputBulk and C9.
            /// </summary>
            U1 = 0,
            C1,
            C3,
            R2,
            R1,
            C5,
            C4,
            D1,
            L1,
            R3,
            C9,
            C7,
            C6,
            R4,
            R6,
            R7,
            R16
        }


        /// <summary>
        /// DesignTPS54260 constructor
        /// </summary>
        public DesignTPS54260()
        {
            // The output bulk capacitor is sized by the current-mode SWIFT spec. The high side
            // gets a clamped gate voltage behavior, and the low side gets the not-available
            // behavior.
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorCurrentModeSWIFT();
            this.GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 6, -0.5, 1);
            this.GateVoltageBehaviorLowSide = new GateVoltageNotAvailable();

            // Schematic lookup
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // tId starts at 0 and is overwritten by reference with the ID found for this part
            // name. Reading .Value throws if the lookup leaves it null.
            int? tId =0;
            ta.GetDataByBasePartReference("TPS54260", ref tId);
            _SchematicID = tId.Value;
            // This call comes only after _SchematicID has been assigned.
            LoadSchematicXamlFile();

            // Design Input Defaults
            _DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                false,
                false,
                false,
                0.004,
                false,
                25.0,
                300000,
                ControllerApplicationTypes.Simple,
                3.5);

            // The transient current and voltage step arguments come from DesignSWIFT constants;
            // the other channel defaults are literal values.
            DesignInputChannel channel = new DesignInputChannel(
                3.3,
                7.0,
                28.0,
                3.0,
                0.1,
                2.7,
                0.756,
                0.35,
                DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
                DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                10,
                60,
                0);

            _DesignSpecDefaults.SetChannel(0, channel);

            _NetListSupported = false;

            _KagrSpec = 0.031 * 1;

            //Channel Specific
            Channels.getCalculation(0).Kfactor = 0.3; 


        }

        /// <summary>
        /// Return position of the socket housing the specified element role
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int returnInt = -1;
            // Each listed role maps to the one socket that holds it. This switch and
            // GetRoleByPartPosition are inverses for these seventeen roles; for example, Inductor
            // gives 8 and 8 gives back Inductor.
            switch (Role)
            {
                case ElementRoles.Controller:
                    returnInt = (int)DesignTPS54260.ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    returnInt = (int)DesignTPS54260.ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    returnInt = (int)DesignTPS54260.ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.ResistorUVLOTopDivider:
                    returnInt = (int)DesignTPS54260.ElementPositions.ResUVLOTop;
                    break;
                case ElementRoles.ResistorUVLOBotDivider:
                    returnInt = (int)DesignTPS54260.ElementPositions.ResUVLOBottom;
                    break;
                case ElementRoles.CapacitorBoot:
                    returnInt = (int)DesignTPS54260.ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    returnInt = (int)DesignTPS54260.ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.DiodeRectifier:
                    returnInt = (int)DesignTPS54260.ElementPositions.DiodeRectifier;
                    break;
                case ElementRoles.Inductor:
                    returnInt = (int)DesignTPS54260.ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorTiming:
                    returnInt = (int)DesignTPS54260.ElementPositions.ResistorTiming;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    returnInt = (int)DesignTPS54260.ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.CapacitorCompC7:
                    returnInt = (int)DesignTPS54260.ElementPositions.CapCompC7;
                    break;
                case ElementRoles.CapacitorCompC6:
                    returnInt = (int)DesignTPS54260.ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    returnInt = (int)DesignTPS54260.ElementPositions.ResCompR3;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    returnInt = (int)DesignTPS54260.ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    returnInt = (int)DesignTPS54260.ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.ResistorPowerGood:
                    returnInt = (int)DesignTPS54260.ElementPositions.ResistorPowerGood;
                    break;
                // Any role not listed, RoleNotDefined included, has no socket in this design and
                // yields -1.
                default:
                    returnInt = -1;
                    break;
            }

            return returnInt;
        }

        /// <summary>
        /// Return the element role associated with a specified socket position
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            DesignTPS54260.ElementPositions EFinde;
            try
            {
                // Casting an int to an enum does not check the range. An out-of-range Pos such as
                // 17 or -1 therefore reaches the switch and falls to the default case.
                EFinde = (DesignTPS54260.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles returnRole = ElementRoles.RoleNotDefined;

            // This switch is the inverse of GetPartPositionByRole; for example, 10 gives
            // CapacitorOutBulk and 0 gives Controller.
            switch (EFinde)
            {
                case DesignTPS54260.ElementPositions.Controller:
                    returnRole = ElementRoles.Controller;
                    break;
                case DesignTPS54260.ElementPositions.CapInputBulk:
                    returnRole = ElementRoles.CapacitorInBulk;
                    break;
                case DesignTPS54260.ElementPositions.CapInputHighFreq:
                    returnRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case DesignTPS54260.ElementPositions.ResUVLOTop:
                    returnRole = ElementRoles.ResistorUVLOTopDivider;
                    break;
                case DesignTPS54260.ElementPositions.ResUVLOBottom:
                    returnRole = ElementRoles.ResistorUVLOBotDivider;
                    break;
                case DesignTPS54260.ElementPositions.CapBoot:
                    returnRole = ElementRoles.CapacitorBoot;
                    break;
                case DesignTPS54260.ElementPositions.CapSlowStart:
                    returnRole = ElementRoles.CapacitorSlowStart;
                    break;
                case DesignTPS54260.ElementPositions.DiodeRectifier:
                    returnRole = ElementRoles.DiodeRectifier;
                    break;
                case DesignTPS54260.ElementPositions.Inductor:
                    returnRole = ElementRoles.Inductor;
                    break;
                case DesignTPS54260.ElementPositions.ResistorTiming:
                    returnRole = ElementRoles.ResistorTiming;
                    break;
                case DesignTPS54260.ElementPositions.CapOutputBulk:
                    returnRole = ElementRoles.CapacitorOutBulk;
                    break;
                case DesignTPS54260.ElementPositions.CapCompC7:
                    returnRole = ElementRoles.CapacitorCompC7;
                    break;
                case DesignTPS54260.ElementPositions.CapCompC6:
                    returnRole = ElementRoles.CapacitorCompC6;
                    break;
                case DesignTPS54260.ElementPositions.ResCompR3:
                    returnRole = ElementRoles.ResistorCompR3;
                    break;
                case DesignTPS54260.ElementPositions.ResDividerOutputTop:
                    returnRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case DesignTPS54260.ElementPositions.ResDividerOutputBottom:
                    returnRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case DesignTPS54260.ElementPositions.ResistorPowerGood:
                    returnRole = ElementRoles.ResistorPowerGood;
                    break;
                default:
                    returnRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return returnRole;
        }

        /// <summary>
        /// Get default RefDes name
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // IsDefined rejects any int outside 0 to 16 before the cast, so the result is always a
            // member name such as C9, never a bare number.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DesignTPS54260.DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                // Undefined positions get this fixed placeholder instead of a designator.
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Retrieves part position by integer value
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            // The values come back ordered by their integer with Controller first. Since the
            // values run 0 to 16 without gaps, each array index equals its position.
            return Enum.GetValues(typeof(DesignTPS54260.ElementPositions));
        }

        /// <summary>
        /// Returns the read only status of a socket based on an integer value indicating its position
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool GetReturn = false;

            // Only the controller socket at position 0 is read-only. Every other int, including
            // out-of-range ones, gives false because the cast does not check the range.
            switch ((DesignTPS54260.ElementPositions)Pos)
            {
                case DesignTPS54260.ElementPositions.Controller:
                    GetReturn = true;
                    break;
                default:
                    GetReturn = false;
                    break;
            }

            return GetReturn;
        }

        /// <summary>
        /// Gets a socket's normally used/optional status
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            DesignTPS54260.ElementPositions EFinde;
            try
            {
                // As in GetRoleByPartPosition, this cast does not check the range.
                EFinde = (DesignTPS54260.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }


            SocketTypes returnSocket = SocketTypes.NotDefined;

            switch (EFinde)
            {
                // The UVLO divider resistors, the boot and slow-start capacitors, and the timing
                // and power-good resistors all share this one socket type.
                case DesignTPS54260.ElementPositions.ResUVLOTop:
                case DesignTPS54260.ElementPositions.ResUVLOBottom:
                case DesignTPS54260.ElementPositions.CapBoot:
                case DesignTPS54260.ElementPositions.CapSlowStart:
                case DesignTPS54260.ElementPositions.ResistorTiming:
                case DesignTPS54260.ElementPositions.ResistorPowerGood:
                    returnSocket = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                // Only the top resistor of the output divider gets the divider type. The bottom
                // resistor is grouped with the compensation parts below.
                case DesignTPS54260.ElementPositions.ResDividerOutputTop:
                    returnSocket = SocketTypes.OuputVoltageDivider;
                    break;
                case DesignTPS54260.ElementPositions.CapCompC7:
                case DesignTPS54260.ElementPositions.CapCompC6:
                case DesignTPS54260.ElementPositions.ResCompR3:
                case DesignTPS54260.ElementPositions.ResDividerOutputBottom:
                    returnSocket = SocketTypes.Compensation;
                    break;
                // The controller, both input capacitors, the diode, the inductor and the output
                // bulk capacitor land here. So does any int outside the enum, since the earlier
                // cast does not fail.
                default:
                    returnSocket = SocketTypes.Normal;
                    break;
            }
            return returnSocket;
        }

        /// <summary>
        /// Gets the Maximum controller temperature
        /// </summary>
        public override int MaxAllowableControllerTemperature
        {
            get
            {
                // This is a fixed limit for this part, and DesignTPS54240 inherits it unchanged.
                return 150;     
            }
        }

    }
}
