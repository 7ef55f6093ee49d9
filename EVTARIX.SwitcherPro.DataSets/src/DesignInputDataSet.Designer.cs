namespace EVTARIX.SwitcherPro.DataSets {
    using System.Data;
    
    
    /// <summary>
    ///The inputs of a design, one row per output channel (typed data set).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DesignInputDataSet : global::System.Data.DataSet {
        
        public DesignInputDataSet() {
            this.DataSetName = "DesignInputDataSet";
            this.Tables.Add(new DesignInputsDataTable());
        }
        
        public partial class DesignInputsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public DesignInputsDataTable() {
                this.TableName = "DesignInputs";
                this.Columns.Add("DesignID", typeof(int));
                this.Columns.Add("ChannelNo", typeof(int));
                this.Columns.Add("NumberOfOutputs", typeof(byte));
                this.Columns.Add("Vout", typeof(double));
                this.Columns.Add("VinMin", typeof(double));
                this.Columns.Add("VinMax", typeof(double));
                this.Columns.Add("TransientStepVoltageMax", typeof(byte));
                this.Columns.Add("WorstCaseTransientStep", typeof(byte));
                this.Columns.Add("IoutMax", typeof(double));
                this.Columns.Add("IoutMin", typeof(double));
                this.Columns.Add("IoutCurrentLimit", typeof(double));
                this.Columns.Add("VoRipple", typeof(double));
                this.Columns.Add("VinRipple", typeof(double));
                this.Columns.Add("GainMarginMin", typeof(byte));
                this.Columns.Add("PhaseMarginMin", typeof(byte));
                this.Columns.Add("DesignPriority", typeof(byte));
                this.Columns.Add("OutputCapacitorType", typeof(byte));
                this.Columns.Add("UseSheildedInductorOnly", typeof(bool));
                this.Columns.Add("SynchronousSwitchingOnly", typeof(bool));
                this.Columns.Add("SurfaceMountOnly", typeof(bool));
                this.Columns.Add("InternalSoftStart", typeof(bool));
                this.Columns.Add("SoftStartTime", typeof(decimal));
                this.Columns.Add("InternalUVLO", typeof(bool));
                this.Columns.Add("DCMThreshold", typeof(double));
                this.Columns.Add("HeightMax", typeof(byte));
                this.Columns.Add("FrequencySwitching", typeof(int));
                this.Columns.Add("ControllerApplicationTypeID", typeof(byte));
                this.Columns.Add("NumberOfPhases", typeof(byte));
            }
            
            public int Count {
                get { return this.Rows.Count; }
            }
            
            public DesignInputsRow this[int index] {
                get { return ((DesignInputsRow)(this.Rows[index])); }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public DesignInputsRow NewDesignInputsRow() {
                return ((DesignInputsRow)(this.NewRow()));
            }
            
            protected override DataTable CreateInstance() {
                return new DesignInputsDataTable();
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DesignInputsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DesignInputsRow);
            }
        }
        
        public partial class DesignInputsRow : DataRow {
            
            internal DesignInputsRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public int DesignID {
                get { return ((int)(this["DesignID"])); }
                set { this["DesignID"] = value; }
            }
            
            public int ChannelNo {
                get { return ((int)(this["ChannelNo"])); }
                set { this["ChannelNo"] = value; }
            }
            
            public byte NumberOfOutputs {
                get { return ((byte)(this["NumberOfOutputs"])); }
                set { this["NumberOfOutputs"] = value; }
            }
            
            public double Vout {
                get { return ((double)(this["Vout"])); }
                set { this["Vout"] = value; }
            }
            
            public double VinMin {
                get { return ((double)(this["VinMin"])); }
                set { this["VinMin"] = value; }
            }
            
            public double VinMax {
                get { return ((double)(this["VinMax"])); }
                set { this["VinMax"] = value; }
            }
            
            public byte TransientStepVoltageMax {
                get { return ((byte)(this["TransientStepVoltageMax"])); }
                set { this["TransientStepVoltageMax"] = value; }
            }
            
            public byte WorstCaseTransientStep {
                get { return ((byte)(this["WorstCaseTransientStep"])); }
                set { this["WorstCaseTransientStep"] = value; }
            }
            
            public double IoutMax {
                get { return ((double)(this["IoutMax"])); }
                set { this["IoutMax"] = value; }
            }
            
            public double IoutMin {
                get { return ((double)(this["IoutMin"])); }
                set { this["IoutMin"] = value; }
            }
            
            public double IoutCurrentLimit {
                get { return ((double)(this["IoutCurrentLimit"])); }
                set { this["IoutCurrentLimit"] = value; }
            }
            
            public double VoRipple {
                get { return ((double)(this["VoRipple"])); }
                set { this["VoRipple"] = value; }
            }
            
            public double VinRipple {
                get { return ((double)(this["VinRipple"])); }
                set { this["VinRipple"] = value; }
            }
            
            public byte GainMarginMin {
                get { return ((byte)(this["GainMarginMin"])); }
                set { this["GainMarginMin"] = value; }
            }
            
            public byte PhaseMarginMin {
                get { return ((byte)(this["PhaseMarginMin"])); }
                set { this["PhaseMarginMin"] = value; }
            }
            
            public byte DesignPriority {
                get { return ((byte)(this["DesignPriority"])); }
                set { this["DesignPriority"] = value; }
            }
            
            public byte OutputCapacitorType {
                get { return ((byte)(this["OutputCapacitorType"])); }
                set { this["OutputCapacitorType"] = value; }
            }
            
            public bool UseSheildedInductorOnly {
                get { return ((bool)(this["UseSheildedInductorOnly"])); }
                set { this["UseSheildedInductorOnly"] = value; }
            }
            
            public bool SynchronousSwitchingOnly {
                get { return ((bool)(this["SynchronousSwitchingOnly"])); }
                set { this["SynchronousSwitchingOnly"] = value; }
            }
            
            public bool SurfaceMountOnly {
                get { return ((bool)(this["SurfaceMountOnly"])); }
                set { this["SurfaceMountOnly"] = value; }
            }
            
            public bool InternalSoftStart {
                get { return ((bool)(this["InternalSoftStart"])); }
                set { this["InternalSoftStart"] = value; }
            }
            
            public decimal SoftStartTime {
                get { return ((decimal)(this["SoftStartTime"])); }
                set { this["SoftStartTime"] = value; }
            }
            
            public bool InternalUVLO {
                get { return ((bool)(this["InternalUVLO"])); }
                set { this["InternalUVLO"] = value; }
            }
            
            public double DCMThreshold {
                get { return ((double)(this["DCMThreshold"])); }
                set { this["DCMThreshold"] = value; }
            }
            
            public byte HeightMax {
                get { return ((byte)(this["HeightMax"])); }
                set { this["HeightMax"] = value; }
            }
            
            public int FrequencySwitching {
                get { return ((int)(this["FrequencySwitching"])); }
                set { this["FrequencySwitching"] = value; }
            }
            
            public byte ControllerApplicationTypeID {
                get { return ((byte)(this["ControllerApplicationTypeID"])); }
                set { this["ControllerApplicationTypeID"] = value; }
            }
            
            public byte NumberOfPhases {
                get { return ((byte)(this["NumberOfPhases"])); }
                set { this["NumberOfPhases"] = value; }
            }
            
            public bool IsIoutMaxNull() {
                return this.IsNull("IoutMax");
            }
            
            public bool IsNumberOfOutputsNull() {
                return this.IsNull("NumberOfOutputs");
            }
            
            public bool IsVinMaxNull() {
                return this.IsNull("VinMax");
            }
            
            public bool IsVinMinNull() {
                return this.IsNull("VinMin");
            }
            
            public bool IsVoutNull() {
                return this.IsNull("Vout");
            }
        }
    }
}
