namespace MelviDor.PartsLibrary.Elements {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class BoardMeasurementsDataSet : global::System.Data.DataSet {
        
        private BoardSpecificationsDataTable tableBoardSpecifications;
        
        private MeasuredEfficiencyDataTable tableMeasuredEfficiency;
        
        private MeasuredLoopDataTable tableMeasuredLoop;
        
        public BoardMeasurementsDataSet() {
            this.BeginInit();
            this.DataSetName = "BoardMeasurementsDataSet";
            this.tableBoardSpecifications = new BoardSpecificationsDataTable();
            base.Tables.Add(this.tableBoardSpecifications);
            this.tableMeasuredEfficiency = new MeasuredEfficiencyDataTable();
            base.Tables.Add(this.tableMeasuredEfficiency);
            this.tableMeasuredLoop = new MeasuredLoopDataTable();
            base.Tables.Add(this.tableMeasuredLoop);
            this.EndInit();
        }
        
        public BoardSpecificationsDataTable BoardSpecifications {
            get {
                return this.tableBoardSpecifications;
            }
        }
        
        public MeasuredEfficiencyDataTable MeasuredEfficiency {
            get {
                return this.tableMeasuredEfficiency;
            }
        }
        
        public MeasuredLoopDataTable MeasuredLoop {
            get {
                return this.tableMeasuredLoop;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            BoardMeasurementsDataSet cln = ((BoardMeasurementsDataSet)(base.Clone()));
            cln.tableBoardSpecifications = ((BoardSpecificationsDataTable)(cln.Tables["BoardSpecifications"]));
            cln.tableMeasuredEfficiency = ((MeasuredEfficiencyDataTable)(cln.Tables["MeasuredEfficiency"]));
            cln.tableMeasuredLoop = ((MeasuredLoopDataTable)(cln.Tables["MeasuredLoop"]));
            return cln;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class BoardSpecificationsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public BoardSpecificationsDataTable() {
                this.TableName = "BoardSpecifications";
                this.BeginInit();
                base.Columns.Add(new global::System.Data.DataColumn("BoardSpecID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ControllerGUID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("VinMax", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("VoutMax", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("IoutMax", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("HasEfficiencyData", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("HasLoopData", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("IsDefaultDisplay", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("BoardName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("SwitchingFrequency", typeof(int), null, global::System.Data.MappingType.Element));
                this.EndInit();
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public BoardSpecificationsRow this[int index] {
                get {
                    return ((BoardSpecificationsRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public BoardSpecificationsRow NewBoardSpecificationsRow() {
                return ((BoardSpecificationsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BoardSpecificationsDataTable();
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BoardSpecificationsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BoardSpecificationsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BoardSpecificationsRow : global::System.Data.DataRow {
            
            internal BoardSpecificationsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid BoardSpecID {
                get {
                    return ((global::System.Guid)(this["BoardSpecID"]));
                }
                set {
                    this["BoardSpecID"] = value;
                }
            }
            
            public global::System.Guid ControllerGUID {
                get {
                    return ((global::System.Guid)(this["ControllerGUID"]));
                }
                set {
                    this["ControllerGUID"] = value;
                }
            }
            
            public double VinMax {
                get {
                    return ((double)(this["VinMax"]));
                }
                set {
                    this["VinMax"] = value;
                }
            }
            
            public double VoutMax {
                get {
                    return ((double)(this["VoutMax"]));
                }
                set {
                    this["VoutMax"] = value;
                }
            }
            
            public double IoutMax {
                get {
                    return ((double)(this["IoutMax"]));
                }
                set {
                    this["IoutMax"] = value;
                }
            }
            
            public bool HasEfficiencyData {
                get {
                    return ((bool)(this["HasEfficiencyData"]));
                }
                set {
                    this["HasEfficiencyData"] = value;
                }
            }
            
            public bool HasLoopData {
                get {
                    return ((bool)(this["HasLoopData"]));
                }
                set {
                    this["HasLoopData"] = value;
                }
            }
            
            public bool IsDefaultDisplay {
                get {
                    return ((bool)(this["IsDefaultDisplay"]));
                }
                set {
                    this["IsDefaultDisplay"] = value;
                }
            }
            
            public string BoardName {
                get {
                    return ((string)(this["BoardName"]));
                }
                set {
                    this["BoardName"] = value;
                }
            }
            
            public int SwitchingFrequency {
                get {
                    return ((int)(this["SwitchingFrequency"]));
                }
                set {
                    this["SwitchingFrequency"] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MeasuredEfficiencyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public MeasuredEfficiencyDataTable() {
                this.TableName = "MeasuredEfficiency";
                this.BeginInit();
                base.Columns.Add(new global::System.Data.DataColumn("BoardSpecID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Iout", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Efficiency", typeof(double), null, global::System.Data.MappingType.Element));
                this.EndInit();
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public MeasuredEfficiencyRow this[int index] {
                get {
                    return ((MeasuredEfficiencyRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public MeasuredEfficiencyRow NewMeasuredEfficiencyRow() {
                return ((MeasuredEfficiencyRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new MeasuredEfficiencyDataTable();
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeasuredEfficiencyRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MeasuredEfficiencyRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MeasuredEfficiencyRow : global::System.Data.DataRow {
            
            internal MeasuredEfficiencyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid BoardSpecID {
                get {
                    return ((global::System.Guid)(this["BoardSpecID"]));
                }
                set {
                    this["BoardSpecID"] = value;
                }
            }
            
            public double Iout {
                get {
                    return ((double)(this["Iout"]));
                }
                set {
                    this["Iout"] = value;
                }
            }
            
            public double Efficiency {
                get {
                    return ((double)(this["Efficiency"]));
                }
                set {
                    this["Efficiency"] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MeasuredLoopDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public MeasuredLoopDataTable() {
                this.TableName = "MeasuredLoop";
                this.BeginInit();
                base.Columns.Add(new global::System.Data.DataColumn("BoardSpecID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Frequency", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Gain", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Phase", typeof(double), null, global::System.Data.MappingType.Element));
                this.EndInit();
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public MeasuredLoopRow this[int index] {
                get {
                    return ((MeasuredLoopRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public MeasuredLoopRow NewMeasuredLoopRow() {
                return ((MeasuredLoopRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new MeasuredLoopDataTable();
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeasuredLoopRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MeasuredLoopRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MeasuredLoopRow : global::System.Data.DataRow {
            
            internal MeasuredLoopRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public global::System.Guid BoardSpecID {
                get {
                    return ((global::System.Guid)(this["BoardSpecID"]));
                }
                set {
                    this["BoardSpecID"] = value;
                }
            }
            
            public double Frequency {
                get {
                    return ((double)(this["Frequency"]));
                }
                set {
                    this["Frequency"] = value;
                }
            }
            
            public double Gain {
                get {
                    return ((double)(this["Gain"]));
                }
                set {
                    this["Gain"] = value;
                }
            }
            
            public double Phase {
                get {
                    return ((double)(this["Phase"]));
                }
                set {
                    this["Phase"] = value;
                }
            }
        }
    }
}
