/*
 * Writes tabular data to a delimited text file, from either a DataTable or a Telerik RadGridView.
 * Both overloads pick the delimiter from the current culture, write one header line of column
 * names and then one line per row, and put the delimiter after every field, including the last.
 * Lines end in "\n". Fields are not quoted: delimiter characters and the "˚" character inside a
 * field are replaced instead. A name without ".csv" throws. A file that cannot be opened shows a
 * message box and returns without writing.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace SwitcherProDT.Utilities
{
    class DataTableExcelExporter
    {

        /// <summary>
        /// Replaced by "Deg. " in headers and fields, so a header "Angle ˚" is written as "Angle
        /// Deg. ".
        /// </summary>
        private static string DegreeASCIIChar = "˚";

        public static void ExportToExcel(DataTable DT, string saveFileName)
        {
            string delimiter;
            string colName;
            delimiter = GetDelimiterForCurrentCulture(CultureInfo.CurrentCulture);
            String columnNames = String.Empty;
            String outputCsv = String.Empty;

            string SaveFileNamePath = saveFileName;
            // Case-insensitive, and it accepts ".csv" anywhere in the name, not only at the end.
            if (saveFileName.ToLower().IndexOf(".csv") < 0)
            {
               throw new System.Exception("Invalid filename Extension.");
               
            }
            StreamWriter csv;

            try
            {
                // The false argument overwrites an existing file rather than appending to it.
                csv = new StreamWriter(SaveFileNamePath, false);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "File Save Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (DataColumn column in DT.Columns)
            {
                colName = column.ColumnName.Replace("\n", "");
                // A delimiter inside a value would split it into two fields, so it becomes a
                // space; under a comma delimiter "1,5" is written as "1 5".
                colName = colName.Replace(delimiter, " ");
                colName = colName.Replace(DegreeASCIIChar, "Deg. ");
                csv.Write(colName + delimiter);
            }
            csv.Write("\n");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // The row's own table is DT, so this counts the same columns as the header loop.
                for (int j = 0; j < DT.Rows[i].Table.Columns.Count; j++)
                {

                    colName = DT.Rows[i][j].ToString().Replace("\n", "");
                    colName = colName.Replace(delimiter, " ");
                    colName = colName.Replace(DegreeASCIIChar, "Deg. ");
                    csv.Write(colName + delimiter);
                }
                csv.Write("\n");
            }
            // Flushing and closing here write the buffered text to the file and release it.
            csv.Flush();
            csv.Close();
        }

        public static void ExportToExcel(Telerik.WinControls.UI.RadGridView gridView, string saveFileName)
        {
            string delimiter;
            string colName;
            delimiter = GetDelimiterForCurrentCulture(CultureInfo.CurrentCulture);
            String columnNames = String.Empty;
            String outputCsv = String.Empty;

            string SaveFileNamePath = saveFileName;

            if (saveFileName.ToLower().IndexOf(".csv") < 0)
            {
                throw new System.Exception("Invalid filename Extension.");
               
            }

            StreamWriter csv;

            try
            {
                csv = new StreamWriter(SaveFileNamePath, false);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "File Save Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only visible columns are written, and the same visibility test in the row loop keeps
            // the fields aligned with the headers.
            for (int i = 0; i < gridView.ColumnCount; i++)
            {
                if(gridView.Columns[i].IsVisible)
                {
                    colName = gridView.Columns[i].HeaderText.Replace("\n", "");
                    colName = colName.Replace(delimiter, " ");
                    colName = colName.Replace(DegreeASCIIChar, "Deg. ");
                    csv.Write(colName + delimiter);
                }
            }
            csv.Write("\n");
            
            for (int i = 0; i < gridView.RowCount; i++)
            {
                for (int j = 0; j < gridView.ColumnCount; j++)
                {
                    if (gridView.Columns[j].IsVisible)
                    {
                        // Convert.ToString turns a null cell value into an empty field.
                        colName = Convert.ToString(gridView.Rows[i].Cells[j].Value);
                        // Unlike the DataTable overload, newlines in cell values are kept.
                        colName = colName.Replace(delimiter, " ");
                        colName = colName.Replace("˚", "Deg. ");
                        csv.Write(colName + delimiter);
                    }
                }
                csv.Write("\n");
            }
            csv.Flush();
            csv.Close();
        }

        /// <summary>
        /// For fr-FR and de-DE this returns ";", and for en-US or any other culture it returns ",".
        /// For example, a user running under de-DE gets "1;2;" lines.
        /// </summary>
        private static string GetDelimiterForCurrentCulture(CultureInfo currentCulture)
        {
            if (Equals(currentCulture, CultureInfo.CreateSpecificCulture("en-US")))
            {
                return ",";
            }
            else if (Equals(currentCulture, CultureInfo.CreateSpecificCulture("fr-FR")))
            {
                return ";";
            }
            else if (Equals(currentCulture, CultureInfo.CreateSpecificCulture("de-DE")))
            {
                return ";";
            }

            return ",";
        }
    }
}
