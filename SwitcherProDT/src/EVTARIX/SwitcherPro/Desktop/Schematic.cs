using System;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.Global;

namespace EVTARIX.SwitcherPro.Desktop
{
    public partial class Schematic : Form
    {
        public Schematic()
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Empty or non-numeric text is ignored; the ID must be set before ReDraw.
            int designId;
            if (!int.TryParse(textBox1.Text, out designId))
                return;
            analysis1.SelectedDesignID = designId;
            analysis1.ReDraw(false);
        }

    }
}
