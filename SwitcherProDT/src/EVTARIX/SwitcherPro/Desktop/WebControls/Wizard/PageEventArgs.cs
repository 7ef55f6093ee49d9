using System;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.Wizard
{
    /// <summary>
    /// Event data of a page change. Page is the page the wizard will show next; a handler that
    /// sets it to the page being left keeps the wizard on that page.
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        public WizardPage Page { get; set; }
    }
}
