namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    /// <summary>
    /// Grid filter values of the Part Number page's controller grid.
    /// </summary>
    static class PartNumberInputGridQuery
    {
        /// <summary>
        /// Number of outputs the controller grid is filtered on; 0 adds no filter, so every device
        /// is listed.
        /// </summary>
        public const int NumberOfOutputs = 0;
    }
}
