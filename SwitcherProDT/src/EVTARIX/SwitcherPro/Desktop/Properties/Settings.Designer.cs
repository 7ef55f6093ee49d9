namespace EVTARIX.SwitcherPro.Desktop.Properties {
    
    
    // The user settings of the desktop program. PropertyChanged reports each change by the
    // property's name ("DesignIDSelected", "DesignUpdated", "NewlyCreatedDesignID", "SetControlsDirty", ...).
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EfficiencyShowPointLabels {
            get {
                return ((bool)(this["EfficiencyShowPointLabels"]));
            }
            set {
                this["EfficiencyShowPointLabels"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EfficiencyShowVinMin {
            get {
                return ((bool)(this["EfficiencyShowVinMin"]));
            }
            set {
                this["EfficiencyShowVinMin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EfficiencyShowVinMax {
            get {
                return ((bool)(this["EfficiencyShowVinMax"]));
            }
            set {
                this["EfficiencyShowVinMax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LoopResponseCheckTotalGain {
            get {
                return ((bool)(this["LoopResponseCheckTotalGain"]));
            }
            set {
                this["LoopResponseCheckTotalGain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LoopResponseCheckTotalPhase {
            get {
                return ((bool)(this["LoopResponseCheckTotalPhase"]));
            }
            set {
                this["LoopResponseCheckTotalPhase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LoopResponseCheckPowerStageGain {
            get {
                return ((bool)(this["LoopResponseCheckPowerStageGain"]));
            }
            set {
                this["LoopResponseCheckPowerStageGain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LoopResponseCheckPowerStagePhase {
            get {
                return ((bool)(this["LoopResponseCheckPowerStagePhase"]));
            }
            set {
                this["LoopResponseCheckPowerStagePhase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoopResponseCheckCompGain {
            get {
                return ((bool)(this["LoopResponseCheckCompGain"]));
            }
            set {
                this["LoopResponseCheckCompGain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoopResponseCheckCompPhase {
            get {
                return ((bool)(this["LoopResponseCheckCompPhase"]));
            }
            set {
                this["LoopResponseCheckCompPhase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoopResponseErrAmpGain {
            get {
                return ((bool)(this["LoopResponseErrAmpGain"]));
            }
            set {
                this["LoopResponseErrAmpGain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DesignIDSelected {
            get {
                return ((int)(this["DesignIDSelected"]));
            }
            set {
                this["DesignIDSelected"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DesignIDSelectedIsEVM {
            get {
                return ((bool)(this["DesignIDSelectedIsEVM"]));
            }
            set {
                this["DesignIDSelectedIsEVM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DesignName {
            get {
                return ((string)(this["DesignName"]));
            }
            set {
                this["DesignName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DesignUpdated {
            get {
                return ((int)(this["DesignUpdated"]));
            }
            set {
                this["DesignUpdated"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NewlyCreatedDesignID {
            get {
                return ((int)(this["NewlyCreatedDesignID"]));
            }
            set {
                this["NewlyCreatedDesignID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NewlyCreatedDesignName {
            get {
                return ((string)(this["NewlyCreatedDesignName"]));
            }
            set {
                this["NewlyCreatedDesignName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SelectedFolderID {
            get {
                return ((int)(this["SelectedFolderID"]));
            }
            set {
                this["SelectedFolderID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MyDesignRootFolderID {
            get {
                return ((int)(this["MyDesignRootFolderID"]));
            }
            set {
                this["MyDesignRootFolderID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SelectedLibraryIndex {
            get {
                return ((int)(this["SelectedLibraryIndex"]));
            }
            set {
                this["SelectedLibraryIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SystemParts")]
        public string SelectedRepository {
            get {
                return ((string)(this["SelectedRepository"]));
            }
            set {
                this["SelectedRepository"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowWizardAtStartUp {
            get {
                return ((bool)(this["ShowWizardAtStartUp"]));
            }
            set {
                this["ShowWizardAtStartUp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SetControlsDirty {
            get {
                return ((bool)(this["SetControlsDirty"]));
            }
            set {
                this["SetControlsDirty"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MSI_FILE_FULLPATH {
            get {
                return ((string)(this["MSI_FILE_FULLPATH"]));
            }
            set {
                this["MSI_FILE_FULLPATH"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MSI_CHECKSUM {
            get {
                return ((string)(this["MSI_CHECKSUM"]));
            }
            set {
                this["MSI_CHECKSUM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0.0.0")]
        public string MSI_INSTALLER_VERSION {
            get {
                return ((string)(this["MSI_INSTALLER_VERSION"]));
            }
            set {
                this["MSI_INSTALLER_VERSION"] = value;
            }
        }
    }
}
