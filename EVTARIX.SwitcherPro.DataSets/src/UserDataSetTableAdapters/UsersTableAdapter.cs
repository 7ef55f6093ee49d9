/*
 * Loads the ID and Email columns of users into a new typed Users table, either for everyone
 * subscribed to all topics or for those joined to one topic through TopicSubscriptions, leaving
 * command execution to the inherited FillTable.
 */
namespace EVTARIX.SwitcherPro.DataSets.UserDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class UsersTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        public virtual UserDataSet.UsersDataTable GetDataAllTopicSubscribedUsers() {
            // A fresh table is built on each call, so rows from earlier calls never pile up.
            UserDataSet.UsersDataTable dataTable = new UserDataSet.UsersDataTable();
            this.FillTable(dataTable, "select ID, Email from Users where SubscribedToAllTopics = 1", CommandType.Text);
            return dataTable;
        }
        
        public virtual UserDataSet.UsersDataTable GetDataByTopicID(global::System.Nullable<int> TopicID) {
            UserDataSet.UsersDataTable dataTable = new UserDataSet.UsersDataTable();
            // The nullable TopicID argument is bound to the @TopicID placeholder, and the join
            // keeps only users with a matching subscription row.
            this.FillTable(dataTable, "select U.ID, U.Email from Users U inner join TopicSubscriptions T on T.UserID = U.ID where T.TopicID = @TopicID", CommandType.Text, "@TopicID", TopicID);
            return dataTable;
        }
    }
}
