namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///The parts placed in a design, one row per element position (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DesignElementDataSet : global::System.Data.DataSet {
        
        public DesignElementDataSet() {
            this.DataSetName = "DesignElementDataSet";
            this.Tables.Add(new DesignElementsDataTable());
        }
        
        public partial class DesignElementsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public DesignElementsDataTable() {
                this.TableName = "DesignElements";
                this.Columns.Add("ElementGUID", typeof(global::System.Guid));
                this.Columns.Add("ElementPosition", typeof(int));
                this.Columns.Add("Quantity", typeof(byte));
                this.Columns.Add("ElementName", typeof(string));
                this.Columns.Add("IsElementLocked", typeof(bool));
                this.Columns.Add("IsVisible", typeof(bool));
                this.Columns.Add("SocketTypeID", typeof(byte));
                this.Columns.Add("IsReadOnly", typeof(bool));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementType", typeof(byte));
                this.Columns.Add("ElementValue", typeof(decimal));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public DesignElementsRow this[int index] {
                get { return ((DesignElementsRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public DesignElementsRow NewDesignElementsRow() {
                return ((DesignElementsRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new DesignElementsDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DesignElementsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DesignElementsRow);
            }
        }
        
        public partial class DesignElementsRow : DataRow {
            
            internal DesignElementsRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid ElementGUID {
                get { return ((global::System.Guid)(this["ElementGUID"])); }
                set { this["ElementGUID"] = value; }
            }
            
            public int ElementPosition {
                get { return ((int)(this["ElementPosition"])); }
                set { this["ElementPosition"] = value; }
            }
            
            public byte Quantity {
                get { return ((byte)(this["Quantity"])); }
                set { this["Quantity"] = value; }
            }
            
            public string ElementName {
                get { return ((string)(this["ElementName"])); }
                set { this["ElementName"] = value; }
            }
            
            public bool IsElementLocked {
                get { return ((bool)(this["IsElementLocked"])); }
                set { this["IsElementLocked"] = value; }
            }
            
            public bool IsVisible {
                get { return ((bool)(this["IsVisible"])); }
                set { this["IsVisible"] = value; }
            }
            
            public byte SocketTypeID {
                get { return ((byte)(this["SocketTypeID"])); }
                set { this["SocketTypeID"] = value; }
            }
            
            public bool IsReadOnly {
                get { return ((bool)(this["IsReadOnly"])); }
                set { this["IsReadOnly"] = value; }
            }
            
            public string ElementPartNumber {
                get { return ((string)(this["ElementPartNumber"])); }
                set { this["ElementPartNumber"] = value; }
            }
            
            public byte ElementType {
                get { return ((byte)(this["ElementType"])); }
                set { this["ElementType"] = value; }
            }
            
            public decimal ElementValue {
                get { return ((decimal)(this["ElementValue"])); }
                set { this["ElementValue"] = value; }
            }
        }
    }
}
