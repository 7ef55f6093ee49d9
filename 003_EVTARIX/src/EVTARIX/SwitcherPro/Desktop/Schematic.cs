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
            // Empty or non-numeric text throws FormatException; the ID must be set before ReDraw.
            analysis1.SelectedDesignID = Convert.ToInt32(textBox1.Text);
            analysis1.ReDraw(false);
        }

    }
}
