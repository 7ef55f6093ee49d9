/*
 * Tests the What If view, the Design Report section list and the netlist export, all on one
 * TPS40040 design. xUnit builds a fresh design for each test instance; the What If test selects it
 * in the profile, and the netlist tests pass its id straight to the netlister. Find searches a
 * control's whole subtree for exactly one control by name. Values joins a table's Value column
 * into one string, so a table can be compared before and after a recalculation. The report test
 * checks the left panel's events against the print list and handler cases of DesignReportRight
 * read from its source text, since that class is not loaded here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Netlister;
using EVTARIX.SwitcherPro.Desktop;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis;
using Ionic.Zip;
using SwitcherPro.Tests.NewDesignAndLibrary;
using Telerik.WinControls.UI;
using Xunit;

namespace SwitcherPro.Tests.WhatIfAndReport
{
    /// <summary>
    /// The What If Analysis view, the Design Report view's section list and the netlist export, on a TPS40040 buck
    /// (4.5-5.5 V to 1.8 V at 3 A) made as the new-design wizard makes it.
    /// </summary>
    [Collection("Design database")]
    public class WhatIfReportNetlistTests : DesktopWindow
    {
        private readonly int design;

        public WhatIfReportNetlistTests()
        {
            // The design converts 4.5 to 5.5 V into 1.8 V at 3 A; it is not selected here.
            design = CreateDesign("Board W", new Guid("c0000000-0000-4000-8000-000000040040"), 4.5, 5.5, 1.8, 3);
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // The search goes through all nested children; Single throws if the name is missing or
            // occurs more than once.
            return (T)control.Controls.Find(name, true).Single();
        }

        private static string Values(DataTable table)
        {
            // Rows are joined with spaces, so any value that changes makes the whole string
            // differ.
            return string.Join(" ", table.Rows.Cast<DataRow>().Select(r => r["Value"]));
        }

        [Fact]
        public void WhatIfView_ANewCompensationValueRedrawsTheBodePlotAndTables_AndTheToggleHidesASeries()
        {
            // The view reads the design from the profile, so the design is selected before the
            // view is created.
            Profile.DesignIDSelected = design;
            WhatifAnalysisControl view = new WhatifAnalysisControl(0);
            Form window = new Form();
            window.Controls.Add(view);
            // Total Gain is turned on before Show, so the first drawing includes that series.
            view.TotalGain = true;
            window.Show(); // its Load handler draws the design's case
            // The channel view is held in a private field of the control.
            WhatIfAnalysis channel = (WhatIfAnalysis)typeof(WhatifAnalysisControl).GetField("whatIfAnalysis1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            RadChart chart = Find<RadChart>(channel, "radChart");
            string crossover = Find<Control>(channel, "LabelCrossOverFreq").Text;
            double before = channel.LoopResponseDetails.CrossOverFreq;
            // The crossover label, its value and the frequency table are saved before the change,
            // for comparison afterwards.
            string frequencies = Values(channel.FrequencyTable);

            // Twice the compensation gain resistor, entered in the components table, then "Calculate from Components".
            DataRow r3 = channel.ComponentTable.Select("Name = 'R3'")[0];
            // The value is parsed and written back in the invariant culture, so the decimal point
            // is right whatever the current culture; "10000", for example, becomes "20000".
            r3["Value"] = (double.Parse(r3["Value"].ToString(), CultureInfo.InvariantCulture) * 2).ToString(CultureInfo.InvariantCulture);
            // Pressing the button recalculates the loop from the edited components table.
            channel.Controls.OfType<Button>().Single(b => b.Text == "Calculate from Components").PerformClick();

            // With precision 0 both values are rounded to whole numbers before comparing, so the
            // crossover must move by more than rounding hides.
            Assert.NotEqual(before, channel.LoopResponseDetails.CrossOverFreq, 0);
            Assert.NotEqual(crossover, Find<Control>(channel, "LabelCrossOverFreq").Text);
            Assert.NotEqual(frequencies, Values(channel.FrequencyTable));
            Assert.True(chart.GetSeries("Total Gain").Items.Count > 1);
            view.TotalGain = false;
            // Turning the toggle off must leave the series with no items.
            Assert.Empty(chart.GetSeries("Total Gain").Items);
            window.Dispose();
        }

        [Fact]
        public void DesignReportLeft_RaisesTheSectionNamesAndKeysOfDesignReportRightsPrintList()
        {
            List<PrintViewChangedEventArgs> raised = new List<PrintViewChangedEventArgs>();
            DesignReportLeft left = new DesignReportLeft();
            // Every event the left panel raises is recorded, in order.
            left.RaisePrintViewChangedEvent += (sender, e) => raised.Add(e);

            foreach (CheckBox section in left.Controls.OfType<CheckBox>())
            {
                // Each box is turned off and then on, so it raises one unselected event and then
                // one selected event, in the order the boxes appear in Controls.
                section.Checked = false;
                section.Checked = true;
            }

            // DesignReportRight can't load on Mono (WPF): its print list and handler cases are read from its source.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the output folder one level at a time until it reaches the folder
            // holding the solution file.
            while (!File.Exists(Path.Combine(root, "SwitcherPro.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string right = File.ReadAllText(Path.Combine(root, "SwitcherProDT", "src", "EVTARIX", "SwitcherPro", "Desktop", "DesignReportRight.cs"));
            // Each Add(key, "name") call in the source becomes a "key name" string, in source
            // order.
            string[] printList = Regex.Matches(right, @"_PrintableControlNames\.Add\((\d+), ""([^""]+)""\)").Cast<Match>().Select(m => m.Groups[1].Value + " " + m.Groups[2].Value).ToArray();
            // Only the 1500 characters after the handler's signature are searched, so case labels
            // past that point are not seen; Substring throws if fewer characters remain.
            string handler = right.Substring(right.IndexOf("void HandlePrintViewChangedEvent"), 1500);
            string[] cases = Regex.Matches(handler, @"case ""([^""]+)"":").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(n => n).ToArray();

            Assert.Equal(8, printList.Length);
            // The unselected events must name every print-list entry in print-list order, with
            // matching keys.
            Assert.Equal(printList, raised.Where(e => !e.IsSelected).Select(e => e.ViewOrderKey + " " + e.ViewID));
            Assert.Equal(printList, raised.Where(e => e.IsSelected).Select(e => e.ViewOrderKey + " " + e.ViewID));
            // The distinct view names raised must be exactly the handler's case labels.
            Assert.Equal(cases, raised.Select(e => e.ViewID).Distinct().OrderBy(n => n));
        }

        [Fact]
        public void NetlistExport_IsRefusedWithoutALicence_AndZipsTheNetlistOfASeededPartBehindIt()
        {
            MainWnd window = (MainWnd)typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Program").GetProperty("MainWindow").GetValue(null, null);
            // No netlist licence is present, so the menu's check must return false.
            Assert.False((bool)typeof(MainWnd).GetMethod("NetlistLicenseExists", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, null));

            // What radMenuItemExportToPspice_Click does behind the check.
            string templates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Netlister", "NetlistTemplates");
            Assert.True(Netlister.IsNetlistable("TPS40040", templates));
            bool missingModel = false;
            // The netlister sets missingModel through its ref argument when a part has no
            // simulation model.
            string[] files = new Netlister(new PspiceNetlistAdapter(), templates).BuildNetlistFiles(design, ref missingModel);
            // A random suffix keeps the zip name unique in the temp folder.
            string zip = Path.Combine(Path.GetTempPath(), "Board W(" + design + ")-" + Guid.NewGuid().ToString("N") + ".zip");
            using (ZipFile zipfile = new ZipFile())
            {
                foreach (string f in files)
                    zipfile.AddFile(f, @"\");
                zipfile.Save(zip);
            }

            Assert.True(missingModel); // no simulation models are installed here
            using (ZipFile zipfile = ZipFile.Read(zip))
            {
                Assert.Equal(files.Select(Path.GetFileName).OrderBy(n => n), zipfile.Entries.Select(e => e.FileName).OrderBy(n => n));
                MemoryStream netlist = new MemoryStream();
                // The last path the netlister returns is read as the main netlist.
                zipfile[Path.GetFileName(files.Last())].Extract(netlist);
                string text = System.Text.Encoding.UTF8.GetString(netlist.ToArray());
                Assert.Contains("XU1 VDD BOOT HDRV SW LDRV 0 FB COMP TPS40040", text);
                Assert.Contains(".subckt DCRIND_L1", text);
                // The load resistor is Vout divided by Iout: 1.8 V / 3 A = 0.6 Ω.
                Assert.Contains("R_Load VOUT 0 0.6", text);
            }
            File.Delete(zip);
        }

        [Fact]
        public void NetlistExport_WritesDecimalPointsUnderACommaCulture()
        {
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German culture writes a comma as its decimal mark, so any number formatted with the
            // current culture would show up here; the old culture is restored in finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                bool missingModel = false;
                string[] files = new Netlister(new PspiceNetlistAdapter(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Netlister", "NetlistTemplates"))
                    .BuildNetlistFiles(design, ref missingModel);

                // The .TRAN line must keep a decimal point in its time value.
                Assert.Matches(@"\.TRAN 0 \d+\.\d+m 0 20n", File.ReadAllText(files.Single(f => f.EndsWith("ControlStatements.cir"))));
                string netlist = File.ReadAllText(files.Last());
                Assert.Contains("R_Load VOUT 0 0.6", netlist);
                // The pulse source must write the design's 4.5 V minimum input with a point, not a
                // comma.
                Assert.Contains("PULSE 0 4.5 ", netlist);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
