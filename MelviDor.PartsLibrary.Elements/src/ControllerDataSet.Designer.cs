#pragma warning disable 1591

namespace MelviDor.PartsLibrary.Elements {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ControllerDataSet : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ControllerViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ControllerDataSet.ControllerViewRow AddControllerViewRow(
                        global::System.Guid ElementGUID, 
                        string ElementPartNumber, 
                        string ElementSimpleDescription, 
                        byte NumberOfOutputs, 
                        decimal VoutMax, 
                        decimal VoutMin, 
                        decimal IoutMax, 
                        decimal IoutMin, 
                        decimal VinMin, 
                        decimal VinMax, 
                        decimal Vref, 
                        int DefaultSwitchingFreq, 
                        int MinSwitchingFreq, 
                        int MaxSwitchingFreq, 
                        string ControllerApplicationTypeName, 
                        bool SupportExternalSoftStart, 
                        bool SupportInternalSoftStart, 
                        int InternalSoftStartTimeMin, 
                        int InternalSoftStartTimeMax, 
                        int ExternalSoftStartTimeMax, 
                        int ExternalSoftStartTimeMin, 
                        bool SupportSynchronous, 
                        bool SupportNonSynchronous, 
                        bool SupportInternalUVLO, 
                        bool SupportExternalUVLO, 
                        decimal MinGainMargin, 
                        decimal MaxGainMargin, 
                        decimal MinPhaseMargin, 
                        decimal MaxPhaseMargin, 
                        decimal MinCrossOverFreq, 
                        decimal MaxCrossOverFreq, 
                        decimal MaxOutRippleVoltage, 
                        decimal MinOutRippleVoltage, 
                        decimal MaxInRippleVoltage, 
                        decimal MinInRippleVoltage, 
                        string PackageName, 
                        short PackageArea, 
                        short PackageHeight, 
                        byte PackagePinCount, 
                        string ControllerFamilyTypeName, 
                        string ControllerControlMethodTypeName, 
                        decimal VrefTolerance, 
                        int FamilyTypeID, 
                        bool CurrentDirection, 
                        byte ControlMethodTypeID, 
                        decimal FreqTol, 
                        bool InternalHighSideMosFET, 
                        bool InternalLowSideMosFET, 
                        byte TopologyID, 
                        string Name, 
                        decimal MinimumOutputCapacitance, 
                        decimal MaximumOutputCapacitance, 
                        decimal MinimumInputCapacitance, 
                        decimal MaximumInputCapacitance, 
                        decimal MinimumInductance, 
                        decimal MaximumInductance, 
                        int MaximumLCFrequency, 
                        int MinimumLCFrequency, 
                        byte MaximumDutyCycle, 
                        byte MinimumDutyCycle, 
                        decimal SoftStartChargeCurrentMin, 
                        decimal SoftStartChargeCurrentMax, 
                        decimal SoftStartChargeCurrentNominal, 
                        byte ErrorAmplifierTypeID, 
                        bool InternalBoostRegulator, 
                        decimal InternalBoostRegulatorVoltage, 
                        decimal InternalBoostDropOutVoltage, 
                        decimal OscillatorVoltageRampMin, 
                        decimal OscillatorVoltageRampMax, 
                        int OscillatorPulseWidthDelay, 
                        decimal BiasVoltage, 
                        int ErrorAmpGainBandwidthFrequency, 
                        byte ErrorAmpOpenLoopGain, 
                        decimal BiasCurrent, 
                        string AmplifierTypeName, 
                        short Area, 
                        short Height, 
                        decimal TypicalWorstCaseLoss, 
                        decimal Cost1K, 
                        decimal Cost1M, 
                        short TemperatureAmbMin, 
                        short TemperatureAmbMax, 
                        decimal LineRegulation, 
                        decimal LoadRegulation, 
                        int MinimumControllableOnTime, 
                        decimal ExternalUVLOMaxStop, 
                        decimal ExternalUVLONomStop, 
                        decimal ExternalUVLOMinStop, 
                        decimal ExternalUVLOMaxStart, 
                        decimal ExternalUVLONomStart, 
                        decimal ExternalUVLOMinStart, 
                        decimal InternalUVLOMaxStop, 
                        decimal InternalUVLONomStop, 
                        decimal InternalUVLOMinStop, 
                        decimal InternalUVLOMaxStart, 
                        decimal InternalUVLONomStart, 
                        decimal InternalUVLOMinStart, 
                        decimal CurrentLimitThresholdMin, 
                        decimal CurrentLimitThresholdNom, 
                        decimal CurrentLimitThresholdMax, 
                        byte NumberOfPhases, 
                        bool ElementNotRecommendForNewDesign) {
                ControllerDataSet.ControllerViewRow rowControllerViewRow = ((ControllerDataSet.ControllerViewRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ElementGUID,
                        ElementPartNumber,
                        ElementSimpleDescription,
                        NumberOfOutputs,
                        VoutMax,
                        VoutMin,
                        IoutMax,
                        IoutMin,
                        VinMin,
                        VinMax,
                        Vref,
                        DefaultSwitchingFreq,
                        MinSwitchingFreq,
                        MaxSwitchingFreq,
                        ControllerApplicationTypeName,
                        SupportExternalSoftStart,
                        SupportInternalSoftStart,
                        InternalSoftStartTimeMin,
                        InternalSoftStartTimeMax,
                        ExternalSoftStartTimeMax,
                        ExternalSoftStartTimeMin,
                        SupportSynchronous,
                        SupportNonSynchronous,
                        SupportInternalUVLO,
                        SupportExternalUVLO,
                        MinGainMargin,
                        MaxGainMargin,
                        MinPhaseMargin,
                        MaxPhaseMargin,
                        MinCrossOverFreq,
                        MaxCrossOverFreq,
                        MaxOutRippleVoltage,
                        MinOutRippleVoltage,
                        MaxInRippleVoltage,
                        MinInRippleVoltage,
                        PackageName,
                        PackageArea,
                        PackageHeight,
                        PackagePinCount,
                        ControllerFamilyTypeName,
                        ControllerControlMethodTypeName,
                        VrefTolerance,
                        FamilyTypeID,
                        CurrentDirection,
                        ControlMethodTypeID,
                        FreqTol,
                        InternalHighSideMosFET,
                        InternalLowSideMosFET,
                        TopologyID,
                        Name,
                        MinimumOutputCapacitance,
                        MaximumOutputCapacitance,
                        MinimumInputCapacitance,
                        MaximumInputCapacitance,
                        MinimumInductance,
                        MaximumInductance,
                        MaximumLCFrequency,
                        MinimumLCFrequency,
                        MaximumDutyCycle,
                        MinimumDutyCycle,
                        SoftStartChargeCurrentMin,
                        SoftStartChargeCurrentMax,
                        SoftStartChargeCurrentNominal,
                        ErrorAmplifierTypeID,
                        InternalBoostRegulator,
                        InternalBoostRegulatorVoltage,
                        InternalBoostDropOutVoltage,
                        OscillatorVoltageRampMin,
                        OscillatorVoltageRampMax,
                        OscillatorPulseWidthDelay,
                        BiasVoltage,
                        ErrorAmpGainBandwidthFrequency,
                        ErrorAmpOpenLoopGain,
                        BiasCurrent,
                        AmplifierTypeName,
                        Area,
                        Height,
                        TypicalWorstCaseLoss,
                        Cost1K,
                        Cost1M,
                        TemperatureAmbMin,
                        TemperatureAmbMax,
                        LineRegulation,
                        LoadRegulation,
                        MinimumControllableOnTime,
                        ExternalUVLOMaxStop,
                        ExternalUVLONomStop,
                        ExternalUVLOMinStop,
                        ExternalUVLOMaxStart,
                        ExternalUVLONomStart,
                        ExternalUVLOMinStart,
                        InternalUVLOMaxStop,
                        InternalUVLONomStop,
                        InternalUVLOMinStop,
                        InternalUVLOMaxStart,
                        InternalUVLONomStart,
                        InternalUVLOMinStart,
                        CurrentLimitThresholdMin,
                        CurrentLimitThresholdNom,
                        CurrentLimitThresholdMax,
                        NumberOfPhases,
                        ElementNotRecommendForNewDesign};
                rowControllerViewRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowControllerViewRow);
                return rowControllerViewRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ControllerDataSet.ControllerViewDataTable cln = ((ControllerDataSet.ControllerViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ControllerDataSet.ControllerViewDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnElementGUID = base.Columns["ElementGUID"];
                this.columnElementPartNumber = base.Columns["ElementPartNumber"];
                this.columnElementSimpleDescription = base.Columns["ElementSimpleDescription"];
                this.columnNumberOfOutputs = base.Columns["NumberOfOutputs"];
                this.columnVoutMax = base.Columns["VoutMax"];
                this.columnVoutMin = base.Columns["VoutMin"];
                this.columnIoutMax = base.Columns["IoutMax"];
                this.columnIoutMin = base.Columns["IoutMin"];
                this.columnVinMin = base.Columns["VinMin"];
                this.columnVinMax = base.Columns["VinMax"];
                this.columnVref = base.Columns["Vref"];
                this.columnDefaultSwitchingFreq = base.Columns["DefaultSwitchingFreq"];
                this.columnMinSwitchingFreq = base.Columns["MinSwitchingFreq"];
                this.columnMaxSwitchingFreq = base.Columns["MaxSwitchingFreq"];
                this.columnControllerApplicationTypeName = base.Columns["ControllerApplicationTypeName"];
                this.columnSupportExternalSoftStart = base.Columns["SupportExternalSoftStart"];
                this.columnSupportInternalSoftStart = base.Columns["SupportInternalSoftStart"];
                this.columnInternalSoftStartTimeMin = base.Columns["InternalSoftStartTimeMin"];
                this.columnInternalSoftStartTimeMax = base.Columns["InternalSoftStartTimeMax"];
                this.columnExternalSoftStartTimeMax = base.Columns["ExternalSoftStartTimeMax"];
                this.columnExternalSoftStartTimeMin = base.Columns["ExternalSoftStartTimeMin"];
                this.columnSupportSynchronous = base.Columns["SupportSynchronous"];
                this.columnSupportNonSynchronous = base.Columns["SupportNonSynchronous"];
                this.columnSupportInternalUVLO = base.Columns["SupportInternalUVLO"];
                this.columnSupportExternalUVLO = base.Columns["SupportExternalUVLO"];
                this.columnMinGainMargin = base.Columns["MinGainMargin"];
                this.columnMaxGainMargin = base.Columns["MaxGainMargin"];
                this.columnMinPhaseMargin = base.Columns["MinPhaseMargin"];
                this.columnMaxPhaseMargin = base.Columns["MaxPhaseMargin"];
                this.columnMinCrossOverFreq = base.Columns["MinCrossOverFreq"];
                this.columnMaxCrossOverFreq = base.Columns["MaxCrossOverFreq"];
                this.columnMaxOutRippleVoltage = base.Columns["MaxOutRippleVoltage"];
                this.columnMinOutRippleVoltage = base.Columns["MinOutRippleVoltage"];
                this.columnMaxInRippleVoltage = base.Columns["MaxInRippleVoltage"];
                this.columnMinInRippleVoltage = base.Columns["MinInRippleVoltage"];
                this.columnPackageName = base.Columns["PackageName"];
                this.columnPackageArea = base.Columns["PackageArea"];
                this.columnPackageHeight = base.Columns["PackageHeight"];
                this.columnPackagePinCount = base.Columns["PackagePinCount"];
                this.columnControllerFamilyTypeName = base.Columns["ControllerFamilyTypeName"];
                this.columnControllerControlMethodTypeName = base.Columns["ControllerControlMethodTypeName"];
                this.columnVrefTolerance = base.Columns["VrefTolerance"];
                this.columnFamilyTypeID = base.Columns["FamilyTypeID"];
                this.columnCurrentDirection = base.Columns["CurrentDirection"];
                this.columnControlMethodTypeID = base.Columns["ControlMethodTypeID"];
                this.columnFreqTol = base.Columns["FreqTol"];
                this.columnInternalHighSideMosFET = base.Columns["InternalHighSideMosFET"];
                this.columnInternalLowSideMosFET = base.Columns["InternalLowSideMosFET"];
                this.columnTopologyID = base.Columns["TopologyID"];
                this.columnName = base.Columns["Name"];
                this.columnMinimumOutputCapacitance = base.Columns["MinimumOutputCapacitance"];
                this.columnMaximumOutputCapacitance = base.Columns["MaximumOutputCapacitance"];
                this.columnMinimumInputCapacitance = base.Columns["MinimumInputCapacitance"];
                this.columnMaximumInputCapacitance = base.Columns["MaximumInputCapacitance"];
                this.columnMinimumInductance = base.Columns["MinimumInductance"];
                this.columnMaximumInductance = base.Columns["MaximumInductance"];
                this.columnMaximumLCFrequency = base.Columns["MaximumLCFrequency"];
                this.columnMinimumLCFrequency = base.Columns["MinimumLCFrequency"];
                this.columnMaximumDutyCycle = base.Columns["MaximumDutyCycle"];
                this.columnMinimumDutyCycle = base.Columns["MinimumDutyCycle"];
                this.columnSoftStartChargeCurrentMin = base.Columns["SoftStartChargeCurrentMin"];
                this.columnSoftStartChargeCurrentMax = base.Columns["SoftStartChargeCurrentMax"];
                this.columnSoftStartChargeCurrentNominal = base.Columns["SoftStartChargeCurrentNominal"];
                this.columnErrorAmplifierTypeID = base.Columns["ErrorAmplifierTypeID"];
                this.columnInternalBoostRegulator = base.Columns["InternalBoostRegulator"];
                this.columnInternalBoostRegulatorVoltage = base.Columns["InternalBoostRegulatorVoltage"];
                this.columnInternalBoostDropOutVoltage = base.Columns["InternalBoostDropOutVoltage"];
                this.columnOscillatorVoltageRampMin = base.Columns["OscillatorVoltageRampMin"];
                this.columnOscillatorVoltageRampMax = base.Columns["OscillatorVoltageRampMax"];
                this.columnOscillatorPulseWidthDelay = base.Columns["OscillatorPulseWidthDelay"];
                this.columnBiasVoltage = base.Columns["BiasVoltage"];
                this.columnErrorAmpGainBandwidthFrequency = base.Columns["ErrorAmpGainBandwidthFrequency"];
                this.columnErrorAmpOpenLoopGain = base.Columns["ErrorAmpOpenLoopGain"];
                this.columnBiasCurrent = base.Columns["BiasCurrent"];
                this.columnAmplifierTypeName = base.Columns["AmplifierTypeName"];
                this.columnArea = base.Columns["Area"];
                this.columnHeight = base.Columns["Height"];
                this.columnTypicalWorstCaseLoss = base.Columns["TypicalWorstCaseLoss"];
                this.columnCost1K = base.Columns["Cost1K"];
                this.columnCost1M = base.Columns["Cost1M"];
                this.columnTemperatureAmbMin = base.Columns["TemperatureAmbMin"];
                this.columnTemperatureAmbMax = base.Columns["TemperatureAmbMax"];
                this.columnLineRegulation = base.Columns["LineRegulation"];
                this.columnLoadRegulation = base.Columns["LoadRegulation"];
                this.columnMinimumControllableOnTime = base.Columns["MinimumControllableOnTime"];
                this.columnExternalUVLOMaxStop = base.Columns["ExternalUVLOMaxStop"];
                this.columnExternalUVLONomStop = base.Columns["ExternalUVLONomStop"];
                this.columnExternalUVLOMinStop = base.Columns["ExternalUVLOMinStop"];
                this.columnExternalUVLOMaxStart = base.Columns["ExternalUVLOMaxStart"];
                this.columnExternalUVLONomStart = base.Columns["ExternalUVLONomStart"];
                this.columnExternalUVLOMinStart = base.Columns["ExternalUVLOMinStart"];
                this.columnInternalUVLOMaxStop = base.Columns["InternalUVLOMaxStop"];
                this.columnInternalUVLONomStop = base.Columns["InternalUVLONomStop"];
                this.columnInternalUVLOMinStop = base.Columns["InternalUVLOMinStop"];
                this.columnInternalUVLOMaxStart = base.Columns["InternalUVLOMaxStart"];
                this.columnInternalUVLONomStart = base.Columns["InternalUVLONomStart"];
                this.columnInternalUVLOMinStart = base.Columns["InternalUVLOMinStart"];
                this.columnCurrentLimitThresholdMin = base.Columns["CurrentLimitThresholdMin"];
                this.columnCurrentLimitThresholdNom = base.Columns["CurrentLimitThresholdNom"];
                this.columnCurrentLimitThresholdMax = base.Columns["CurrentLimitThresholdMax"];
                this.columnNumberOfPhases = base.Columns["NumberOfPhases"];
                this.columnElementNotRecommendForNewDesign = base.Columns["ElementNotRecommendForNewDesign"];
            }
        }
    }
}

#pragma warning restore 1591
