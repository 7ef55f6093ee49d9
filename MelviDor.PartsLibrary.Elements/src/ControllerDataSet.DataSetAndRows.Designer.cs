namespace MelviDor.PartsLibrary.Elements {
    
    
    public partial class ControllerDataSet : global::System.Data.DataSet {
        
        private ControllerViewDataTable tableControllerView;
        
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public ControllerDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ControllerViewDataTable ControllerView {
            get {
                return this.tableControllerView;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            ControllerDataSet cln = ((ControllerDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.tableControllerView = ((ControllerViewDataTable)(base.Tables["ControllerView"]));
            if ((this.tableControllerView != null)) {
                this.tableControllerView.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "ControllerDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ControllerDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableControllerView = new ControllerViewDataTable();
            base.Tables.Add(this.tableControllerView);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void ControllerViewRowChangeEventHandler(object sender, ControllerViewRowChangeEvent e);
        
        public partial class ControllerViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnElementGUID;
            
            private global::System.Data.DataColumn columnElementPartNumber;
            
            private global::System.Data.DataColumn columnElementSimpleDescription;
            
            private global::System.Data.DataColumn columnNumberOfOutputs;
            
            private global::System.Data.DataColumn columnVoutMax;
            
            private global::System.Data.DataColumn columnVoutMin;
            
            private global::System.Data.DataColumn columnIoutMax;
            
            private global::System.Data.DataColumn columnIoutMin;
            
            private global::System.Data.DataColumn columnVinMin;
            
            private global::System.Data.DataColumn columnVinMax;
            
            private global::System.Data.DataColumn columnVref;
            
            private global::System.Data.DataColumn columnDefaultSwitchingFreq;
            
            private global::System.Data.DataColumn columnMinSwitchingFreq;
            
            private global::System.Data.DataColumn columnMaxSwitchingFreq;
            
            private global::System.Data.DataColumn columnControllerApplicationTypeName;
            
            private global::System.Data.DataColumn columnSupportExternalSoftStart;
            
            private global::System.Data.DataColumn columnSupportInternalSoftStart;
            
            private global::System.Data.DataColumn columnInternalSoftStartTimeMin;
            
            private global::System.Data.DataColumn columnInternalSoftStartTimeMax;
            
            private global::System.Data.DataColumn columnExternalSoftStartTimeMax;
            
            private global::System.Data.DataColumn columnExternalSoftStartTimeMin;
            
            private global::System.Data.DataColumn columnSupportSynchronous;
            
            private global::System.Data.DataColumn columnSupportNonSynchronous;
            
            private global::System.Data.DataColumn columnSupportInternalUVLO;
            
            private global::System.Data.DataColumn columnSupportExternalUVLO;
            
            private global::System.Data.DataColumn columnMinGainMargin;
            
            private global::System.Data.DataColumn columnMaxGainMargin;
            
            private global::System.Data.DataColumn columnMinPhaseMargin;
            
            private global::System.Data.DataColumn columnMaxPhaseMargin;
            
            private global::System.Data.DataColumn columnMinCrossOverFreq;
            
            private global::System.Data.DataColumn columnMaxCrossOverFreq;
            
            private global::System.Data.DataColumn columnMaxOutRippleVoltage;
            
            private global::System.Data.DataColumn columnMinOutRippleVoltage;
            
            private global::System.Data.DataColumn columnMaxInRippleVoltage;
            
            private global::System.Data.DataColumn columnMinInRippleVoltage;
            
            private global::System.Data.DataColumn columnPackageName;
            
            private global::System.Data.DataColumn columnPackageArea;
            
            private global::System.Data.DataColumn columnPackageHeight;
            
            private global::System.Data.DataColumn columnPackagePinCount;
            
            private global::System.Data.DataColumn columnControllerFamilyTypeName;
            
            private global::System.Data.DataColumn columnControllerControlMethodTypeName;
            
            private global::System.Data.DataColumn columnVrefTolerance;
            
            private global::System.Data.DataColumn columnFamilyTypeID;
            
            private global::System.Data.DataColumn columnCurrentDirection;
            
            private global::System.Data.DataColumn columnControlMethodTypeID;
            
            private global::System.Data.DataColumn columnFreqTol;
            
            private global::System.Data.DataColumn columnInternalHighSideMosFET;
            
            private global::System.Data.DataColumn columnInternalLowSideMosFET;
            
            private global::System.Data.DataColumn columnTopologyID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnMinimumOutputCapacitance;
            
            private global::System.Data.DataColumn columnMaximumOutputCapacitance;
            
            private global::System.Data.DataColumn columnMinimumInputCapacitance;
            
            private global::System.Data.DataColumn columnMaximumInputCapacitance;
            
            private global::System.Data.DataColumn columnMinimumInductance;
            
            private global::System.Data.DataColumn columnMaximumInductance;
            
            private global::System.Data.DataColumn columnMaximumLCFrequency;
            
            private global::System.Data.DataColumn columnMinimumLCFrequency;
            
            private global::System.Data.DataColumn columnMaximumDutyCycle;
            
            private global::System.Data.DataColumn columnMinimumDutyCycle;
            
            private global::System.Data.DataColumn columnSoftStartChargeCurrentMin;
            
            private global::System.Data.DataColumn columnSoftStartChargeCurrentMax;
            
            private global::System.Data.DataColumn columnSoftStartChargeCurrentNominal;
            
            private global::System.Data.DataColumn columnErrorAmplifierTypeID;
            
            private global::System.Data.DataColumn columnInternalBoostRegulator;
            
            private global::System.Data.DataColumn columnInternalBoostRegulatorVoltage;
            
            private global::System.Data.DataColumn columnInternalBoostDropOutVoltage;
            
            private global::System.Data.DataColumn columnOscillatorVoltageRampMin;
            
            private global::System.Data.DataColumn columnOscillatorVoltageRampMax;
            
            private global::System.Data.DataColumn columnOscillatorPulseWidthDelay;
            
            private global::System.Data.DataColumn columnBiasVoltage;
            
            private global::System.Data.DataColumn columnErrorAmpGainBandwidthFrequency;
            
            private global::System.Data.DataColumn columnErrorAmpOpenLoopGain;
            
            private global::System.Data.DataColumn columnBiasCurrent;
            
            private global::System.Data.DataColumn columnAmplifierTypeName;
            
            private global::System.Data.DataColumn columnArea;
            
            private global::System.Data.DataColumn columnHeight;
            
            private global::System.Data.DataColumn columnTypicalWorstCaseLoss;
            
            private global::System.Data.DataColumn columnCost1K;
            
            private global::System.Data.DataColumn columnCost1M;
            
            private global::System.Data.DataColumn columnTemperatureAmbMin;
            
            private global::System.Data.DataColumn columnTemperatureAmbMax;
            
            private global::System.Data.DataColumn columnLineRegulation;
            
            private global::System.Data.DataColumn columnLoadRegulation;
            
            private global::System.Data.DataColumn columnMinimumControllableOnTime;
            
            private global::System.Data.DataColumn columnExternalUVLOMaxStop;
            
            private global::System.Data.DataColumn columnExternalUVLONomStop;
            
            private global::System.Data.DataColumn columnExternalUVLOMinStop;
            
            private global::System.Data.DataColumn columnExternalUVLOMaxStart;
            
            private global::System.Data.DataColumn columnExternalUVLONomStart;
            
            private global::System.Data.DataColumn columnExternalUVLOMinStart;
            
            private global::System.Data.DataColumn columnInternalUVLOMaxStop;
            
            private global::System.Data.DataColumn columnInternalUVLONomStop;
            
            private global::System.Data.DataColumn columnInternalUVLOMinStop;
            
            private global::System.Data.DataColumn columnInternalUVLOMaxStart;
            
            private global::System.Data.DataColumn columnInternalUVLONomStart;
            
            private global::System.Data.DataColumn columnInternalUVLOMinStart;
            
            private global::System.Data.DataColumn columnCurrentLimitThresholdMin;
            
            private global::System.Data.DataColumn columnCurrentLimitThresholdNom;
            
            private global::System.Data.DataColumn columnCurrentLimitThresholdMax;
            
            private global::System.Data.DataColumn columnNumberOfPhases;
            
            private global::System.Data.DataColumn columnElementNotRecommendForNewDesign;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ControllerViewDataTable() {
                this.TableName = "ControllerView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ElementGUIDColumn {
                get {
                    return this.columnElementGUID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ElementPartNumberColumn {
                get {
                    return this.columnElementPartNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ElementSimpleDescriptionColumn {
                get {
                    return this.columnElementSimpleDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NumberOfOutputsColumn {
                get {
                    return this.columnNumberOfOutputs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn VoutMaxColumn {
                get {
                    return this.columnVoutMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn VoutMinColumn {
                get {
                    return this.columnVoutMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn IoutMaxColumn {
                get {
                    return this.columnIoutMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn IoutMinColumn {
                get {
                    return this.columnIoutMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn VinMinColumn {
                get {
                    return this.columnVinMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn VinMaxColumn {
                get {
                    return this.columnVinMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn VrefColumn {
                get {
                    return this.columnVref;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DefaultSwitchingFreqColumn {
                get {
                    return this.columnDefaultSwitchingFreq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinSwitchingFreqColumn {
                get {
                    return this.columnMinSwitchingFreq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaxSwitchingFreqColumn {
                get {
                    return this.columnMaxSwitchingFreq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ControllerApplicationTypeNameColumn {
                get {
                    return this.columnControllerApplicationTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SupportExternalSoftStartColumn {
                get {
                    return this.columnSupportExternalSoftStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SupportInternalSoftStartColumn {
                get {
                    return this.columnSupportInternalSoftStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalSoftStartTimeMinColumn {
                get {
                    return this.columnInternalSoftStartTimeMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalSoftStartTimeMaxColumn {
                get {
                    return this.columnInternalSoftStartTimeMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalSoftStartTimeMaxColumn {
                get {
                    return this.columnExternalSoftStartTimeMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalSoftStartTimeMinColumn {
                get {
                    return this.columnExternalSoftStartTimeMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SupportSynchronousColumn {
                get {
                    return this.columnSupportSynchronous;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SupportNonSynchronousColumn {
                get {
                    return this.columnSupportNonSynchronous;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SupportInternalUVLOColumn {
                get {
                    return this.columnSupportInternalUVLO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SupportExternalUVLOColumn {
                get {
                    return this.columnSupportExternalUVLO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinGainMarginColumn {
                get {
                    return this.columnMinGainMargin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaxGainMarginColumn {
                get {
                    return this.columnMaxGainMargin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinPhaseMarginColumn {
                get {
                    return this.columnMinPhaseMargin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaxPhaseMarginColumn {
                get {
                    return this.columnMaxPhaseMargin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinCrossOverFreqColumn {
                get {
                    return this.columnMinCrossOverFreq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaxCrossOverFreqColumn {
                get {
                    return this.columnMaxCrossOverFreq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaxOutRippleVoltageColumn {
                get {
                    return this.columnMaxOutRippleVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinOutRippleVoltageColumn {
                get {
                    return this.columnMinOutRippleVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaxInRippleVoltageColumn {
                get {
                    return this.columnMaxInRippleVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinInRippleVoltageColumn {
                get {
                    return this.columnMinInRippleVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PackageNameColumn {
                get {
                    return this.columnPackageName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PackageAreaColumn {
                get {
                    return this.columnPackageArea;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PackageHeightColumn {
                get {
                    return this.columnPackageHeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PackagePinCountColumn {
                get {
                    return this.columnPackagePinCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ControllerFamilyTypeNameColumn {
                get {
                    return this.columnControllerFamilyTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ControllerControlMethodTypeNameColumn {
                get {
                    return this.columnControllerControlMethodTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn VrefToleranceColumn {
                get {
                    return this.columnVrefTolerance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn FamilyTypeIDColumn {
                get {
                    return this.columnFamilyTypeID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CurrentDirectionColumn {
                get {
                    return this.columnCurrentDirection;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ControlMethodTypeIDColumn {
                get {
                    return this.columnControlMethodTypeID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn FreqTolColumn {
                get {
                    return this.columnFreqTol;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalHighSideMosFETColumn {
                get {
                    return this.columnInternalHighSideMosFET;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalLowSideMosFETColumn {
                get {
                    return this.columnInternalLowSideMosFET;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TopologyIDColumn {
                get {
                    return this.columnTopologyID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumOutputCapacitanceColumn {
                get {
                    return this.columnMinimumOutputCapacitance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaximumOutputCapacitanceColumn {
                get {
                    return this.columnMaximumOutputCapacitance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumInputCapacitanceColumn {
                get {
                    return this.columnMinimumInputCapacitance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaximumInputCapacitanceColumn {
                get {
                    return this.columnMaximumInputCapacitance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumInductanceColumn {
                get {
                    return this.columnMinimumInductance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaximumInductanceColumn {
                get {
                    return this.columnMaximumInductance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaximumLCFrequencyColumn {
                get {
                    return this.columnMaximumLCFrequency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumLCFrequencyColumn {
                get {
                    return this.columnMinimumLCFrequency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MaximumDutyCycleColumn {
                get {
                    return this.columnMaximumDutyCycle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumDutyCycleColumn {
                get {
                    return this.columnMinimumDutyCycle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SoftStartChargeCurrentMinColumn {
                get {
                    return this.columnSoftStartChargeCurrentMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SoftStartChargeCurrentMaxColumn {
                get {
                    return this.columnSoftStartChargeCurrentMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SoftStartChargeCurrentNominalColumn {
                get {
                    return this.columnSoftStartChargeCurrentNominal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ErrorAmplifierTypeIDColumn {
                get {
                    return this.columnErrorAmplifierTypeID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalBoostRegulatorColumn {
                get {
                    return this.columnInternalBoostRegulator;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalBoostRegulatorVoltageColumn {
                get {
                    return this.columnInternalBoostRegulatorVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalBoostDropOutVoltageColumn {
                get {
                    return this.columnInternalBoostDropOutVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OscillatorVoltageRampMinColumn {
                get {
                    return this.columnOscillatorVoltageRampMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OscillatorVoltageRampMaxColumn {
                get {
                    return this.columnOscillatorVoltageRampMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OscillatorPulseWidthDelayColumn {
                get {
                    return this.columnOscillatorPulseWidthDelay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn BiasVoltageColumn {
                get {
                    return this.columnBiasVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ErrorAmpGainBandwidthFrequencyColumn {
                get {
                    return this.columnErrorAmpGainBandwidthFrequency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ErrorAmpOpenLoopGainColumn {
                get {
                    return this.columnErrorAmpOpenLoopGain;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn BiasCurrentColumn {
                get {
                    return this.columnBiasCurrent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn AmplifierTypeNameColumn {
                get {
                    return this.columnAmplifierTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TypicalWorstCaseLossColumn {
                get {
                    return this.columnTypicalWorstCaseLoss;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn Cost1KColumn {
                get {
                    return this.columnCost1K;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn Cost1MColumn {
                get {
                    return this.columnCost1M;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TemperatureAmbMinColumn {
                get {
                    return this.columnTemperatureAmbMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TemperatureAmbMaxColumn {
                get {
                    return this.columnTemperatureAmbMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LineRegulationColumn {
                get {
                    return this.columnLineRegulation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LoadRegulationColumn {
                get {
                    return this.columnLoadRegulation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumControllableOnTimeColumn {
                get {
                    return this.columnMinimumControllableOnTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalUVLOMaxStopColumn {
                get {
                    return this.columnExternalUVLOMaxStop;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalUVLONomStopColumn {
                get {
                    return this.columnExternalUVLONomStop;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalUVLOMinStopColumn {
                get {
                    return this.columnExternalUVLOMinStop;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalUVLOMaxStartColumn {
                get {
                    return this.columnExternalUVLOMaxStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalUVLONomStartColumn {
                get {
                    return this.columnExternalUVLONomStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExternalUVLOMinStartColumn {
                get {
                    return this.columnExternalUVLOMinStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalUVLOMaxStopColumn {
                get {
                    return this.columnInternalUVLOMaxStop;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalUVLONomStopColumn {
                get {
                    return this.columnInternalUVLONomStop;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalUVLOMinStopColumn {
                get {
                    return this.columnInternalUVLOMinStop;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalUVLOMaxStartColumn {
                get {
                    return this.columnInternalUVLOMaxStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalUVLONomStartColumn {
                get {
                    return this.columnInternalUVLONomStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalUVLOMinStartColumn {
                get {
                    return this.columnInternalUVLOMinStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CurrentLimitThresholdMinColumn {
                get {
                    return this.columnCurrentLimitThresholdMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CurrentLimitThresholdNomColumn {
                get {
                    return this.columnCurrentLimitThresholdNom;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CurrentLimitThresholdMaxColumn {
                get {
                    return this.columnCurrentLimitThresholdMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NumberOfPhasesColumn {
                get {
                    return this.columnNumberOfPhases;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ElementNotRecommendForNewDesignColumn {
                get {
                    return this.columnElementNotRecommendForNewDesign;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ControllerViewRow this[int index] {
                get {
                    return ((ControllerViewRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ControllerViewRowChangeEventHandler ControllerViewRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ControllerViewRowChangeEventHandler ControllerViewRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ControllerViewRowChangeEventHandler ControllerViewRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ControllerViewRowChangeEventHandler ControllerViewRowDeleted;
        }
        
        public partial class ControllerViewRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal ControllerViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableControllerView = ((ControllerViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Guid ElementGUID {
                get {
                    return ((global::System.Guid)(this[this.tableControllerView.ElementGUIDColumn]));
                }
                set {
                    this[this.tableControllerView.ElementGUIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ElementPartNumber {
                get {
                    return ((string)(this[this.tableControllerView.ElementPartNumberColumn]));
                }
                set {
                    this[this.tableControllerView.ElementPartNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ElementSimpleDescription {
                get {
                    try {
                        return ((string)(this[this.tableControllerView.ElementSimpleDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ElementSimpleDescription\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ElementSimpleDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte NumberOfOutputs {
                get {
                    return ((byte)(this[this.tableControllerView.NumberOfOutputsColumn]));
                }
                set {
                    this[this.tableControllerView.NumberOfOutputsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal VoutMax {
                get {
                    return ((decimal)(this[this.tableControllerView.VoutMaxColumn]));
                }
                set {
                    this[this.tableControllerView.VoutMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal VoutMin {
                get {
                    return ((decimal)(this[this.tableControllerView.VoutMinColumn]));
                }
                set {
                    this[this.tableControllerView.VoutMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal IoutMax {
                get {
                    return ((decimal)(this[this.tableControllerView.IoutMaxColumn]));
                }
                set {
                    this[this.tableControllerView.IoutMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal IoutMin {
                get {
                    return ((decimal)(this[this.tableControllerView.IoutMinColumn]));
                }
                set {
                    this[this.tableControllerView.IoutMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal VinMin {
                get {
                    return ((decimal)(this[this.tableControllerView.VinMinColumn]));
                }
                set {
                    this[this.tableControllerView.VinMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal VinMax {
                get {
                    return ((decimal)(this[this.tableControllerView.VinMaxColumn]));
                }
                set {
                    this[this.tableControllerView.VinMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal Vref {
                get {
                    return ((decimal)(this[this.tableControllerView.VrefColumn]));
                }
                set {
                    this[this.tableControllerView.VrefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int DefaultSwitchingFreq {
                get {
                    return ((int)(this[this.tableControllerView.DefaultSwitchingFreqColumn]));
                }
                set {
                    this[this.tableControllerView.DefaultSwitchingFreqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int MinSwitchingFreq {
                get {
                    return ((int)(this[this.tableControllerView.MinSwitchingFreqColumn]));
                }
                set {
                    this[this.tableControllerView.MinSwitchingFreqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int MaxSwitchingFreq {
                get {
                    return ((int)(this[this.tableControllerView.MaxSwitchingFreqColumn]));
                }
                set {
                    this[this.tableControllerView.MaxSwitchingFreqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ControllerApplicationTypeName {
                get {
                    return ((string)(this[this.tableControllerView.ControllerApplicationTypeNameColumn]));
                }
                set {
                    this[this.tableControllerView.ControllerApplicationTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SupportExternalSoftStart {
                get {
                    return ((bool)(this[this.tableControllerView.SupportExternalSoftStartColumn]));
                }
                set {
                    this[this.tableControllerView.SupportExternalSoftStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SupportInternalSoftStart {
                get {
                    return ((bool)(this[this.tableControllerView.SupportInternalSoftStartColumn]));
                }
                set {
                    this[this.tableControllerView.SupportInternalSoftStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int InternalSoftStartTimeMin {
                get {
                    return ((int)(this[this.tableControllerView.InternalSoftStartTimeMinColumn]));
                }
                set {
                    this[this.tableControllerView.InternalSoftStartTimeMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int InternalSoftStartTimeMax {
                get {
                    return ((int)(this[this.tableControllerView.InternalSoftStartTimeMaxColumn]));
                }
                set {
                    this[this.tableControllerView.InternalSoftStartTimeMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int ExternalSoftStartTimeMax {
                get {
                    return ((int)(this[this.tableControllerView.ExternalSoftStartTimeMaxColumn]));
                }
                set {
                    this[this.tableControllerView.ExternalSoftStartTimeMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int ExternalSoftStartTimeMin {
                get {
                    return ((int)(this[this.tableControllerView.ExternalSoftStartTimeMinColumn]));
                }
                set {
                    this[this.tableControllerView.ExternalSoftStartTimeMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SupportSynchronous {
                get {
                    return ((bool)(this[this.tableControllerView.SupportSynchronousColumn]));
                }
                set {
                    this[this.tableControllerView.SupportSynchronousColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SupportNonSynchronous {
                get {
                    return ((bool)(this[this.tableControllerView.SupportNonSynchronousColumn]));
                }
                set {
                    this[this.tableControllerView.SupportNonSynchronousColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SupportInternalUVLO {
                get {
                    return ((bool)(this[this.tableControllerView.SupportInternalUVLOColumn]));
                }
                set {
                    this[this.tableControllerView.SupportInternalUVLOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SupportExternalUVLO {
                get {
                    return ((bool)(this[this.tableControllerView.SupportExternalUVLOColumn]));
                }
                set {
                    this[this.tableControllerView.SupportExternalUVLOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinGainMargin {
                get {
                    return ((decimal)(this[this.tableControllerView.MinGainMarginColumn]));
                }
                set {
                    this[this.tableControllerView.MinGainMarginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaxGainMargin {
                get {
                    return ((decimal)(this[this.tableControllerView.MaxGainMarginColumn]));
                }
                set {
                    this[this.tableControllerView.MaxGainMarginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinPhaseMargin {
                get {
                    return ((decimal)(this[this.tableControllerView.MinPhaseMarginColumn]));
                }
                set {
                    this[this.tableControllerView.MinPhaseMarginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaxPhaseMargin {
                get {
                    return ((decimal)(this[this.tableControllerView.MaxPhaseMarginColumn]));
                }
                set {
                    this[this.tableControllerView.MaxPhaseMarginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinCrossOverFreq {
                get {
                    return ((decimal)(this[this.tableControllerView.MinCrossOverFreqColumn]));
                }
                set {
                    this[this.tableControllerView.MinCrossOverFreqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaxCrossOverFreq {
                get {
                    return ((decimal)(this[this.tableControllerView.MaxCrossOverFreqColumn]));
                }
                set {
                    this[this.tableControllerView.MaxCrossOverFreqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaxOutRippleVoltage {
                get {
                    return ((decimal)(this[this.tableControllerView.MaxOutRippleVoltageColumn]));
                }
                set {
                    this[this.tableControllerView.MaxOutRippleVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinOutRippleVoltage {
                get {
                    return ((decimal)(this[this.tableControllerView.MinOutRippleVoltageColumn]));
                }
                set {
                    this[this.tableControllerView.MinOutRippleVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaxInRippleVoltage {
                get {
                    return ((decimal)(this[this.tableControllerView.MaxInRippleVoltageColumn]));
                }
                set {
                    this[this.tableControllerView.MaxInRippleVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinInRippleVoltage {
                get {
                    return ((decimal)(this[this.tableControllerView.MinInRippleVoltageColumn]));
                }
                set {
                    this[this.tableControllerView.MinInRippleVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string PackageName {
                get {
                    return ((string)(this[this.tableControllerView.PackageNameColumn]));
                }
                set {
                    this[this.tableControllerView.PackageNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short PackageArea {
                get {
                    try {
                        return ((short)(this[this.tableControllerView.PackageAreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PackageArea\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.PackageAreaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short PackageHeight {
                get {
                    try {
                        return ((short)(this[this.tableControllerView.PackageHeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PackageHeight\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.PackageHeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte PackagePinCount {
                get {
                    try {
                        return ((byte)(this[this.tableControllerView.PackagePinCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PackagePinCount\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.PackagePinCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ControllerFamilyTypeName {
                get {
                    return ((string)(this[this.tableControllerView.ControllerFamilyTypeNameColumn]));
                }
                set {
                    this[this.tableControllerView.ControllerFamilyTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ControllerControlMethodTypeName {
                get {
                    return ((string)(this[this.tableControllerView.ControllerControlMethodTypeNameColumn]));
                }
                set {
                    this[this.tableControllerView.ControllerControlMethodTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal VrefTolerance {
                get {
                    return ((decimal)(this[this.tableControllerView.VrefToleranceColumn]));
                }
                set {
                    this[this.tableControllerView.VrefToleranceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int FamilyTypeID {
                get {
                    return ((int)(this[this.tableControllerView.FamilyTypeIDColumn]));
                }
                set {
                    this[this.tableControllerView.FamilyTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool CurrentDirection {
                get {
                    return ((bool)(this[this.tableControllerView.CurrentDirectionColumn]));
                }
                set {
                    this[this.tableControllerView.CurrentDirectionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte ControlMethodTypeID {
                get {
                    return ((byte)(this[this.tableControllerView.ControlMethodTypeIDColumn]));
                }
                set {
                    this[this.tableControllerView.ControlMethodTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal FreqTol {
                get {
                    return ((decimal)(this[this.tableControllerView.FreqTolColumn]));
                }
                set {
                    this[this.tableControllerView.FreqTolColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool InternalHighSideMosFET {
                get {
                    try {
                        return ((bool)(this[this.tableControllerView.InternalHighSideMosFETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalHighSideMosFET\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalHighSideMosFETColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool InternalLowSideMosFET {
                get {
                    try {
                        return ((bool)(this[this.tableControllerView.InternalLowSideMosFETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalLowSideMosFET\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalLowSideMosFETColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte TopologyID {
                get {
                    try {
                        return ((byte)(this[this.tableControllerView.TopologyIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopologyID\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.TopologyIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Name {
                get {
                    return ((string)(this[this.tableControllerView.NameColumn]));
                }
                set {
                    this[this.tableControllerView.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinimumOutputCapacitance {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.MinimumOutputCapacitanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumOutputCapacitance\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MinimumOutputCapacitanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaximumOutputCapacitance {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.MaximumOutputCapacitanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaximumOutputCapacitance\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MaximumOutputCapacitanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinimumInputCapacitance {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.MinimumInputCapacitanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumInputCapacitance\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MinimumInputCapacitanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaximumInputCapacitance {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.MaximumInputCapacitanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaximumInputCapacitance\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MaximumInputCapacitanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinimumInductance {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.MinimumInductanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumInductance\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MinimumInductanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MaximumInductance {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.MaximumInductanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaximumInductance\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MaximumInductanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int MaximumLCFrequency {
                get {
                    try {
                        return ((int)(this[this.tableControllerView.MaximumLCFrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaximumLCFrequency\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MaximumLCFrequencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int MinimumLCFrequency {
                get {
                    try {
                        return ((int)(this[this.tableControllerView.MinimumLCFrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumLCFrequency\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MinimumLCFrequencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte MaximumDutyCycle {
                get {
                    try {
                        return ((byte)(this[this.tableControllerView.MaximumDutyCycleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaximumDutyCycle\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MaximumDutyCycleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte MinimumDutyCycle {
                get {
                    try {
                        return ((byte)(this[this.tableControllerView.MinimumDutyCycleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumDutyCycle\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MinimumDutyCycleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal SoftStartChargeCurrentMin {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.SoftStartChargeCurrentMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoftStartChargeCurrentMin\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.SoftStartChargeCurrentMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal SoftStartChargeCurrentMax {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.SoftStartChargeCurrentMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoftStartChargeCurrentMax\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.SoftStartChargeCurrentMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal SoftStartChargeCurrentNominal {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.SoftStartChargeCurrentNominalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoftStartChargeCurrentNominal\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.SoftStartChargeCurrentNominalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte ErrorAmplifierTypeID {
                get {
                    try {
                        return ((byte)(this[this.tableControllerView.ErrorAmplifierTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ErrorAmplifierTypeID\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ErrorAmplifierTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool InternalBoostRegulator {
                get {
                    try {
                        return ((bool)(this[this.tableControllerView.InternalBoostRegulatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalBoostRegulator\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalBoostRegulatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalBoostRegulatorVoltage {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalBoostRegulatorVoltageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalBoostRegulatorVoltage\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalBoostRegulatorVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalBoostDropOutVoltage {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalBoostDropOutVoltageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalBoostDropOutVoltage\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalBoostDropOutVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal OscillatorVoltageRampMin {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.OscillatorVoltageRampMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OscillatorVoltageRampMin\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.OscillatorVoltageRampMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal OscillatorVoltageRampMax {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.OscillatorVoltageRampMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OscillatorVoltageRampMax\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.OscillatorVoltageRampMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int OscillatorPulseWidthDelay {
                get {
                    try {
                        return ((int)(this[this.tableControllerView.OscillatorPulseWidthDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OscillatorPulseWidthDelay\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.OscillatorPulseWidthDelayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal BiasVoltage {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.BiasVoltageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BiasVoltage\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.BiasVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int ErrorAmpGainBandwidthFrequency {
                get {
                    try {
                        return ((int)(this[this.tableControllerView.ErrorAmpGainBandwidthFrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ErrorAmpGainBandwidthFrequency\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ErrorAmpGainBandwidthFrequencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte ErrorAmpOpenLoopGain {
                get {
                    try {
                        return ((byte)(this[this.tableControllerView.ErrorAmpOpenLoopGainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ErrorAmpOpenLoopGain\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ErrorAmpOpenLoopGainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal BiasCurrent {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.BiasCurrentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BiasCurrent\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.BiasCurrentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AmplifierTypeName {
                get {
                    return ((string)(this[this.tableControllerView.AmplifierTypeNameColumn]));
                }
                set {
                    this[this.tableControllerView.AmplifierTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short Area {
                get {
                    try {
                        return ((short)(this[this.tableControllerView.AreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.AreaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short Height {
                get {
                    try {
                        return ((short)(this[this.tableControllerView.HeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Height\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.HeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal TypicalWorstCaseLoss {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.TypicalWorstCaseLossColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TypicalWorstCaseLoss\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.TypicalWorstCaseLossColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal Cost1K {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.Cost1KColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Cost1K\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.Cost1KColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal Cost1M {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.Cost1MColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Cost1M\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.Cost1MColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short TemperatureAmbMin {
                get {
                    try {
                        return ((short)(this[this.tableControllerView.TemperatureAmbMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TemperatureAmbMin\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.TemperatureAmbMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short TemperatureAmbMax {
                get {
                    try {
                        return ((short)(this[this.tableControllerView.TemperatureAmbMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TemperatureAmbMax\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.TemperatureAmbMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal LineRegulation {
                get {
                    return ((decimal)(this[this.tableControllerView.LineRegulationColumn]));
                }
                set {
                    this[this.tableControllerView.LineRegulationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal LoadRegulation {
                get {
                    return ((decimal)(this[this.tableControllerView.LoadRegulationColumn]));
                }
                set {
                    this[this.tableControllerView.LoadRegulationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int MinimumControllableOnTime {
                get {
                    try {
                        return ((int)(this[this.tableControllerView.MinimumControllableOnTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumControllableOnTime\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.MinimumControllableOnTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal ExternalUVLOMaxStop {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.ExternalUVLOMaxStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalUVLOMaxStop\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ExternalUVLOMaxStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal ExternalUVLONomStop {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.ExternalUVLONomStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalUVLONomStop\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ExternalUVLONomStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal ExternalUVLOMinStop {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.ExternalUVLOMinStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalUVLOMinStop\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ExternalUVLOMinStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal ExternalUVLOMaxStart {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.ExternalUVLOMaxStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalUVLOMaxStart\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ExternalUVLOMaxStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal ExternalUVLONomStart {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.ExternalUVLONomStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalUVLONomStart\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ExternalUVLONomStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal ExternalUVLOMinStart {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.ExternalUVLOMinStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalUVLOMinStart\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.ExternalUVLOMinStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalUVLOMaxStop {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalUVLOMaxStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalUVLOMaxStop\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalUVLOMaxStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalUVLONomStop {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalUVLONomStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalUVLONomStop\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalUVLONomStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalUVLOMinStop {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalUVLOMinStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalUVLOMinStop\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalUVLOMinStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalUVLOMaxStart {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalUVLOMaxStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalUVLOMaxStart\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalUVLOMaxStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalUVLONomStart {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalUVLONomStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalUVLONomStart\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalUVLONomStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal InternalUVLOMinStart {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.InternalUVLOMinStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternalUVLOMinStart\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.InternalUVLOMinStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal CurrentLimitThresholdMin {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.CurrentLimitThresholdMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentLimitThresholdMin\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.CurrentLimitThresholdMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal CurrentLimitThresholdNom {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.CurrentLimitThresholdNomColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentLimitThresholdNom\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.CurrentLimitThresholdNomColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal CurrentLimitThresholdMax {
                get {
                    try {
                        return ((decimal)(this[this.tableControllerView.CurrentLimitThresholdMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentLimitThresholdMax\' in table \'ControllerView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControllerView.CurrentLimitThresholdMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte NumberOfPhases {
                get {
                    return ((byte)(this[this.tableControllerView.NumberOfPhasesColumn]));
                }
                set {
                    this[this.tableControllerView.NumberOfPhasesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool ElementNotRecommendForNewDesign {
                get {
                    return ((bool)(this[this.tableControllerView.ElementNotRecommendForNewDesignColumn]));
                }
                set {
                    this[this.tableControllerView.ElementNotRecommendForNewDesignColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsElementSimpleDescriptionNull() {
                return this.IsNull(this.tableControllerView.ElementSimpleDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetElementSimpleDescriptionNull() {
                this[this.tableControllerView.ElementSimpleDescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsPackageAreaNull() {
                return this.IsNull(this.tableControllerView.PackageAreaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetPackageAreaNull() {
                this[this.tableControllerView.PackageAreaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsPackageHeightNull() {
                return this.IsNull(this.tableControllerView.PackageHeightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetPackageHeightNull() {
                this[this.tableControllerView.PackageHeightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsPackagePinCountNull() {
                return this.IsNull(this.tableControllerView.PackagePinCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetPackagePinCountNull() {
                this[this.tableControllerView.PackagePinCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalHighSideMosFETNull() {
                return this.IsNull(this.tableControllerView.InternalHighSideMosFETColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalHighSideMosFETNull() {
                this[this.tableControllerView.InternalHighSideMosFETColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalLowSideMosFETNull() {
                return this.IsNull(this.tableControllerView.InternalLowSideMosFETColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalLowSideMosFETNull() {
                this[this.tableControllerView.InternalLowSideMosFETColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsTopologyIDNull() {
                return this.IsNull(this.tableControllerView.TopologyIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetTopologyIDNull() {
                this[this.tableControllerView.TopologyIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMinimumOutputCapacitanceNull() {
                return this.IsNull(this.tableControllerView.MinimumOutputCapacitanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMinimumOutputCapacitanceNull() {
                this[this.tableControllerView.MinimumOutputCapacitanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMaximumOutputCapacitanceNull() {
                return this.IsNull(this.tableControllerView.MaximumOutputCapacitanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMaximumOutputCapacitanceNull() {
                this[this.tableControllerView.MaximumOutputCapacitanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMinimumInputCapacitanceNull() {
                return this.IsNull(this.tableControllerView.MinimumInputCapacitanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMinimumInputCapacitanceNull() {
                this[this.tableControllerView.MinimumInputCapacitanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMaximumInputCapacitanceNull() {
                return this.IsNull(this.tableControllerView.MaximumInputCapacitanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMaximumInputCapacitanceNull() {
                this[this.tableControllerView.MaximumInputCapacitanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMinimumInductanceNull() {
                return this.IsNull(this.tableControllerView.MinimumInductanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMinimumInductanceNull() {
                this[this.tableControllerView.MinimumInductanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMaximumInductanceNull() {
                return this.IsNull(this.tableControllerView.MaximumInductanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMaximumInductanceNull() {
                this[this.tableControllerView.MaximumInductanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMaximumLCFrequencyNull() {
                return this.IsNull(this.tableControllerView.MaximumLCFrequencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMaximumLCFrequencyNull() {
                this[this.tableControllerView.MaximumLCFrequencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMinimumLCFrequencyNull() {
                return this.IsNull(this.tableControllerView.MinimumLCFrequencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMinimumLCFrequencyNull() {
                this[this.tableControllerView.MinimumLCFrequencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMaximumDutyCycleNull() {
                return this.IsNull(this.tableControllerView.MaximumDutyCycleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMaximumDutyCycleNull() {
                this[this.tableControllerView.MaximumDutyCycleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMinimumDutyCycleNull() {
                return this.IsNull(this.tableControllerView.MinimumDutyCycleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMinimumDutyCycleNull() {
                this[this.tableControllerView.MinimumDutyCycleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsSoftStartChargeCurrentMinNull() {
                return this.IsNull(this.tableControllerView.SoftStartChargeCurrentMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetSoftStartChargeCurrentMinNull() {
                this[this.tableControllerView.SoftStartChargeCurrentMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsSoftStartChargeCurrentMaxNull() {
                return this.IsNull(this.tableControllerView.SoftStartChargeCurrentMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetSoftStartChargeCurrentMaxNull() {
                this[this.tableControllerView.SoftStartChargeCurrentMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsSoftStartChargeCurrentNominalNull() {
                return this.IsNull(this.tableControllerView.SoftStartChargeCurrentNominalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetSoftStartChargeCurrentNominalNull() {
                this[this.tableControllerView.SoftStartChargeCurrentNominalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsErrorAmplifierTypeIDNull() {
                return this.IsNull(this.tableControllerView.ErrorAmplifierTypeIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetErrorAmplifierTypeIDNull() {
                this[this.tableControllerView.ErrorAmplifierTypeIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalBoostRegulatorNull() {
                return this.IsNull(this.tableControllerView.InternalBoostRegulatorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalBoostRegulatorNull() {
                this[this.tableControllerView.InternalBoostRegulatorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalBoostRegulatorVoltageNull() {
                return this.IsNull(this.tableControllerView.InternalBoostRegulatorVoltageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalBoostRegulatorVoltageNull() {
                this[this.tableControllerView.InternalBoostRegulatorVoltageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalBoostDropOutVoltageNull() {
                return this.IsNull(this.tableControllerView.InternalBoostDropOutVoltageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalBoostDropOutVoltageNull() {
                this[this.tableControllerView.InternalBoostDropOutVoltageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsOscillatorVoltageRampMinNull() {
                return this.IsNull(this.tableControllerView.OscillatorVoltageRampMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetOscillatorVoltageRampMinNull() {
                this[this.tableControllerView.OscillatorVoltageRampMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsOscillatorVoltageRampMaxNull() {
                return this.IsNull(this.tableControllerView.OscillatorVoltageRampMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetOscillatorVoltageRampMaxNull() {
                this[this.tableControllerView.OscillatorVoltageRampMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsOscillatorPulseWidthDelayNull() {
                return this.IsNull(this.tableControllerView.OscillatorPulseWidthDelayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetOscillatorPulseWidthDelayNull() {
                this[this.tableControllerView.OscillatorPulseWidthDelayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsBiasVoltageNull() {
                return this.IsNull(this.tableControllerView.BiasVoltageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetBiasVoltageNull() {
                this[this.tableControllerView.BiasVoltageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsErrorAmpGainBandwidthFrequencyNull() {
                return this.IsNull(this.tableControllerView.ErrorAmpGainBandwidthFrequencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetErrorAmpGainBandwidthFrequencyNull() {
                this[this.tableControllerView.ErrorAmpGainBandwidthFrequencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsErrorAmpOpenLoopGainNull() {
                return this.IsNull(this.tableControllerView.ErrorAmpOpenLoopGainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetErrorAmpOpenLoopGainNull() {
                this[this.tableControllerView.ErrorAmpOpenLoopGainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsBiasCurrentNull() {
                return this.IsNull(this.tableControllerView.BiasCurrentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetBiasCurrentNull() {
                this[this.tableControllerView.BiasCurrentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsAreaNull() {
                return this.IsNull(this.tableControllerView.AreaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetAreaNull() {
                this[this.tableControllerView.AreaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsHeightNull() {
                return this.IsNull(this.tableControllerView.HeightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetHeightNull() {
                this[this.tableControllerView.HeightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsTypicalWorstCaseLossNull() {
                return this.IsNull(this.tableControllerView.TypicalWorstCaseLossColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetTypicalWorstCaseLossNull() {
                this[this.tableControllerView.TypicalWorstCaseLossColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsCost1KNull() {
                return this.IsNull(this.tableControllerView.Cost1KColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetCost1KNull() {
                this[this.tableControllerView.Cost1KColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsCost1MNull() {
                return this.IsNull(this.tableControllerView.Cost1MColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetCost1MNull() {
                this[this.tableControllerView.Cost1MColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsTemperatureAmbMinNull() {
                return this.IsNull(this.tableControllerView.TemperatureAmbMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetTemperatureAmbMinNull() {
                this[this.tableControllerView.TemperatureAmbMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsTemperatureAmbMaxNull() {
                return this.IsNull(this.tableControllerView.TemperatureAmbMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetTemperatureAmbMaxNull() {
                this[this.tableControllerView.TemperatureAmbMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsMinimumControllableOnTimeNull() {
                return this.IsNull(this.tableControllerView.MinimumControllableOnTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetMinimumControllableOnTimeNull() {
                this[this.tableControllerView.MinimumControllableOnTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsExternalUVLOMaxStopNull() {
                return this.IsNull(this.tableControllerView.ExternalUVLOMaxStopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetExternalUVLOMaxStopNull() {
                this[this.tableControllerView.ExternalUVLOMaxStopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsExternalUVLONomStopNull() {
                return this.IsNull(this.tableControllerView.ExternalUVLONomStopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetExternalUVLONomStopNull() {
                this[this.tableControllerView.ExternalUVLONomStopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsExternalUVLOMinStopNull() {
                return this.IsNull(this.tableControllerView.ExternalUVLOMinStopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetExternalUVLOMinStopNull() {
                this[this.tableControllerView.ExternalUVLOMinStopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsExternalUVLOMaxStartNull() {
                return this.IsNull(this.tableControllerView.ExternalUVLOMaxStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetExternalUVLOMaxStartNull() {
                this[this.tableControllerView.ExternalUVLOMaxStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsExternalUVLONomStartNull() {
                return this.IsNull(this.tableControllerView.ExternalUVLONomStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetExternalUVLONomStartNull() {
                this[this.tableControllerView.ExternalUVLONomStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsExternalUVLOMinStartNull() {
                return this.IsNull(this.tableControllerView.ExternalUVLOMinStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetExternalUVLOMinStartNull() {
                this[this.tableControllerView.ExternalUVLOMinStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalUVLOMaxStopNull() {
                return this.IsNull(this.tableControllerView.InternalUVLOMaxStopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalUVLOMaxStopNull() {
                this[this.tableControllerView.InternalUVLOMaxStopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalUVLONomStopNull() {
                return this.IsNull(this.tableControllerView.InternalUVLONomStopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalUVLONomStopNull() {
                this[this.tableControllerView.InternalUVLONomStopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalUVLOMinStopNull() {
                return this.IsNull(this.tableControllerView.InternalUVLOMinStopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalUVLOMinStopNull() {
                this[this.tableControllerView.InternalUVLOMinStopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalUVLOMaxStartNull() {
                return this.IsNull(this.tableControllerView.InternalUVLOMaxStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalUVLOMaxStartNull() {
                this[this.tableControllerView.InternalUVLOMaxStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalUVLONomStartNull() {
                return this.IsNull(this.tableControllerView.InternalUVLONomStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalUVLONomStartNull() {
                this[this.tableControllerView.InternalUVLONomStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsInternalUVLOMinStartNull() {
                return this.IsNull(this.tableControllerView.InternalUVLOMinStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetInternalUVLOMinStartNull() {
                this[this.tableControllerView.InternalUVLOMinStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsCurrentLimitThresholdMinNull() {
                return this.IsNull(this.tableControllerView.CurrentLimitThresholdMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetCurrentLimitThresholdMinNull() {
                this[this.tableControllerView.CurrentLimitThresholdMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsCurrentLimitThresholdNomNull() {
                return this.IsNull(this.tableControllerView.CurrentLimitThresholdNomColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetCurrentLimitThresholdNomNull() {
                this[this.tableControllerView.CurrentLimitThresholdNomColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsCurrentLimitThresholdMaxNull() {
                return this.IsNull(this.tableControllerView.CurrentLimitThresholdMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetCurrentLimitThresholdMaxNull() {
                this[this.tableControllerView.CurrentLimitThresholdMaxColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public class ControllerViewRowChangeEvent : global::System.EventArgs {
            
            private ControllerViewRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ControllerViewRowChangeEvent(ControllerViewRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ControllerViewRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
