namespace EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl
{
    /// <summary>
    /// Defines Analysis control active tab
    /// </summary>
    public enum AnalysisActvieTab
    {
        /// <summary>
        /// AnalysisTabControl.MainTabPage control
        /// </summary>
        MainTab=0,

        /// <summary>
        /// AnalysisTabControl.OutputOnePage control
        /// </summary>
        Output1,

        /// <summary>
        /// Output2 takes value 2, following MainTab at 0 and Output1 at 1.
        /// </summary>
        Output2
    };
}
