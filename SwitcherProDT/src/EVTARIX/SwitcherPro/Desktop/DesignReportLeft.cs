using System;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.Global;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Left pane of the Design Report view: one check box per report section. Each change is
    /// raised to DesignReportRight with the section name and its print-order key (the keys of
    /// DesignReportRight.InitializePrintlist).
    /// </summary>
    public class DesignReportLeft : UserControl, IDesignReportLeft
    {
        public event EventHandler<PrintViewChangedEventArgs> RaisePrintViewChangedEvent;

        public DesignReportLeft()
        {
            InputValidation.SetEnglishOnly();
            string[] sections = { "Schematic", "Analysis", "Stress", "Efficiency", "Loop Response", "Bill Of Materials", "Layout", "Notes" };
            for (int i = 0; i < sections.Length; i++)
            {
                CheckBox chk = new CheckBox();
                chk.Name = sections[i];
                chk.Text = sections[i];
                chk.Tag = i;
                chk.Checked = true;
                chk.AutoSize = true;
                chk.Location = new Point(14, 14 + 28 * i);
                chk.CheckedChanged += new EventHandler(Section_CheckedChanged);
                Controls.Add(chk);
            }
            Size = new Size(234, 285);
        }

        private void Section_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (RaisePrintViewChangedEvent != null)
                RaisePrintViewChangedEvent(this, new PrintViewChangedEventArgs(chk.Name, (int)chk.Tag, chk.Checked));
        }
    }
}
