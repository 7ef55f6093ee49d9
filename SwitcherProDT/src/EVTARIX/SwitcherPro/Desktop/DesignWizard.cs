/*
 * A fixed dialog that offers four ways to start a power design, each as a button that opens the
 * main window's New Design wizard on the matching tab. Choosing a button sets the result to OK,
 * hides this dialog and then calls NewDesign. The check box reads and writes the start-up setting
 * in the main window's user profile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// The power design wizard shown at start-up and from Tools and the toolbar: it offers the
    /// ways to start a design that the toolbar offers and opens the New Design wizard on the tab
    /// chosen.
    /// </summary>
    public class DesignWizard : Form
    {
        private Button btnSimpleInputs;
        private CheckBox chkShowAtStartUp;

        public DesignWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the focus back on the first choice, as when the wizard is opened the first time.
        /// </summary>
        public void SetDefaultPanelActive()
        {
            // The box is only synced from the profile here, not in InitializeComponent. If the
            // value differs, setting it raises chkShowAtStartUp_CheckedChanged, which writes the
            // same value back.
            chkShowAtStartUp.Checked = Program.MainWindow.UserProfile.ShowWizardAtStartUp;
            ActiveControl = btnSimpleInputs;
        }

        private void Choose(DesignTabSelection designTab)
        {
            // This dialog ends once the New Design wizard, opened in its place, is closed.
            DialogResult = DialogResult.OK;
            Hide();
            Program.MainWindow.NewDesign(designTab);
        }

        private void chkShowAtStartUp_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.ShowWizardAtStartUp = chkShowAtStartUp.Checked;
        }

        #region Component Initialization

        private Button AddChoice(string text, int top, Image image, DesignTabSelection designTab)
        {
            Button button = new Button();
            button.Image = image;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.Location = new Point(12, top);
            button.Size = new Size(296, 32);
            button.Text = text;
            // The anonymous delegate captures designTab, so each button passes its own tab to
            // Choose.
            button.Click += delegate { Choose(designTab); };
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Choice buttons sit 38 pixels apart (tops at 32, 70, 108 and 146) and are 32 high, which
        /// leaves a 6-pixel gap between them.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Label lblTitle = new Label();
            lblTitle.Location = new Point(12, 8);
            lblTitle.Size = new Size(296, 20);
            lblTitle.Text = "How do you want to start your power design?";
            Controls.Add(lblTitle);
            btnSimpleInputs = AddChoice("Simple inputs", 32, Properties.Resources.switcherpro_toolbar_new_design_simple, DesignTabSelection.SIMPLE_INPUTS);
            AddChoice("Advanced inputs", 70, Properties.Resources.switcherpro_toolbar_new_design_advanced, DesignTabSelection.ADVANCED_INPUTS);
            AddChoice("Part number", 108, Properties.Resources.switcherpro_toolbar_new_design_partnumber, DesignTabSelection.PART_NUMBER);
            AddChoice("Copy an EVM design", 146, Properties.Resources.switcherpro_toolbar_duplicate_evm_design, DesignTabSelection.EVM_DESIGN);
            chkShowAtStartUp = new CheckBox();
            chkShowAtStartUp.Location = new Point(12, 186);
            chkShowAtStartUp.Size = new Size(210, 20);
            chkShowAtStartUp.Text = "Show this wizard at start-up";
            chkShowAtStartUp.CheckedChanged += new EventHandler(chkShowAtStartUp_CheckedChanged);
            Controls.Add(chkShowAtStartUp);
            Button btnClose = new Button();
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(233, 184);
            btnClose.Text = "Close";
            Controls.Add(btnClose);
            CancelButton = btnClose;
            ClientSize = new Size(320, 214);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DesignWizard";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SwitcherPro Power Design Wizard";
            ResumeLayout(false);
        }

        #endregion
    }
}
