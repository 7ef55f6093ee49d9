namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///Capacitors (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CapacitorDataSet : global::System.Data.DataSet {
        
        public CapacitorDataSet() {
            this.DataSetName = "CapacitorDataSet";
            this.Tables.Add(new CapacitorViewDataTable());
        }
        
        public partial class CapacitorViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public CapacitorViewDataTable() {
                this.TableName = "CapacitorView";
                this.Columns.Add("GUID", typeof(global::System.Guid));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("ElementValue", typeof(decimal));
                this.Columns.Add("TypeID", typeof(byte));
                this.Columns.Add("TypeName", typeof(string));
                this.Columns.Add("SubTypeID", typeof(byte));
                this.Columns.Add("SubTypeName", typeof(string));
                this.Columns.Add("CapacitorVoltageRating", typeof(decimal));
                this.Columns.Add("CapacitorIsStandard", typeof(bool));
                this.Columns.Add("CapacitorESL", typeof(decimal));
                this.Columns.Add("CapacitorACCurrentRating", typeof(decimal));
                this.Columns.Add("CapacitorMinESR", typeof(decimal));
                this.Columns.Add("CapacitorMaxESR", typeof(decimal));
                this.Columns.Add("CapacitorTolerance", typeof(byte));
                this.Columns.Add("CapacitorTanP", typeof(decimal));
                this.Columns.Add("PackageID", typeof(int));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("PackageArea", typeof(decimal));
                this.Columns.Add("PackageHeight", typeof(decimal));
                this.Columns.Add("PackageLength", typeof(decimal));
                this.Columns.Add("PackageWidth", typeof(decimal));
                this.Columns.Add("MountTypeID", typeof(byte));
                this.Columns.Add("MountTypeName", typeof(string));
                this.Columns.Add("RegionID", typeof(byte));
                this.Columns.Add("RegionName", typeof(string));
                this.Columns.Add("ManufacturerID", typeof(int));
                this.Columns.Add("ManufacturerName", typeof(string));
                this.Columns.Add("Cost1K", typeof(decimal));
                this.Columns.Add("Cost1M", typeof(decimal));
                this.Columns.Add("ElementNotRecommendForNewDesign", typeof(bool));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public CapacitorViewRow this[int index] {
                get { return ((CapacitorViewRow)(this.Rows[index])); }
            }
            
            public DataColumn GUIDColumn {
                get { return this.Columns["GUID"]; }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public CapacitorViewRow NewCapacitorViewRow() {
                return ((CapacitorViewRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new CapacitorViewDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CapacitorViewRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CapacitorViewRow);
            }
        }
        
        public partial class CapacitorViewRow : DataRow {
            
            internal CapacitorViewRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid GUID {
                get { return ((global::System.Guid)(this["GUID"])); }
                set { this["GUID"] = value; }
            }
            
            public string ElementPartNumber {
                get { return ((string)(this["ElementPartNumber"])); }
                set { this["ElementPartNumber"] = value; }
            }
            
            public string ElementSimpleDescription {
                get { return ((string)(this["ElementSimpleDescription"])); }
                set { this["ElementSimpleDescription"] = value; }
            }
            
            public decimal ElementValue {
                get { return ((decimal)(this["ElementValue"])); }
                set { this["ElementValue"] = value; }
            }
            
            public byte TypeID {
                get { return ((byte)(this["TypeID"])); }
                set { this["TypeID"] = value; }
            }
            
            public string TypeName {
                get { return ((string)(this["TypeName"])); }
                set { this["TypeName"] = value; }
            }
            
            public byte SubTypeID {
                get { return ((byte)(this["SubTypeID"])); }
                set { this["SubTypeID"] = value; }
            }
            
            public string SubTypeName {
                get { return ((string)(this["SubTypeName"])); }
                set { this["SubTypeName"] = value; }
            }
            
            public decimal CapacitorVoltageRating {
                get { return ((decimal)(this["CapacitorVoltageRating"])); }
                set { this["CapacitorVoltageRating"] = value; }
            }
            
            public bool CapacitorIsStandard {
                get { return ((bool)(this["CapacitorIsStandard"])); }
                set { this["CapacitorIsStandard"] = value; }
            }
            
            public decimal CapacitorESL {
                get { return ((decimal)(this["CapacitorESL"])); }
                set { this["CapacitorESL"] = value; }
            }
            
            public decimal CapacitorACCurrentRating {
                get { return ((decimal)(this["CapacitorACCurrentRating"])); }
                set { this["CapacitorACCurrentRating"] = value; }
            }
            
            public decimal CapacitorMinESR {
                get { return ((decimal)(this["CapacitorMinESR"])); }
                set { this["CapacitorMinESR"] = value; }
            }
            
            public decimal CapacitorMaxESR {
                get { return ((decimal)(this["CapacitorMaxESR"])); }
                set { this["CapacitorMaxESR"] = value; }
            }
            
            public byte CapacitorTolerance {
                get { return ((byte)(this["CapacitorTolerance"])); }
                set { this["CapacitorTolerance"] = value; }
            }
            
            public decimal CapacitorTanP {
                get { return ((decimal)(this["CapacitorTanP"])); }
                set { this["CapacitorTanP"] = value; }
            }
            
            public int PackageID {
                get { return ((int)(this["PackageID"])); }
                set { this["PackageID"] = value; }
            }
            
            public string PackageName {
                get { return ((string)(this["PackageName"])); }
                set { this["PackageName"] = value; }
            }
            
            public decimal PackageArea {
                get { return ((decimal)(this["PackageArea"])); }
                set { this["PackageArea"] = value; }
            }
            
            public decimal PackageHeight {
                get { return ((decimal)(this["PackageHeight"])); }
                set { this["PackageHeight"] = value; }
            }
            
            public decimal PackageLength {
                get { return ((decimal)(this["PackageLength"])); }
                set { this["PackageLength"] = value; }
            }
            
            public decimal PackageWidth {
                get { return ((decimal)(this["PackageWidth"])); }
                set { this["PackageWidth"] = value; }
            }
            
            public byte MountTypeID {
                get { return ((byte)(this["MountTypeID"])); }
                set { this["MountTypeID"] = value; }
            }
            
            public string MountTypeName {
                get { return ((string)(this["MountTypeName"])); }
                set { this["MountTypeName"] = value; }
            }
            
            public byte RegionID {
                get { return ((byte)(this["RegionID"])); }
                set { this["RegionID"] = value; }
            }
            
            public string RegionName {
                get { return ((string)(this["RegionName"])); }
                set { this["RegionName"] = value; }
            }
            
            public int ManufacturerID {
                get { return ((int)(this["ManufacturerID"])); }
                set { this["ManufacturerID"] = value; }
            }
            
            public string ManufacturerName {
                get { return ((string)(this["ManufacturerName"])); }
                set { this["ManufacturerName"] = value; }
            }
            
            public decimal Cost1K {
                get { return ((decimal)(this["Cost1K"])); }
                set { this["Cost1K"] = value; }
            }
            
            public decimal Cost1M {
                get { return ((decimal)(this["Cost1M"])); }
                set { this["Cost1M"] = value; }
            }
            
            public bool ElementNotRecommendForNewDesign {
                get { return ((bool)(this["ElementNotRecommendForNewDesign"])); }
                set { this["ElementNotRecommendForNewDesign"] = value; }
            }
            
            public bool IsElementSimpleDescriptionNull() {
                return this.IsNull("ElementSimpleDescription");
            }
            
            public bool IsElementValueNull() {
                return this.IsNull("ElementValue");
            }
            
            public bool IsPackageAreaNull() {
                return this.IsNull("PackageArea");
            }
            
            public bool IsPackageHeightNull() {
                return this.IsNull("PackageHeight");
            }
            
            public bool IsPackageLengthNull() {
                return this.IsNull("PackageLength");
            }
            
            public bool IsPackageWidthNull() {
                return this.IsNull("PackageWidth");
            }
            
            public bool IsCost1KNull() {
                return this.IsNull("Cost1K");
            }
            
            public bool IsCost1MNull() {
                return this.IsNull("Cost1M");
            }
        }
    }
}
