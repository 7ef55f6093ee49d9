using System.Data;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    /// <summary>
    /// Selection dialog of a diode socket: every diode of the parts libraries.
    /// </summary>
    public class SelectDiodePage : SelectPartPage
    {
        public SelectDiodePage()
        {
            Text = "Select Diode";
        }

        protected override DataTable GetCandidateParts()
        {
            return new EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter().GetDataUserFriendlyValues();
        }
    }
}
