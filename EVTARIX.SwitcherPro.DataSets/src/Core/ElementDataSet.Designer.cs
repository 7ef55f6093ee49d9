namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///Parts with their package and manufacturer data (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ElementDataSet : global::System.Data.DataSet {
        
        public ElementDataSet() {
            this.DataSetName = "ElementDataSet";
            this.Tables.Add(new ElementsDataTable());
        }
        
        public partial class ElementsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public ElementsDataTable() {
                this.TableName = "Elements";
                this.Columns.Add("GUID", typeof(global::System.Guid));
                this.Columns.Add("ElementManufacturerID", typeof(int));
                this.Columns.Add("ElementValue", typeof(decimal));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("ElementNotRecommendForNewDesign", typeof(bool));
                this.Columns.Add("ElementType", typeof(byte));
                this.Columns.Add("TypeName", typeof(string));
                this.Columns.Add("ElementPackageID", typeof(int));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("PackageArea", typeof(decimal));
                this.Columns.Add("PackageHeight", typeof(decimal));
                this.Columns.Add("PackageLength", typeof(decimal));
                this.Columns.Add("PackageWidth", typeof(decimal));
                this.Columns.Add("PinCount", typeof(byte));
                this.Columns.Add("TypicalWorstCaseLoss", typeof(decimal));
                this.Columns.Add("Cost1K", typeof(decimal));
                this.Columns.Add("Cost1M", typeof(decimal));
                this.Columns.Add("MountTypeID", typeof(byte));
                this.Columns.Add("MountTypeName", typeof(string));
                this.Columns.Add("RegionID", typeof(byte));
                this.Columns.Add("RegionName", typeof(string));
                this.Columns.Add("ManufacturerName", typeof(string));
                this.Columns.Add("TemperatureAmbMin", typeof(short));
                this.Columns.Add("TemperatureAmbMax", typeof(short));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public ElementsRow this[int index] {
                get { return ((ElementsRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public ElementsRow NewElementsRow() {
                return ((ElementsRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new ElementsDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ElementsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ElementsRow);
            }
        }
        
        public partial class ElementsRow : DataRow {
            
            internal ElementsRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid GUID {
                get { return ((global::System.Guid)(this["GUID"])); }
                set { this["GUID"] = value; }
            }
            
            public int ElementManufacturerID {
                get { return ((int)(this["ElementManufacturerID"])); }
                set { this["ElementManufacturerID"] = value; }
            }
            
            public decimal ElementValue {
                get { return ((decimal)(this["ElementValue"])); }
                set { this["ElementValue"] = value; }
            }
            
            public string ElementPartNumber {
                get { return ((string)(this["ElementPartNumber"])); }
                set { this["ElementPartNumber"] = value; }
            }
            
            public string ElementSimpleDescription {
                get { return ((string)(this["ElementSimpleDescription"])); }
                set { this["ElementSimpleDescription"] = value; }
            }
            
            public bool ElementNotRecommendForNewDesign {
                get { return ((bool)(this["ElementNotRecommendForNewDesign"])); }
                set { this["ElementNotRecommendForNewDesign"] = value; }
            }
            
            public byte ElementType {
                get { return ((byte)(this["ElementType"])); }
                set { this["ElementType"] = value; }
            }
            
            public string TypeName {
                get { return ((string)(this["TypeName"])); }
                set { this["TypeName"] = value; }
            }
            
            public int ElementPackageID {
                get { return ((int)(this["ElementPackageID"])); }
                set { this["ElementPackageID"] = value; }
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
            
            public byte PinCount {
                get { return ((byte)(this["PinCount"])); }
                set { this["PinCount"] = value; }
            }
            
            public decimal TypicalWorstCaseLoss {
                get { return ((decimal)(this["TypicalWorstCaseLoss"])); }
                set { this["TypicalWorstCaseLoss"] = value; }
            }
            
            public decimal Cost1K {
                get { return ((decimal)(this["Cost1K"])); }
                set { this["Cost1K"] = value; }
            }
            
            public decimal Cost1M {
                get { return ((decimal)(this["Cost1M"])); }
                set { this["Cost1M"] = value; }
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
            
            public string ManufacturerName {
                get { return ((string)(this["ManufacturerName"])); }
                set { this["ManufacturerName"] = value; }
            }
            
            public short TemperatureAmbMin {
                get { return ((short)(this["TemperatureAmbMin"])); }
                set { this["TemperatureAmbMin"] = value; }
            }
            
            public short TemperatureAmbMax {
                get { return ((short)(this["TemperatureAmbMax"])); }
                set { this["TemperatureAmbMax"] = value; }
            }
            
            public bool IsElementValueNull() {
                return this.IsNull("ElementValue");
            }
            
            public bool IsElementSimpleDescriptionNull() {
                return this.IsNull("ElementSimpleDescription");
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
            
            public bool IsPinCountNull() {
                return this.IsNull("PinCount");
            }
            
            public bool IsTypicalWorstCaseLossNull() {
                return this.IsNull("TypicalWorstCaseLoss");
            }
            
            public bool IsCost1KNull() {
                return this.IsNull("Cost1K");
            }
            
            public bool IsCost1MNull() {
                return this.IsNull("Cost1M");
            }
            
            public bool IsTemperatureAmbMinNull() {
                return this.IsNull("TemperatureAmbMin");
            }
            
            public bool IsTemperatureAmbMaxNull() {
                return this.IsNull("TemperatureAmbMax");
            }
        }
    }
}
