/*
 * Start-up install dialog. Both message panels fill the same area and are public, so the caller
 * picks which one shows. The caller also controls the DONE hint, and Continue closes the dialog
 * with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Start-up dialog of the SQL Server Compact install: Program shows the install panel before
    /// it starts the installer, then the "using" panel with DONE until the installer exits.
    /// </summary>
    public class InstallSQLCompactMessage : Form
    {
        public Panel installMessagePanel;
        public Panel usingMessagepanel;
        public Label lblClickDoneAfterInstallation;
        public Button btnContinue;

        public InstallSQLCompactMessage()
        {
            InitializeComponent();
        }

        #region Component Initialization

        private void InitializeComponent()
        {
            installMessagePanel = new Panel();
            usingMessagepanel = new Panel();
            lblClickDoneAfterInstallation = new Label();
            btnContinue = new Button();
            Label lblInstall = new Label();
            Label lblUsing = new Label();
            SuspendLayout();
            lblInstall.Dock = DockStyle.Fill;
            lblInstall.Text = "SwitcherPro Desktop needs Microsoft SQL Server Compact 3.5 SP1 for its parts library.\n" +
                              "Click Continue to install it now.";
            installMessagePanel.Controls.Add(lblInstall);
            installMessagePanel.Dock = DockStyle.Fill;
            lblUsing.Dock = DockStyle.Fill;
            lblUsing.Text = "SQL Server Compact 3.5 SP1 is being installed. Follow the steps of the installer.";
            usingMessagepanel.Controls.Add(lblUsing);
            usingMessagepanel.Dock = DockStyle.Fill;
            lblClickDoneAfterInstallation.Dock = DockStyle.Bottom;
            lblClickDoneAfterInstallation.Height = 24;
            lblClickDoneAfterInstallation.Text = "Click DONE once the installation has finished.";
            btnContinue.DialogResult = DialogResult.OK;
            btnContinue.Dock = DockStyle.Bottom;
            btnContinue.Text = "Continue";
            AcceptButton = btnContinue;
            ClientSize = new Size(420, 160);
            Controls.Add(installMessagePanel);
            Controls.Add(usingMessagepanel);
            Controls.Add(lblClickDoneAfterInstallation);
            Controls.Add(btnContinue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InstallSQLCompactMessage";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SwitcherPro Desktop - SQL Server Compact 3.5 SP1";
            ResumeLayout(false);
        }

        #endregion
    }
}
