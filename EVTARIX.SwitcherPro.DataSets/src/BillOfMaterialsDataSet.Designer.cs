namespace EVTARIX.SwitcherPro.DataSets {
    using System.Data;
    
    
    /// <summary>
    ///The bill of materials of a design (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BillOfMaterialsDataSet : global::System.Data.DataSet {
        
        public BillOfMaterialsDataSet() {
            this.DataSetName = "BillOfMaterialsDataSet";
            this.Tables.Add(new BillOfMaterialsViewDataTable());
        }
        
        public partial class BillOfMaterialsViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public BillOfMaterialsViewDataTable() {
                this.TableName = "BillOfMaterialsView";
                this.Columns.Add("GUID", typeof(global::System.Guid));
                this.Columns.Add("RefDes", typeof(string));
                this.Columns.Add("Quantity", typeof(byte));
                this.Columns.Add("PartNumber", typeof(string));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("Manufacturer", typeof(string));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("Area", typeof(decimal));
                this.Columns.Add("Height", typeof(decimal));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public BillOfMaterialsViewRow this[int index] {
                get { return ((BillOfMaterialsViewRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public BillOfMaterialsViewRow NewBillOfMaterialsViewRow() {
                return ((BillOfMaterialsViewRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new BillOfMaterialsViewDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BillOfMaterialsViewRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BillOfMaterialsViewRow);
            }
        }
        
        public partial class BillOfMaterialsViewRow : DataRow {
            
            internal BillOfMaterialsViewRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid GUID {
                get { return ((global::System.Guid)(this["GUID"])); }
                set { this["GUID"] = value; }
            }
            
            public string RefDes {
                get { return ((string)(this["RefDes"])); }
                set { this["RefDes"] = value; }
            }
            
            public byte Quantity {
                get { return ((byte)(this["Quantity"])); }
                set { this["Quantity"] = value; }
            }
            
            public string PartNumber {
                get { return ((string)(this["PartNumber"])); }
                set { this["PartNumber"] = value; }
            }
            
            public string ElementSimpleDescription {
                get { return ((string)(this["ElementSimpleDescription"])); }
                set { this["ElementSimpleDescription"] = value; }
            }
            
            public string Manufacturer {
                get { return ((string)(this["Manufacturer"])); }
                set { this["Manufacturer"] = value; }
            }
            
            public string PackageName {
                get { return ((string)(this["PackageName"])); }
                set { this["PackageName"] = value; }
            }
            
            public decimal Area {
                get { return ((decimal)(this["Area"])); }
                set { this["Area"] = value; }
            }
            
            public decimal Height {
                get { return ((decimal)(this["Height"])); }
                set { this["Height"] = value; }
            }
        }
    }
}
