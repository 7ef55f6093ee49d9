using System.Data;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    /// <summary>
    /// Selection dialog of a capacitor socket: every capacitor of the parts libraries.
    /// </summary>
    public class SelectCapacitorPage : SelectPartPage
    {
        public SelectCapacitorPage()
        {
            Text = "Select Capacitor";
        }

        protected override DataTable GetCandidateParts()
        {
            return new EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter().GetDataUserFriendlyValues();
        }
    }
}
