namespace EVTARIX.SwitcherPro.DataSets {
    using System.Data;
    
    
    /// <summary>
    ///Diodes (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DiodeDataSet : global::System.Data.DataSet {
        
        public DiodeDataSet() {
            this.DataSetName = "DiodeDataSet";
            this.Tables.Add(new DiodeViewDataTable());
        }
        
        public partial class DiodeViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public DiodeViewDataTable() {
                this.TableName = "DiodeView";
                this.Columns.Add("GUID", typeof(global::System.Guid));
                this.Columns.Add("ManufacturerName", typeof(string));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementManufacturerID", typeof(int));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("ElementNotRecommendForNewDesign", typeof(bool));
                this.Columns.Add("ElementType", typeof(byte));
                this.Columns.Add("ElementValue", typeof(decimal));
                this.Columns.Add("ElementPackageID", typeof(int));
                this.Columns.Add("DiodeTypeID", typeof(byte));
                this.Columns.Add("DiodeNumChannels", typeof(byte));
                this.Columns.Add("DiodeVoltageForward0", typeof(decimal));
                this.Columns.Add("DiodeVoltageForward", typeof(decimal));
                this.Columns.Add("DiodeCurrentForward", typeof(decimal));
                this.Columns.Add("DiodeLeakageCurrent", typeof(decimal));
                this.Columns.Add("DiodeBreakdownVoltage", typeof(decimal));
                this.Columns.Add("DiodeTimeSwitching", typeof(decimal));
                this.Columns.Add("DiodeReverseRecoveryCharge", typeof(decimal));
                this.Columns.Add("DiodeRJunctionAmbient", typeof(decimal));
                this.Columns.Add("DiodeRJunctionCase", typeof(decimal));
                this.Columns.Add("DiodePowerDissipationMax", typeof(decimal));
                this.Columns.Add("DiodeJunctionCapacitance", typeof(decimal));
                this.Columns.Add("MountTypeName", typeof(string));
                this.Columns.Add("MountTypeID", typeof(byte));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("RegionID", typeof(byte));
                this.Columns.Add("RegionName", typeof(string));
                this.Columns.Add("TypeName", typeof(string));
                this.Columns.Add("Area", typeof(decimal));
                this.Columns.Add("Height", typeof(decimal));
                this.Columns.Add("Length", typeof(decimal));
                this.Columns.Add("Width", typeof(decimal));
                this.Columns.Add("TypicalWorstCaseLoss", typeof(decimal));
                this.Columns.Add("PinCount", typeof(byte));
                this.Columns.Add("Cost1K", typeof(decimal));
                this.Columns.Add("Cost1M", typeof(decimal));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public DiodeViewRow this[int index] {
                get { return ((DiodeViewRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public DiodeViewRow NewDiodeViewRow() {
                return ((DiodeViewRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new DiodeViewDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DiodeViewRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DiodeViewRow);
            }
        }
        
        public partial class DiodeViewRow : DataRow {
            
            internal DiodeViewRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid GUID {
                get { return ((global::System.Guid)(this["GUID"])); }
                set { this["GUID"] = value; }
            }
            
            public string ManufacturerName {
                get { return ((string)(this["ManufacturerName"])); }
                set { this["ManufacturerName"] = value; }
            }
            
            public string ElementPartNumber {
                get { return ((string)(this["ElementPartNumber"])); }
                set { this["ElementPartNumber"] = value; }
            }
            
            public int ElementManufacturerID {
                get { return ((int)(this["ElementManufacturerID"])); }
                set { this["ElementManufacturerID"] = value; }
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
            
            public decimal ElementValue {
                get { return ((decimal)(this["ElementValue"])); }
                set { this["ElementValue"] = value; }
            }
            
            public int ElementPackageID {
                get { return ((int)(this["ElementPackageID"])); }
                set { this["ElementPackageID"] = value; }
            }
            
            public byte DiodeTypeID {
                get { return ((byte)(this["DiodeTypeID"])); }
                set { this["DiodeTypeID"] = value; }
            }
            
            public byte DiodeNumChannels {
                get { return ((byte)(this["DiodeNumChannels"])); }
                set { this["DiodeNumChannels"] = value; }
            }
            
            public decimal DiodeVoltageForward0 {
                get { return ((decimal)(this["DiodeVoltageForward0"])); }
                set { this["DiodeVoltageForward0"] = value; }
            }
            
            public decimal DiodeVoltageForward {
                get { return ((decimal)(this["DiodeVoltageForward"])); }
                set { this["DiodeVoltageForward"] = value; }
            }
            
            public decimal DiodeCurrentForward {
                get { return ((decimal)(this["DiodeCurrentForward"])); }
                set { this["DiodeCurrentForward"] = value; }
            }
            
            public decimal DiodeLeakageCurrent {
                get { return ((decimal)(this["DiodeLeakageCurrent"])); }
                set { this["DiodeLeakageCurrent"] = value; }
            }
            
            public decimal DiodeBreakdownVoltage {
                get { return ((decimal)(this["DiodeBreakdownVoltage"])); }
                set { this["DiodeBreakdownVoltage"] = value; }
            }
            
            public decimal DiodeTimeSwitching {
                get { return ((decimal)(this["DiodeTimeSwitching"])); }
                set { this["DiodeTimeSwitching"] = value; }
            }
            
            public decimal DiodeReverseRecoveryCharge {
                get { return ((decimal)(this["DiodeReverseRecoveryCharge"])); }
                set { this["DiodeReverseRecoveryCharge"] = value; }
            }
            
            public decimal DiodeRJunctionAmbient {
                get { return ((decimal)(this["DiodeRJunctionAmbient"])); }
                set { this["DiodeRJunctionAmbient"] = value; }
            }
            
            public decimal DiodeRJunctionCase {
                get { return ((decimal)(this["DiodeRJunctionCase"])); }
                set { this["DiodeRJunctionCase"] = value; }
            }
            
            public decimal DiodePowerDissipationMax {
                get { return ((decimal)(this["DiodePowerDissipationMax"])); }
                set { this["DiodePowerDissipationMax"] = value; }
            }
            
            public decimal DiodeJunctionCapacitance {
                get { return ((decimal)(this["DiodeJunctionCapacitance"])); }
                set { this["DiodeJunctionCapacitance"] = value; }
            }
            
            public string MountTypeName {
                get { return ((string)(this["MountTypeName"])); }
                set { this["MountTypeName"] = value; }
            }
            
            public byte MountTypeID {
                get { return ((byte)(this["MountTypeID"])); }
                set { this["MountTypeID"] = value; }
            }
            
            public string PackageName {
                get { return ((string)(this["PackageName"])); }
                set { this["PackageName"] = value; }
            }
            
            public byte RegionID {
                get { return ((byte)(this["RegionID"])); }
                set { this["RegionID"] = value; }
            }
            
            public string RegionName {
                get { return ((string)(this["RegionName"])); }
                set { this["RegionName"] = value; }
            }
            
            public string TypeName {
                get { return ((string)(this["TypeName"])); }
                set { this["TypeName"] = value; }
            }
            
            public decimal Area {
                get { return ((decimal)(this["Area"])); }
                set { this["Area"] = value; }
            }
            
            public decimal Height {
                get { return ((decimal)(this["Height"])); }
                set { this["Height"] = value; }
            }
            
            public decimal Length {
                get { return ((decimal)(this["Length"])); }
                set { this["Length"] = value; }
            }
            
            public decimal Width {
                get { return ((decimal)(this["Width"])); }
                set { this["Width"] = value; }
            }
            
            public decimal TypicalWorstCaseLoss {
                get { return ((decimal)(this["TypicalWorstCaseLoss"])); }
                set { this["TypicalWorstCaseLoss"] = value; }
            }
            
            public byte PinCount {
                get { return ((byte)(this["PinCount"])); }
                set { this["PinCount"] = value; }
            }
            
            public decimal Cost1K {
                get { return ((decimal)(this["Cost1K"])); }
                set { this["Cost1K"] = value; }
            }
            
            public decimal Cost1M {
                get { return ((decimal)(this["Cost1M"])); }
                set { this["Cost1M"] = value; }
            }
            
            public bool IsElementSimpleDescriptionNull() {
                return this.IsNull("ElementSimpleDescription");
            }
            
            public bool IsElementValueNull() {
                return this.IsNull("ElementValue");
            }
            
            public bool IsAreaNull() {
                return this.IsNull("Area");
            }
            
            public bool IsHeightNull() {
                return this.IsNull("Height");
            }
            
            public bool IsTypicalWorstCaseLossNull() {
                return this.IsNull("TypicalWorstCaseLoss");
            }
            
            public bool IsPinCountNull() {
                return this.IsNull("PinCount");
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
