namespace EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency
{
    /// <summary>
    /// Defines Efficiency page selected tabs
    /// </summary>
    public enum EfficiencyTabs {
        
        /// <summary>
        /// Output1Tab is selected
        /// </summary>
        OUTPUT1=0,
        
        /// <summary>
        /// Output2Tab is selected
        /// </summary>
        OUTPUT2
    };
}
