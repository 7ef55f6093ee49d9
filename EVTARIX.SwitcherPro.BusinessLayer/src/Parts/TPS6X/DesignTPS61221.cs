/*
 * Defines a design for the TPS61221 that keeps all calculation behavior from DesignTPS61220 and
 * replaces only the schematic and the part-slot mapping. The constructor looks up the schematic ID
 * for the "TPS61221" base part reference and loads its XAML. One private enum fixes the index of
 * each of the four parts (controller, input capacitor, inductor, output bulk capacitor). The
 * role/position methods translate through that enum in both directions. A second enum gives the
 * default reference designator for the same index, so the two enums must stay aligned entry by
 * entry.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS61221 : DesignTPS61220
    {
        public DesignTPS61221()
            : base()
        {
            // This runs after the base constructor, so the schematic ID and the loaded schematic
            // replace whatever the base class set up.
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter tableAdapterSchematic = new 
                EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();

            // The ID is seeded with 0 before the by-ref call. If the lookup leaves it null,
            // reading Value below throws InvalidOperationException.
            int? retSchID_nullable = 0;

            tableAdapterSchematic.GetDataByBasePartReference("TPS61221", ref retSchID_nullable);

            _SchematicID = retSchID_nullable.Value;

            this.LoadSchematicXamlFile();

        }

        /// <summary>
        /// The underlying values 0 to 3 are the slot indices used throughout the design. Appending
        /// a new entry keeps the existing indices stable, while inserting one would shift every
        /// stored index after it.
        /// </summary>
        private enum ElementPositions
        {
            Controller,
            CapInputHighFreq,
            Inductor,
            CapOutBulk,
            //DO NOT ADD ELEMENTS IN THE MIDDLE OF THIS LIST, ONLY TO THE END !
        }

        /// <summary>
        /// Aligned with ElementPositions by index. For example, position 2 (Inductor) yields "L1"
        /// and position 3 (CapOutBulk) yields "C2".
        /// </summary>
        private enum DefaultRefDes
        {
            U1,
            C1,
            L1,
            C2,
        }

        /// <summary>
        /// ChannelNum is not read, because every role maps to the same slot regardless of channel.
        /// Any role other than these four, such as a MOSFET role, returns -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles Role)
        {
            int position = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapOutBulk;
                    break;
                case ElementRoles.Inductor:
                    position = (int)ElementPositions.Inductor;
                    break;
                default:
                    position = -1;
                    break;
            }

            return position;
        }

        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles target = ElementRoles.RoleNotDefined;
            // Negative positions return early. Positions above 3 still cast to the enum and fall
            // through to the default case, which also gives RoleNotDefined.
            if (position < 0)
            {
                return target;
            }
            EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X.DesignTPS61221.ElementPositions thePos = ((EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X.DesignTPS61221.ElementPositions)(position));

            switch (thePos)
            {
                case EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X.DesignTPS61221.ElementPositions.Controller:
                    target = ElementRoles.Controller;
                    break;
                case EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X.DesignTPS61221.ElementPositions.CapInputHighFreq:
                    target = ElementRoles.CapacitorInHighFreq;
                    break;
                case EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X.DesignTPS61221.ElementPositions.Inductor:
                    target = ElementRoles.Inductor;
                    break;
                case EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X.DesignTPS61221.ElementPositions.CapOutBulk:
                    target = ElementRoles.CapacitorOutBulk;
                    break;
                default:
                    target = ElementRoles.RoleNotDefined;
                    break;
            }

            return target;
        }

        /// <summary>
        /// Gets the default Reference Designator based on the Position.
        /// </summary>
        /// <param name="Position">number representing the position.</param>
        /// <returns>the Position's Name in the enumeration matching the int value </returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // The IsDefined check handles out-of-range input. For example, 4 or -1 returns
            // "NoRefDes" instead of the numeric text that ToString would give for an undefined
            // value.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }

            return "NoRefDes";
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Returns the four positions in declaration order: Controller, CapInputHighFreq,
            // Inductor, CapOutBulk.
            return Enum.GetValues(typeof(ElementPositions));
        }

        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool SocketReadonlyInfo = false;
            // The cast does not validate the value, so any int other than 0, including
            // out-of-range ones, is reported as not read-only.
            ElementPositions TheElement = (ElementPositions)Pos;
            if (TheElement == ElementPositions.Controller)
            {
                SocketReadonlyInfo = true;
            }
            else
            {

                SocketReadonlyInfo = false;
            }
            return SocketReadonlyInfo;
        }

        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            SocketTypes target = SocketTypes.NotDefined;
            if (position < 0)
            {
                return target;
            }

            // Every non-negative position is Normal, including indices beyond the four defined
            // slots.
            target = SocketTypes.Normal;
            return target;
        }
    }
}
