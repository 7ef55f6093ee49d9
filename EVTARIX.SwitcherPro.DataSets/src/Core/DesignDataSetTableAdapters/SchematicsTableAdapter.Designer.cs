namespace EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class SchematicsTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        private const string SelectSchematics = "select S.ID, S.BasePartReference, S.DiagramFileName, S.LayoutFileName, S.LayoutDescription from Schematics S ";
        
        public virtual DesignDataSet.SchematicsDataTable GetData(global::System.Nullable<int> SchematicID) {
            DesignDataSet.SchematicsDataTable dataTable = new DesignDataSet.SchematicsDataTable();
            this.FillTable(dataTable, SelectSchematics + "where S.ID = @SchematicID", CommandType.Text, "@SchematicID", SchematicID);
            return dataTable;
        }
        
        public virtual DesignDataSet.SchematicsDataTable GetDataByDesignID(global::System.Nullable<int> DesignID) {
            DesignDataSet.SchematicsDataTable dataTable = new DesignDataSet.SchematicsDataTable();
            this.FillTable(dataTable, SelectSchematics + "inner join Designs D on D.SchematicID = S.ID where D.ID = @DesignID", CommandType.Text, "@DesignID", DesignID);
            return dataTable;
        }
        
        /// <summary>
        /// Looks up the schematic of a controller; its ID comes back through SchematicID (null when there is none).
        /// </summary>
        public virtual object GetDataByBasePartReference(string BasePartReference, ref global::System.Nullable<int> SchematicID) {
            object returnValue = this.ExecuteScalar("select ID from Schematics where BasePartReference = @BasePartReference", CommandType.Text, "@BasePartReference", BasePartReference);
            SchematicID = ((returnValue == null) ? null : new global::System.Nullable<int>(Convert.ToInt32(returnValue)));
            return returnValue;
        }
    }
}
