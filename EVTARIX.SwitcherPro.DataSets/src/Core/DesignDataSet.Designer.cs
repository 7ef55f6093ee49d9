namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///Designs and the schematics they are drawn on (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DesignDataSet : global::System.Data.DataSet {
        
        public DesignDataSet() {
            this.DataSetName = "DesignDataSet";
            this.Tables.Add(new DesignsDataTable());
            this.Tables.Add(new SchematicsDataTable());
        }
        
        public partial class DesignsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public DesignsDataTable() {
                this.TableName = "Designs";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("FolderID", typeof(int));
                this.Columns.Add("SchematicID", typeof(int));
                this.Columns.Add("MarkedForDeletion", typeof(bool));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public DesignsRow this[int index] {
                get { return ((DesignsRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public DesignsRow NewDesignsRow() {
                return ((DesignsRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new DesignsDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DesignsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DesignsRow);
            }
        }
        
        public partial class DesignsRow : DataRow {
            
            internal DesignsRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public int ID {
                get { return ((int)(this["ID"])); }
                set { this["ID"] = value; }
            }
            
            public string Name {
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
            }
            
            public int FolderID {
                get { return ((int)(this["FolderID"])); }
                set { this["FolderID"] = value; }
            }
            
            public int SchematicID {
                get { return ((int)(this["SchematicID"])); }
                set { this["SchematicID"] = value; }
            }
            
            public bool MarkedForDeletion {
                get { return ((bool)(this["MarkedForDeletion"])); }
                set { this["MarkedForDeletion"] = value; }
            }
        }
        
        public partial class SchematicsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public SchematicsDataTable() {
                this.TableName = "Schematics";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("BasePartReference", typeof(string));
                this.Columns.Add("DiagramFileName", typeof(string));
                this.Columns.Add("LayoutFileName", typeof(string));
                this.Columns.Add("LayoutDescription", typeof(string));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public SchematicsRow this[int index] {
                get { return ((SchematicsRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public SchematicsRow NewSchematicsRow() {
                return ((SchematicsRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new SchematicsDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SchematicsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SchematicsRow);
            }
        }
        
        public partial class SchematicsRow : DataRow {
            
            internal SchematicsRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public int ID {
                get { return ((int)(this["ID"])); }
                set { this["ID"] = value; }
            }
            
            public string BasePartReference {
                get { return ((string)(this["BasePartReference"])); }
                set { this["BasePartReference"] = value; }
            }
            
            public string DiagramFileName {
                get { return ((string)(this["DiagramFileName"])); }
                set { this["DiagramFileName"] = value; }
            }
            
            public string LayoutFileName {
                get { return ((string)(this["LayoutFileName"])); }
                set { this["LayoutFileName"] = value; }
            }
            
            public string LayoutDescription {
                get { return ((string)(this["LayoutDescription"])); }
                set { this["LayoutDescription"] = value; }
            }
        }
    }
}
