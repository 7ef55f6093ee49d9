/*
 * Checks each tab of the Design List view against one design that the constructor creates and
 * selects through Profile.DesignIDSelected, so every control built in a test reads that design
 * from the shared profile. Each test builds its control directly, sets any profile toggles first,
 * and then calls ReDraw, Update or SetActiveTab. It then looks up child controls by name through
 * Find. The schematic test renders the image through DesignEngine without a control and samples
 * its pixels. The notes test writes the comment through the table adapter and then reads it back
 * in the control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop;
using EVTARIX.SwitcherPro.Desktop.Utilities;
using EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency;
using EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse;
using Telerik.WinControls.UI;
using Xunit;

namespace SwitcherPro.Tests.DesignList
{
    /// <summary>
    /// The tabs of the Design List view on a design made as the new-design wizard makes it (TPS54620, 8-17 V to
    /// 3.3 V at 3 A), each loaded as the view loads it when the tab is selected.
    /// </summary>
    [Collection("Design database")]
    public class DesignTabsTests : DesignListView
    {
        public DesignTabsTests()
        {
            // xUnit builds a new instance for each test, so each test gets a freshly created
            // design selected.
            Profile.DesignIDSelected = CreateDesign("Board B", new Guid("c0000000-0000-4000-8000-000000054620"), 8, 17, 3.3, 3);
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // The search covers all nested children, and Single throws when no control or more
            // than one control has the name, so a renamed or duplicated control fails here.
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Analysis appears twice because that tab holds two grids.
        /// </summary>
        [Theory]
        [InlineData(DesignListRightTabs.Analysis, "GridAnalysis")]
        [InlineData(DesignListRightTabs.Analysis, "GridAnalysis1")]
        [InlineData(DesignListRightTabs.Stress, "GridStress")]
        public void AnalysisAndStressTabs_ShowTheirTables(DesignListRightTabs tab, string grid)
        {
            DesignListRight right = View(new DesignListRight());
            using (Form form = new Form())
            {
                form.Controls.Add(right);
                // The form is shown so the controls have handles and Visible can be true; a
                // control on an unshown form reports Visible as false.
                form.Show();
                right.SetActiveTab(tab);
                right.Update();

                // The table's own tab is selected, as the user clicks it.
                RadGridView shown = Find<RadGridView>(right, grid);
                // When the grid does not sit directly on a TabPage, page is null and no tab is
                // selected, so the assert then relies on the grid already being visible.
                TabPage page = shown.Parent as TabPage;
                if (page != null)
                    ((TabControl)page.Parent).SelectedTab = page;
                Assert.True(shown.Visible && shown.RowCount > 0);
            }
        }

        [Fact]
        public void AnalysisView_PutsTheGridsBackInTheirTabsAfterThePrintView()
        {
            EVTARIX.SwitcherPro.Desktop.WebControls.Analysis analysis = new EVTARIX.SwitcherPro.Desktop.WebControls.Analysis();
            analysis.SelectedDesignID = Profile.DesignIDSelected;

            // The design is drawn once with true and then with false, and the assert checks the
            // state left by the second call.
            analysis.ReDraw(true);
            analysis.ReDraw(false);

            Assert.IsType<TabPage>(Find<RadGridView>(analysis, "gridAnalysis").Parent);
            Assert.IsType<TabPage>(Find<RadGridView>(analysis, "gridAnalysis1").Parent);
        }

        [Fact]
        public void EfficiencyTab_DrawsTheCurvesTheToggleKeeps()
        {
            EfficiencyControl control = new EfficiencyControl();
            // The toggles are set before ReDraw so the drawing sees them, and more than one point
            // means a curve rather than a single value.
            Profile.EfficiencyShowVinMax = true;
            Profile.EfficiencyShowVinMin = false;

            control.ReDraw();

            RadChart chart = Find<RadChart>(control, "radChart1");
            Assert.True(chart.GetSeries("Efficiency For Vin Max").Items.Count > 1);
            Assert.Empty(chart.GetSeries("Efficiency For Vin Min").Items);
        }

        [Fact]
        public void LoopTab_DrawsTheBodePlot()
        {
            LoopResponseControl control = new LoopResponseControl();
            // The flag is set before both InitControl and ReDraw.
            Profile.LoopResponseCheckTotalGain = true;
            control.InitControl();

            control.ReDraw();

            Assert.True(Find<RadChart>(control, "radChart").GetSeries("Total Gain").Items.Count > 1);
        }

        [Fact]
        public void SchematicTab_DrawsTheLabelsOfTheChangeablePartsRed()
        {
            System.Drawing.Bitmap image = new EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine().GetDesignSchematicImage(Profile.DesignIDSelected);

            // Refdes places of L1 (position 2, a Normal socket) and of the boot capacitor (position 8, label only).
            Func<int, int, bool> red = (x, y) => Enumerable.Range(x, 60).Any(i => Enumerable.Range(y, 16).Any(j =>
                image.GetPixel(i, j).R > 200 && image.GetPixel(i, j).G < 80 && image.GetPixel(i, j).B < 80));
            // Each call scans a box 60 pixels wide and 16 high; red(280, 64) covers x 280 to 339
            // and y 64 to 79, and it is true if any pixel there has R above 200 with G and B below
            // 80.
            Assert.True(red(280, 64));
            Assert.False(red(280, 194));
        }

        [Fact]
        public void NotesTab_ShowsTheCommentItsSaveButtonStores()
        {
            // What cmdUpdate_Click stores before its message box.
            new EVTARIX.SwitcherPro.DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter().UpdateDesignUserComment(Profile.DesignIDSelected, "Rev B: 22 uF output");
            EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls.DesignInfoControl notes = new EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls.DesignInfoControl();

            notes.Update();

            // Only Text is read, so the control is fetched as a plain Control.
            Assert.Equal("Rev B: 22 uF output", Find<Control>(notes, "TextComment").Text);
        }
    }
}
