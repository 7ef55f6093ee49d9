namespace EVTARIX.SwitcherPro.DataSets.Core.FolderDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class FoldersTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        private const string SelectFolders = "select ID, Name, FolderTypeID from Folders ";
        
        /// <summary>
        /// Folders under ParentID (the top folders when it is null) that belong to the user or are global.
        /// </summary>
        public virtual FolderDataSet.FoldersDataTable GetData(global::System.Nullable<int> ParentID, global::System.Nullable<global::System.Guid> UserId) {
            FolderDataSet.FoldersDataTable dataTable = new FolderDataSet.FoldersDataTable();
            this.FillTable(dataTable, SelectFolders + "where ((@ParentID is null and ParentID is null) or ParentID = @ParentID) and (UserId = @UserId or IsGlobal = 1) order by ID", CommandType.Text, "@ParentID", ParentID, "@UserId", UserId);
            return dataTable;
        }
        
        public virtual FolderDataSet.FoldersDataTable GetDataByID(global::System.Nullable<int> ID) {
            FolderDataSet.FoldersDataTable dataTable = new FolderDataSet.FoldersDataTable();
            this.FillTable(dataTable, SelectFolders + "where ID = @ID", CommandType.Text, "@ID", ID);
            return dataTable;
        }
        
        public virtual object InsertFolderReturnID(string Name, global::System.Nullable<int> ParentID, global::System.Nullable<byte> FolderTypeID, global::System.Nullable<bool> IsGlobal, global::System.Nullable<global::System.Guid> UserId, ref global::System.Nullable<int> ID) {
            object returnValue = this.ExecuteScalar("InsertFolderReturnID", CommandType.StoredProcedure, "@Name", Name, "@ParentID", ParentID, "@FolderTypeID", FolderTypeID, "@IsGlobal", IsGlobal, "@UserId", UserId);
            ID = ((returnValue == null) ? null : new global::System.Nullable<int>(Convert.ToInt32(returnValue)));
            return returnValue;
        }
        
        public virtual int Delete(global::System.Nullable<int> Original_ID) {
            return this.ExecuteNonQuery("delete from Folders where ID = @Original_ID", CommandType.Text, "@Original_ID", Original_ID);
        }
        
        /// <summary>
        /// Deletes every folder below the folder, at any depth; the folder itself stays.
        /// </summary>
        public virtual int DeleteFolderChildren(global::System.Nullable<int> ID) {
            return this.ExecuteNonQuery("with recursive Tree(ID) as (select ID from Folders where ParentID = @ID union all select F.ID from Folders F inner join Tree T on F.ParentID = T.ID) delete from Folders where ID in (select ID from Tree)", CommandType.Text, "@ID", ID);
        }
        
        public virtual int UpdateFolderName(string Name, global::System.Nullable<int> Original_ID) {
            return this.ExecuteNonQuery("update Folders set Name = @Name where ID = @Original_ID", CommandType.Text, "@Name", Name, "@Original_ID", Original_ID);
        }
        
        public virtual int UpdateFolderParent(global::System.Nullable<int> ParentID, global::System.Nullable<int> Original_ID) {
            return this.ExecuteNonQuery("update Folders set ParentID = @ParentID where ID = @Original_ID", CommandType.Text, "@ParentID", ParentID, "@Original_ID", Original_ID);
        }
    }
}
