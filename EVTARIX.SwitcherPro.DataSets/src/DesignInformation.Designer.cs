namespace EVTARIX.SwitcherPro.DataSets {
    using System.Data;
    
    
    /// <summary>
    ///A design with its creator and the user's notes (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DesignInformation : global::System.Data.DataSet {
        
        public DesignInformation() {
            this.DataSetName = "DesignInformation";
            this.Tables.Add(new DesignInfoDataTable());
        }
        
        public partial class DesignInfoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public DesignInfoDataTable() {
                this.TableName = "DesignInfo";
                this.Columns.Add("DesignID", typeof(int));
                this.Columns.Add("DesignName", typeof(string));
                this.Columns.Add("DesignTypeID", typeof(byte));
                this.Columns.Add("CreatedDate", typeof(global::System.DateTime));
                this.Columns.Add("FirstName", typeof(string));
                this.Columns.Add("LastName", typeof(string));
                this.Columns.Add("UserComment", typeof(string));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public DesignInfoRow this[int index] {
                get { return ((DesignInfoRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public DesignInfoRow NewDesignInfoRow() {
                return ((DesignInfoRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new DesignInfoDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DesignInfoRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DesignInfoRow);
            }
        }
        
        public partial class DesignInfoRow : DataRow {
            
            internal DesignInfoRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public int DesignID {
                get { return ((int)(this["DesignID"])); }
                set { this["DesignID"] = value; }
            }
            
            public string DesignName {
                get { return ((string)(this["DesignName"])); }
                set { this["DesignName"] = value; }
            }
            
            public byte DesignTypeID {
                get { return ((byte)(this["DesignTypeID"])); }
                set { this["DesignTypeID"] = value; }
            }
            
            public global::System.DateTime CreatedDate {
                get { return ((global::System.DateTime)(this["CreatedDate"])); }
                set { this["CreatedDate"] = value; }
            }
            
            public string FirstName {
                get { return ((string)(this["FirstName"])); }
                set { this["FirstName"] = value; }
            }
            
            public string LastName {
                get { return ((string)(this["LastName"])); }
                set { this["LastName"] = value; }
            }
            
            public string UserComment {
                get { return ((string)(this["UserComment"])); }
                set { this["UserComment"] = value; }
            }
        }
    }
}
