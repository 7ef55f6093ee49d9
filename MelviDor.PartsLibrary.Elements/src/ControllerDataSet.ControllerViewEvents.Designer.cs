namespace MelviDor.PartsLibrary.Elements {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ControllerDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class ControllerDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public partial class ControllerViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnElementGUID = new global::System.Data.DataColumn("ElementGUID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElementGUID);
                this.columnElementPartNumber = new global::System.Data.DataColumn("ElementPartNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElementPartNumber);
                this.columnElementSimpleDescription = new global::System.Data.DataColumn("ElementSimpleDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElementSimpleDescription);
                this.columnNumberOfOutputs = new global::System.Data.DataColumn("NumberOfOutputs", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberOfOutputs);
                this.columnVoutMax = new global::System.Data.DataColumn("VoutMax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoutMax);
                this.columnVoutMin = new global::System.Data.DataColumn("VoutMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoutMin);
                this.columnIoutMax = new global::System.Data.DataColumn("IoutMax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIoutMax);
                this.columnIoutMin = new global::System.Data.DataColumn("IoutMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIoutMin);
                this.columnVinMin = new global::System.Data.DataColumn("VinMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVinMin);
                this.columnVinMax = new global::System.Data.DataColumn("VinMax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVinMax);
                this.columnVref = new global::System.Data.DataColumn("Vref", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVref);
                this.columnDefaultSwitchingFreq = new global::System.Data.DataColumn("DefaultSwitchingFreq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultSwitchingFreq);
                this.columnMinSwitchingFreq = new global::System.Data.DataColumn("MinSwitchingFreq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinSwitchingFreq);
                this.columnMaxSwitchingFreq = new global::System.Data.DataColumn("MaxSwitchingFreq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxSwitchingFreq);
                this.columnControllerApplicationTypeName = new global::System.Data.DataColumn("ControllerApplicationTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnControllerApplicationTypeName);
                this.columnSupportExternalSoftStart = new global::System.Data.DataColumn("SupportExternalSoftStart", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupportExternalSoftStart);
                this.columnSupportInternalSoftStart = new global::System.Data.DataColumn("SupportInternalSoftStart", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupportInternalSoftStart);
                this.columnInternalSoftStartTimeMin = new global::System.Data.DataColumn("InternalSoftStartTimeMin", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalSoftStartTimeMin);
                this.columnInternalSoftStartTimeMax = new global::System.Data.DataColumn("InternalSoftStartTimeMax", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalSoftStartTimeMax);
                this.columnExternalSoftStartTimeMax = new global::System.Data.DataColumn("ExternalSoftStartTimeMax", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalSoftStartTimeMax);
                this.columnExternalSoftStartTimeMin = new global::System.Data.DataColumn("ExternalSoftStartTimeMin", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalSoftStartTimeMin);
                this.columnSupportSynchronous = new global::System.Data.DataColumn("SupportSynchronous", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupportSynchronous);
                this.columnSupportNonSynchronous = new global::System.Data.DataColumn("SupportNonSynchronous", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupportNonSynchronous);
                this.columnSupportInternalUVLO = new global::System.Data.DataColumn("SupportInternalUVLO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupportInternalUVLO);
                this.columnSupportExternalUVLO = new global::System.Data.DataColumn("SupportExternalUVLO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupportExternalUVLO);
                this.columnMinGainMargin = new global::System.Data.DataColumn("MinGainMargin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinGainMargin);
                this.columnMaxGainMargin = new global::System.Data.DataColumn("MaxGainMargin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxGainMargin);
                this.columnMinPhaseMargin = new global::System.Data.DataColumn("MinPhaseMargin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinPhaseMargin);
                this.columnMaxPhaseMargin = new global::System.Data.DataColumn("MaxPhaseMargin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxPhaseMargin);
                this.columnMinCrossOverFreq = new global::System.Data.DataColumn("MinCrossOverFreq", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinCrossOverFreq);
                this.columnMaxCrossOverFreq = new global::System.Data.DataColumn("MaxCrossOverFreq", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxCrossOverFreq);
                this.columnMaxOutRippleVoltage = new global::System.Data.DataColumn("MaxOutRippleVoltage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxOutRippleVoltage);
                this.columnMinOutRippleVoltage = new global::System.Data.DataColumn("MinOutRippleVoltage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinOutRippleVoltage);
                this.columnMaxInRippleVoltage = new global::System.Data.DataColumn("MaxInRippleVoltage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxInRippleVoltage);
                this.columnMinInRippleVoltage = new global::System.Data.DataColumn("MinInRippleVoltage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinInRippleVoltage);
                this.columnPackageName = new global::System.Data.DataColumn("PackageName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageName);
                this.columnPackageArea = new global::System.Data.DataColumn("PackageArea", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageArea);
                this.columnPackageHeight = new global::System.Data.DataColumn("PackageHeight", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageHeight);
                this.columnPackagePinCount = new global::System.Data.DataColumn("PackagePinCount", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackagePinCount);
                this.columnControllerFamilyTypeName = new global::System.Data.DataColumn("ControllerFamilyTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnControllerFamilyTypeName);
                this.columnControllerControlMethodTypeName = new global::System.Data.DataColumn("ControllerControlMethodTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnControllerControlMethodTypeName);
                this.columnVrefTolerance = new global::System.Data.DataColumn("VrefTolerance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVrefTolerance);
                this.columnFamilyTypeID = new global::System.Data.DataColumn("FamilyTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFamilyTypeID);
                this.columnCurrentDirection = new global::System.Data.DataColumn("CurrentDirection", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentDirection);
                this.columnControlMethodTypeID = new global::System.Data.DataColumn("ControlMethodTypeID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnControlMethodTypeID);
                this.columnFreqTol = new global::System.Data.DataColumn("FreqTol", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreqTol);
                this.columnInternalHighSideMosFET = new global::System.Data.DataColumn("InternalHighSideMosFET", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalHighSideMosFET);
                this.columnInternalLowSideMosFET = new global::System.Data.DataColumn("InternalLowSideMosFET", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalLowSideMosFET);
                this.columnTopologyID = new global::System.Data.DataColumn("TopologyID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTopologyID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMinimumOutputCapacitance = new global::System.Data.DataColumn("MinimumOutputCapacitance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumOutputCapacitance);
                this.columnMaximumOutputCapacitance = new global::System.Data.DataColumn("MaximumOutputCapacitance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumOutputCapacitance);
                this.columnMinimumInputCapacitance = new global::System.Data.DataColumn("MinimumInputCapacitance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumInputCapacitance);
                this.columnMaximumInputCapacitance = new global::System.Data.DataColumn("MaximumInputCapacitance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumInputCapacitance);
                this.columnMinimumInductance = new global::System.Data.DataColumn("MinimumInductance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumInductance);
                this.columnMaximumInductance = new global::System.Data.DataColumn("MaximumInductance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumInductance);
                this.columnMaximumLCFrequency = new global::System.Data.DataColumn("MaximumLCFrequency", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumLCFrequency);
                this.columnMinimumLCFrequency = new global::System.Data.DataColumn("MinimumLCFrequency", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumLCFrequency);
                this.columnMaximumDutyCycle = new global::System.Data.DataColumn("MaximumDutyCycle", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumDutyCycle);
                this.columnMinimumDutyCycle = new global::System.Data.DataColumn("MinimumDutyCycle", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumDutyCycle);
                this.columnSoftStartChargeCurrentMin = new global::System.Data.DataColumn("SoftStartChargeCurrentMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoftStartChargeCurrentMin);
                this.columnSoftStartChargeCurrentMax = new global::System.Data.DataColumn("SoftStartChargeCurrentMax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoftStartChargeCurrentMax);
                this.columnSoftStartChargeCurrentNominal = new global::System.Data.DataColumn("SoftStartChargeCurrentNominal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoftStartChargeCurrentNominal);
                this.columnErrorAmplifierTypeID = new global::System.Data.DataColumn("ErrorAmplifierTypeID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorAmplifierTypeID);
                this.columnInternalBoostRegulator = new global::System.Data.DataColumn("InternalBoostRegulator", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalBoostRegulator);
                this.columnInternalBoostRegulatorVoltage = new global::System.Data.DataColumn("InternalBoostRegulatorVoltage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalBoostRegulatorVoltage);
                this.columnInternalBoostDropOutVoltage = new global::System.Data.DataColumn("InternalBoostDropOutVoltage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalBoostDropOutVoltage);
                this.columnOscillatorVoltageRampMin = new global::System.Data.DataColumn("OscillatorVoltageRampMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOscillatorVoltageRampMin);
                this.columnOscillatorVoltageRampMax = new global::System.Data.DataColumn("OscillatorVoltageRampMax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOscillatorVoltageRampMax);
                this.columnOscillatorPulseWidthDelay = new global::System.Data.DataColumn("OscillatorPulseWidthDelay", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOscillatorPulseWidthDelay);
                this.columnBiasVoltage = new global::System.Data.DataColumn("BiasVoltage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBiasVoltage);
                this.columnErrorAmpGainBandwidthFrequency = new global::System.Data.DataColumn("ErrorAmpGainBandwidthFrequency", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorAmpGainBandwidthFrequency);
                this.columnErrorAmpOpenLoopGain = new global::System.Data.DataColumn("ErrorAmpOpenLoopGain", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorAmpOpenLoopGain);
                this.columnBiasCurrent = new global::System.Data.DataColumn("BiasCurrent", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBiasCurrent);
                this.columnAmplifierTypeName = new global::System.Data.DataColumn("AmplifierTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmplifierTypeName);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnTypicalWorstCaseLoss = new global::System.Data.DataColumn("TypicalWorstCaseLoss", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypicalWorstCaseLoss);
                this.columnCost1K = new global::System.Data.DataColumn("Cost1K", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCost1K);
                this.columnCost1M = new global::System.Data.DataColumn("Cost1M", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCost1M);
                this.columnTemperatureAmbMin = new global::System.Data.DataColumn("TemperatureAmbMin", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureAmbMin);
                this.columnTemperatureAmbMax = new global::System.Data.DataColumn("TemperatureAmbMax", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureAmbMax);
                this.columnLineRegulation = new global::System.Data.DataColumn("LineRegulation", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineRegulation);
                this.columnLoadRegulation = new global::System.Data.DataColumn("LoadRegulation", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoadRegulation);
                this.columnMinimumControllableOnTime = new global::System.Data.DataColumn("MinimumControllableOnTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumControllableOnTime);
                this.columnExternalUVLOMaxStop = new global::System.Data.DataColumn("ExternalUVLOMaxStop", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalUVLOMaxStop);
                this.columnExternalUVLONomStop = new global::System.Data.DataColumn("ExternalUVLONomStop", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalUVLONomStop);
                this.columnExternalUVLOMinStop = new global::System.Data.DataColumn("ExternalUVLOMinStop", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalUVLOMinStop);
                this.columnExternalUVLOMaxStart = new global::System.Data.DataColumn("ExternalUVLOMaxStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalUVLOMaxStart);
                this.columnExternalUVLONomStart = new global::System.Data.DataColumn("ExternalUVLONomStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalUVLONomStart);
                this.columnExternalUVLOMinStart = new global::System.Data.DataColumn("ExternalUVLOMinStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalUVLOMinStart);
                this.columnInternalUVLOMaxStop = new global::System.Data.DataColumn("InternalUVLOMaxStop", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalUVLOMaxStop);
                this.columnInternalUVLONomStop = new global::System.Data.DataColumn("InternalUVLONomStop", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalUVLONomStop);
                this.columnInternalUVLOMinStop = new global::System.Data.DataColumn("InternalUVLOMinStop", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalUVLOMinStop);
                this.columnInternalUVLOMaxStart = new global::System.Data.DataColumn("InternalUVLOMaxStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalUVLOMaxStart);
                this.columnInternalUVLONomStart = new global::System.Data.DataColumn("InternalUVLONomStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalUVLONomStart);
                this.columnInternalUVLOMinStart = new global::System.Data.DataColumn("InternalUVLOMinStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalUVLOMinStart);
                this.columnCurrentLimitThresholdMin = new global::System.Data.DataColumn("CurrentLimitThresholdMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentLimitThresholdMin);
                this.columnCurrentLimitThresholdNom = new global::System.Data.DataColumn("CurrentLimitThresholdNom", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentLimitThresholdNom);
                this.columnCurrentLimitThresholdMax = new global::System.Data.DataColumn("CurrentLimitThresholdMax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentLimitThresholdMax);
                this.columnNumberOfPhases = new global::System.Data.DataColumn("NumberOfPhases", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberOfPhases);
                this.columnElementNotRecommendForNewDesign = new global::System.Data.DataColumn("ElementNotRecommendForNewDesign", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElementNotRecommendForNewDesign);
                this.columnElementGUID.AllowDBNull = false;
                this.columnElementPartNumber.AllowDBNull = false;
                this.columnElementPartNumber.MaxLength = 50;
                this.columnElementSimpleDescription.MaxLength = 100;
                this.columnNumberOfOutputs.AllowDBNull = false;
                this.columnVoutMax.AllowDBNull = false;
                this.columnVoutMin.AllowDBNull = false;
                this.columnIoutMax.AllowDBNull = false;
                this.columnIoutMin.AllowDBNull = false;
                this.columnVinMin.AllowDBNull = false;
                this.columnVinMax.AllowDBNull = false;
                this.columnVref.AllowDBNull = false;
                this.columnDefaultSwitchingFreq.AllowDBNull = false;
                this.columnMinSwitchingFreq.AllowDBNull = false;
                this.columnMaxSwitchingFreq.AllowDBNull = false;
                this.columnControllerApplicationTypeName.AllowDBNull = false;
                this.columnControllerApplicationTypeName.MaxLength = 50;
                this.columnSupportExternalSoftStart.AllowDBNull = false;
                this.columnSupportInternalSoftStart.AllowDBNull = false;
                this.columnInternalSoftStartTimeMin.AllowDBNull = false;
                this.columnInternalSoftStartTimeMax.AllowDBNull = false;
                this.columnExternalSoftStartTimeMax.AllowDBNull = false;
                this.columnExternalSoftStartTimeMin.AllowDBNull = false;
                this.columnSupportSynchronous.AllowDBNull = false;
                this.columnSupportNonSynchronous.AllowDBNull = false;
                this.columnSupportInternalUVLO.AllowDBNull = false;
                this.columnSupportExternalUVLO.AllowDBNull = false;
                this.columnMinGainMargin.AllowDBNull = false;
                this.columnMaxGainMargin.AllowDBNull = false;
                this.columnMinPhaseMargin.AllowDBNull = false;
                this.columnMaxPhaseMargin.AllowDBNull = false;
                this.columnMinCrossOverFreq.AllowDBNull = false;
                this.columnMaxCrossOverFreq.AllowDBNull = false;
                this.columnMaxOutRippleVoltage.AllowDBNull = false;
                this.columnMinOutRippleVoltage.AllowDBNull = false;
                this.columnMaxInRippleVoltage.AllowDBNull = false;
                this.columnMinInRippleVoltage.AllowDBNull = false;
                this.columnPackageName.AllowDBNull = false;
                this.columnPackageName.MaxLength = 50;
                this.columnPackageArea.ReadOnly = true;
                this.columnPackageHeight.ReadOnly = true;
                this.columnControllerFamilyTypeName.AllowDBNull = false;
                this.columnControllerFamilyTypeName.MaxLength = 250;
                this.columnControllerControlMethodTypeName.AllowDBNull = false;
                this.columnControllerControlMethodTypeName.MaxLength = 50;
                this.columnVrefTolerance.AllowDBNull = false;
                this.columnFamilyTypeID.AllowDBNull = false;
                this.columnCurrentDirection.AllowDBNull = false;
                this.columnControlMethodTypeID.AllowDBNull = false;
                this.columnFreqTol.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnName.MaxLength = 25;
                this.columnAmplifierTypeName.AllowDBNull = false;
                this.columnAmplifierTypeName.MaxLength = 50;
                this.columnLineRegulation.AllowDBNull = false;
                this.columnLoadRegulation.AllowDBNull = false;
                this.columnNumberOfPhases.AllowDBNull = false;
                this.columnNumberOfPhases.DefaultValue = ((byte)(1));
                this.columnElementNotRecommendForNewDesign.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ControllerViewRow NewControllerViewRow() {
                return ((ControllerViewRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ControllerViewRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ControllerViewRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ControllerViewRowChanged != null)) {
                    this.ControllerViewRowChanged(this, new ControllerViewRowChangeEvent(((ControllerViewRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ControllerViewRowChanging != null)) {
                    this.ControllerViewRowChanging(this, new ControllerViewRowChangeEvent(((ControllerViewRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ControllerViewRowDeleted != null)) {
                    this.ControllerViewRowDeleted(this, new ControllerViewRowChangeEvent(((ControllerViewRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ControllerViewRowDeleting != null)) {
                    this.ControllerViewRowDeleting(this, new ControllerViewRowChangeEvent(((ControllerViewRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveControllerViewRow(ControllerViewRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ControllerDataSet ds = new ControllerDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ControllerViewDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public partial class ControllerViewRow : global::System.Data.DataRow {
            
            private ControllerViewDataTable tableControllerView;
        }
    }
}

#pragma warning restore 1591
