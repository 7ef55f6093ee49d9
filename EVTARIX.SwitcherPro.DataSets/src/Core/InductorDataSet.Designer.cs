namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///Inductors (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InductorDataSet : global::System.Data.DataSet {
        
        public InductorDataSet() {
            this.DataSetName = "InductorDataSet";
            this.Tables.Add(new InductorViewDataTable());
        }
        
        public partial class InductorViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public InductorViewDataTable() {
                this.TableName = "InductorView";
                this.Columns.Add("GUID", typeof(global::System.Guid));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("ElementValue", typeof(decimal));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("Area", typeof(decimal));
                this.Columns.Add("Height", typeof(decimal));
                this.Columns.Add("Length", typeof(decimal));
                this.Columns.Add("Width", typeof(decimal));
                this.Columns.Add("TypicalWorstCaseLoss", typeof(decimal));
                this.Columns.Add("PinCount", typeof(int));
                this.Columns.Add("Cost1K", typeof(decimal));
                this.Columns.Add("Cost1M", typeof(decimal));
                this.Columns.Add("ManufactureName", typeof(string));
                this.Columns.Add("InductorDCR", typeof(decimal));
                this.Columns.Add("InductorSATCurrentRating", typeof(decimal));
                this.Columns.Add("InductorRMSCurrentRating", typeof(decimal));
                this.Columns.Add("MountTypeName", typeof(string));
                this.Columns.Add("MountTypeID", typeof(byte));
                this.Columns.Add("RegionName", typeof(string));
                this.Columns.Add("RegionID", typeof(byte));
                this.Columns.Add("ElementNotRecommendForNewDesign", typeof(bool));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public InductorViewRow this[int index] {
                get { return ((InductorViewRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public InductorViewRow NewInductorViewRow() {
                return ((InductorViewRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new InductorViewDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new InductorViewRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(InductorViewRow);
            }
        }
        
        public partial class InductorViewRow : DataRow {
            
            internal InductorViewRow(DataRowBuilder rb) : 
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
            
            public string Name {
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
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
            
            public int PinCount {
                get { return ((int)(this["PinCount"])); }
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
            
            public string ManufactureName {
                get { return ((string)(this["ManufactureName"])); }
                set { this["ManufactureName"] = value; }
            }
            
            public decimal InductorDCR {
                get { return ((decimal)(this["InductorDCR"])); }
                set { this["InductorDCR"] = value; }
            }
            
            public decimal InductorSATCurrentRating {
                get { return ((decimal)(this["InductorSATCurrentRating"])); }
                set { this["InductorSATCurrentRating"] = value; }
            }
            
            public decimal InductorRMSCurrentRating {
                get { return ((decimal)(this["InductorRMSCurrentRating"])); }
                set { this["InductorRMSCurrentRating"] = value; }
            }
            
            public string MountTypeName {
                get { return ((string)(this["MountTypeName"])); }
                set { this["MountTypeName"] = value; }
            }
            
            public byte MountTypeID {
                get { return ((byte)(this["MountTypeID"])); }
                set { this["MountTypeID"] = value; }
            }
            
            public string RegionName {
                get { return ((string)(this["RegionName"])); }
                set { this["RegionName"] = value; }
            }
            
            public byte RegionID {
                get { return ((byte)(this["RegionID"])); }
                set { this["RegionID"] = value; }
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
