/*
 * Windows Forms dialog that keeps the current selection for adding components: a component type, a
 * library, manufacturer and package ids, and a left view.
 */
using System.Windows.Forms;
using MelviDor.PartsLibrary;
using EVTARIX.SwitcherPro.Desktop.CustomControls;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    public partial class AddComponentsForm : System.Windows.Forms.Form
    {
        private string componentType;
        private Library selectedLibrary;
        /// <summary>
        /// Both ids are zero until assigned.
        /// </summary>
        private int selectedManufacturerId;
        private int selectedPackageId;
        private LibraryManagerLeftView leftView;
    }
}
