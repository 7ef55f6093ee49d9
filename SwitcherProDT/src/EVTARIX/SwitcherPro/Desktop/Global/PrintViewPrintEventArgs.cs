/*
 * Event data carrying a map from view ID to a selected flag for a print request.
 */
using System;
using System.Collections.Generic;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class PrintViewPrintEventArgs : EventArgs
    {
        private Dictionary<string, bool> _SelectedViews;

        public PrintViewPrintEventArgs(Dictionary<string, bool> SelectedViews)
        {
            // The dictionary is stored by reference, so changes made to it after the event is
            // raised are visible to handlers.
            _SelectedViews = SelectedViews;
        }

        public Dictionary<string, bool> SelectedViews
        {
            get { return _SelectedViews; }
        }

    }
}
