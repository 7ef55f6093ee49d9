/*
 * Builds, entirely in code, a fixed-size dialog that shows the release notes passed to the
 * constructor and an editable path for the installer. Shown with ShowDialog, it closes with Yes
 * from Download or Enter and No from Later or Esc. Whoever showed it then reads
 * InstallerFileSavetoLocation. The Browse button only rewrites that path and never closes the
 * dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Tells the user what is new in the version found on the update server and asks where to
    /// save its installer. Yes downloads it, No does not.
    /// </summary>
    public class NewVersionDetected : Form
    {
        /// <summary>
        /// Kept as a field, unlike the other controls, because the path property and the Browse
        /// handler read it after the constructor returns.
        /// </summary>
        private TextBox txtLocation;

        public NewVersionDetected(string whatsNew)
        {
            Label lblTitle = new Label();
            TextBox txtWhatsNew = new TextBox();
            Button btnBrowse = new Button();
            Button btnYes = new Button();
            Button btnNo = new Button();
            txtLocation = new TextBox();
            // Layout is suspended while every control is positioned. ResumeLayout(false) then
            // resumes it without forcing an immediate layout pass.
            SuspendLayout();
            lblTitle.Location = new Point(8, 8);
            lblTitle.Size = new Size(400, 20);
            lblTitle.Text = "A new version of SwitcherPro Desktop is available. What is new:";
            txtWhatsNew.Location = new Point(8, 30);
            txtWhatsNew.Multiline = true;
            txtWhatsNew.ReadOnly = true;
            txtWhatsNew.ScrollBars = ScrollBars.Vertical;
            txtWhatsNew.Size = new Size(400, 120);
            txtWhatsNew.Text = whatsNew;
            txtLocation.Location = new Point(8, 160);
            txtLocation.Size = new Size(320, 20);
            // The suggested default is a fixed installer file name in the user's Personal
            // (documents) folder.
            txtLocation.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SwitcherProDTSetup.msi");
            btnBrowse.Location = new Point(333, 158);
            btnBrowse.Text = "Browse...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            // Setting DialogResult on the button makes a click close the modal dialog with that
            // result, so no click handler is needed.
            btnYes.DialogResult = DialogResult.Yes;
            btnYes.Location = new Point(252, 192);
            btnYes.Text = "Download";
            btnNo.DialogResult = DialogResult.No;
            btnNo.Location = new Point(333, 192);
            btnNo.Text = "Later";
            // Enter triggers Download and Esc triggers Later.
            AcceptButton = btnYes;
            CancelButton = btnNo;
            ClientSize = new Size(416, 224);
            Controls.AddRange(new Control[] { lblTitle, txtWhatsNew, txtLocation, btnBrowse, btnYes, btnNo });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewVersionDetected";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SwitcherPro Desktop - New Version";
            ResumeLayout(false);
        }

        /// <summary>
        /// Full path the downloaded installer is saved to.
        /// </summary>
        public string InstallerFileSavetoLocation
        {
            // Returns the box's text exactly as typed, unchecked. It may be empty or point into a
            // folder that does not exist.
            get { return txtLocation.Text; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Installer (*.msi)|*.msi";
            // Seeds the save dialog with the current path. Only OK replaces it, so cancelling
            // keeps what was typed.
            dlg.FileName = txtLocation.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                txtLocation.Text = dlg.FileName;
        }
    }
}
