namespace EVTARIX.SwitcherPro.DataSets.DesignMessageDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data: the messages stored
    ///with a design (MessageTypeID 2 = error, 3 = warning).
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class DesignMessagesTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        /// <summary>
        /// The number of error and warning messages stored for a design (boxed int).
        /// </summary>
        public virtual object SelectDesignMessagesErrorWarningCount(global::System.Nullable<int> DesignID) {
            return Convert.ToInt32(this.ExecuteScalar("select count(*) from DesignMessages where DesignID = @DesignID and MessageTypeID in (2, 3)", CommandType.Text, "@DesignID", DesignID));
        }
        
        public virtual int DeleteDesignMessages(global::System.Nullable<int> DesignID) {
            return this.ExecuteNonQuery("delete from DesignMessages where DesignID = @DesignID", CommandType.Text, "@DesignID", DesignID);
        }
        
        public virtual int InsertDesignMessage(global::System.Nullable<int> DesignID, string Message, global::System.Nullable<int> MessageTypeID) {
            return this.ExecuteNonQuery("insert into DesignMessages (DesignID, Message, MessageTypeID) values (@DesignID, @Message, @MessageTypeID)", CommandType.Text, "@DesignID", DesignID, "@Message", Message, "@MessageTypeID", MessageTypeID);
        }
    }
}
