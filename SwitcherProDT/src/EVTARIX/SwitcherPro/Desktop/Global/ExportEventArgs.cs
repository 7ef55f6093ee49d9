/*
 * Event data identifying the design to export by ID, set in the constructor and read-only
 * afterwards.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class ExportEventArgs : EventArgs
    {
        private int _DesignID;

        public ExportEventArgs(int DesignID)
        {
            _DesignID = DesignID;
        }

        public int DesignID
        {
            get { return _DesignID; }
        }
    }
}
