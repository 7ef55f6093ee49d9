namespace EVTARIX.SwitcherPro.DataSets {
    using System.Data;
    
    
    /// <summary>
    ///MOSFETs (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MosFETDataSet : global::System.Data.DataSet {
        
        public MosFETDataSet() {
            this.DataSetName = "MosFETDataSet";
            this.Tables.Add(new MosFETViewDataTable());
        }
        
        public partial class MosFETViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public MosFETViewDataTable() {
                this.TableName = "MosFETView";
                this.Columns.Add("GUID", typeof(global::System.Guid));
                this.Columns.Add("ElementManufacturerID", typeof(int));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("ElementNotRecommendForNewDesign", typeof(bool));
                this.Columns.Add("ElementType", typeof(byte));
                this.Columns.Add("ElementValue", typeof(decimal));
                this.Columns.Add("ElementPackageID", typeof(int));
                this.Columns.Add("MosFETIsNType", typeof(bool));
                this.Columns.Add("MosFETNumChannels", typeof(byte));
                this.Columns.Add("MosFETBreakDownVoltage", typeof(int));
                this.Columns.Add("MosFETForwardCurrentRating", typeof(decimal));
                this.Columns.Add("MosFETRDSon2_5", typeof(decimal));
                this.Columns.Add("MosFETRDson4_5", typeof(decimal));
                this.Columns.Add("MosFETRDson10", typeof(decimal));
                this.Columns.Add("MosFETRJunctionAmbient", typeof(decimal));
                this.Columns.Add("MosFETRJunctionCase", typeof(decimal));
                this.Columns.Add("MosFETPowerDissipationMax", typeof(decimal));
                this.Columns.Add("MosFETGateCharge", typeof(decimal));
                this.Columns.Add("MosFETGateDrainCharge", typeof(decimal));
                this.Columns.Add("MosFETGateSourceCharge", typeof(decimal));
                this.Columns.Add("MosFETSwitchCharge", typeof(decimal));
                this.Columns.Add("MosFETThresholdVoltage", typeof(decimal));
                this.Columns.Add("MosFETGateResistance", typeof(decimal));
                this.Columns.Add("MosFETCapacitanceOutput", typeof(decimal));
                this.Columns.Add("MosFETReverseRecoveryCharge", typeof(decimal));
                this.Columns.Add("MosFETForwardTransconductance", typeof(decimal));
                this.Columns.Add("ManufacturerName", typeof(string));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("MountTypeID", typeof(byte));
                this.Columns.Add("MountTypeName", typeof(string));
                this.Columns.Add("RegionID", typeof(byte));
                this.Columns.Add("RegionName", typeof(string));
                this.Columns.Add("Area", typeof(decimal));
                this.Columns.Add("Height", typeof(decimal));
                this.Columns.Add("Length", typeof(decimal));
                this.Columns.Add("Width", typeof(decimal));
                this.Columns.Add("TypicalWorstCaseLoss", typeof(decimal));
                this.Columns.Add("PinCount", typeof(byte));
                this.Columns.Add("Cost1K", typeof(decimal));
                this.Columns.Add("Cost1M", typeof(decimal));
                this.Columns.Add("MosFETDeadTime", typeof(int));
                this.Columns.Add("MosFETFallTime", typeof(int));
                this.Columns.Add("MosFET125to25Ratio", typeof(decimal));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public MosFETViewRow this[int index] {
                get { return ((MosFETViewRow)(this.Rows[index])); }
            }
            
            public DataColumn GUIDColumn {
                get { return this.Columns["GUID"]; }
            }
            
            public DataColumn ElementManufacturerIDColumn {
                get { return this.Columns["ElementManufacturerID"]; }
            }
            
            public DataColumn MosFETNumChannelsColumn {
                get { return this.Columns["MosFETNumChannels"]; }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public MosFETViewRow NewMosFETViewRow() {
                return ((MosFETViewRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new MosFETViewDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MosFETViewRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MosFETViewRow);
            }
        }
        
        public partial class MosFETViewRow : DataRow {
            
            internal MosFETViewRow(DataRowBuilder rb) : 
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
            
            public decimal ElementValue {
                get { return ((decimal)(this["ElementValue"])); }
                set { this["ElementValue"] = value; }
            }
            
            public int ElementPackageID {
                get { return ((int)(this["ElementPackageID"])); }
                set { this["ElementPackageID"] = value; }
            }
            
            public bool MosFETIsNType {
                get { return ((bool)(this["MosFETIsNType"])); }
                set { this["MosFETIsNType"] = value; }
            }
            
            public byte MosFETNumChannels {
                get { return ((byte)(this["MosFETNumChannels"])); }
                set { this["MosFETNumChannels"] = value; }
            }
            
            public int MosFETBreakDownVoltage {
                get { return ((int)(this["MosFETBreakDownVoltage"])); }
                set { this["MosFETBreakDownVoltage"] = value; }
            }
            
            public decimal MosFETForwardCurrentRating {
                get { return ((decimal)(this["MosFETForwardCurrentRating"])); }
                set { this["MosFETForwardCurrentRating"] = value; }
            }
            
            public decimal MosFETRDSon2_5 {
                get { return ((decimal)(this["MosFETRDSon2_5"])); }
                set { this["MosFETRDSon2_5"] = value; }
            }
            
            public decimal MosFETRDson4_5 {
                get { return ((decimal)(this["MosFETRDson4_5"])); }
                set { this["MosFETRDson4_5"] = value; }
            }
            
            public decimal MosFETRDson10 {
                get { return ((decimal)(this["MosFETRDson10"])); }
                set { this["MosFETRDson10"] = value; }
            }
            
            public decimal MosFETRJunctionAmbient {
                get { return ((decimal)(this["MosFETRJunctionAmbient"])); }
                set { this["MosFETRJunctionAmbient"] = value; }
            }
            
            public decimal MosFETRJunctionCase {
                get { return ((decimal)(this["MosFETRJunctionCase"])); }
                set { this["MosFETRJunctionCase"] = value; }
            }
            
            public decimal MosFETPowerDissipationMax {
                get { return ((decimal)(this["MosFETPowerDissipationMax"])); }
                set { this["MosFETPowerDissipationMax"] = value; }
            }
            
            public decimal MosFETGateCharge {
                get { return ((decimal)(this["MosFETGateCharge"])); }
                set { this["MosFETGateCharge"] = value; }
            }
            
            public decimal MosFETGateDrainCharge {
                get { return ((decimal)(this["MosFETGateDrainCharge"])); }
                set { this["MosFETGateDrainCharge"] = value; }
            }
            
            public decimal MosFETGateSourceCharge {
                get { return ((decimal)(this["MosFETGateSourceCharge"])); }
                set { this["MosFETGateSourceCharge"] = value; }
            }
            
            public decimal MosFETSwitchCharge {
                get { return ((decimal)(this["MosFETSwitchCharge"])); }
                set { this["MosFETSwitchCharge"] = value; }
            }
            
            public decimal MosFETThresholdVoltage {
                get { return ((decimal)(this["MosFETThresholdVoltage"])); }
                set { this["MosFETThresholdVoltage"] = value; }
            }
            
            public decimal MosFETGateResistance {
                get { return ((decimal)(this["MosFETGateResistance"])); }
                set { this["MosFETGateResistance"] = value; }
            }
            
            public decimal MosFETCapacitanceOutput {
                get { return ((decimal)(this["MosFETCapacitanceOutput"])); }
                set { this["MosFETCapacitanceOutput"] = value; }
            }
            
            public decimal MosFETReverseRecoveryCharge {
                get { return ((decimal)(this["MosFETReverseRecoveryCharge"])); }
                set { this["MosFETReverseRecoveryCharge"] = value; }
            }
            
            public decimal MosFETForwardTransconductance {
                get { return ((decimal)(this["MosFETForwardTransconductance"])); }
                set { this["MosFETForwardTransconductance"] = value; }
            }
            
            public string ManufacturerName {
                get { return ((string)(this["ManufacturerName"])); }
                set { this["ManufacturerName"] = value; }
            }
            
            public string PackageName {
                get { return ((string)(this["PackageName"])); }
                set { this["PackageName"] = value; }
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
            
            public int MosFETDeadTime {
                get { return ((int)(this["MosFETDeadTime"])); }
                set { this["MosFETDeadTime"] = value; }
            }
            
            public int MosFETFallTime {
                get { return ((int)(this["MosFETFallTime"])); }
                set { this["MosFETFallTime"] = value; }
            }
            
            public decimal MosFET125to25Ratio {
                get { return ((decimal)(this["MosFET125to25Ratio"])); }
                set { this["MosFET125to25Ratio"] = value; }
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
