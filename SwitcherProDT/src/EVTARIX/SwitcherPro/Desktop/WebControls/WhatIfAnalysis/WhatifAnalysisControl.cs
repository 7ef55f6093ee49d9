/*
 * Hosts two loop-analysis views, one per output channel, in a tab strip, and on load chooses
 * between showing them and a "no loop" message. The Load handler, also reached through ReDraw,
 * asks DesignEngine whether loop calculations are skipped for the selected design; if not, it
 * redraws the views, shows the tabs only when the design has more than one input row, and selects
 * the tab named in the constructor. Display flags are written to both views. An update raised by
 * either view clears the profile's cached objects and marks the design list dirty.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Web.Caching;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters;
using System.Drawing;
using EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl;
using EVTARIX.SwitcherPro.Desktop.Global;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis
{
    public partial class WhatifAnalysisControl : UserControl
    {
        /// <summary>
        /// ChannelNum is only stored here and read later by the Load handler: 1 selects the second
        /// tab, any other value selects the first.
        /// </summary>
        public WhatifAnalysisControl(int ChannelNum)
        {
            _ChannelNumToStart = ChannelNum;
            InputValidation.SetEnglishOnly();
            InitializeComponent();
            inputBar1.IsReadOnly = true;
            // These subscriptions must follow InitializeComponent, because the two views are
            // created there and are null before it runs.
            whatIfAnalysis1.WhatIfAnalysisUpdated += new onWhatIfAnalysisUpdate(this.WhatIfAnalysisUpdated_EventHandler);
            whatIfAnalysis2.WhatIfAnalysisUpdated += new onWhatIfAnalysisUpdate(this.WhatIfAnalysisUpdated_EventHandler);
            BackColor = System.Drawing.Color.Transparent;
        }
        private void WhatIfAnalysisUpdated_EventHandler(object sender, System.EventArgs e)
        {
           // Cached data is dropped first, so the design-list tabs marked dirty next are rebuilt
           // from fresh data.
           Program.MainWindow.UserProfile.RemoveCachedObjects();
            ((DesignListRight)Program.MainWindow.GetSection(MainWnd.SectionID.DesignList).Right).SetAllTabsDirty();
        }
        public DialogResult DialogResult
        {
            get
            {
                // Reports OK when either view reports OK, for example when only the second view is
                // OK; otherwise it reports Ignore, never Cancel.
                if (whatIfAnalysis1.DialogResult == DialogResult.OK)
                    return DialogResult.OK;
                else if (whatIfAnalysis2.DialogResult == DialogResult.OK)
                    return DialogResult.OK;
                else
                    return DialogResult.Ignore;
            }
        }

        public void ReDraw()
        {
            // The Load handler uses neither sender nor e, so passing nulls repeats the full load
            // logic.
            WhatifAnalysisForm_Load(null,null);
        }

        private void  WhatifAnalysisForm_Load(object sender, EventArgs e)
        {
            DesignEngine engine = new DesignEngine();
            // When loop calculations are skipped for the selected design, none of the views are
            // redrawn and only the message label is shown.
            if (!engine.SkipLoopCalculations(Program.MainWindow.UserProfile.DesignIDSelected))
            {
                 this.whatIfAnalysis1.ReDraw();
                 // With a single input row only the first view is redrawn and both tab headers are
                 // hidden, so the strip shows just the first output.
                 if (GetChannelCount() > 1)
                 {
                     this.whatIfAnalysis2.ReDraw();
                     TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                     TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                 }
                 else
                 {
                     TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                     TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                 }

                 // For example, 0 selects TabVout1 and 1 selects TabVout2.
                 if (_ChannelNumToStart == 1)
                 {
                     this.radTabStrip1.SelectedTab = TabVout2;   

                 }
                 else
                 {
                     this.radTabStrip1.SelectedTab = TabVout1;
                 }
                 inputBar1.Update();
                 loopPanel.Visible = true;
                 lblNoLoop.Visible = false;
            }
            else
            {
                StringBuilder str = new StringBuilder();

                str.Append("\n ** No Loop Available ** \n");
                str.Append("\n Small signal loop analysis is not valid to determine stability for this device. \n");
                str.Append("\n Please refer to datasheet for stability notes. \n");

                loopPanel.Visible = false;
                // Moves the label from its off-panel designer position (762, 182) into the space
                // the hidden loop panel leaves.
                lblNoLoop.Location = new Point(45,62);
                lblNoLoop.Text = str.ToString();
                lblNoLoop.Visible = true;
            }

        }

        /// <summary>
        /// Returns the number of DesignInputs rows for the selected design, which this control
        /// treats as the number of output channels.
        /// </summary>
        private int GetChannelCount()
        {
            DesignInputDataSet.DesignInputsDataTable inputs;
			  // The key joins "DesignInput" with the design ID, so design 42 is cached under
			  // "DesignInput42".
			  if (HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
				   inputs = ((DesignInputDataSet.DesignInputsDataTable)HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected]);
			  else
			  {
				DesignInputsTableAdapter designInputTable = new DesignInputsTableAdapter();
                inputs = designInputTable.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                // NoAbsoluteExpiration combined with a TimeSpan gives a sliding expiration: the
                // entry is dropped after 20 minutes without being read.
                HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected, inputs, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
			  }
              return inputs.Rows.Count;
        }
        
        /// <summary>
        /// The designer attaches this handler to both the InfoBox picture and the input bar.
        /// </summary>
        private void InfoBox_Click(object sender, EventArgs e)
        {
            ComponentSelectionHelp HelpMsgBox = new ComponentSelectionHelp();
            HelpMsgBox.MessageBox.Text =
           "This page allows you to build 'What if' cases for your design. These are useful for predicting how your design should act with different compensation components, powerstage components and over mulitple operating conditions. This page also allows permanent compensation changes to your design."; 
            HelpMsgBox.Text = "Help";
            HelpMsgBox.ShowDialog();

        }
        private void InfoBox_MouseEnter(object sender, EventArgs e)
        {
            // Sets the cursor for the whole control while the pointer is over the input bar, the
            // only control these mouse handlers are attached to.
            Cursor = Cursors.Hand;
        }
        private void InfoBox_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The setter writes both views; this getter reads the first view, whereas the other flag
        /// getters below read the second view.
        /// </summary>
        public bool PowerStageGain
        {
            set
            {
                // Both views get the same value, so each output tab shows the same set of curves.
                whatIfAnalysis2.PowerStageGain = value;
                whatIfAnalysis1.PowerStageGain = value;
            }

            get
            {
                return whatIfAnalysis1.PowerStageGain;
            }
        }

        public bool PowerStagePhase
        {
            set
            {
                whatIfAnalysis1.PowerStagePhase = value;
                whatIfAnalysis2.PowerStagePhase = value;
  
            }

            get
            {
                return whatIfAnalysis2.PowerStagePhase;
            }
        }
        public bool ErrorAmpGain
        {
            set
            {
                whatIfAnalysis1.ErrorAmpGain = value;
                whatIfAnalysis2.ErrorAmpGain = value;

            }

            get
            {
                return whatIfAnalysis2.ErrorAmpGain;
            }
        }

        public bool CompensationGain
        {
            set
            {
                whatIfAnalysis1.CompensationGain = value;
                whatIfAnalysis2.CompensationGain = value;
            }

            get
            {
                return whatIfAnalysis2.CompensationGain;
            }
        }

        public bool CompensationPhase
        {
            set
            {
                whatIfAnalysis1.CompensationPhase = value;
                whatIfAnalysis2.CompensationPhase = value;
            }

            get
            {
                return whatIfAnalysis2.CompensationPhase;
            }
        }

        public bool TotalPhase
        {
            set
            {
                whatIfAnalysis1.TotalPhase = value;
                whatIfAnalysis2.TotalPhase = value;
            }

            get
            {
                return whatIfAnalysis2.TotalPhase;
            }
        }

        public bool TotalGain
        {
            set
            {
                whatIfAnalysis1.TotalGain = value;
                whatIfAnalysis2.TotalGain = value;
            }

            get
            {
                return whatIfAnalysis2.TotalGain;
            }
        }
    }
}
