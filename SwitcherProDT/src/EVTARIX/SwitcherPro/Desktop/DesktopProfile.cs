/*
 * Backs the desktop program's user profile with two stores: persisted application settings and the
 * in-process HttpRuntime.Cache. Most properties read straight from Settings.Default and save on
 * every write, so a change survives a restart; a few setters leave saving to a later Save. The
 * selected design id ties the two stores together. Its setter asks DesignEngine whether the design
 * is an EVM, and RemoveCachedObjects builds cache keys from it. Folder ids are filled in on first
 * read from a lookup keyed by GetUser.
 */
using System.Collections.Generic;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets.Utilities;
using System.Globalization;
using System.Web;
using EVTARIX.SwitcherPro.Desktop.Properties;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// A static instance is created once, when the type is first used, and GetProfileInstace hands
    /// it out. The class still has a public default constructor, so other instances can exist, and
    /// they all share the same Settings.Default.
    /// </summary>
    public class DesktopProfile : IProfile
    {
        static DesktopProfile()
        {
            if (_instance == null)
            {
                _instance = new DesktopProfile(); 
            }
        }
        static DesktopProfile _instance;

        #region IProfile Members

        /// <summary>
        /// Returns the shared static instance rather than this; SelectedFolderID and
        /// MyDesignRootFolderID go through it to read GetUser.
        /// </summary>
        public IProfile GetProfileInstace()
        {
            return _instance;
        }

        /// <summary>
        /// Returns the same fixed identifier string on every call; it is the user key passed to the
        /// folder lookup.
        /// </summary>
        public string GetUser
        {
            get { return "3e6c9e6c-7fa7-4ed9-9418-bf333f95a634"; }
        }

        /// <summary>
        /// Resets the listed settings to their starting values and saves once at the end. Settings
        /// not named here, such as NewlyCreatedDesignName, NewlyCreatedDesignID and
        /// MyDesignRootFolderID, keep their values. HttpRuntime.Cache is not touched;
        /// RemoveCachedObjects does that.
        /// </summary>
        public void ClearCache()
        {
            Settings.Default.LoopResponseCheckTotalGain = true;
            // Zero stands for no selected design, and the DesignIDSelected getter treats it that
            // way.
            Settings.Default.DesignIDSelected = 0;
            Settings.Default.DesignIDSelectedIsEVM = true;
            Settings.Default.LoopResponseCheckPowerStagePhase = true;
            Settings.Default.LoopResponseCheckTotalPhase = true;
            Settings.Default.EfficiencyShowVinMin = true; 
            Settings.Default.LoopResponseErrAmpGain = false;
            Settings.Default.LoopResponseCheckCompGain = false;
            Settings.Default.LoopResponseCheckPowerStageGain = true; 
            Settings.Default.LoopResponseCheckCompPhase = false; 
            Settings.Default.EfficiencyShowVinMax = true;
            // Zero makes the SelectedFolderID getter look the folder up again on its next read.
            Settings.Default.SelectedFolderID = 0;
            Settings.Default.DesignName = "";
            Settings.Default.EfficiencyShowPointLabels = true; 
            Settings.Default.ShowWizardAtStartUp = true; 
            Settings.Default.DesignUpdated = 0; 
            Settings.Default.SelectedLibraryIndex = 0;
            Settings.Default.SelectedRepository = "SystemParts";

            Settings.Default.Save();
        }

        /// <summary>
        /// Drops every cached entry for the currently selected design id, so the next reader
        /// reloads from the database. Keys are a prefix plus the id, some with a channel suffix;
        /// for id 42 it removes "Schematic42", "LoopResponseCurves42Ch1", "Design_42_ElementTable"
        /// and so on. Only the selected id is cleared, so it has to run while that design is still
        /// selected. Removing an absent key does nothing.
        /// </summary>
        public void RemoveCachedObjects()
        {            
            // The id is read through Program.MainWindow.UserProfile, not this instance. This first
            // key uses the default int-to-string conversion, while the rest use the
            // invariant-culture form, so both spellings are removed.
            HttpRuntime.Cache.Remove("DesignObject" + Program.MainWindow.UserProfile.DesignIDSelected);
            string strIndex = Program.MainWindow.UserProfile.DesignIDSelected.ToString(CultureInfo.InvariantCulture);
            HttpRuntime.Cache.Remove("DesignObject" + strIndex);
            HttpRuntime.Cache.Remove("Schematic" + strIndex);
            HttpRuntime.Cache.Remove("Analysis" + strIndex);
            HttpRuntime.Cache.Remove("Stress" + strIndex);
            HttpRuntime.Cache.Remove("LoopResponseCurves" + strIndex);
            HttpRuntime.Cache.Remove("LoopResponseCurves" + strIndex + "Ch0");
            HttpRuntime.Cache.Remove("LoopResponseCurves" + strIndex + "Ch1");
            HttpRuntime.Cache.Remove("EfficiencyData" + strIndex);
            HttpRuntime.Cache.Remove("EfficiencyData" + strIndex + "Ch0");
            HttpRuntime.Cache.Remove("EfficiencyData" + strIndex + "Ch1");
            HttpRuntime.Cache.Remove("DesignInfo" + strIndex);
            HttpRuntime.Cache.Remove("DesignInfoReadOnly" + strIndex);
            HttpRuntime.Cache.Remove("BillOfMaterials" + strIndex);
            HttpRuntime.Cache.Remove("LayoutInfo" + strIndex);
            // Same key that DesignMessagesControl.LoadGrid reads, so the messages grid reloads
            // after this call.
            HttpRuntime.Cache.Remove("DesignMessages" + strIndex);
            HttpRuntime.Cache.Remove("DesignInput" + strIndex);

            string x = "Design_" + strIndex + "_ElementTable";
            HttpRuntime.Cache.Remove(x);
        }

        /// <summary>
        /// Reads from the process-wide cache rather than from Settings, so values do not survive a
        /// restart; a missing or evicted key gives null.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            return HttpRuntime.Cache[propertyName];
        }

        /// <summary>
        /// Insert replaces any entry already stored under the key and sets no expiration; the cache
        /// rejects a null value with an exception.
        /// </summary>
        public void SetPropertyValue(string propertyName, object propertyValue)
        {
            HttpRuntime.Cache.Insert(propertyName, propertyValue);
        }

        /// <summary>
        /// Like most properties below, it wraps one Settings.Default entry and saves on every set,
        /// writing the user settings at once.
        /// </summary>
        public bool EfficiencyShowPointLabels
        {
            get
            {
                return Settings.Default.EfficiencyShowPointLabels;
            }
            set
            {
                Settings.Default.EfficiencyShowPointLabels = value;
                Settings.Default.Save();
            }
        }

        public bool LoopResponseCheckTotalGain
        {
            get
            {
                return Settings.Default.LoopResponseCheckTotalGain;
            }
            set
            {
                Settings.Default.LoopResponseCheckTotalGain = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Read-only here; it changes only through the DesignIDSelected setter, that getter's zero
        /// case, and ClearCache.
        /// </summary>
        public bool DesignIDSelectedIsEVM
        {
            get
            {
                return Settings.Default.DesignIDSelectedIsEVM;
            }
        }

        /// <summary>
        /// This setter does not call Save, so the value persists only if another property or
        /// ClearCache saves later.
        /// </summary>
        public string NewlyCreatedDesignName
        {
            get
            {
                return Settings.Default.NewlyCreatedDesignName;
            }
            set
            {
                Settings.Default.NewlyCreatedDesignName = value;
            }
        }

        /// <summary>
        /// Also not saved on set; see NewlyCreatedDesignName.
        /// </summary>
        public int NewlyCreatedDesignID
        {
            get
            {
                return Settings.Default.NewlyCreatedDesignID;
            }
            set
            {
                Settings.Default.NewlyCreatedDesignID = value;
            }
        }
        public int DesignIDSelected
        {
            get
            {
                int designIDSelected = Settings.Default.DesignIDSelected;
                // With no selection, the EVM flag is forced back to true and saved, so a plain
                // read can write the settings file.
                if (designIDSelected == 0)
                {
                    Settings.Default.DesignIDSelectedIsEVM = true;
                    Settings.Default.Save();
                    return 0;
                }
                else
                {
                    return designIDSelected;
                }
            }

            set
            {
                // The EVM flag is computed from the new id before the id is stored, and one Save
                // persists both together. Setting 0 still asks the engine.
                DesignEngine engine = new DesignEngine();
                Settings.Default.DesignIDSelectedIsEVM = engine.isDesignEVM(value);
                Settings.Default.DesignIDSelected = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Always grants the netlist feature in this profile.
        /// </summary>
        public bool HasAccessToNetlistFeature()
        {           
            return true;
        }

        public int DesignUpdated
        {
            get
            {
                return Settings.Default.DesignUpdated;
            }
            set
            {
                Settings.Default.DesignUpdated = value;
                Settings.Default.Save();
            }
        }
        public bool LoopResponseCheckPowerStagePhase
        {
            get
            {
                return Settings.Default.LoopResponseCheckPowerStagePhase;
            }
            set
            {
                Settings.Default.LoopResponseCheckPowerStagePhase = value;
                Settings.Default.Save();
            }
        }
        public bool LoopResponseCheckTotalPhase
        {
            get
            {
                return Settings.Default.LoopResponseCheckTotalPhase;
            }
            set
            {
                Settings.Default.LoopResponseCheckTotalPhase = value;
                Settings.Default.Save();
            }
        }        
        public bool EfficiencyShowVinMin
        {
            get
            {
                return Settings.Default.EfficiencyShowVinMin;
            }
            set
            {
                Settings.Default.EfficiencyShowVinMin = value;
                Settings.Default.Save();
            }
        }       
        public bool LoopResponseErrAmpGain
        {
            get
            {
                return Settings.Default.LoopResponseErrAmpGain;
            }
            set
            {
                Settings.Default.LoopResponseErrAmpGain = value;
                Settings.Default.Save();
            }
        }
        public bool LoopResponseCheckCompGain
        {
            get
            {
                return Settings.Default.LoopResponseCheckCompGain;
            }
            set
            {
                Settings.Default.LoopResponseCheckCompGain = value;
                Settings.Default.Save();
            }
        }
        public bool LoopResponseCheckPowerStageGain
        {
            get
            {
                return Settings.Default.LoopResponseCheckPowerStageGain;
            }
            set
            {
                Settings.Default.LoopResponseCheckPowerStageGain = value;
                Settings.Default.Save();
            }
        }       
        public bool LoopResponseCheckCompPhase
        {
            get
            {
                return Settings.Default.LoopResponseCheckCompPhase;
            }
            set
            {
                Settings.Default.LoopResponseCheckCompPhase = value;
                Settings.Default.Save();
            }
        }       
        public bool EfficiencyShowVinMax
        {
            get
            {
                return Settings.Default.EfficiencyShowVinMax;
            }
            set
            {
                Settings.Default.EfficiencyShowVinMax = value;
                Settings.Default.Save();
            }
        }
        public int SelectedFolderID
        {
            get
            {
                // Zero is treated as unset: the first read looks up the user's design folder id
                // through MyDesignFolderId with GetUser and saves it, so later reads skip the
                // lookup. Setting 0 makes the next read repeat it.
                if (Settings.Default.SelectedFolderID == 0)
                {
                    Settings.Default.SelectedFolderID = EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.MyDesignFolderId(GetProfileInstace().GetUser);
                    Settings.Default.Save();
                }
                return Settings.Default.SelectedFolderID;
            }
            set
            {
                Settings.Default.SelectedFolderID = value;
                Settings.Default.Save();
            }
        } 
       
        /// <summary>
        /// Write-only, and not saved on set.
        /// </summary>
        public bool SetControlsDirty
        {
            set
            {
                Settings.Default.SetControlsDirty = value;
            }
        }
        public int MyDesignRootFolderID
        {
            get
            {
                // Filled the same way as SelectedFolderID, from the same lookup and the same user
                // key.
                if (Settings.Default.MyDesignRootFolderID == 0)
                {
                    Settings.Default.MyDesignRootFolderID = EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.MyDesignFolderId(GetProfileInstace().GetUser);
                    Settings.Default.Save();
                }
                return Settings.Default.MyDesignRootFolderID;
            }
            set
            {
                Settings.Default.MyDesignRootFolderID = value;
                Settings.Default.Save();
            }
        }
        public string DesignName
        {
            get
            {
                return Settings.Default.DesignName;
            }
            set
            {
                Settings.Default.DesignName = value;
                Settings.Default.Save();
            }
        }
        public bool ShowWizardAtStartUp
        {
            get
            {
                return Settings.Default.ShowWizardAtStartUp;
            }
            set
            {
                Settings.Default.ShowWizardAtStartUp = value;
                Settings.Default.Save();
            }
        }
        public int SelectedLibraryIndex
        {
            get
            {
                return Settings.Default.SelectedLibraryIndex;
            }
            set
            {
                Settings.Default.SelectedLibraryIndex = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// ClearCache resets this to "SystemParts" and SelectedLibraryIndex to 0.
        /// </summary>
        public string SelectedRepository
        {
            get
            {
                return Settings.Default.SelectedRepository;
            }
            set
            {
                Settings.Default.SelectedRepository = value;
                Settings.Default.Save(); 
            }
        }
       
        #endregion
    }
}
