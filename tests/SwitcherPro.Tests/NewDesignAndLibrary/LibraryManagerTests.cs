/*
 * Drives the add-component wizard of the Library Manager against the first non-system library. Its
 * private controls and methods are reached by reflection, and field values are typed in through
 * the Text property. CapacitorPage adds a manufacturer and a package with random names and steps
 * the wizard to the capacitor page. NewPackagePage builds on it by stepping back and filling a new
 * package. Tests that save a capacitor find it by its unique part number through
 * CapacitorViewTableAdapter and delete it. Validation tests check that Next left PageIndex
 * unchanged.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters;
using EVTARIX.SwitcherPro.Desktop;
using EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl;
using EVTARIX.SwitcherPro.Desktop.WebControls.Wizard;
using MelviDor.PartsLibrary;
using Xunit;

namespace SwitcherPro.Tests.NewDesignAndLibrary
{
    /// <summary>
    /// The Library Manager view on the user's parts library: the tree's library names and the add-part wizard,
    /// stepped page by page with its Next button as the user does.
    /// </summary>
    [Collection("Design database")]
    public class LibraryManagerTests : DesktopWindow
    {
        /// <summary>
        /// First throws when the shared LibraryManager holds no user library. The initializer runs
        /// again for each test instance.
        /// </summary>
        private readonly Library userLibrary = LibraryManager.Instance.Libraries.First(l => !l.IsSystemLibrary);

        private static object Field(object owner, string name)
        {
            // With only Instance and NonPublic, the lookup sees private fields of the runtime
            // type. A wrong name gives null, and GetValue then throws.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Enter(object form, string box, string text)
        {
            object control = Field(form, box);
            // DeclaredOnly limits the lookup to a Text property declared by the control's own
            // runtime type. The helper is used for both text boxes and the tolerance combo box.
            control.GetType().GetProperty("Text", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).SetValue(control, text, null);
        }

        /// <summary>Opens the wizard for a capacitor on an existing manufacturer and package of the user library.</summary>
        private AddComponentsForm CapacitorPage(out Wizard wizard)
        {
            OperationalResult result = null;
            // AddManufacturer and AddPackage fill these ids and result through ref.
            int manufacturer = 0, package = 0;
            // A 32-digit "N" Guid keeps the name unique across runs of the shared library.
            userLibrary.AddManufacturer("Test Maker " + Guid.NewGuid().ToString("N"), "", "", ref result, ref manufacturer);
            userLibrary.AddPackage("PKG-" + Guid.NewGuid().ToString("N").Substring(0, 8), 1, 1, 4m, 1m, 2m, 2m, null, 2, null, null, null, null, ref result, ref package);
            AddComponentsForm form = new AddComponentsForm(LibraryManagerConstants.LibCapacitor, userLibrary);
            form.LeftView = new LibraryManagerLeftView(Profile);
            // The private parameterless method is invoked after LeftView is set and before Show.
            typeof(AddComponentsForm).GetMethod("RemoveWizardPagesNotNeeded", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            form.Show();
            // The wizard field is read only after Show has created the form's controls.
            wizard = (Wizard)Field(form, "wizard_AddComponents");
            ((ComboBox)Field(form, "cboBoxSelectManufacturer")).SelectedValue = manufacturer;
            // SelectedValue picks the manufacturer by the id just added, and Next moves on to the
            // package page.
            wizard.Next();
            ((RadioButton)Field(form, "rdoBtnSelectPkg")).Checked = true;
            ((ComboBox)Field(form, "cboBoxSelectPackage_Package")).SelectedValue = package;
            // This Next lands on the capacitor page, the state every caller starts from.
            wizard.Next();
            return form;
        }

        /// <summary>Goes back from the capacitor page to the package page and fills a new package's required boxes.</summary>
        private AddComponentsForm NewPackagePage(out Wizard wizard)
        {
            AddComponentsForm form = CapacitorPage(out wizard);
            // Back returns to the package page, and rdoBtnAddPkg switches it from choosing a
            // package to entering a new one.
            wizard.Back();
            ((RadioButton)Field(form, "rdoBtnAddPkg")).Checked = true;
            Enter(form, "txtBoxAddPackage_Name", "PKG-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Enter(form, "txtBoxAddPackage_Area", "4");
            Enter(form, "txtBoxAddPackage_Height", "1");
            // Length and maximum temperature are left empty so each test can set them.
            Enter(form, "txtBoxAddPackage_PinCount", "8");
            return form;
        }

        /// <summary>Fills the capacitor page's required boxes but the tolerance: 33 uF, 25 V, 2 A, 5 mOhm.</summary>
        private static void EnterCapacitor(AddComponentsForm form, string partNumber)
        {
            // Tolerance is left out so one test can leave it empty.
            Enter(form, "txtBoxCap_Name", partNumber);
            Enter(form, "txtBoxCap_Value", "33");
            Enter(form, "txtBoxCap_VoltRating", "25");
            Enter(form, "txtBoxCap_CurrentRating", "2");
            Enter(form, "txtBoxCap_MaxESR", "5");
        }

        private System.Collections.Generic.IEnumerable<System.Data.DataRow> Capacitors(CapacitorViewTableAdapter adapter)
        {
            // The adapter returns user-friendly values, so the 33 entered comes back as 33 and not
            // in farads.
            return adapter.GetDataUserFriendlyValuesFromLibrary(userLibrary).Rows.Cast<System.Data.DataRow>();
        }

        [Fact]
        public void AddComponentsForm_AddsACapacitorToTheUserLibrary_ShownInMicrofarads_AndTheAdapterDeletesIt()
        {
            // The random part number lets Single match exactly one row.
            string partNumber = "CAP-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Wizard wizard;
            AddComponentsForm form = CapacitorPage(out wizard);
            EnterCapacitor(form, partNumber);
            Enter(form, "cboBoxCap_Tolerance", "10");

            // The first Next saves the capacitor, and the second ends the wizard, which the
            // DialogResult.OK assert checks.
            wizard.Next();
            wizard.Next();
            CapacitorViewTableAdapter adapter = new CapacitorViewTableAdapter();
            System.Data.DataRow added = Capacitors(adapter).Single(r => (string)r["ElementPartNumber"] == partNumber);
            OperationalResult result = null;
            // The row is deleted before the asserts, so the part is gone even when an assert
            // fails.
            adapter.DeleteCapacitor((Guid)added["GUID"], userLibrary, ref result);

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(33m, added["ElementValue"]);
            // The library is read again to show the delete took effect.
            Assert.DoesNotContain(Capacitors(adapter), r => (string)r["ElementPartNumber"] == partNumber);
        }

        [Fact]
        public void AddComponentsForm_EmptyTolerance_KeepsTheCapacitorPage()
        {
            Wizard wizard;
            AddComponentsForm form = CapacitorPage(out wizard);
            // The index is taken before Next, so an equal index afterwards means validation held
            // the page.
            int page = wizard.PageIndex;
            EnterCapacitor(form, "CAP-" + Guid.NewGuid().ToString("N").Substring(0, 8));

            wizard.Next();

            Assert.Equal(page, wizard.PageIndex);
            form.Dispose();
        }

        [Fact]
        public void AddComponentsForm_EmptyPartNumber_KeepsThePageAndMarksTheField()
        {
            Wizard wizard;
            AddComponentsForm form = CapacitorPage(out wizard);
            int page = wizard.PageIndex;

            // Nothing has been typed, so the part number is empty.
            wizard.Next();

            Assert.Equal(page, wizard.PageIndex);
            Assert.True(((Control)Field(form, "lblReqFieldCapacitor")).Visible);
            form.Dispose();
        }

        [Fact]
        public void AddComponentsForm_PackagePageEnteredAgain_ListsEachRegionAndMountTypeOnce()
        {
            Wizard wizard;
            AddComponentsForm form = CapacitorPage(out wizard);

            // Back enters the package page a second time, and the counts show the combo boxes were
            // not filled twice.
            wizard.Back();

            Assert.Equal(4, ((ComboBox)Field(form, "cboBoxSelectPackage_Region")).Items.Count);
            Assert.Equal(2, ((ComboBox)Field(form, "cboBoxSelectPackage_MountType")).Items.Count);
            form.Dispose();
        }

        [Fact]
        public void AddComponentsForm_NewPackageLengthNotANumber_KeepsThePackagePage()
        {
            Wizard wizard;
            AddComponentsForm form = NewPackagePage(out wizard);
            int page = wizard.PageIndex;
            // "2x" does not parse as a number, so Next must stay on the package page.
            Enter(form, "txtBoxAddPackage_Length", "2x");

            wizard.Next();

            Assert.Equal(page, wizard.PageIndex);
            form.Dispose();
        }

        [Fact]
        public void AddComponentsForm_NewPackageWithAFractionalTemperature_IsSavedAndTheWizardGoesOn()
        {
            Wizard wizard;
            AddComponentsForm form = NewPackagePage(out wizard);
            int page = wizard.PageIndex;
            Enter(form, "txtBoxAddPackage_TemperatureMax", "85.5");
            // This Next moves from the package page to the capacitor page, page + 1, without
            // saving yet.
            wizard.Next();
            string partNumber = "CAP-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EnterCapacitor(form, partNumber);
            Enter(form, "cboBoxCap_Tolerance", "10");

            // The capacitor page's Next saves the new package, then the capacitor.
            wizard.Next();
            CapacitorViewTableAdapter adapter = new CapacitorViewTableAdapter();
            OperationalResult result = null;
            adapter.DeleteCapacitor((Guid)Capacitors(adapter).Single(r => (string)r["ElementPartNumber"] == partNumber)["GUID"], userLibrary, ref result);

            // After the capacitor's Next the wizard stands at page + 2.
            Assert.Equal(page + 2, wizard.PageIndex);
            form.Dispose();
        }

        [Fact]
        public void LibraryNames_AreCutFromALinuxPath()
        {
            LibraryManagerLeftView left = new LibraryManagerLeftView(Profile);

            // The private method is called by reflection with a forward-slash path and must return
            // the file name without its folder or ".plib".
            object name = typeof(LibraryManagerLeftView).GetMethod("GetUserPartLibraryName", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(left, new object[] { "/home/user/SwitcherPro Parts Libraries/MyParts.plib" });

            Assert.Equal("MyParts", name);
        }
    }
}
