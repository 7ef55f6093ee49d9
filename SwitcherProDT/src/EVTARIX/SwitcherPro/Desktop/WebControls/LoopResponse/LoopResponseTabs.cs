namespace EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse
{
    /// <summary>
    /// Defines Loop Response page selected tabs
    /// </summary>
    public enum LoopResponseTabs {
        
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
