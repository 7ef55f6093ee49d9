/*
 * Event data naming one deleted design by its ID, fixed at construction and readable through a
 * get-only property.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class DeleteDesignEventArgs : EventArgs
    {
        private int _DeletedDesignID;

        public DeleteDesignEventArgs(int DeletedDesignID)
        {
            _DeletedDesignID = DeletedDesignID;
        }

        public int DeletedDesignID
        {
            get { return _DeletedDesignID; }
        }
    }
}
