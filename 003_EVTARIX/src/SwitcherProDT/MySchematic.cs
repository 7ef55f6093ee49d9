using System;
using System.Windows.Forms;

namespace SwitcherProDT
{
    public partial class MySchematic : UserControl
    {
        public MySchematic()
        {
            EVTARIX.SwitcherPro.Desktop.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Non-numeric text makes Convert.ToInt32 throw; Invalidate redraws with the new ID.
            schematicControl1.SelectedDesignID = Convert.ToInt32(textBox1.Text);
            schematicControl1.Invalidate();
        }
    }
}
