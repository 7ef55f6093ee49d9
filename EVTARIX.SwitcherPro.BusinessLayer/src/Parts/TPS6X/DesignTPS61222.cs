/*
 * Design definition for TPS61222 built on DesignTPS61220. The constructor looks up the schematic
 * ID by part reference in the database and loads its XAML. The overrides translate between four
 * element positions and roles, default reference designators, read-only flags and socket types.
 * Positions are the ordinals 0 to 3 of the private ElementPositions enum.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS61222 : DesignTPS61220
    {
        /// <summary>
        /// Order must stay parallel to ElementPositions, because GetDefaultRefDesByPosition casts
        /// the position integer straight into this enum: 0 gives U1, 1 gives C1, 2 gives L1 and 3
        /// gives C2.
        /// </summary>
        private enum DefaultRefDes
        {
            U1,
            C1,
            L1,
            C2
        }

        private enum ElementPositions
        {
            Controller,
            CapInputHighFreq,
            Inductor,
            CapOutBulk
        }

        public DesignTPS61222()
        {
            // Filled by reference from the lookup; if it is left null, .Value throws
            // InvalidOperationException.
            int? schematicID = 0;

            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapter= new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            adapter.GetDataByBasePartReference("TPS61222", ref schematicID);
            _SchematicID = schematicID.Value;
            // Called only after _SchematicID holds the looked-up ID.
            LoadSchematicXamlFile();            
        }

        /// <summary>
        /// ChannelNum is ignored, so every channel maps the same way. Roles outside these four
        /// return -1.
        /// </summary>
        public override int GetPartPositionByRole (int ChannelNum, ElementRoles Role)
        {
            int pos = -1;
            switch (Role)
            {
                case ElementRoles.Controller: pos=(int)ElementPositions.Controller; break;
                case ElementRoles.CapacitorInHighFreq: pos=(int)ElementPositions.CapInputHighFreq; break;
                case ElementRoles.CapacitorOutBulk: pos=(int)ElementPositions.CapOutBulk; break;
                case ElementRoles.Inductor: pos=(int)ElementPositions.Inductor; break;
                default: pos=-1; break;
            }
            return pos;
        }


        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles role = ElementRoles.RoleNotDefined;

            // Negative positions return RoleNotDefined early. Values above 3 still cast, but they
            // fall into the default branch.
            if (position < 0)
            {
                return role;
            }

            ElementPositions pos = (ElementPositions)position;
            switch (pos)
            {
                case ElementPositions.Controller: role = ElementRoles.Controller; break;
                case ElementPositions.CapInputHighFreq: role = ElementRoles.CapacitorInHighFreq; break;
                case ElementPositions.Inductor: role = ElementRoles.Inductor; break;
                case ElementPositions.CapOutBulk: role = ElementRoles.CapacitorOutBulk; break;                
                default: role = ElementRoles.RoleNotDefined; break;
            }

            return role;
        }

		public override string GetDefaultRefDesByPosition(int Position)
		{
            // Enum.IsDefined checks the integer against the declared values; for example, 2 gives
            // "L1" and 4 gives "NoRefDes".
            if(System.Enum.IsDefined(typeof(DesignTPS61222.DefaultRefDes),Position))
            {
                return ((DesignTPS61222.DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else return "NoRefDes";
		}
        public override System.Array GetElementPositionsEnumerationArray()
        {
            // Returns the four positions in declared order, 0 to 3.
            return Enum.GetValues(typeof(DesignTPS61222.ElementPositions));
        }

 
        /// <summary>
        /// Only position 0, the controller, is read-only; any other integer, including negative or
        /// out-of-range ones, yields false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
           bool UseReadOnlyPropertyInSocketForThisPos = false;            
           DesignTPS61222.ElementPositions position = (DesignTPS61222.ElementPositions)Pos;
           switch (position)
           {
               case DesignTPS61222.ElementPositions.Controller: UseReadOnlyPropertyInSocketForThisPos = true; break;
               default: UseReadOnlyPropertyInSocketForThisPos = false; break;
           }
           return UseReadOnlyPropertyInSocketForThisPos;
        }

        /// <summary>
        /// Any non-negative integer, even one beyond the four positions, is reported as Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int position)
		{
            SocketTypes types = SocketTypes.NotDefined;

            if (position < 0)
            {
                return types;
            }

            types = SocketTypes.Normal;
			return types;
		}

    }
}
