/*
 * Loads and stores the per-channel inputs of a design in the DesignInputs table. Fill and GetData
 * share one select, read through TableAdapterBase.FillTable. Insert writes a single channel row,
 * so a design with several channels needs one Insert per ChannelNo.
 */
namespace EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class DesignInputsTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        /// <summary>
        /// Ordering by ChannelNo makes row index follow channel number, so channels 1 and 2 read
        /// back as rows 0 and 1. A null DesignID matches no row.
        /// </summary>
        private const string SelectDesignInputs = "select DesignID, ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, TransientStepVoltageMax, WorstCaseTransientStep, IoutMax, IoutMin, IoutCurrentLimit, VoRipple, VinRipple, GainMarginMin, PhaseMarginMin, DesignPriority, OutputCapacitorType, UseSheildedInductorOnly, SynchronousSwitchingOnly, SurfaceMountOnly, InternalSoftStart, SoftStartTime, InternalUVLO, DCMThreshold, HeightMax, FrequencySwitching, ControllerApplicationTypeID, NumberOfPhases from DesignInputs where DesignID = @DesignID order by ChannelNo";
        
        /// <summary>
        /// Returns the number of rows added. Whether existing rows are removed first depends on
        /// this adapter's ClearBeforeFill.
        /// </summary>
        public virtual int Fill(DesignInputDataSet.DesignInputsDataTable dataTable, global::System.Nullable<int> DesignID) {
            // FillTable matches the selected columns to the typed table's columns by name, so the
            // select list and the table's column names must stay the same.
            return this.FillTable(dataTable, SelectDesignInputs, CommandType.Text, "@DesignID", DesignID);
        }
        
        public virtual DesignInputDataSet.DesignInputsDataTable GetData(global::System.Nullable<int> DesignID) {
            // A new table starts empty, so GetData returns only this design's rows whatever
            // ClearBeforeFill holds.
            DesignInputDataSet.DesignInputsDataTable dataTable = new DesignInputDataSet.DesignInputsDataTable();
            this.Fill(dataTable, DesignID);
            return dataTable;
        }
        
        /// <summary>
        /// Writes the inputs of one output channel of a design.
        /// </summary>
        public virtual int Insert(global::System.Nullable<int> DesignID, global::System.Nullable<int> ChannelNo, global::System.Nullable<byte> NumberOfOutputs, global::System.Nullable<decimal> Vout, global::System.Nullable<decimal> VinMin, global::System.Nullable<decimal> VinMax, global::System.Nullable<byte> TransientStepVoltageMax, global::System.Nullable<byte> WorstCaseTransientStep, global::System.Nullable<decimal> IoutMax, global::System.Nullable<decimal> IoutMin, global::System.Nullable<decimal> IoutCurrentLimit, global::System.Nullable<decimal> VoRipple, global::System.Nullable<decimal> VinRipple, global::System.Nullable<byte> GainMarginMin, global::System.Nullable<byte> PhaseMarginMin, global::System.Nullable<byte> DesignPriority, global::System.Nullable<byte> OutputCapacitorType, global::System.Nullable<bool> UseSheildedInductorOnly, global::System.Nullable<bool> SynchronousSwitchingOnly, global::System.Nullable<bool> SurfaceMountOnly, global::System.Nullable<bool> InternalSoftStart, global::System.Nullable<decimal> SoftStartTime, global::System.Nullable<bool> InternalUVLO, global::System.Nullable<decimal> DCMThreshold, global::System.Nullable<byte> HeightMax, global::System.Nullable<int> FrequencySwitching, global::System.Nullable<byte> ControllerApplicationTypeID, byte NumberOfPhases) {
            // Each value follows its name in the argument list, and CreateCommand pairs them by
            // position, so adding or dropping a single name or value shifts every later pair.
            // Empty Nullable arguments are stored as DBNull, while NumberOfPhases is not nullable
            // and is always sent. Vout, the Vin and Iout values, the two ripples, SoftStartTime
            // and DCMThreshold go in as decimal, but the data table reads all of them except
            // SoftStartTime back as double. Returns the number of rows inserted.
            return this.ExecuteNonQuery("insert into DesignInputs (DesignID, ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, TransientStepVoltageMax, WorstCaseTransientStep, IoutMax, IoutMin, IoutCurrentLimit, VoRipple, VinRipple, GainMarginMin, PhaseMarginMin, DesignPriority, OutputCapacitorType, UseSheildedInductorOnly, SynchronousSwitchingOnly, SurfaceMountOnly, InternalSoftStart, SoftStartTime, InternalUVLO, DCMThreshold, HeightMax, FrequencySwitching, ControllerApplicationTypeID, NumberOfPhases) values (@DesignID, @ChannelNo, @NumberOfOutputs, @Vout, @VinMin, @VinMax, @TransientStepVoltageMax, @WorstCaseTransientStep, @IoutMax, @IoutMin, @IoutCurrentLimit, @VoRipple, @VinRipple, @GainMarginMin, @PhaseMarginMin, @DesignPriority, @OutputCapacitorType, @UseSheildedInductorOnly, @SynchronousSwitchingOnly, @SurfaceMountOnly, @InternalSoftStart, @SoftStartTime, @InternalUVLO, @DCMThreshold, @HeightMax, @FrequencySwitching, @ControllerApplicationTypeID, @NumberOfPhases)", CommandType.Text,
                "@DesignID", DesignID, "@ChannelNo", ChannelNo, "@NumberOfOutputs", NumberOfOutputs, "@Vout", Vout, "@VinMin", VinMin, "@VinMax", VinMax, "@TransientStepVoltageMax", TransientStepVoltageMax, "@WorstCaseTransientStep", WorstCaseTransientStep,
                "@IoutMax", IoutMax, "@IoutMin", IoutMin, "@IoutCurrentLimit", IoutCurrentLimit, "@VoRipple", VoRipple, "@VinRipple", VinRipple, "@GainMarginMin", GainMarginMin, "@PhaseMarginMin", PhaseMarginMin, "@DesignPriority", DesignPriority,
                "@OutputCapacitorType", OutputCapacitorType, "@UseSheildedInductorOnly", UseSheildedInductorOnly, "@SynchronousSwitchingOnly", SynchronousSwitchingOnly, "@SurfaceMountOnly", SurfaceMountOnly, "@InternalSoftStart", InternalSoftStart, "@SoftStartTime", SoftStartTime,
                "@InternalUVLO", InternalUVLO, "@DCMThreshold", DCMThreshold, "@HeightMax", HeightMax, "@FrequencySwitching", FrequencySwitching, "@ControllerApplicationTypeID", ControllerApplicationTypeID, "@NumberOfPhases", NumberOfPhases);
        }
    }
}
