/*
 * Event data giving a design ID and whether that design is read-only; the constructor's
 * isDesignReadOnly becomes the ReadOnly property.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class WhatIfEventArgs : EventArgs
    {
        private bool _ReadOnly;


        private int _DesignID;

        public WhatIfEventArgs(int DesignID, bool isDesignReadOnly)
		{
			_DesignID = DesignID;
			_ReadOnly = isDesignReadOnly;
		}

        public bool ReadOnly
        {
            get { return _ReadOnly; }
        }


        public int DesignID
        {
            get { return _DesignID; }
        }
    }
}
