using System;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.Wizard
{
    /// <summary>
    /// One page of a Wizard. Its Enter event is raised each time the wizard shows it.
    /// </summary>
    public class WizardPage : Panel
    {
        private bool _showing;

        /// <summary>
        /// Raised when Next is pressed on this page; PageEventArgs.Page says where to go.
        /// </summary>
        public event PageEventHandler CloseFromNext;

        /// <summary>
        /// Text of the Next button while this page shows; null gives "Next" or "Finish".
        /// </summary>
        public string CustomTextForNextButton { get; set; }

        /// <summary>
        /// On a finish page Next closes the form that holds the wizard.
        /// </summary>
        public bool IsFinishPage { get; set; }

        internal void OnCloseFromNext(PageEventArgs e)
        {
            if (CloseFromNext != null)
            {
                CloseFromNext(this, e);
            }
        }

        internal void OnShown()
        {
            _showing = true;
            try
            {
                base.OnEnter(EventArgs.Empty);
            }
            finally
            {
                _showing = false;
            }
        }

        /// <summary>
        /// Enter is raised by the wizard when the page is shown, not by focus moves, so its
        /// handlers run once per visit.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (_showing)
            {
                base.OnEnter(e);
            }
        }
    }
}
