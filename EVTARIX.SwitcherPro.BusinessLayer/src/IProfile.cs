using System;
using System.Configuration;

namespace EVTARIX.SwitcherPro.BusinessLayer
{
    public interface IProfile
    {
        /// <summary>
        /// User name for this profile, read only. "Get" is part of the property name, not a method.
        /// </summary>
        string GetUser { get; }      
        /// <summary>
        /// Untyped access to a stored setting by name. The caller casts the result to the expected
        /// type.
        /// </summary>
        object GetPropertyValue(string propertyName);

        void SetPropertyValue(string propertyName, Object propertyValue);

        bool EfficiencyShowPointLabels
        {
            get;
            set;
        }

        bool LoopResponseCheckTotalGain
        {
            get;
            set;
        }        

        /// <summary>
        /// The designID for the currently selected design.  This will not include if the user makes modifications to the current design.
        /// This is used to remember which design was last opened.
        /// </summary>
        int DesignIDSelected
        {
            get;
            set;
        }       
        
        bool LoopResponseCheckTotalPhase
        {
            get;
            set;
        }

        bool LoopResponseCheckCompPhase
        {
            get;
            set;
        }
        bool EfficiencyShowVinMin
        {
            get;
            set;
        }

        bool LoopResponseCheckPowerStagePhase
        {
            get;
            set;
        }
        bool LoopResponseErrAmpGain
        {
            get;
            set;
        }

        bool LoopResponseCheckCompGain
        {
            get;
            set;
        }

        bool LoopResponseCheckPowerStageGain
        {
            get;
            set;
        }
        bool EfficiencyShowVinMax
        {
            get;
            set;
        }

        /// <summary>
        /// The last folder id that was selected.  
        /// </summary>
        int SelectedFolderID
        {
            get;
            set;
        }

        /// <summary>
        /// The name of the most recent design that was selected.
        /// </summary>
        string DesignName
        {
            get;
            set;
        }

        /// <summary>
        /// True if the user's selected design ID is an EVM board.
        /// </summary>
        bool DesignIDSelectedIsEVM
        {
            // Read-only and derived from DesignIDSelected. It changes whenever that ID changes.
            get;
        }

        int NewlyCreatedDesignID
        {
            get;
            set;
        }
        
        /// <summary>
        /// Supports the property on the Info dialog; when the user clicks ok, this property is set to the design ID for the
        /// updated design.  This is then passed to the NavigationTree so it can select the design that someone 
        /// just updated via the info dialog, so it appears to update itself.
        /// </summary>
        int DesignUpdated
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this value will make all NavigationTree controls (Design Manager, etc) redraw themself based on whether the user is allowed to edit or not
        /// </summary>        
        bool SetControlsDirty
        {
            // Write-only trigger. Setting it makes all NavigationTree controls redraw to match
            // whether the user may edit.
            set;
        }

        int MyDesignRootFolderID
        {
            get;
            set;
        }

        string NewlyCreatedDesignName
        {
            get;
            set;
        }

        /// <summary>
        /// Returns true if the start up location is the wizard; false if the start up location is the design manager
        /// </summary>
        bool ShowWizardAtStartUp
        {
            get;
            set;
        }
    
        /// <summary>
        /// Returns the profile instance that holds these settings.
        /// </summary>
        IProfile GetProfileInstace();
        /// <summary>
        /// Both cache-clearing calls exist separately on the contract. Implementations decide how
        /// they differ.
        /// </summary>
        void ClearCache();
        void RemoveCachedObjects();
        /// <summary>
        /// Index into a library list. Zero is the first entry.
        /// </summary>
        int SelectedLibraryIndex { get; set; }
        string SelectedRepository { get; set; }
    }
}
