/*
 * Hosts a what-if analysis control and a message overlay, keeping the chart current from two
 * sources. Value changes from the left view are copied straight into the analysis control's series
 * properties. Changes to the design selection in shared settings mark the view dirty. The view
 * then redraws at once if the What If view is showing, or else on its next visibility change. Draw
 * shows the overlay instead of analysis content whenever no design is selected.
 */
using System;

using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;


namespace EVTARIX.SwitcherPro.Desktop
{
    public partial class WhatIfRightView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created with the object, but only added to Controls in the Load handler.
        /// </summary>
        private EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis.WhatifAnalysisControl _whatIfAnalysisControl = new EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis.WhatifAnalysisControl(0);

        public WhatIfRightView(WhatIfLeftView leftView)
        {
            Global.InputValidation.SetEnglishOnly();
            InitializeComponent();

            frndMsg = new FriendlyMessage("What If Analysis");
            this.Controls.Add(frndMsg);
            frndMsg.Parent = this; 
            frndMsg.Parent.Location = new System.Drawing.Point(0, 0);            
            frndMsg.Visible = false;

            // Each left-view change updates one series property on the analysis control without
            // calling Draw.
            leftView.WhatIfLeftViewChanged += new WhatIfLeftView.onWhatIfLeftViewChanged(leftView_WhatIfLeftViewChanged);

            // Settings.Default is shared application-wide, so this handler sees every settings
            // change and filters by property name.
            EVTARIX.SwitcherPro.Desktop.Properties.Settings.Default.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Default_PropertyChanged);
        }

        private void Default_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any other property name returns here without changing the dirty flag.
            if (e.PropertyName == "DesignIDSelected" || e.PropertyName == "SetControlsDirty") {
                _isDirty = true;
            } 
            else { 
                return; 
            }
            
            // When another view is current, the dirty flag defers the redraw until VisibleChanged.
            if (Program.MainWindow.CurrentView == MainWnd.SectionID.WhatIfView) {
                Draw();
            }
        }

        private void leftView_WhatIfLeftViewChanged(object sender, Global.WhatIfAnalysisChangedEventArgs e)
        {
            // There is no default branch, so a series not listed here is ignored.
            switch (e.ChangedSeries)
            {
                case Global.WhatIfAnalysisSeries.CompensationGain:
                    _whatIfAnalysisControl.CompensationGain = e.ChangedValue;
                    break;
                case Global.WhatIfAnalysisSeries.CompensationPhase:
                    _whatIfAnalysisControl.CompensationPhase = e.ChangedValue;
                    break;
                case Global.WhatIfAnalysisSeries.ErrorAmpGain:
                    _whatIfAnalysisControl.ErrorAmpGain = e.ChangedValue;
                    break;
                case Global.WhatIfAnalysisSeries.PowerStageGain:
                    _whatIfAnalysisControl.PowerStageGain = e.ChangedValue;
                    break;
                case Global.WhatIfAnalysisSeries.PowerStagePhase:
                    _whatIfAnalysisControl.PowerStagePhase = e.ChangedValue;
                    break;
                case Global.WhatIfAnalysisSeries.TotalGain:
                    _whatIfAnalysisControl.TotalGain = e.ChangedValue;
                    break;
                case Global.WhatIfAnalysisSeries.TotalPhase:
                    _whatIfAnalysisControl.TotalPhase = e.ChangedValue;
                    break;
            }
        }

        private void WhatIfRightView_Load(object sender, System.EventArgs e)
        {
            this.Controls.Add(_whatIfAnalysisControl);
            _whatIfAnalysisControl.Parent = this;
            _whatIfAnalysisControl.Location = new System.Drawing.Point(0, 0);
            // The view adopts the analysis control's size, so the overlay later sized from this
            // control covers it.
            this.Height = _whatIfAnalysisControl.Height;
            this.Width = _whatIfAnalysisControl.Width;

            // A DesignIDSelected of 0 or below means no design is chosen, so the overlay is shown
            // on top.
            if (Program.MainWindow.UserProfile.DesignIDSelected < 1) {
                ShowFriendlyMessage(true);
            }
        }

        public void Draw()
        {
            // The overlay is hidden first, and ShowFriendlyMessage then decides whether it
            // returns.
            frndMsg.Visible = false;
            frndMsg.SendToBack();

            if (Program.MainWindow.UserProfile.DesignIDSelected < 1) {
                ShowFriendlyMessage(true);
            }
            else { ShowFriendlyMessage(false); }
            
            // Layout is suspended while ReDraw runs, and ResumeLayout(true) applies pending layout
            // afterward.
            this.SuspendLayout();

            _whatIfAnalysisControl.ReDraw();
            _isDirty = false;
            
            this.Invalidate();
            this.ResumeLayout(true);
        }

        private void ShowFriendlyMessage(bool _show)
        {
            if (_show) {
                // The overlay takes this control's size at the moment it is shown.
                frndMsg.Height = this.Height;
                frndMsg.Width = this.Width;
                frndMsg.Visible = true;
                frndMsg.BringToFront();
            }
            else {
                frndMsg.Visible = false;
                frndMsg.SendToBack();
            }
        }

        /// <summary>
        /// VisibleChanged fires on both hiding and showing, so a dirty view may redraw while
        /// becoming hidden.
        /// </summary>
        private void WhatIfRightView_VisibleChanged(object sender, System.EventArgs e)
        {
            if (_isDirty)
            {
                Draw();
            }
            // The flag is cleared even when no redraw happened.
            _isDirty = false;
        }

        /// <summary>
        /// Starts true so the first visibility change triggers a draw.
        /// </summary>
        private bool _isDirty = true;

        /// <summary>
        /// Setting this true from outside forces a redraw on the next visibility change.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        FriendlyMessage frndMsg;
    }




}
