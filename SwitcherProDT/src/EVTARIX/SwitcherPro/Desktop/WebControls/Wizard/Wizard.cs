/*
 * A UserControl that shows one WizardPage at a time above a bottom-docked panel with Back, Next
 * and Cancel buttons, keeping the shown page's position in _pageIndex. OnLoad shows the first
 * page. Next lets the current page pick the target in CloseFromNext, and Back simply steps one
 * index down. Closing goes through the containing form, and its DialogResult is set first so a
 * modal caller sees OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.Wizard
{
    /// <summary>
    /// Shows its pages one at a time with Back, Next and Cancel buttons. Next raises the current
    /// page's CloseFromNext and moves to the page the handler leaves in PageEventArgs.Page; Next
    /// on a finish page and Cancel close the form that holds the wizard.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly List<WizardPage> _pages = new List<WizardPage>();
        private readonly Panel _buttonPanel = new Panel();
        private readonly Button _btnBack = new Button();
        private readonly Button _btnNext = new Button();
        private readonly Button _btnCancel = new Button();
        /// <summary>
        /// Stays -1 until OnLoad shows a page; while it is -1, Next and Back do nothing.
        /// </summary>
        private int _pageIndex = -1;

        public Wizard()
        {
            _btnBack.Text = "< &Back";
            _btnNext.Text = "&Next >";
            _btnCancel.Text = "&Cancel";
            // Anchored top-right, so the buttons stay at the right edge when the panel widens.
            _btnCancel.Anchor = _btnNext.Anchor = _btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnBack.SetBounds(400, 12, 90, 25);
            _btnNext.SetBounds(495, 12, 110, 25);
            _btnCancel.SetBounds(620, 12, 90, 25);
            _btnBack.Click += delegate { Back(); };
            _btnNext.Click += delegate { Next(); };
            _btnCancel.Click += delegate { Cancel(); };
            _buttonPanel.Height = 48;
            _buttonPanel.Width = 725;
            _buttonPanel.Dock = DockStyle.Bottom;
            _buttonPanel.Controls.AddRange(new Control[] { _btnBack, _btnNext, _btnCancel });
            Controls.Add(_buttonPanel);
        }

        /// <summary>
        /// ShowPage only hides and shows WizardPage children of Controls, so each page in this list
        /// must also be added to Controls before it can appear.
        /// </summary>
        public List<WizardPage> Pages
        {
            get { return _pages; }
        }

        /// <summary>
        /// Index in Pages of the page shown; -1 before the first is shown.
        /// </summary>
        public int PageIndex
        {
            get { return _pageIndex; }
        }

        public bool BackVisible
        {
            get { return _btnBack.Visible; }
            set { _btnBack.Visible = value; }
        }

        public bool CancelVisible
        {
            get { return _btnCancel.Visible; }
            set { _btnCancel.Visible = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docked first, so the pages fill what is left above the buttons.
            _buttonPanel.SendToBack();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first page is shown only if none has been shown yet; with no pages, _pageIndex
            // stays -1.
            if (_pageIndex < 0 && _pages.Count > 0)
            {
                ShowPage(0);
            }
        }

        public void Next()
        {
            if (_pageIndex < 0)
            {
                return;
            }
            WizardPage current = _pages[_pageIndex];
            // A finish page closes with OK at once and does not raise CloseFromNext.
            if (current.IsFinishPage)
            {
                CloseForm(DialogResult.OK);
                return;
            }
            // The handler gets the next page by default, or null on the last page; it may change
            // Page to another page, to the current page to stay, or to null to finish.
            PageEventArgs e = new PageEventArgs(_pageIndex + 1 < _pages.Count ? _pages[_pageIndex + 1] : null);
            current.OnCloseFromNext(e);
            if (e.Page == null)
            {
                CloseForm(DialogResult.OK);
            }
            else if (!ReferenceEquals(e.Page, current))
            {
                ShowPage(_pages.IndexOf(e.Page));
            }
        }

        public void Back()
        {
            // Back follows the list order, not the pages visited: after Next jumps from page 0 to
            // page 3, Back goes to page 2.
            if (_pageIndex > 0)
            {
                ShowPage(_pageIndex - 1);
            }
        }

        private void Cancel()
        {
            CloseForm(DialogResult.Cancel);
        }

        private void CloseForm(DialogResult result)
        {
            // If the wizard is not on a form, nothing closes and the result is lost.
            Form form = FindForm();
            if (form != null)
            {
                // DialogResult is set before Close, so ShowDialog returns OK or Cancel.
                form.DialogResult = result;
                form.Close();
            }
        }

        private void ShowPage(int index)
        {
            _pageIndex = index;
            WizardPage page = _pages[index];
            foreach (Control c in Controls)
            {
                if (c is WizardPage)
                {
                    // Every other WizardPage is hidden, so only one page is visible at a time.
                    c.Visible = ReferenceEquals(c, page);
                }
            }
            page.BringToFront();
            _btnBack.Enabled = index > 0;
            // OnShown runs before the Next text is chosen, so a page can set
            // CustomTextForNextButton there and have it used at once.
            page.OnShown();
            // Custom text wins; otherwise a finish page shows "&Finish" and the others show "&Next
            // >".
            _btnNext.Text = page.CustomTextForNextButton ?? (page.IsFinishPage ? "&Finish" : "&Next >");
        }
    }
}
