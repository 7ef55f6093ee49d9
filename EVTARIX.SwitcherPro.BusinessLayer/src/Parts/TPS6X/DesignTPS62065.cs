/*
 * Adapts the TPS62060 design to the TPS62065 part. Its constructor reloads the schematic for the
 * TPS62065 reference and replaces the default inputs, and SelectInductor is overridden to pick a
 * different fixed inductor part number. Socket mapping, decoupling and the high-frequency input
 * capacitor choice are inherited unchanged.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62065 : DesignTPS62060
    {
        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        public DesignTPS62065()
        {
            // The base constructor has already run and loaded the TPS62060 schematic through its
            // own non-virtual LoadSchematicFromDb. This call runs the method declared here, which
            // hides that one, so the TPS62065 schematic replaces it.
            this.LoadSchematicFromDb();
            
            // A fresh DesignInput replaces the one the base constructor built, so channel 0 must
            // be set on it again below.
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false,
                true, true, true, 0.25e-3, true, 25, 3e6, ControllerApplicationTypes.Simple);

            DesignInputChannel dsc = new DesignInputChannel(
                3.4, 3, 6,
                2, 0.001, 4,
                .12, .12, 10, 4,
                10, 60);

            this._DesignSpecDefaults.SetChannel(0, dsc);

        }

        #endregion ctor

        #region Protected methods and properties
        /// <summary>
        /// Hides the base method of the same name rather than overriding it; it differs only in the
        /// part reference used for the schematic lookup.
        /// </summary>
        protected void LoadSchematicFromDb()
        {
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicTableAdapter =
                    new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            System.Nullable<int> schematicID = 0;
            schematicTableAdapter.GetDataByBasePartReference("TPS62065", ref schematicID);
            _SchematicID = (int)schematicID;

            this.LoadSchematicXamlFile();
        }
        #endregion
 
        #region IDesignController Members

         /// <summary>
         /// Uses the same lookup-and-place steps as the base SelectInductor, but with a different
         /// hard-coded part number. A missing database row gives a failed result, and no inductor
         /// is placed.
         /// </summary>
         protected override OperationResult SelectInductor(DesignInput inputSpec, int channelNum, DesignCalculations calculationsForSelection)
        {
            string partNumberString = "LQH44PN1R0NP0L";  //Inductor Recommended by TPS62060 datasheet

            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter elementTableAdapter =
                new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();

            DataSets.Core.ElementDataSet.ElementsDataTable selectedElementDataTable = new DataSets.Core.ElementDataSet.ElementsDataTable();

            selectedElementDataTable = elementTableAdapter.GetDataByPartNumber(partNumberString);

            if (selectedElementDataTable.Rows.Count <= 0) //If the part is not found in database, the show the user message
            { return new OperationResult(false, partNumberString + " is recommended by DataSheet but is not found in Database."); };
            
            OperationResult opResult = new OperationResult(true, partNumberString + " recommended Inductor, found in the database.");
            Inductor inductor = new Inductor();
            inductor.PopulateFromElementID(selectedElementDataTable[0].GUID);
            inductor.Quantity = 1;
            base.Channels.setSocketComponent(channelNum, ElementRoles.Inductor, inductor);
            opResult.AddToUserMessage(partNumberString + " selected.");
            return opResult;
        }
        #endregion
    }
}
