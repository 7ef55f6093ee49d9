/*
 * Dialog that hosts a WhatifAnalysisControl for one channel. The constructor builds the control
 * with the channel number, Load adds it and sizes the form around it, and DialogResult reports the
 * hosted control's result instead of the form's own.
 */
using System;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    public partial class ChangeCompensationPage : Form
    {
        WhatIfAnalysis.WhatifAnalysisControl WhatIfAnalysis;
        private int _ChannelNum;
        public ChangeCompensationPage(int ChannelNum)
        {
            //Set regular expression format
            EVTARIX.SwitcherPro.Desktop.Global.InputValidation.SetEnglishOnly();

            _ChannelNum = ChannelNum; 
            InitializeComponent();

            if (WhatIfAnalysis == null)
            {
                WhatIfAnalysis = new WebControls.WhatIfAnalysis.WhatifAnalysisControl(_ChannelNum);
            }
        }
        private void ChangeCompensationPage_Load(object sender, EventArgs e)
        {
            this.Controls.Add(WhatIfAnalysis);
            this.Height = WhatIfAnalysis.Height+30;
            this.Width = WhatIfAnalysis.Width;
        }

        /// <summary>
        /// Hides Form.DialogResult with a getter-only version, so a caller reading it after
        /// ShowDialog gets the value the hosted control recorded. It cannot be set through this
        /// type.
        /// </summary>
        public new DialogResult DialogResult
        {
            get
            {
                return WhatIfAnalysis.DialogResult;
            }
        }
    }
}
