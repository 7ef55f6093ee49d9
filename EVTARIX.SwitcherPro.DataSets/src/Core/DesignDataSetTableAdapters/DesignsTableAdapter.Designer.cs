namespace EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class DesignsTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        private const string SelectDesigns = "select ID, Name, FolderID, SchematicID, MarkedForDeletion from Designs ";
        
        /// <summary>
        /// The designs in a folder that are not marked for deletion.
        /// </summary>
        public virtual DesignDataSet.DesignsDataTable GetData(global::System.Nullable<int> FolderID) {
            DesignDataSet.DesignsDataTable dataTable = new DesignDataSet.DesignsDataTable();
            this.FillTable(dataTable, SelectDesigns + "where FolderID = @FolderID and MarkedForDeletion is null order by Name", CommandType.Text, "@FolderID", FolderID);
            return dataTable;
        }
        
        public virtual int FillByID(DesignDataSet.DesignsDataTable dataTable, global::System.Nullable<int> ID) {
            return this.FillTable(dataTable, SelectDesigns + "where ID = @ID", CommandType.Text, "@ID", ID);
        }
        
        public virtual DesignDataSet.DesignsDataTable GetDataByID(global::System.Nullable<int> ID) {
            DesignDataSet.DesignsDataTable dataTable = new DesignDataSet.DesignsDataTable();
            this.FillByID(dataTable, ID);
            return dataTable;
        }
        
        /// <summary>
        /// The designs of the EVM folders, marked ones included.
        /// </summary>
        public virtual DesignDataSet.DesignsDataTable GetDataBySelectAllEVMDesigns() {
            DesignDataSet.DesignsDataTable dataTable = new DesignDataSet.DesignsDataTable();
            this.FillTable(dataTable, "select D.ID, D.Name, D.FolderID, D.SchematicID, D.MarkedForDeletion from Designs D inner join Folders F on F.ID = D.FolderID where F.FolderTypeID = 3 order by D.Name", CommandType.Text);
            return dataTable;
        }
        
        public virtual object InsertDesignReturnID(string Name, global::System.Nullable<global::System.Guid> UserID, global::System.Nullable<int> FolderID, global::System.Nullable<int> SchematicID, global::System.Nullable<int> DesignTypeID, ref global::System.Nullable<int> ID) {
            object returnValue = this.ExecuteScalar("InsertDesignReturnID", CommandType.StoredProcedure, "@Name", Name, "@UserID", UserID, "@FolderID", FolderID, "@SchematicID", SchematicID, "@DesignTypeID", DesignTypeID);
            ID = ((returnValue == null) ? null : new global::System.Nullable<int>(Convert.ToInt32(returnValue)));
            return returnValue;
        }
        
        /// <summary>
        /// Copies the design with its inputs and parts into the same folder; returns the new design row.
        /// </summary>
        public virtual DesignDataSet.DesignsDataTable CloneDesignReturnNewDesignRecord(global::System.Nullable<int> ID) {
            DesignDataSet.DesignsDataTable dataTable = new DesignDataSet.DesignsDataTable();
            this.FillTable(dataTable, "CloneDesignReturnNewDesignRecord", CommandType.StoredProcedure, "@ID", ID);
            return dataTable;
        }
        
        /// <summary>
        /// Copies an EVM design with its inputs and parts into a folder of the user; returns the new design row.
        /// </summary>
        public virtual DesignDataSet.DesignsDataTable CloneEVMDesignReturnNewDesignRecord(global::System.Nullable<int> EVMDesignID, global::System.Nullable<global::System.Guid> UserID, global::System.Nullable<int> FolderID) {
            DesignDataSet.DesignsDataTable dataTable = new DesignDataSet.DesignsDataTable();
            this.FillTable(dataTable, "CloneEVMDesignReturnNewDesignRecord", CommandType.StoredProcedure, "@EVMDesignID", EVMDesignID, "@UserID", UserID, "@FolderID", FolderID);
            return dataTable;
        }
        
        public virtual int UpdateDesignName(string Name, global::System.Nullable<int> Original_ID) {
            return this.ExecuteNonQuery("update Designs set Name = @Name where ID = @Original_ID", CommandType.Text, "@Name", Name, "@Original_ID", Original_ID);
        }
        
        public virtual int UpdateDesignFolderID(global::System.Nullable<int> FolderID, global::System.Nullable<int> Original_ID) {
            return this.ExecuteNonQuery("update Designs set FolderID = @FolderID where ID = @Original_ID", CommandType.Text, "@FolderID", FolderID, "@Original_ID", Original_ID);
        }
        
        public virtual int UpdateDesignMarkForDeletion(global::System.Nullable<int> Original_ID) {
            return this.ExecuteNonQuery("update Designs set MarkedForDeletion = 1 where ID = @Original_ID", CommandType.Text, "@Original_ID", Original_ID);
        }
        
        /// <summary>
        /// The controller of a design is the part in its element position 0.
        /// </summary>
        public virtual object SelectDesignControllerIDbyDesignID(global::System.Nullable<int> DesignID, ref global::System.Nullable<global::System.Guid> ControllerID) {
            object returnValue = this.ExecuteScalar("select ElementGuid from DesignElementXRef where DesignID = @DesignID and ElementPosition = 0", CommandType.Text, "@DesignID", DesignID);
            ControllerID = ((returnValue == null) ? null : new global::System.Nullable<global::System.Guid>(((global::System.Guid)(returnValue))));
            return returnValue;
        }
        
        public virtual object SelectDesignFolderType(global::System.Nullable<int> DesignID) {
            return this.ExecuteScalar("select F.FolderTypeID from Designs D inner join Folders F on F.ID = D.FolderID where D.ID = @DesignID", CommandType.Text, "@DesignID", DesignID);
        }
    }
}
