/*
 * Implements IProfile for the desktop build. Lasting user preferences are stored in
 * Properties.Settings.Default, and per-design objects are stored in HttpRuntime.Cache. Most
 * property setters write the setting and save at once. A few read-modify-write getters fill in a
 * missing value on first read. The folder-id getters turn GetUser into a folder id through
 * Utilities.MyDesignFolderId. ClearCache restores the stored preferences to fixed defaults, and
 * RemoveCachedObjects drops the cache entries of the selected design, so the two methods reset
 * different stores.
 */
using SwitcherPro.BusinessLayer.Design;
using System.Collections.Generic;
using SwitcherPro2008.DataSets.Utilities;
using SwitcherPro.Global;
using SwitcherPro.Dialogs;
using System.Web;
using System.Windows.Forms;
using SwitcherPro;

namespace SwitcherProDT
{
    public class DesktopProfile : IProfile
    {
        /// <summary>
        /// The shared instance that GetProfileInstace returns. The static constructor creates it
        /// before the type is first used.
        /// </summary>
        static DesktopProfile _instance;
        static DesktopProfile()
        {
            if (_instance == null)
            {
                _instance = new DesktopProfile();
            }

        }

        /// <summary>
        /// Returns the static instance whichever object it is called on. All state is held in the
        /// settings and the cache, so any other instance reads and writes the same values.
        /// </summary>
        public IProfile GetProfileInstace()
        {
            
            return _instance;

        }

        public string GetUser
        {
            get
            {
                // Returns the same constant string on every call. SelectedFolderID and
                // MyDesignRootFolderID pass it to Utilities.MyDesignFolderId to find the folder.
                return "3e6c9e6c-7fa7-4ed9-9418-bf333f95a634";
            }
        }

        /// <summary>
        /// Writes fixed defaults and saves once at the end. For the loop response, total gain,
        /// total phase, power stage gain and power stage phase are turned on, and the error-amp and
        /// compensation curves are turned off. This matches the starting checkbox states in
        /// WhatIfLeftView. SelectedFolderID and DesignIDSelected are set to 0, so their getters
        /// work them out again on the next read. MyDesignRootFolderID, NewlyCreatedDesignName,
        /// NewlyCreatedDesignID and SetControlsDirty are left unchanged.
        /// </summary>
        public void ClearCache()
        {
            Properties.Settings.Default.LoopResponseCheckTotalGain = true;
            Properties.Settings.Default.DesignIDSelected = 0;
            Properties.Settings.Default.DesignIDSelectedIsEVM = true;
            Properties.Settings.Default.LoopResponseCheckPowerStagePhase = true;
            Properties.Settings.Default.LoopResponseCheckTotalPhase = true;
            Properties.Settings.Default.EfficiencyShowVinMin = true;
            Properties.Settings.Default.LoopResponseErrAmpGain = false;
            Properties.Settings.Default.LoopResponseCheckCompGain = false;
            Properties.Settings.Default.LoopResponseCheckPowerStageGain = true;
            Properties.Settings.Default.LoopResponseCheckCompPhase = false;
            Properties.Settings.Default.EfficiencyShowVinMax = true;
            Properties.Settings.Default.SelectedFolderID = 0;
            Properties.Settings.Default.DesignName = "";
            Properties.Settings.Default.EfficiencyShowPointLabels = true;
            Properties.Settings.Default.ShowWizardAtStartUp = true;
            Properties.Settings.Default.DesignUpdated = 0;
            Properties.Settings.Default.SelectedLibraryIndex = 0;
            Properties.Settings.Default.SelectedRepository = "SystemParts";
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Removes the cache entries of the selected design, taking the id from
        /// Program.MainWindow.UserProfile rather than from this object. Each key is a prefix
        /// followed by the id, and some get a Ch0 or Ch1 suffix for each channel. For example, id
        /// 42 gives "Analysis42", "EfficiencyData42Ch1" and "Design_42_ElementTable". Removing a
        /// key that is not present does nothing, so a design with a single channel is handled
        /// without special cases.
        /// </summary>
        public void RemoveCachedObjects()
        {
            HttpRuntime.Cache.Remove("DesignObject" + Program.MainWindow.UserProfile.DesignIDSelected);

            // Using the invariant culture keeps the digits in the key the same whatever the
            // current thread culture is.
            var designid = Program.MainWindow.UserProfile.DesignIDSelected.ToString(System.Globalization.CultureInfo.InvariantCulture);
            HttpRuntime.Cache.Remove("DesignObject" + designid);
            HttpRuntime.Cache.Remove("Schematic" + designid);
            HttpRuntime.Cache.Remove("Analysis" + designid);
            HttpRuntime.Cache.Remove("Stress" + designid);
            HttpRuntime.Cache.Remove("LoopResponseCurves" + designid);
            HttpRuntime.Cache.Remove("LoopResponseCurves" + designid + "Ch0");
            HttpRuntime.Cache.Remove("LoopResponseCurves" + designid + "Ch1");
            HttpRuntime.Cache.Remove("EfficiencyData" + designid);
            HttpRuntime.Cache.Remove("EfficiencyData" + designid + "Ch0");
            HttpRuntime.Cache.Remove("EfficiencyData" + designid + "Ch1");
            HttpRuntime.Cache.Remove("DesignInfo" + designid);
            HttpRuntime.Cache.Remove("DesignInfoReadOnly" + designid);
            HttpRuntime.Cache.Remove("BillOfMaterials" + designid);
            HttpRuntime.Cache.Remove("LayoutInfo" + designid);
            HttpRuntime.Cache.Remove("DesignMessages" + designid);
            HttpRuntime.Cache.Remove("DesignInput" + designid);
            // This key has a different layout from the others: the id sits between underscores
            // instead of after the prefix.
            var key = "Design_" + designid + "_ElementTable";
            HttpRuntime.Cache.Remove(key);

        
        }

        /// <summary>
        /// Looks up any cache entry by name, and a key that is missing or was evicted returns null.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            return HttpRuntime.Cache[propertyName];
        }
        public void SetPropertyValue(string propertyName, object propertyValue)
        {
            // Insert replaces an existing entry with the same name and sets no expiration, though
            // the cache may still evict the entry when memory is low.
            HttpRuntime.Cache.Insert(propertyName, propertyValue);
        }


