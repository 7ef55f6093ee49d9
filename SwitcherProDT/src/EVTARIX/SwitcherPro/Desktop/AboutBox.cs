/*
 * Builds a fixed About dialog in code: a label filling the form shows the product name, the
 * running assembly's version and a tagline, with an OK button docked below it.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Help > About: the product name and the version of the running program.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Label lblProduct = new Label();
            Button btnOK = new Button();
            SuspendLayout();
            lblProduct.Dock = DockStyle.Fill;
            lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            // The version is read from the assembly that holds this form.
            lblProduct.Text = "SwitcherPro Desktop\nVersion " + Assembly.GetExecutingAssembly().GetName().Version +
                              "\nDesign tool for switching power supplies";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Text = "OK";
            AcceptButton = btnOK;
            // OK serves as both the accept and the cancel button, so Enter, Escape and clicking OK
            // all close the dialog with DialogResult.OK.
            CancelButton = btnOK;
            ClientSize = new Size(320, 140);
            Controls.Add(lblProduct);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About SwitcherPro Desktop";
            ResumeLayout(false);
        }
    }
}
