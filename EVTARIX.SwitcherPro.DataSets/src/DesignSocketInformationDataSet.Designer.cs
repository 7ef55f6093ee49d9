namespace EVTARIX.SwitcherPro.DataSets {
    using System.Data;
    
    
    /// <summary>
    ///The part in one socket (element position) of a design (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DesignSocketInformationDataSet : global::System.Data.DataSet {
        
        public DesignSocketInformationDataSet() {
            this.DataSetName = "DesignSocketInformationDataSet";
            this.Tables.Add(new DesignSocketInformationDataTable());
        }
        
        public partial class DesignSocketInformationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public DesignSocketInformationDataTable() {
                this.TableName = "DesignSocketInformation";
                this.Columns.Add("DesignName", typeof(string));
                this.Columns.Add("ElementGUID", typeof(global::System.Guid));
                this.Columns.Add("ElementName", typeof(string));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementType", typeof(byte));
                this.Columns.Add("ElementValue", typeof(decimal));
                this.Columns.Add("IsElementLocked", typeof(bool));
                this.Columns.Add("IsReadOnly", typeof(bool));
                this.Columns.Add("IsVisible", typeof(bool));
                this.Columns.Add("ManufacturerName", typeof(string));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("Quantity", typeof(byte));
                this.Columns.Add("SocketTypeID", typeof(byte));
                this.Columns.Add("Area", typeof(decimal));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public DesignSocketInformationRow this[int index] {
                get { return ((DesignSocketInformationRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public DesignSocketInformationRow NewDesignSocketInformationRow() {
                return ((DesignSocketInformationRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new DesignSocketInformationDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DesignSocketInformationRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DesignSocketInformationRow);
            }
        }
        
        public partial class DesignSocketInformationRow : DataRow {
            
            internal DesignSocketInformationRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public string DesignName {
                get { return ((string)(this["DesignName"])); }
                set { this["DesignName"] = value; }
            }
            
            public global::System.Guid ElementGUID {
                get { return ((global::System.Guid)(this["ElementGUID"])); }
                set { this["ElementGUID"] = value; }
            }
            
            public string ElementName {
                get { return ((string)(this["ElementName"])); }
                set { this["ElementName"] = value; }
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
            
            public bool IsElementLocked {
                get { return ((bool)(this["IsElementLocked"])); }
                set { this["IsElementLocked"] = value; }
            }
            
            public bool IsReadOnly {
                get { return ((bool)(this["IsReadOnly"])); }
                set { this["IsReadOnly"] = value; }
            }
            
            public bool IsVisible {
                get { return ((bool)(this["IsVisible"])); }
                set { this["IsVisible"] = value; }
            }
            
            public string ManufacturerName {
                get { return ((string)(this["ManufacturerName"])); }
                set { this["ManufacturerName"] = value; }
            }
            
            public string PackageName {
                get { return ((string)(this["PackageName"])); }
                set { this["PackageName"] = value; }
            }
            
            public byte Quantity {
                get { return ((byte)(this["Quantity"])); }
                set { this["Quantity"] = value; }
            }
            
            public byte SocketTypeID {
                get { return ((byte)(this["SocketTypeID"])); }
                set { this["SocketTypeID"] = value; }
            }
            
            public decimal Area {
                get { return ((decimal)(this["Area"])); }
                set { this["Area"] = value; }
            }
            
            public bool IsElementValueNull() {
                return this.IsNull("ElementValue");
            }
        }
    }
}