        /// <summary>
        /// Properties from here on map one-to-one onto Properties.Settings.Default, and a setter
        /// that calls Save makes the value last across restarts.
        /// </summary>
        public bool EfficiencyShowPointLabels
        {
            get
            {
                return Properties.Settings.Default.EfficiencyShowPointLabels;
            }
            set
            {
                Properties.Settings.Default.EfficiencyShowPointLabels = value;
                Properties.Settings.Default.Save();
            }
        }

        public bool LoopResponseCheckTotalGain
        {
            get
            {
                return Properties.Settings.Default.LoopResponseCheckTotalGain;
            }
            set
            {
                Properties.Settings.Default.LoopResponseCheckTotalGain = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Read-only here. Only the DesignIDSelected getter and setter and ClearCache write it.
        /// </summary>
        public bool DesignIDSelectedIsEVM
        {
            get
            {
                return Properties.Settings.Default.DesignIDSelectedIsEVM;
            }

        }

        public string NewlyCreatedDesignName
        {
            get
            {
                return Properties.Settings.Default.NewlyCreatedDesignName;
            }
            // Unlike most setters, this one does not call Save, so the value reaches disk only
            // when another member saves the settings.
            set
            {
                Properties.Settings.Default.NewlyCreatedDesignName = value;
            }
        }

        public int NewlyCreatedDesignID
        {
            get
            {
                return Properties.Settings.Default.NewlyCreatedDesignID;
            }
            // Like NewlyCreatedDesignName, this setter does not call Save.
            set
            {
                Properties.Settings.Default.NewlyCreatedDesignID = value;
            }
        }


        public int DesignIDSelected
        {
            get
            {   
                int id=Properties.Settings.Default.DesignIDSelected;
                // A stored 0 means no design is selected. Reading it also sets
                // DesignIDSelectedIsEVM to true and saves, so even a getter call can write
                // settings.
                if (id == 0)
                {
                    Properties.Settings.Default.DesignIDSelectedIsEVM = true;
                    Properties.Settings.Default.Save();
                    return 0;
                }
                return id;
              
            }
            set
            {
                // isDesignEVM is called before anything is stored, so the EVM flag and the id are
                // saved together in one Save. If the call throws, neither setting changes.
                var engine = new DesignEngine();
                Properties.Settings.Default.DesignIDSelectedIsEVM = engine.isDesignEVM(value);
                Properties.Settings.Default.DesignIDSelected = value;
                Properties.Settings.Default.Save();
            }
        }


        public bool HasAccessToNetlistFeature()
        {
            // Always grants access in this profile.
            return true;
        }

        public int DesignUpdated
        {
            get
            {
                return Properties.Settings.Default.DesignUpdated;
            }
            set
            {

                Properties.Settings.Default.DesignUpdated = value;
                Properties.Settings.Default.Save();

            }
        }


        public bool LoopResponseCheckPowerStagePhase
        {
            get
            {
                return Properties.Settings.Default.LoopResponseCheckPowerStagePhase;
            }
            set
            {
                Properties.Settings.Default.LoopResponseCheckPowerStagePhase = value;
                Properties.Settings.Default.Save();
            }
        }


        public bool LoopResponseCheckTotalPhase
        {
            get
            {
                return Properties.Settings.Default.LoopResponseCheckTotalPhase;
            }
            set
            {
                Properties.Settings.Default.LoopResponseCheckTotalPhase = value;
                Properties.Settings.Default.Save();
            }
        }

        public bool EfficiencyShowVinMin
        {
            get
            {
                return Properties.Settings.Default.EfficiencyShowVinMin;
            }
            set
            {
                Properties.Settings.Default.EfficiencyShowVinMin = value;
                Properties.Settings.Default.Save();
            }
        }

        public bool LoopResponseErrAmpGain
        {
            get
            {
                return Properties.Settings.Default.LoopResponseErrAmpGain;
            }
            set
            {
                Properties.Settings.Default.LoopResponseErrAmpGain = value;
                Properties.Settings.Default.Save();
            }
        }

        public bool LoopResponseCheckCompGain
        {
            get
            {
                return Properties.Settings.Default.LoopResponseCheckCompGain;
            }
            set
            {
                Properties.Settings.Default.LoopResponseCheckCompGain = value;
                Properties.Settings.Default.Save();
            }
        }

        public bool LoopResponseCheckPowerStageGain
        {
            get
            {
                return Properties.Settings.Default.LoopResponseCheckPowerStageGain;
            }
            set
            {
                Properties.Settings.Default.LoopResponseCheckPowerStageGain = value;
                Properties.Settings.Default.Save();
            }
        }



        public bool LoopResponseCheckCompPhase
        {
            get
            {
                return Properties.Settings.Default.LoopResponseCheckCompPhase;
            }
            set
            {
                Properties.Settings.Default.LoopResponseCheckCompPhase = value;
                Properties.Settings.Default.Save();
            }
        }

        public bool EfficiencyShowVinMax
        {
            get
            {
                return Properties.Settings.Default.EfficiencyShowVinMax;
            }
            set
            {
                Properties.Settings.Default.EfficiencyShowVinMax = value;
                Properties.Settings.Default.Save();
            }
        }


        public int SelectedFolderID
        {
            get
            {
                // A stored 0 means unset. The first read looks up the user's design folder, stores
                // it and saves it, so later reads skip the lookup. If the lookup itself gives 0,
                // it runs again on every read.
                if (Properties.Settings.Default.SelectedFolderID == 0)
                {
                    Properties.Settings.Default.SelectedFolderID = Utilities.MyDesignFolderId(GetProfileInstace().GetUser);
                    Properties.Settings.Default.Save();
                }

                return Properties.Settings.Default.SelectedFolderID;

            }
            set
            {
                Properties.Settings.Default.SelectedFolderID = value;
                Properties.Settings.Default.Save();
            }
        }



        public bool SetControlsDirty
        {

            // Write-only and not saved: the value stays only in the in-memory settings until
            // another member calls Save.
            set
            {
                Properties.Settings.Default.SetControlsDirty = value;
            }
        }


        public int MyDesignRootFolderID
        {
            get
            {
                // Filled the same lazy way as SelectedFolderID, from the same lookup, but kept in
                // its own setting. ClearCache resets SelectedFolderID and leaves this one alone.
                if (Properties.Settings.Default.MyDesignRootFolderID == 0)
                {
                    Properties.Settings.Default.MyDesignRootFolderID = Utilities.MyDesignFolderId(GetProfileInstace().GetUser);
                    Properties.Settings.Default.Save();
                }
                return Properties.Settings.Default.MyDesignRootFolderID;
            }
            set
            {
                Properties.Settings.Default.MyDesignRootFolderID = value;
                Properties.Settings.Default.Save();
            }
        }

        public string DesignName
        {
            get
            {
                return Properties.Settings.Default.DesignName;
            }
            set
            {
                Properties.Settings.Default.DesignName = value;
                Properties.Settings.Default.Save();
            }
        }

        public bool ShowWizardAtStartUp
        {
            get
            {
                return Properties.Settings.Default.ShowWizardAtStartUp;
            }
            set
            {
                Properties.Settings.Default.ShowWizardAtStartUp = value;
                Properties.Settings.Default.Save();
            }
        }

        public int SelectedLibraryIndex 
        {
            // ClearCache sets this back to 0.
            get
            {
                return Properties.Settings.Default.SelectedLibraryIndex;
            }
            set
            {
                Properties.Settings.Default.SelectedLibraryIndex = value;
                Properties.Settings.Default.Save();
            }
        }
        public string SelectedRepository
        {
            // ClearCache sets this back to "SystemParts".
            get
            {
                return Properties.Settings.Default.SelectedRepository;
            }
            set
            {
                Properties.Settings.Default.SelectedRepository = value;
                Properties.Settings.Default.Save();
            }
        }

        

    }
}
