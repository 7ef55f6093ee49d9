/*
 * Builds a fixed Yes/No dialog in code. Its caller reads DialogResult.Yes for "Install now" or
 * DialogResult.No for "Later".
 */
using System.Drawing;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Asks whether the downloaded installer of a new version is to be run now: Yes or No.
    /// </summary>
    public class InstallNow : Form
    {
        public InstallNow()
        {
            Label lblMessage = new Label();
            Button btnYes = new Button();
            Button btnNo = new Button();
            SuspendLayout();
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 60;
            lblMessage.Text = "A new version of SwitcherPro Desktop is ready to install.\n" +
                              "Install it now? SwitcherPro Desktop closes while the installer runs.";
            btnYes.DialogResult = DialogResult.Yes;
            // Both buttons sit at fixed positions inside the 320×105 client area rather than being
            // docked.
            btnYes.Location = new Point(150, 70);
            btnYes.Text = "Install now";
            btnNo.DialogResult = DialogResult.No;
            btnNo.Location = new Point(235, 70);
            btnNo.Text = "Later";
            // Enter chooses Yes and Escape chooses No, so each key returns the same result as
            // clicking its button.
            AcceptButton = btnYes;
            CancelButton = btnNo;
            ClientSize = new Size(320, 105);
            Controls.Add(lblMessage);
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InstallNow";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SwitcherPro Desktop - Install";
            ResumeLayout(false);
        }
    }
}
