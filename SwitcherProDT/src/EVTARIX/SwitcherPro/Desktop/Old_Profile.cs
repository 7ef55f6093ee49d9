/*
 * Keeps application-wide settings for the selected design and for loop-response and efficiency
 * chart options as static properties over HttpRuntime.Cache, each stored under its own property
 * name through the GetPropertyValue and SetPropertyValue pair. Most getters write a default into
 * the cache on the first read when the key is missing, so later reads return the stored value
 * until a setter replaces it. DesignIDSelected and DesignIDSelectedIsEVM share state: writing the
 * id recomputes the flag, and reading a missing id stores id 0 together with flag true. ClearCache
 * removes a fixed set of keys so that their getters fall back to defaults on the next read.
 */
using System.Web;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets.Utilities;

namespace EVTARIX.SwitcherPro.Desktop
{
    public static class Old_Profile
    {
        /// <summary>
        /// Returns the same constant identifier string on every read; SelectedFolderID passes it to
        /// MyDesignFolderId when it seeds its default.
        /// </summary>
        public static string GetUser
        {
            get { return "3e6c9e6c-7fa7-4ed9-9418-bf333f95a634"; }
        }

        public static void ClearCache()
        {
            // Only these keys are removed; EfficiencyShowPointLabels and DesignIDSelectedIsEVM are
            // not in the list and keep their cached values across ClearCache, and removing a key
            // that is absent does nothing.
            var propertyNames = new string[]
                                    {
                                        "LoopResponseCheckTotalGain",
                                        "DesignIDSelected",
                                        "LoopResponseCheckPowerStagePhase",
                                        "LoopResponseCheckTotalPhase",
                                        "EfficiencyShowVinMin",
                                        "LoopResponseErrAmpGain",
                                        "LoopResponseCheckCompGain",
                                        "LoopResponseCheckPowerStageGain",
                                        "LoopResponseCheckCompPhase",
                                        "EfficiencyShowVinMax",
                                        "SelectedFolderID",
                                        "DesignName",
                                        "LoopResponseErrorAmpGain"
                                    };
            foreach(var propertyName in propertyNames)
            {
                HttpRuntime.Cache.Remove(propertyName);
            }
        }

        /// <summary>
        /// Returns null when the key has never been set or the cache has dropped it, and every
        /// getter treats null as "not set yet".
        /// </summary>
        private static object GetPropertyValue(string propertyName)
        {
            return HttpRuntime.Cache[propertyName];
        }

        /// <summary>
        /// Insert replaces any item already stored under the same key, and the cache is shared
        /// across the application domain, so a write here is seen by every later reader.
        /// </summary>
        private static void SetPropertyValue(string propertyName, object propertyValue)
        {
            HttpRuntime.Cache.Insert(propertyName, propertyValue);
        }

        #region Output Selection

        public static bool EfficiencyShowPointLabels
        {
            get
            {
                // Unlike the other flags, a missing value reads as true without being stored, so
                // the key stays absent until the setter runs.
                return GetPropertyValue("EfficiencyShowPointLabels") == null ||
                       (bool) GetPropertyValue("EfficiencyShowPointLabels");
            }
            set
            {
                SetPropertyValue("EfficiencyShowPointLabels", value);
            }
        }

        #endregion

        public static bool LoopResponseCheckTotalGain
        {
            get
            {
                // The default true is written back before returning, so once the key exists the
                // getter only reads; a stored value that is not a bool makes the cast throw.
                if (GetPropertyValue("LoopResponseCheckTotalGain") != null)
                    return (bool) GetPropertyValue("LoopResponseCheckTotalGain");
                SetPropertyValue("LoopResponseCheckTotalGain", true);
                return true;
            }
            set
            {
                SetPropertyValue("LoopResponseCheckTotalGain", value);
            }
        }

        public static bool DesignIDSelectedIsEVM
        {
            // A missing flag is rebuilt from DesignIDSelected. Reading the id may itself store the
            // default flag; otherwise the flag is worked out from the stored id.
            get
            {
                var isEVM = GetPropertyValue("DesignIDSelectedIsEVM");
                if (isEVM != null)
                    return (bool) isEVM;
                var designID = DesignIDSelected;
                // Worked case, empty cache: reading DesignIDSelected stores id 0 and flag true, so
                // this second lookup finds true and returns it without calling DesignEngine.
                isEVM = GetPropertyValue("DesignIDSelectedIsEVM");
                if (isEVM != null)
                    return (bool) isEVM;
                // Reached only when the id is cached but the flag is not; storing the computed
                // result lets the next read return at the first check.
                var result = new DesignEngine().isDesignEVM(designID);
                SetPropertyValue("DesignIDSelectedIsEVM", result);
                return result;
            }
        }

