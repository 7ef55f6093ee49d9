using System.Data;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    /// <summary>
    /// Selection dialog of a MOSFET socket: every MOSFET of the parts libraries.
    /// </summary>
    public class SelectMosfetPage : SelectPartPage
    {
        public SelectMosfetPage()
        {
            Text = "Select MOSFET";
        }

        protected override DataTable GetCandidateParts()
        {
            return new EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter().GetDataByUserFriendly();
        }
    }
}
