/*
 * Flattens the series of a Telerik chart into a DataTable and passes it to DataTableExcelExporter.
 * The first column holds X values from the series with the most points, followed by one uniquely
 * named column per non-empty series. Each row is one point index, and series shorter than that
 * index get an empty string. A chart with no series returns without writing. If every series is
 * empty, an empty table is still exported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.Charting;

namespace SwitcherProDT.Utilities
{
    public class RadChartExcelExporterOneXAxis
    {
        public static void ExportToExcel(Telerik.Charting.Chart theChart, string saveFileName, string XAxisName, bool XAxisIsLogScale)
        {
            Telerik.Charting.ChartSeries theSeries;
            int seriesCount = theChart.Series.Count;
            DataTable dt = new DataTable();

            if (seriesCount <= 0)
            {
                return;
            }
            bool atLeastOne = false;

            List<int> useSeries = new List<int>();

            // Despite its name, this holds the point count of the longest series so far, which
            // becomes the number of rows.
            int maxPointsIndex = 0;
            int maxPointsSeriesIndex = 0;

            for (int seriesIndex = 0; seriesIndex < seriesCount; seriesIndex++)
            {
                theSeries = theChart.Series[seriesIndex];
                if (theSeries.Items.Count > 0)
                {
                    useSeries.Add(seriesIndex);
                    if (!atLeastOne)
                    {
                        dt.Columns.Add(XAxisName);
                        atLeastOne = true;
                    }
                    dt.Columns.Add(UniqueColumnName(dt, theSeries.Name));

                    if (theSeries.Items.Count > maxPointsIndex)
                    {
                        maxPointsIndex = theSeries.Items.Count;
                        maxPointsSeriesIndex = seriesIndex;
                    }
                }
            }
            // One array is refilled for every row before each Rows.Add.
            object[] row = new object[useSeries.Count + 1];

            double xVal;
            if (useSeries.Count > 0)
            {
                for (int pointIndex = 0; pointIndex < maxPointsIndex; pointIndex++)
                {
                    // Every row takes its X from the longest series, and the other series' Y
                    // values at the same index are placed beside it whatever their own X values
                    // are.
                    xVal = theChart.Series[maxPointsSeriesIndex].Items[pointIndex].XValue;
                    if (XAxisIsLogScale)
                    {
                        // Log-scale charts store exponents, so a stored 2 is exported as 100.
                        xVal = Math.Pow(10, xVal);
                    }
                    row[0] = xVal;
                    for (int seriesIndex = 0; seriesIndex < useSeries.Count; seriesIndex++)
                    {
                        theSeries = theChart.Series[useSeries[seriesIndex]];
                        if (pointIndex < theSeries.Items.Count)
                        {
                            row[seriesIndex + 1] = theSeries[pointIndex].YValue;
                        }
                        else
                        {
                            row[seriesIndex + 1] = "";
                        }
                    }


                    dt.Rows.Add(row);
                }
            }
            DataTableExcelExporter.ExportToExcel(dt, saveFileName);


        }

        /// <summary>
        /// Returns a null, empty or unused name unchanged. Otherwise it returns the first free
        /// "name (n)" counting from 2, so if "Voltage" and "Voltage (2)" already exist it returns
        /// "Voltage (3)".
        /// </summary>
        private static string UniqueColumnName(DataTable dt, string name)
        {
            if (string.IsNullOrEmpty(name) || !dt.Columns.Contains(name))
            {
                return name;
            }
            int suffix = 2;
            while (dt.Columns.Contains(name + " (" + suffix + ")"))
            {
                suffix++;
            }
            return name + " (" + suffix + ")";
        }
    }
}
