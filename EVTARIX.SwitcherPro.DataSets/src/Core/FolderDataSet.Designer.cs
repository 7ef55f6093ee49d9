namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System.Data;
    
    
    /// <summary>
    ///Folders of the design manager tree (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FolderDataSet : global::System.Data.DataSet {
        
        public FolderDataSet() {
            this.DataSetName = "FolderDataSet";
            this.Tables.Add(new FoldersDataTable());
        }
        
        public partial class FoldersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public FoldersDataTable() {
                this.TableName = "Folders";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("FolderTypeID", typeof(byte));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public FoldersRow this[int index] {
                get { return ((FoldersRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public FoldersRow NewFoldersRow() {
                return ((FoldersRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new FoldersDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new FoldersRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FoldersRow);
            }
        }
        
        public partial class FoldersRow : DataRow {
            
            internal FoldersRow(DataRowBuilder rb) : 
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
            
            public byte FolderTypeID {
                get { return ((byte)(this["FolderTypeID"])); }
                set { this["FolderTypeID"] = value; }
            }
        }
    }
}
