/*
 * Event data reporting a newly created design: its ID, the folder that holds it and its name, all
 * set once in the constructor and exposed read-only.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class DesignCreatedEventArgs : EventArgs
    {
        private int _DesignID;
        private int _ParentFolderID;
        private string _DesignName;
        /// <summary>
        /// Nothing is checked, so a null DesignName passes through to handlers as null.
        /// </summary>
        public DesignCreatedEventArgs(int DesignID, int ParentFolderID, string DesignName)
        {
            _DesignID = DesignID;
            _DesignName = DesignName;
            _ParentFolderID = ParentFolderID;

        }

        public int DesignID
        {
            get { return _DesignID; }
        }


        public int ParentFolderID
        {
            get { return _ParentFolderID; }
        }

        public string DesignName
        {
            get { return _DesignName; }
        }
    }
}
