/*
 * Event data naming, by ID, the design whose schematic changed, fixed when the event arguments are
 * created.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class SchematicUpdatedEventArgs : EventArgs
    {
        private int _DesignID;
        public SchematicUpdatedEventArgs(int DesignID)
        {
            _DesignID = DesignID;
        }

        public int DesignID
        {
            get { return _DesignID; }
        }
    }
}
