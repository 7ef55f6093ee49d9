namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    /// <summary>
    /// Grid filter values of the Advanced Inputs page's controller grid.
    /// </summary>
    static class ApplicationInputGridQuery
    {
        /// <summary>
        /// Number of outputs the controller grid is filtered on (the value ClearGrid_AI also uses).
        /// </summary>
        public const int NumberOfOutputs = 3;
    }
}
