/*
 * Lets the user choose which loop-response curves to show. Each of the seven checkboxes created in
 * InitializeComponent sends its CheckedChanged event to Series_CheckedChanged. That handler turns
 * the checkbox into a WhatIfAnalysisSeries value and raises WhatIfLeftViewChanged with the series
 * and its new checked state, so listeners only deal with series values, never with controls.
 */
using System;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.Global;
namespace EVTARIX.SwitcherPro.Desktop
{
    public partial class WhatIfLeftView : UserControl
    {
        /// <summary>
        /// Listeners receive this control as sender and the event args naming the series and
        /// whether it is now shown.
        /// </summary>
        public delegate void onWhatIfLeftViewChanged( object sender, WhatIfAnalysisChangedEventArgs e);

        public event onWhatIfLeftViewChanged WhatIfLeftViewChanged;

        public WhatIfLeftView()
        {
            // This runs before InitializeComponent, so it takes effect before any child control
            // exists.
            Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent sets Checked on the four preset checkboxes before it attaches this
        /// handler, so their starting states raise no event.
        /// </summary>
        private void Series_CheckedChanged(object sender, EventArgs e)
        {

            WhatIfAnalysisChangedEventArgs args = null;

            var chk = (CheckBox) (sender);
            // The mapping uses the designer Name strings, so renaming a checkbox in the designer
            // breaks its case. A name that matches no case leaves args null, and the event is
            // still raised with null.
            switch (chk.Name)
            {
                case "chkCompensationGain":

                    args=new  WhatIfAnalysisChangedEventArgs( WhatIfAnalysisSeries.CompensationGain, chk.Checked);

                    break;

                case "chkCompensationPhase":

                    args=new WhatIfAnalysisChangedEventArgs(  WhatIfAnalysisSeries.CompensationPhase, chk.Checked);

                    break;
                    

                case "chkErrorAmpGain":

                    args=new  WhatIfAnalysisChangedEventArgs( WhatIfAnalysisSeries.ErrorAmpGain, chk.Checked);

                    break;


                case "chkPowerStageGain":

                    args=new  WhatIfAnalysisChangedEventArgs( WhatIfAnalysisSeries.PowerStageGain, chk.Checked);

                    break;
                   

                case "chkPowerStagePhase":

                    args=new  WhatIfAnalysisChangedEventArgs( WhatIfAnalysisSeries.PowerStagePhase, chk.Checked);

                    break;
                   

                case "chkTotalGain":

                     args= new  WhatIfAnalysisChangedEventArgs( WhatIfAnalysisSeries.TotalGain, chk.Checked);

                    break;
                   

                case "chkTotalPhase":

                    args=new  WhatIfAnalysisChangedEventArgs( WhatIfAnalysisSeries.TotalPhase, chk.Checked);

                    break;
                   
            }


            // The null check skips raising the event when nothing has subscribed.
            if ( WhatIfLeftViewChanged != null )
             WhatIfLeftViewChanged(this, args);

               
        }

        private void WhatIfLeftView_Load(object sender, EventArgs e)
        {

        }
    }
}
