/*
 * Reads one design with its creator's name and saves the user's comment on a design, both through
 * the TableAdapterBase helpers.
 */
namespace EVTARIX.SwitcherPro.DataSets.DesignInformationTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class DesignInfoTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        public virtual DesignInformation.DesignInfoDataTable GetData(global::System.Nullable<int> DesignID) {
            DesignInformation.DesignInfoDataTable dataTable = new DesignInformation.DesignInfoDataTable();
            // The aliases make the result columns match the DesignInfo table's column names. The
            // left join keeps a design with no matching user, and FirstName and LastName are then
            // DBNull. A null DesignID matches no row and gives an empty table.
            this.FillTable(dataTable, "select D.ID as DesignID, D.Name as DesignName, D.DesignTypeID, D.CreatedDate, U.FirstName, U.LastName, D.UserComment from Designs D left join Users U on U.ID = D.UserID where D.ID = @DesignID", CommandType.Text, "@DesignID", DesignID);
            return dataTable;
        }
        
        public virtual int UpdateDesignUserComment(global::System.Nullable<int> DesignID, string UserComment) {
            // Returns the number of rows changed, which is 0 when no design has that ID.
            return this.ExecuteNonQuery("update Designs set UserComment = @UserComment where ID = @DesignID", CommandType.Text, "@DesignID", DesignID, "@UserComment", UserComment);
        }
    }
}
