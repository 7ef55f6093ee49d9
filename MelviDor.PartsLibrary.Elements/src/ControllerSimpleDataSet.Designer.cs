namespace MelviDor.PartsLibrary.Elements {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class ControllerSimpleDataSet : global::System.Data.DataSet {
        
        private ControllerSimpleDataTable tableControllerSimple;
        
        public ControllerSimpleDataSet() {
            this.BeginInit();
            this.DataSetName = "ControllerSimpleDataSet";
            this.tableControllerSimple = new ControllerSimpleDataTable();
            base.Tables.Add(this.tableControllerSimple);
            this.EndInit();
        }
        
        public ControllerSimpleDataTable ControllerSimple {
            get {
                return this.tableControllerSimple;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            ControllerSimpleDataSet cln = ((ControllerSimpleDataSet)(base.Clone()));
            cln.tableControllerSimple = ((ControllerSimpleDataTable)(cln.Tables["ControllerSimple"]));
            return cln;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ControllerSimpleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public ControllerSimpleDataTable() {
                this.TableName = "ControllerSimple";
                this.BeginInit();
                base.Columns.Add(new global::System.Data.DataColumn("ElementGUID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ElementPartNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ElementSimpleDescription", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ControllerApplicationTypeName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TopologyID", typeof(byte), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("VinMin", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("VinMax", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("VoutMin", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("VoutMax", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("IoutMin", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("IoutMax", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("DefaultSwitchingFreq", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("InternalHighSideMosFET", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("InternalLowSideMosFET", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ElementNotRecommendForNewDesign", typeof(bool), null, global::System.Data.MappingType.Element));
                this.EndInit();
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ControllerSimpleRow this[int index] {
                get {
                    return ((ControllerSimpleRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public ControllerSimpleRow NewControllerSimpleRow() {
                return ((ControllerSimpleRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ControllerSimpleDataTable();
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ControllerSimpleRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ControllerSimpleRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ControllerSimpleRow : global::System.Data.DataRow {
            
            internal ControllerSimpleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid ElementGUID {
                get {
                    return ((global::System.Guid)(this["ElementGUID"]));
                }
                set {
                    this["ElementGUID"] = value;
                }
            }
            
            public string ElementPartNumber {
                get {
                    return ((string)(this["ElementPartNumber"]));
                }
                set {
                    this["ElementPartNumber"] = value;
                }
            }
            
            public string ElementSimpleDescription {
                get {
                    return ((string)(this["ElementSimpleDescription"]));
                }
                set {
                    this["ElementSimpleDescription"] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this["Name"]));
                }
                set {
                    this["Name"] = value;
                }
            }
            
            public string ControllerApplicationTypeName {
                get {
                    return ((string)(this["ControllerApplicationTypeName"]));
                }
                set {
                    this["ControllerApplicationTypeName"] = value;
                }
            }
            
            public byte TopologyID {
                get {
                    return ((byte)(this["TopologyID"]));
                }
                set {
                    this["TopologyID"] = value;
                }
            }
            
            public decimal VinMin {
                get {
                    return ((decimal)(this["VinMin"]));
                }
                set {
                    this["VinMin"] = value;
                }
            }
            
            public decimal VinMax {
                get {
                    return ((decimal)(this["VinMax"]));
                }
                set {
                    this["VinMax"] = value;
                }
            }
            
            public decimal VoutMin {
                get {
                    return ((decimal)(this["VoutMin"]));
                }
                set {
                    this["VoutMin"] = value;
                }
            }
            
            public decimal VoutMax {
                get {
                    return ((decimal)(this["VoutMax"]));
                }
                set {
                    this["VoutMax"] = value;
                }
            }
            
            public decimal IoutMin {
                get {
                    return ((decimal)(this["IoutMin"]));
                }
                set {
                    this["IoutMin"] = value;
                }
            }
            
            public decimal IoutMax {
                get {
                    return ((decimal)(this["IoutMax"]));
                }
                set {
                    this["IoutMax"] = value;
                }
            }
            
            public int DefaultSwitchingFreq {
                get {
                    return ((int)(this["DefaultSwitchingFreq"]));
                }
                set {
                    this["DefaultSwitchingFreq"] = value;
                }
            }
            
            public bool InternalHighSideMosFET {
                get {
                    return ((bool)(this["InternalHighSideMosFET"]));
                }
                set {
                    this["InternalHighSideMosFET"] = value;
                }
            }
            
            public bool InternalLowSideMosFET {
                get {
                    return ((bool)(this["InternalLowSideMosFET"]));
                }
                set {
                    this["InternalLowSideMosFET"] = value;
                }
            }
            
            public bool ElementNotRecommendForNewDesign {
                get {
                    return ((bool)(this["ElementNotRecommendForNewDesign"]));
                }
                set {
                    this["ElementNotRecommendForNewDesign"] = value;
                }
            }
        }
    }
}
