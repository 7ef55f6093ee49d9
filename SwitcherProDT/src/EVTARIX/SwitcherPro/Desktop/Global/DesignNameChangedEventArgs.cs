/*
 * Event data pairing a design ID with the name it was renamed to; both values are fixed by the
 * constructor and have only getters, and the old name is not carried.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class DesignNameChangedEventArgs : EventArgs
    {
        private int _DesignID;
        private string _DesignNewName;
        public DesignNameChangedEventArgs(int DesignID, string DesignNewName)
        {
            _DesignID = DesignID;
            _DesignNewName = DesignNewName;
        }

        public int DesignID
        {
            get { return _DesignID; }
        }

        public string DesignNewName
        {
            get { return _DesignNewName; }
        }
    }
}
