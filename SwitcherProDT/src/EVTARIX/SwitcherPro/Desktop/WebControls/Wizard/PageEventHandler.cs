namespace EVTARIX.SwitcherPro.Desktop.WebControls.Wizard
{
    /// <summary>
    /// Represents the method that handles events, regarding pages.
    /// </summary>
    public delegate void PageEventHandler(object sender, PageEventArgs e);
}
