/*
 * Flattens a chart's series into a DataTable and hands it to DataTableExcelExporter, so that
 * class's .csv name check and culture delimiter apply. The first column holds X values taken from
 * the series with the most items. Each series that has items adds one column of Y values, and
 * shorter series are padded with empty strings. With no series nothing is written. If every series
 * is empty, the table has no columns and the file holds only a line break.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telerik.Charting;
using System.Collections.Generic;

namespace EVTARIX.SwitcherPro.Desktop.Utilities
{
    public class RadChartExcelExporterOneXAxis
    {
        public static void ExportToExcel(Telerik.Charting.Chart theChart, string saveFileName, string XAxisName, bool XAxisIsLogScale)
        {
            ChartSeries series;
            int seriesCount = theChart.Series.Count;
            DataTable table = new DataTable();
            bool firstColumnAdded = false;
            List<int> seriesWithItemsList = new List<int>();
            int greatestNumberOfRows = 0;
            // Only a strictly larger count replaces this, so on a tie the earliest series supplies
            // the X values.
            int idxOfLargestSeries = 0;

            if (seriesCount <= 0)
            {
                return;  //no data to export
            }

            for (int i = 0; i < seriesCount; i++)  //Build the chart data table 
            {
                series = theChart.Series[i];
                if (series.Items.Count > 0)
                {
                    // Chart indexes of non-empty series, in chart order. Position k in this list
                    // becomes table column k + 1.
                    seriesWithItemsList.Add(i);
                    if (!firstColumnAdded)
                    {
                        table.Columns.Add(XAxisName);
                        firstColumnAdded = true;
                    }
                    table.Columns.Add(series.Name);
                    if (series.Items.Count > greatestNumberOfRows)
                    {
                        greatestNumberOfRows = series.Items.Count;
                        idxOfLargestSeries = i;
                    }
                }
            }
            double row0col0Value;
            // One slot for the X value plus one per non-empty series, reused for every row.
            object[] tableRow = new object[seriesWithItemsList.Count + 1];

            if (seriesWithItemsList.Count > 0)   //is there anything to export?
            {
                for (int rowNum = 0; rowNum < greatestNumberOfRows; rowNum++)   //fill chart data table 
                {
                    row0col0Value = theChart.Series[idxOfLargestSeries].Items[rowNum].XValue;
                    if (XAxisIsLogScale)  //check if log scale. log scales have the exponents for data points
                    {
                        // A stored exponent of 2 is written as 10^2 = 100.
                        row0col0Value = Math.Pow(10, row0col0Value);
                    }
                    tableRow[0] = row0col0Value;  //hardcode to the first column

                    for (int seriesColumn = 0; seriesColumn < seriesWithItemsList.Count; seriesColumn++)  //now go through each column of data
                    {
                        series = theChart.Series[seriesWithItemsList[seriesColumn]];
                        if (rowNum < series.Items.Count)
                        {
                            // Y values are paired with the X column by item position only, not by
                            // each series' own X values.
                            tableRow[seriesColumn + 1] = series[rowNum].YValue;
                        }
                        else
                        {
                            // With series of 5 and 3 items, rows 3 and 4 are blank in the shorter
                            // series' column.
                            tableRow[seriesColumn + 1] = "";  //Series does not have a value for this row
                        }
                    }
                    table.Rows.Add(tableRow);
                }
            }
            DataTableExcelExporter.ExportToExcel(table, saveFileName);
        }
    }
}
