/*
 * Writes a DataTable, or only the visible columns of a RadGridView, as delimited text: one header
 * line of column names, then one line per row, with every field followed by the delimiter,
 * including the last one. The delimiter comes from the current culture. Each field has the
 * delimiter replaced by a space and the degree sign replaced by "Deg. ", so the header "Temp˚C"
 * with a comma delimiter is written as "TempDeg. C,".
 */
using System.Data;
using System.Windows.Forms;
using System;
using Telerik.WinControls.UI;
using System.IO;
using System.Globalization;
namespace EVTARIX.SwitcherPro.Desktop.Utilities
{
    class DataTableExcelExporter
    {
        

        static string DegreeASCIIChar = "˚";

        public static void ExportToExcel(DataTable DT, String saveFileName)
        {
            string delimiter = GetDelimiterForCurrentCulture(CultureInfo.CurrentCulture);

            string strFilePath = saveFileName;

            // The check only needs ".csv" somewhere in the lowercased name, so "data.CSV" passes.
            // Any name without it throws rather than showing a message.
            if (saveFileName.ToLower().IndexOf(".csv") < 0)
            {
                throw new Exception("Invalid filename Extension.");
            }

            StreamWriter SW;
            try
            {
                // Opening with append set to false overwrites an existing file. If opening fails,
                // the message is shown to the user and the method returns, so no exception reaches
                // the caller.
                SW = new StreamWriter(strFilePath, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "File Save Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Write the Headers for each column
            foreach (DataColumn DC in DT.Columns)
            {
                // Newlines are stripped and the delimiter is turned into a space, so a name cannot
                // break the header line or split into two fields.
                string temp = DC.ColumnName.Replace("\n", "").Replace(delimiter, " ");
                temp = temp.Replace(DegreeASCIIChar, "Deg. ");
                SW.Write(temp + delimiter);
            }

            // Write the data in each column
            SW.Write("\n");
            foreach (DataRow DR in DT.Rows)
            {
                for (int i = 0; i < DR.Table.Columns.Count; i++)
                {
                    // Values get the same cleanup as headers, and a DBNull becomes an empty field
                    // through ToString.
                    string temp = DR[i].ToString().Replace("\n", "").Replace(delimiter, " ");
                    temp = temp.Replace(DegreeASCIIChar, "Deg. ");
                    SW.Write(temp + delimiter);
                }
                SW.Write("\n");
            }

            SW.Flush();
            SW.Close();
        }

        public static void ExportToExcel(RadGridView gridView, String saveFileName)
        {
            string delimiter = GetDelimiterForCurrentCulture(CultureInfo.CurrentCulture);

            string strFilePath = saveFileName;

            if (saveFileName.ToLower().IndexOf(".csv") < 0)
            {
                throw new Exception("Invalid filename Extension.");
            }

            StreamWriter SW;
            try
            {
                SW = new StreamWriter(strFilePath, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "File Save Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Write the Headers for each column
            for (int x = 0; x < gridView.ColumnCount; x++)
            {
                // Hidden columns are skipped here and again in the row loop below, which keeps
                // headers and values aligned.
                if (gridView.Columns[x].IsVisible)
                {
                    string temp = gridView.Columns[x].HeaderText.Replace("\n", "").Replace(delimiter, " ");
                    temp = temp.Replace(DegreeASCIIChar, "Deg. ");
                    SW.Write(temp + delimiter);
                }
            }

            // Write the data in each column
            SW.Write("\n");
            for (int x = 0; x < gridView.RowCount; x++)
            {
                for (int y = 0; y < gridView.ColumnCount; y++)
                {
                    if (gridView.Columns[y].IsVisible)
                    {
                        // Convert.ToString turns a null cell value into an empty string instead of
                        // throwing.
                        string temp = Convert.ToString(gridView.Rows[x].Cells[y].Value).Replace(delimiter, " ");
                        temp = temp.Replace("˚", "Deg. ");
                        SW.Write(temp + delimiter);
                    }
                }
                SW.Write("\n");
            }

            SW.Flush();
            SW.Close();
        }

        private static string GetDelimiterForCurrentCulture(CultureInfo currentCulture)
        {
            // Only cultures equal to fr-FR or de-DE get a semicolon. en-US and every other culture
            // end up with a comma.
            if (Equals(currentCulture, CultureInfo.CreateSpecificCulture("en-US")))
            {
                return ",";
            }

            if (Equals(currentCulture, CultureInfo.CreateSpecificCulture("fr-FR")))
            {
                return ";";
            }

            if (Equals(currentCulture, CultureInfo.CreateSpecificCulture("de-DE")))
            {
                return ";";
            }

            // Default to use ',' as the delimiter for any other culture not being cover above
            return ",";
        }
    }
}