        public static int DesignIDSelected
        {
            get
            {
                if (GetPropertyValue("DesignIDSelected") != null)
                {
                    return (int) GetPropertyValue("DesignIDSelected");
                }
                else
                {
                    // An empty cache yields id 0, and the flag is stored as true alongside it
                    // without consulting DesignEngine, so DesignIDSelectedIsEVM finds both keys
                    // filled.
                    SetPropertyValue("DesignIDSelected", 0);
                    SetPropertyValue("DesignIDSelectedIsEVM", true);
                    return 0;
                }
            }
            set
            {
                // The id has to be stored first: the next line reads DesignIDSelected back, so
                // isDesignEVM receives the new id rather than the previous or default one.
                SetPropertyValue("DesignIDSelected", value);
                SetPropertyValue("DesignIDSelectedIsEVM", new DesignEngine().isDesignEVM(DesignIDSelected));
            }
        }

        public static bool LoopResponseCheckPowerStagePhase
        {
            get
            {
                if (GetPropertyValue("LoopResponseCheckPowerStagePhase") != null)
                    return (bool) GetPropertyValue("LoopResponseCheckPowerStagePhase");
                SetPropertyValue("LoopResponseCheckPowerStagePhase", true);
                return true;
            }
            set
            {
                SetPropertyValue("LoopResponseCheckPowerStagePhase", value);
            }
        }

        public static bool LoopResponseCheckTotalPhase
        {
            get
            {
                if (GetPropertyValue("LoopResponseCheckTotalPhase") != null)
                    return (bool) GetPropertyValue("LoopResponseCheckTotalPhase");
                SetPropertyValue("LoopResponseCheckTotalPhase", true);
                return true;
            }
            set
            {
                SetPropertyValue("LoopResponseCheckTotalPhase", value);
            }
        }

        public static bool EfficiencyShowVinMin
        {
            get
            {
                if (GetPropertyValue("EfficiencyShowVinMin") != null)
                    return (bool) GetPropertyValue("EfficiencyShowVinMin");
                SetPropertyValue("EfficiencyShowVinMin", true);
                return true;
            }
            set
            {
                SetPropertyValue("EfficiencyShowVinMin", value);
            }
        }

        public static bool LoopResponseErrAmpGain
        {
            get
            {
                // This flag defaults to false, as do LoopResponseCheckCompGain and
                // LoopResponseCheckCompPhase; the power stage, total and Vin flags default to
                // true.
                if (GetPropertyValue("LoopResponseErrAmpGain") != null)
                    return (bool) GetPropertyValue("LoopResponseErrAmpGain");
                SetPropertyValue("LoopResponseErrAmpGain", false);
                return false;
            }
            set
            {
                SetPropertyValue("LoopResponseErrAmpGain", value);
            }
        }

        public static bool LoopResponseCheckCompGain
        {
            get
            {
                if (GetPropertyValue("LoopResponseCheckCompGain") != null)
                    return (bool) GetPropertyValue("LoopResponseCheckCompGain");
                SetPropertyValue("LoopResponseCheckCompGain", false);
                return false;
            }
            set
            {
                SetPropertyValue("LoopResponseCheckCompGain", value);
            }
        }

        public static bool LoopResponseCheckPowerStageGain
        {
            get
            {
                if (GetPropertyValue("LoopResponseCheckPowerStageGain") != null)
                    return (bool) GetPropertyValue("LoopResponseCheckPowerStageGain");
                SetPropertyValue("LoopResponseCheckPowerStageGain", true);
                return true;
            }
            set
            {
                SetPropertyValue("LoopResponseCheckPowerStageGain", value);
            }
        }

        public static bool LoopResponseCheckCompPhase
        {
            get
            {
                if (GetPropertyValue("LoopResponseCheckCompPhase") != null)
                    return (bool) GetPropertyValue("LoopResponseCheckCompPhase");
                SetPropertyValue("LoopResponseCheckCompPhase", false);
                return false;
            }
            set
            {
                SetPropertyValue("LoopResponseCheckCompPhase", value);
            }
        }

        public static bool EfficiencyShowVinMax
        {
            get
            {
                if (GetPropertyValue("EfficiencyShowVinMax") != null)
                    return (bool) GetPropertyValue("EfficiencyShowVinMax");
                SetPropertyValue("EfficiencyShowVinMax", true);
                return true;
            }
            set
            {
                SetPropertyValue("EfficiencyShowVinMax", value);
            }
        }

        public static int SelectedFolderID
        {
            get
            {
                // A missing folder id is looked up once through MyDesignFolderId for the GetUser
                // identifier and cached; in both cases the value returned is read back from the
                // cache and cast to int.
                if (GetPropertyValue("SelectedFolderID") == null)
                    SetPropertyValue("SelectedFolderID", EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.MyDesignFolderId(GetUser));
                return (int) GetPropertyValue("SelectedFolderID");
            }
            set
            {
                SetPropertyValue("SelectedFolderID", value);
            }
        }

        public static string DesignName
        {
            get
            {
                // A missing name is seeded as an empty string, so callers receive an empty string
                // rather than null until a name is set.
                if (GetPropertyValue("DesignName") != null)
                    return (string) GetPropertyValue("DesignName");
                SetPropertyValue("DesignName", string.Empty);
                return string.Empty;
            }
            set
            {
                SetPropertyValue("DesignName", value);
            }
        }
    }
}
