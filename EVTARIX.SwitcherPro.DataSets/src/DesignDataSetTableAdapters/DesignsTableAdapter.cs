namespace EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters
{
    /// <summary>
    /// Same simple name as its Core base; adds nothing, inherits all behaviour.
    /// </summary>
    public class DesignsTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters.DesignsTableAdapter
    {
    }

    /// <summary>
    /// Same simple name as its Core base; adds nothing, inherits all behaviour.
    /// </summary>
    public class SchematicsTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters.SchematicsTableAdapter
    {
    }
}
