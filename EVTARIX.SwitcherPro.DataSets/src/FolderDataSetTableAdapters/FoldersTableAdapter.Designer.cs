#pragma warning disable 1591

namespace EVTARIX.SwitcherPro.DataSets.FolderDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public class FoldersTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.FolderDataSetTableAdapters.FoldersTableAdapter {

        public override int Delete(global::System.Nullable<int> Original_ID) {
            global::VistaDB.Provider.VistaDBCommand cmd = new global::VistaDB.Provider.VistaDBCommand();
            cmd.CommandText = "DeleteFolder";
            cmd.CommandType = global::System.Data.CommandType.StoredProcedure;
            global::VistaDB.Provider.VistaDBParameter p1 = new global::VistaDB.Provider.VistaDBParameter("Original_ID", (global::System.Object)(Original_ID));
            cmd.Parameters.Add(p1);
            global::VistaDB.Provider.VistaDBConnection conn = new global::VistaDB.Provider.VistaDBConnection();
            conn.ConnectionString = global::EVTARIX.SwitcherPro.DataSets.Properties.Settings.Default.VistaDBConnectionString;
            conn.Open();
            cmd.Connection = conn;
            int result = cmd.ExecuteNonQuery();
            conn.Close();
            return result;
        }
    }
}

#pragma warning restore 1591
