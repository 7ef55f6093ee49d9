/*
 * Exercises the CSV export of the chart views on a three-series chart built in memory, writing
 * into a fresh temporary folder for each test instance. Tests set the thread culture because the
 * separator and the number format follow it. Dispose puts the saved culture back and deletes the
 * folder with everything written in it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using EVTARIX.SwitcherPro.Desktop.Utilities;
using Telerik.Charting;
using Xunit;

namespace SwitcherPro.Tests.DesignList
{
    /// <summary>
    /// "Download to Excel" of the efficiency and loop-response charts: the chart's series as a CSV file.
    /// </summary>
    public class CsvExportTests : IDisposable
    {
        /// <summary>
        /// Unique for each test instance, because xUnit creates a new instance for every test, so
        /// tests never share or overwrite each other's files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured at construction, before any test changes it, so Dispose can restore it for
        /// later tests that run on the same thread.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public CsvExportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// One empty series and two of unequal length: Total Gain has three points and Total Phase
        /// has two, so the third data row has a blank phase cell.
        /// </summary>
        private static Chart LoopChart()
        {
            Chart chart = new Chart();
            ChartSeries gain = new ChartSeries { Name = "Total Gain" };
            gain.AddItem(new ChartSeriesItem(1, 40), new ChartSeriesItem(2, 20.5), new ChartSeriesItem(3, -3));
            ChartSeries phase = new ChartSeries { Name = "Total Phase" };
            phase.AddItem(new ChartSeriesItem(1, 170), new ChartSeriesItem(2, 95));
            chart.Series.Add(new ChartSeries { Name = "Error Amp Gain" });
            chart.Series.Add(gain);
            chart.Series.Add(phase);
            return chart;
        }

        [Fact]
        public void ExportToExcel_WritesHeaderAndOneRowPerPointOfTheLongestSeries()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            string file = Path.Combine(folder, "loop.csv");

            // The final true selects the log-scale form, in which x values 1, 2 and 3 are written
            // as 10, 100 and 1000.
            RadChartExcelExporterOneXAxis.ExportToExcel(LoopChart(), file, "Freq-Hz", true);

            // Empty series get no column; log-scale exponents come back as frequencies.
            Assert.Equal("Freq-Hz,Total Gain,Total Phase,\n10,40,170,\n100,20.5,95,\n1000,-3,,\n", File.ReadAllText(file));
        }

        [Fact]
        public void ExportToExcel_UsesSemicolonsWhereTheCultureWritesDecimalCommas()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            string file = Path.Combine(folder, "efficiency.csv");

            // With false, the x values are written as they are, so the second data row starts with
            // 2 rather than 100.
            RadChartExcelExporterOneXAxis.ExportToExcel(LoopChart(), file, "Current-A", false);

            Assert.Equal("Current-A;Total Gain;Total Phase;", File.ReadAllLines(file)[0]);
            Assert.Equal("2;20,5;95;", File.ReadAllLines(file)[2]);
        }

        [Fact]
        public void ExportToExcel_RefusesAFileNameWithoutCsv()
        {
            string file = Path.Combine(folder, "loop.txt");

            // The extension is rejected with a plain Exception, and the last assertion shows that
            // no file is left behind.
            Exception e = Assert.Throws<Exception>(() => RadChartExcelExporterOneXAxis.ExportToExcel(LoopChart(), file, "Freq-Hz", true));

            Assert.Equal("Invalid filename Extension.", e.Message);
            Assert.False(File.Exists(file));
        }
    }
}
