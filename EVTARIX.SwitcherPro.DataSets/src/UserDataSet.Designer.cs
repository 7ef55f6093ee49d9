namespace EVTARIX.SwitcherPro.DataSets {
    using System.Data;
    
    
    /// <summary>
    ///Users to mail about forum topics (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserDataSet : global::System.Data.DataSet {
        
        public UserDataSet() {
            this.DataSetName = "UserDataSet";
            this.Tables.Add(new UsersDataTable());
        }
        
        public partial class UsersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public UsersDataTable() {
                this.TableName = "Users";
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Email", typeof(string));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public UsersRow this[int index] {
                get { return ((UsersRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public UsersRow NewUsersRow() {
                return ((UsersRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new UsersDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new UsersRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(UsersRow);
            }
        }
        
        public partial class UsersRow : DataRow {
            
            internal UsersRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid ID {
                get { return ((global::System.Guid)(this["ID"])); }
                set { this["ID"] = value; }
            }
            
            public string Email {
                get { return ((string)(this["Email"])); }
                set { this["Email"] = value; }
            }
        }
    }
}
