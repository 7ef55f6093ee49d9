using System.Data;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    /// <summary>
    /// Selection dialog of a inductor socket: every inductor of the parts libraries.
    /// </summary>
    public class SelectInductorPage : SelectPartPage
    {
        public SelectInductorPage()
        {
            Text = "Select Inductor";
        }

        protected override DataTable GetCandidateParts()
        {
            return new EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter().GetDataUserFriendlyValues();
        }
    }
}
