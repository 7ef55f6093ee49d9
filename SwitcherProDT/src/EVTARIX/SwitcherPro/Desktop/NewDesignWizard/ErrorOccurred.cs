using System;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.Global;
using Telerik.WinControls.UI;

namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    public partial class ErrorOccurred : Form
    {
        private string ErrorMessage { get; set; }

        private bool closeWin;
        public bool CloseWin
        {
            get { return closeWin; }
            set { closeWin = value; }
        }
        public ErrorOccurred()
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
            // Stays true unless the OK button closes the form.
            closeWin = true;
        }

        /// <summary>
        /// Constructor that takes the error message to show.
        /// </summary>
        /// <param name="errorMessage">The error message to display to the user.</param>
        public ErrorOccurred(string errorMessage)
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
            ErrorMessage = errorMessage;
            closeWin = true;
        }
        private void ErrorOccurred_Load(object sender, EventArgs e)
        {
            // Null when the parameterless constructor was used; the box is then left empty.
            if (ErrorMessage != null)
            {
                // The multiline box breaks lines only on CRLF, so "a\nb" becomes "a\r\nb".
                radTextBox_ErrorOccurred.Text = ErrorMessage.Replace("\n", "\r\n");
            }
        }

        /// <summary>
        /// Close the ErrorOccurred form.
        /// </summary>
        /// <param name="sender">Object calling event.</param>
        private void radButton_ErrorOccurred_Click(object sender, EventArgs e)
        {
            Close();
            // False means the button closed the form rather than another close path.
            closeWin = false;
        }

    }
}
