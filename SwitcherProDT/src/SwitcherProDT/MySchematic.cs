/*
 * Shows a typed design ID in the embedded schematic: a button click parses the text box, passes
 * the number to the schematic control and redraws it.
 */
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
            // Non-numeric text is ignored; Invalidate redraws with the new ID.
            int designId;
            if (!int.TryParse(textBox1.Text, out designId)) return;
            // TryParse accepts a sign and surrounding spaces, so " -3 " sets the ID to -3, and no
            // range check is made here.
            schematicControl1.SelectedDesignID = designId;
            schematicControl1.Invalidate();
        }
    }
}
