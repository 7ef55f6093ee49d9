/*
 * Drives the four pages of the new-design wizard on a live NewDesign form, calling its private
 * click handlers directly as the user's clicks would. xUnit creates one test-class instance per
 * test, so each test gets its own shown form, and Dispose closes it afterwards. Field and Call
 * reach private controls and methods by reflection, and Enter fills a page's four input boxes by
 * name prefix (SI, AI, PN). PartNumbers reads a grid's part-number column, and Pick selects the
 * one row a test wants before the grid's cell-click handler runs.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;
using Telerik.WinControls.UI;
using Xunit;

namespace SwitcherPro.Tests.NewDesignAndLibrary
{
    /// <summary>
    /// The four pages of the new-design wizard on the seeded parts library (TPS40040 and TPS54620 bucks, TPS61175
    /// boost) and design database, driven through the form's own handlers.
    /// </summary>
    [Collection("Design database")]
    public class NewDesignWizardTests : DesktopWindow, IDisposable
    {
        private readonly NewDesign wizard;

        public NewDesignWizardTests()
        {
            wizard = new NewDesign();
            // The form is shown so its handlers run against controls that have been created and
            // laid out.
            wizard.Show();
        }

        public void Dispose()
        {
            wizard.Dispose();
        }

        private T Field<T>(string name)
        {
            // A wrong field name makes GetField return null and GetValue fail; a wrong T makes the
            // cast throw.
            return (T)typeof(NewDesign).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
        }

        private object Call(string method, params object[] args)
        {
            // Methods are matched by name and argument count only, and the first match is invoked,
            // so two overloads with the same count cannot be told apart here. Protected inherited
            // methods such as ProcessDialogKey are found as well.
            return typeof(NewDesign).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(wizard, args);
        }

        private void Enter(string prefix, string vinMin, string vinMax, string vout, string ioutMax)
        {
            // Box names are built from the prefix, for example "SI" gives radTextBox_SI_VinMin.
            Field<Control>("radTextBox_" + prefix + "_VinMin").Text = vinMin;
            Field<Control>("radTextBox_" + prefix + "_VinMax").Text = vinMax;
            Field<Control>("radTextBox_" + prefix + "_Vout").Text = vout;
            Field<Control>("radTextBox_" + prefix + "_IoutMax").Text = ioutMax;
        }

        private static string[] PartNumbers(RadGridView grid)
        {
            // Convert.ToString turns an empty cell into an empty string instead of throwing.
            return grid.Rows.Select(r => Convert.ToString(r.Cells["ElementPartNumber"].Value)).ToArray();
        }

        private static void Pick(RadGridView grid, string partNumber)
        {
            foreach (GridViewRowInfo row in grid.Rows)
                row.IsSelected = Convert.ToString(row.Cells["ElementPartNumber"].Value) == partNumber;
        }

        [Fact]
        public void SimpleInputs_FindDevicesListsTheDevicesForTheInputs_AndAPickChoosesThePart()
        {
            RadGridView grid = Field<RadGridView>("radGridView_SI_ChooseDevice");
            // Input 8 to 17 V, output 3.3 V, at most 3 A.
            Enter("SI", "8", "17", "3.3", "3");

            // The handler is called with a null sender, as a click would call it.
            Call("radButton_SI_FindDevices_Click", null, EventArgs.Empty);
            Pick(grid, "TPS54620");
            // With sender and event args both null, the handler must take the pick from the grid's
            // selection made by Pick.
            Call("radGridView_SI_ChooseDevice_CellClick", null, null);

            Assert.Equal(new[] { "TPS54620" }, PartNumbers(grid));
            // The expected controller GUID is the same literal SelectionDialogTests passes to
            // CreateDesign for TPS54620.
            Assert.Equal(new Guid("c0000000-0000-4000-8000-000000054620"), wizard.ControllerGUID);
        }

        [Fact]
        public void SimpleInputs_EmptyOrNonNumericEntries_ShowTheirMessagesAndFindNothing()
        {
            // VinMin is left empty and IoutMax is not a number, so each gets its own message and
            // the search must return no devices.
            Enter("SI", "", "17", "3.3", "x");

            Call("radButton_SI_FindDevices_Click", null, EventArgs.Empty);

            Assert.Equal("Required", Field<Control>("radLabel_SI_VinMin").Text);
            Assert.Equal("Error", Field<Control>("radLabel_SI_IoutMax").Text);
            Assert.Empty(Field<RadGridView>("radGridView_SI_ChooseDevice").Rows);
        }

        [Fact]
        public void AdvancedInputs_TheFiltersNarrowTheGrid_AndClearAllEmptiesThePage()
        {
            RadGridView grid = Field<RadGridView>("radGridView_AI");
            // Output 12 V above an input of 3 to 5 V, so only the boost device is expected.
            Enter("AI", "3", "5", "12", "0.5");

            Call("radButton_AI_FindDevices_Click", null, EventArgs.Empty);
            // The grid's contents are captured before Clear All empties the page.
            string[] boost = PartNumbers(grid);
            Call("radButton_AI_ClearAll_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "TPS61175" }, boost);
            Assert.Equal("", Field<Control>("radTextBox_AI_Vout").Text);
            // Clear All also resets the chosen controller to null.
            Assert.Null(wizard.ControllerGUID);
        }

        [Fact]
        public void AdvancedInputs_ClearAllWithoutVinMin_EmptiesThePage()
        {
            // Clear All is run with VinMin empty, so clearing must not depend on the entries being
            // valid.
            Enter("AI", "", "5", "12", "0.5");

            Call("radButton_AI_ClearAll_Click", null, EventArgs.Empty);

            Assert.Equal("", Field<Control>("radTextBox_AI_Vout").Text);
        }

        [Fact]
        public void AdvancedInputs_AMaximumHeightKeepsTheDevicesNoTallerThanIt()
        {
            Enter("AI", "8", "12", "3.3", "4");
            // With a 2 maximum height entered, the search for 8 to 12 V to 3.3 V at 4 A is
            // expected to list TPS54620 alone.
            Field<Control>("radTextBox_AI_HeightMax").Text = "2";

            Call("radButton_AI_FindDevices_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "TPS54620" }, PartNumbers(Field<RadGridView>("radGridView_AI")));
        }

        [Fact]
        public void AdvancedInputs_EnterFindsTheDevices()
        {
            // The Advanced Inputs tab is opened first, so the Enter key acts on that page's
            // search.
            Call("tabItem_AdvancedInputs_Click", null, EventArgs.Empty);
            Enter("AI", "8", "12", "3.3", "4");

            // ProcessDialogKey is called as a press of Enter would reach the form.
            Call("ProcessDialogKey", Keys.Enter);

            Assert.Equal(new[] { "TPS54620" }, PartNumbers(Field<RadGridView>("radGridView_AI")));
        }

        [Fact]
        public void PartNumber_ListsEveryDevice_AndChecksTheEntriesAgainstThePickedOne()
        {
            RadGridView grid = Field<RadGridView>("radGridView_PN_ChooseDevice");
            // Opening the Part Number tab fills the grid with every device.
            Call("tabItem_PartNumber_Click", null, EventArgs.Empty);
            string[] all = PartNumbers(grid);
            Pick(grid, "TPS54620");
            Call("radGridView_PN_ChooseDevice_CellClick", null, null);
            // A VinMax of 20 is entered against the picked device.
            Enter("PN", "8", "20", "3.3", "3");

            // The check fails with VinMax 20; after VinMax becomes 17 the second check at the end
            // passes.
            bool outOfRange = (bool)Call("validatePartNumberEntries");
            Field<Control>("radTextBox_PN_VinMax").Text = "17";

            // The part numbers are sorted first, because the grid's own order is not asserted.
            Assert.Equal(new[] { "TPS40040", "TPS54620", "TPS61175" }, all.OrderBy(p => p));
            Assert.False(outOfRange);
            Assert.True((bool)Call("validatePartNumberEntries"));
        }

        [Fact]
        public void EvmDesign_ListsTheEvmDesigns_AndAPickChoosesTheDesign()
        {
            RadGridView grid = Field<RadGridView>("radGridView_ED_ChooseDesign");
            Call("tabItem_EVMDesign_Click", null, EventArgs.Empty);
            // The first design row is selected before the cell-click handler reads the selection.
            grid.Rows[0].IsSelected = true;

            Call("radGridView_ED_ChooseDesign_CellClick", null, null);

            // Three EVM designs are expected.
            Assert.Equal(3, grid.Rows.Count);
            // The picked design id must be the ID cell of the selected first row.
            Assert.Equal(Convert.ToInt32(grid.Rows[0].Cells["ID"].Value), wizard.EVMDesignID);
        }
    }
}
