/*
 * Prepares a Telerik grid of diode parts for display. For every column it sets a default width of
 * 100, strips "Diode" from the header, and then looks up the column's unique name in a fixed
 * table. The table gives each listed column a header with its units and, for a few columns, a
 * narrower width. Any column whose unique name is not in the table is hidden, so only the listed
 * fields stay visible.
 */
using System;
using Telerik.WinControls.UI;

namespace SwitcherProDT.WebControls.ComponentHelper
{
    public static class DiodeUIHelper
    {
        /// <summary>
        /// The loop covers only the columns that exist when this is called, so columns added later
        /// keep their own headers, widths and visibility.
        /// </summary>
        public static void FormatColumns(RadGridView RadGrid1)
        {
            for (Int32 Counter = 0; Counter < RadGrid1.ColumnCount; Counter++)
            {
                string columnName = RadGrid1.Columns[Counter].UniqueName;
                // 100 is only the default; the switch below runs afterwards and may override it,
                // so the Area column ends at 50 and the junction-to-ambient column at 80.
                RadGrid1.Columns[Counter].Width = 100;

                //Remove the "Diode" from the header text
                RadGrid1.Columns[Counter].HeaderText = RadGrid1.Columns[Counter].HeaderText.Replace("Diode", "");
                // Cases match the column's UniqueName exactly and case-sensitively, not its
                // header, so stripping "Diode" above has no effect on which case is chosen.
                switch (columnName)
                {
                    case "ElementPartNumber":
                        // The "\n" breaks the header into two lines, which keeps it readable at
                        // the default width of 100.
                        RadGrid1.Columns[Counter].HeaderText = "Part\n Number";
                        break;
                    case "ManufacturerName":
                        RadGrid1.Columns[Counter].HeaderText = "Manufacture";
                        break;
                    case "TypeName":
                        RadGrid1.Columns[Counter].HeaderText = "Type";
                        break;
                    case "DiodeNumChannels":
                        RadGrid1.Columns[Counter].HeaderText = "Number of\n Channels";
                        break;
                    case "DiodeVoltageForward0":
                        RadGrid1.Columns[Counter].HeaderText = "Forward Voltage\n @ 0 Current(A)";
                        break;
                    case "DiodeVoltageForward":
                        RadGrid1.Columns[Counter].HeaderText = "Forward Voltage\n @ Full Current(A)";
                        break;
                    case "DiodeCurrentForward":
                        RadGrid1.Columns[Counter].HeaderText = "Forward Current\n Rating(A)";
                        break;
                    case "DiodeLeakageCurrent":
                        RadGrid1.Columns[Counter].HeaderText = "Leakage\n Current(A)";
                        break;
                    case "DiodeBreakdownVoltage":
                        RadGrid1.Columns[Counter].HeaderText = "Breakdown\n Voltage(V)";
                        break;
                    case "DiodeTimeSwitching":
                        RadGrid1.Columns[Counter].HeaderText = "Switching\n Time(ms)";
                        break;
                    case "DiodeReverseRecoveryCharge":
                        RadGrid1.Columns[Counter].HeaderText = "Reverse Recovery\n Charge(nC)";
                        break;
                    case "DiodeRJunctionAmbient":
                        RadGrid1.Columns[Counter].HeaderText = "R Junction\n Ambient(°C/W)";
                        RadGrid1.Columns[Counter].Width = 80;
                        break;
                    case "DiodePowerDissipationMax":
                        RadGrid1.Columns[Counter].HeaderText = "Max Power\n Loss(W)";
                        break;
                    case "DiodeJunctionCapacitance":
                        RadGrid1.Columns[Counter].HeaderText = "Junction\n Capacitance(pF)";
                        break;
                    case "MountTypeName":
                        RadGrid1.Columns[Counter].HeaderText = "Mount \n Type Name";
                        break;
                    case "PackageName":
                        RadGrid1.Columns[Counter].HeaderText = "Package\n Name";
                        break;
                    case "Area":
                        RadGrid1.Columns[Counter].HeaderText = "Area(mm²)";
                        RadGrid1.Columns[Counter].Width = 50;
                        break;
                    case "Height":
                        RadGrid1.Columns[Counter].HeaderText = "Height(mm)";
                        RadGrid1.Columns[Counter].Width = 50;
                        break;
                    // Unlisted columns are hidden rather than removed, so they stay in Columns and
                    // the rows still carry their values.
                    default:
                        RadGrid1.Columns[Counter].IsVisible = false;
                        break;
                }
            }
        }
    }
}
