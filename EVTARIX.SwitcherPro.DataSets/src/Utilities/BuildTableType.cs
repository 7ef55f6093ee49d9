namespace EVTARIX.SwitcherPro.DataSets.Utilities
{
    /// <summary>
    /// The typed table Utilities.BuildTableFromRows builds; the controller grid of the new-design
    /// wizard takes the controller view table.
    /// </summary>
    public enum BuildTableType
    {
        Default,
        ResistorViewDataTable,
        CapacitorViewDataTable,
        ControllerSimpleDataTable,
        ElementDataTable,
        ControllerViewDataTable,
        InductorViewDataTable,
        ControllersUseForDataGridView = ControllerViewDataTable
    }
}
