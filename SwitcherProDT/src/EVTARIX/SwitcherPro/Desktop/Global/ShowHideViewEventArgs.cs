/*
 * Event data for showing or hiding a view, pairing the view's string ID with the new checked
 * state; both are set in the constructor and only readable afterwards.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class ShowHideViewEventArgs: EventArgs
    {
        private string _ViewID;
        private bool _Checked;

        public ShowHideViewEventArgs(string ViewID,bool Checked)
        {
            _ViewID=ViewID;
            _Checked = Checked;
        }

        public string ViewID
        {
            get { return _ViewID; }
        }

        public bool Checked
        {
            get { return _Checked; }
        }
    }

}
