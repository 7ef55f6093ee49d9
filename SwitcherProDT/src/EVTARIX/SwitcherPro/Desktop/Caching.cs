using EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Fills the shared element caches while the splash screen is up, so the first design does
    /// not wait for them.
    /// </summary>
    public static class Caching
    {
        public static void LoadCache()
        {
            ElementsTableAdapter.LoadData();
            CapacitorViewTableAdapter.LoadData();
        }
    }
}
