/*
 * Holds a process-wide selected row Id and a status flag as static fields.
 */
namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    public static class RowSelectDetail
    {
        public static System.Guid Id;

        public static bool Status = true;
    }

}
