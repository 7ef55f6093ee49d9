/*
 * Design definition for TPS62674 built on DesignTPS62671. The constructor sets both gate-voltage
 * behaviors to Vin and pins the output bulk capacitor to one part number with quantity 1. It also
 * sets measured-data custom messages, loads the schematic from the database and builds the default
 * design input with one channel. The overrides translate between four ElementPositions ordinals
 * and roles, reference designators U1, C2, L1 and C3, read-only flags and socket types.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62674 : DesignTPS62671
    {
        /// <summary>
        /// Kept parallel to ElementPositions, because GetDefaultRefDesByPosition casts the position
        /// integer into this enum.
        /// </summary>
        private enum DefaultRefDes
        {
            U1,
            C2,
            L1,
            C3
        }

        private enum ElementPositions
        {
            Controller=0,
            CapacitorInHighFreq,
            Inductor,
            CapacitorOutBulk,
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DesignTPS62674"/> class.
        /// </summary>
        public DesignTPS62674() : base()
        {
            // Replaces whatever the base constructor set, so both the high-side and low-side gate
            // voltages follow Vin.
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();

          
            // The two casts that follow rely on this object; if the property held another type
            // when they ran, they would throw InvalidCastException.
            PartSpecificationCapacitorOutputBulk=new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM155R60J475ME87";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 1;

            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS6261x/2x/6x EVM-419", false);

            // Runs inside the constructor, after the behaviors above are set.
            LoadSchematicFromDb();
            
            // _DesignSpecDefaults must exist before SetChannel, which fills slot 0 with the
            // per-channel values built next.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true,
                                                  true, 0.000120D, true, 1, 5450000, ControllerApplicationTypes.Simple,0D );

            DesignInputChannel channelOneInput = new DesignInputChannel(1.26, 2.3, 5.5, .5, .001, 1, .0252, .078, 10, 4, 18, 72, 0D);
            
    
            _DesignSpecDefaults.SetChannel(0, channelOneInput);
        }

        /// <summary>
        /// Fetches the ID for the "TPS62674" reference through a nullable by-reference argument; if
        /// the lookup leaves it null, .Value throws InvalidOperationException. _SchematicID is
        /// assigned before LoadSchematicXamlFile is called.
        /// </summary>
        protected void LoadSchematicFromDb()
        {

            int? schematicID = 0;
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapter= new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            adapter.GetDataByBasePartReference("TPS62674", ref schematicID);
            _SchematicID = schematicID.Value;
            LoadSchematicXamlFile();            
        }


        /// <summary>
        /// ChannelNum is ignored. Roles other than these four give -1, which the other methods
        /// treat as undefined.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int pos = -1;
            switch (Role)
            {
                case ElementRoles.Controller: pos = (int)ElementPositions.Controller; break;
                case ElementRoles.CapacitorInHighFreq: pos = (int)ElementPositions.CapacitorInHighFreq; break;
                case ElementRoles.Inductor: pos = (int)ElementPositions.Inductor; break;
                case ElementRoles.CapacitorOutBulk: pos = (int)ElementPositions.CapacitorOutBulk; break;
                default: pos = -1; break;
            }
            return pos;
        }
        
        /// <summary>
        /// Pos is cast to ElementPositions.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            // Negative positions return RoleNotDefined before the cast. Integers above 3 cast to
            // an undeclared value and reach the default branch.
            ElementRoles role = ElementRoles.RoleNotDefined;
   
            if (Pos < 0)
            {
                return role;
            }

            ElementPositions pos = (ElementPositions)Pos;
            switch (pos)
            {
                case ElementPositions.Controller: role = ElementRoles.Controller; break;
                case ElementPositions.CapacitorInHighFreq: role = ElementRoles.CapacitorInHighFreq; break;
                case ElementPositions.Inductor: role = ElementRoles.Inductor; break;
                case ElementPositions.CapacitorOutBulk: role = ElementRoles.CapacitorOutBulk; break;                
                default: role = ElementRoles.RoleNotDefined; break;
            }

            return role;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // For example, 1 gives "C2", 3 gives "C3" and 5 gives "NoRefDes".
            if(Enum.IsDefined(typeof(DesignTPS62674.DefaultRefDes),Position))
            {
                return ((DesignTPS62674.DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else return "NoRefDes";
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Four elements in declared order, 0 to 3.
            return Enum.GetValues(typeof(DesignTPS62674.ElementPositions));
        }


        /// <summary>
        /// Returns true to use the Read Only property in WizardSocketBehaviors
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
           // Only Controller, 0, is read-only; every other integer falls to the default and gives
           // false.
           bool UseReadOnlyPropertyInSocketForThisPos = false;            
            
           ElementPositions position = (ElementPositions)Pos;
           switch (position)
           {
               case ElementPositions.Controller: UseReadOnlyPropertyInSocketForThisPos = true; break;
               default: UseReadOnlyPropertyInSocketForThisPos = false; break;
           }
           return UseReadOnlyPropertyInSocketForThisPos;
        }


        /// <summary>
        /// Gets the socket type, based on the position.
        /// </summary>
        /// <param name="Position">The position cast to ElementPositions.</param>
        /// <returns></returns>
		public override SocketTypes GetSocketTypeByPosition(int Position)
		{
            // Negative positions give NotDefined; any non-negative integer, in range or not, gives
            // Normal.
            SocketTypes types = SocketTypes.NotDefined;

            if (Position < 0)
            {
                return types;
            }

            return SocketTypes.Normal;
        }
    }
}
