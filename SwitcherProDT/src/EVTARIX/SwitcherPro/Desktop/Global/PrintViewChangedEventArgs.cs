/*
 * Event data reporting that one print view was selected or deselected: the view's string ID, its
 * order key and the new selection state, all fixed at construction and exposed read-only.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class PrintViewChangedEventArgs : EventArgs
    {
        private int _ViewOrderKey;
        private bool _IsSelected;
        private string _ViewID;
        

        public PrintViewChangedEventArgs(string ViewID, int ViewOrderKey, bool IsSelected)
        {
            _ViewID = ViewID;
            _ViewOrderKey = ViewOrderKey;
            _IsSelected = IsSelected;
        }

        public int ViewOrderKey
        {
            get { return _ViewOrderKey;}
        }

        public bool IsSelected
        {
            get { return _IsSelected; }
        }

        
        public string ViewID
        {
            get { return _ViewID; }
        }
    }
}
