namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///Controllers, with the columns of the parts library's simple controller view (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ControllerSimpleDataSet : global::System.Data.DataSet {
        
        public ControllerSimpleDataSet() {
            this.DataSetName = "ControllerSimpleDataSet";
            this.Tables.Add(new ControllerSimpleDataTable());
        }
        
        public partial class ControllerSimpleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public ControllerSimpleDataTable() {
                this.TableName = "ControllerSimple";
                this.Columns.Add("ElementGUID", typeof(global::System.Guid));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("ControllerApplicationTypeName", typeof(string));
                this.Columns.Add("TopologyID", typeof(byte));
                this.Columns.Add("VinMin", typeof(decimal));
                this.Columns.Add("VinMax", typeof(decimal));
                this.Columns.Add("VoutMin", typeof(decimal));
                this.Columns.Add("VoutMax", typeof(decimal));
                this.Columns.Add("IoutMin", typeof(decimal));
                this.Columns.Add("IoutMax", typeof(decimal));
                this.Columns.Add("DefaultSwitchingFreq", typeof(int));
                this.Columns.Add("InternalHighSideMosFET", typeof(bool));
                this.Columns.Add("InternalLowSideMosFET", typeof(bool));
                this.Columns.Add("ElementNotRecommendForNewDesign", typeof(bool));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public ControllerSimpleRow this[int index] {
                get { return ((ControllerSimpleRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public ControllerSimpleRow NewControllerSimpleRow() {
                return ((ControllerSimpleRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new ControllerSimpleDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ControllerSimpleRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ControllerSimpleRow);
            }
        }
        
        public partial class ControllerSimpleRow : DataRow {
            
            internal ControllerSimpleRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public decimal VinMin {
                get { return ((decimal)(this["VinMin"])); }
                set { this["VinMin"] = value; }
            }
            
            public decimal VinMax {
                get { return ((decimal)(this["VinMax"])); }
                set { this["VinMax"] = value; }
            }
            
            public decimal VoutMin {
                get { return ((decimal)(this["VoutMin"])); }
                set { this["VoutMin"] = value; }
            }
            
            public decimal VoutMax {
                get { return ((decimal)(this["VoutMax"])); }
                set { this["VoutMax"] = value; }
            }
            
            public decimal IoutMin {
                get { return ((decimal)(this["IoutMin"])); }
                set { this["IoutMin"] = value; }
            }
            
            public decimal IoutMax {
                get { return ((decimal)(this["IoutMax"])); }
                set { this["IoutMax"] = value; }
            }
        }
    }
}
