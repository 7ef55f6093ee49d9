using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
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
            DesignInputNullable input = new DesignInputNullable(1);
            input.ControllerApplicationType = ControllerApplicationTypes.Simple;
            input.NumberOfPhases = 1;
            input.SurfaceMountOnly = true;
            DesignInputChannelNullable channel = new DesignInputChannelNullable();
            channel.VinMin = 8;
            channel.VinMax = 17;
            channel.Vout = 3.3;
            channel.IoutMax = 3;
            input.SetChannel(0, channel);
            DesignPreference preference = new DesignPreference();
            int folder = MyDesignsFolder;
            DesignOutput output = new DesignEngine().CreateNewDesign("Board B", new Guid("c0000000-0000-4000-8000-000000054620"), ref folder, DesktopUser, ref input, ref preference);
            Profile.DesignIDSelected = output.DesignId;
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

        [Theory]
        [InlineData(DesignListRightTabs.Analysis, "GridAnalysis")]
        [InlineData(DesignListRightTabs.Stress, "GridStress")]
        public void AnalysisAndStressTabs_ShowTheirTables(DesignListRightTabs tab, string grid)
        {
            DesignListRight right = View(new DesignListRight());

            right.SetActiveTab(tab);
            right.Update();

            Assert.True(Find<RadGridView>(right, grid).RowCount > 0);
        }

        [Fact]
        public void EfficiencyTab_DrawsTheCurvesTheToggleKeeps()
        {
            EfficiencyControl control = new EfficiencyControl();
            Profile.EfficiencyShowVinMax = true;
            Profile.EfficiencyShowVinMin = false;

            control.ReDraw();

            RadChart chart = Find<RadChart>(control, "radChart1");
            Assert.True(chart.GetSeries("Efficiency For Vin Max").Items.Count > 1);
            Assert.Empty(chart.GetSeries("Efficiency For Vin Min").Items);
        }

        [Fact]
        public void LoopTab_DrawsTheBodePlotAndExportsItToCsv()
        {
            LoopResponseControl control = new LoopResponseControl();
            Profile.LoopResponseCheckTotalGain = true;
            control.InitControl();

            control.ReDraw();

            RadChart chart = Find<RadChart>(control, "radChart");
            int points = chart.GetSeries("Total Gain").Items.Count;
            Assert.True(points > 1);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            RadChartExcelExporterOneXAxis.ExportToExcel(chart.Chart, file, "Freq-Hz", true);
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.StartsWith("Freq-Hz,", lines[0]);
            Assert.Contains("Total Gain", lines[0].Split(','));
            Assert.Equal(points + 1, lines.Length);
        }
    }
}
