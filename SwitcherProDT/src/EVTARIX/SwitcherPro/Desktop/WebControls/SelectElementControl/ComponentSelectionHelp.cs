/*
 * Modal help dialog: callers set its Text and the public read-only MessageBox text, then call
 * ShowDialog; Close dismisses it.
 */
using System;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    public partial class ComponentSelectionHelp : Form
    {

        public ComponentSelectionHelp()
        {
            Global.InputValidation.SetEnglishOnly();

            InitializeComponent();
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }
    }
}
