namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///Resistors (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResistorDataSet : global::System.Data.DataSet {
        
        public ResistorDataSet() {
            this.DataSetName = "ResistorDataSet";
            this.Tables.Add(new ResistorViewDataTable());
        }
        
        public partial class ResistorViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public ResistorViewDataTable() {
                this.TableName = "ResistorView";
                this.Columns.Add("GUID", typeof(global::System.Guid));
                this.Columns.Add("ElementPartNumber", typeof(string));
                this.Columns.Add("ElementSimpleDescription", typeof(string));
                this.Columns.Add("ElementNotRecommendForNewDesign", typeof(bool));
                this.Columns.Add("ElementType", typeof(byte));
                this.Columns.Add("ElementPackageID", typeof(int));
                this.Columns.Add("Value", typeof(decimal));
                this.Columns.Add("Tolerance", typeof(decimal));
                this.Columns.Add("WattRating", typeof(decimal));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("Area", typeof(decimal));
                this.Columns.Add("Height", typeof(decimal));
                this.Columns.Add("MountTypeID", typeof(byte));
                this.Columns.Add("RegionID", typeof(byte));
                this.Columns.Add("Cost1K", typeof(decimal));
                this.Columns.Add("Cost1M", typeof(decimal));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public ResistorViewRow this[int index] {
                get { return ((ResistorViewRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public ResistorViewRow NewResistorViewRow() {
                return ((ResistorViewRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new ResistorViewDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ResistorViewRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ResistorViewRow);
            }
        }
        
        public partial class ResistorViewRow : DataRow {
            
            internal ResistorViewRow(DataRowBuilder rb) : 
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
            
            public bool ElementNotRecommendForNewDesign {
                get { return ((bool)(this["ElementNotRecommendForNewDesign"])); }
                set { this["ElementNotRecommendForNewDesign"] = value; }
            }
            
            public byte ElementType {
                get { return ((byte)(this["ElementType"])); }
                set { this["ElementType"] = value; }
            }
            
            public int ElementPackageID {
                get { return ((int)(this["ElementPackageID"])); }
                set { this["ElementPackageID"] = value; }
            }
            
            public decimal Value {
                get { return ((decimal)(this["Value"])); }
                set { this["Value"] = value; }
            }
            
            public decimal Tolerance {
                get { return ((decimal)(this["Tolerance"])); }
                set { this["Tolerance"] = value; }
            }
            
            public decimal WattRating {
                get { return ((decimal)(this["WattRating"])); }
                set { this["WattRating"] = value; }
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
            
            public byte MountTypeID {
                get { return ((byte)(this["MountTypeID"])); }
                set { this["MountTypeID"] = value; }
            }
            
            public byte RegionID {
                get { return ((byte)(this["RegionID"])); }
                set { this["RegionID"] = value; }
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
            
            public bool IsValueNull() {
                return this.IsNull("Value");
            }
            
            public bool IsAreaNull() {
                return this.IsNull("Area");
            }
            
            public bool IsHeightNull() {
                return this.IsNull("Height");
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
