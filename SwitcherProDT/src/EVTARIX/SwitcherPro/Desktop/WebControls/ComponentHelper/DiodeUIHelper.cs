/*
 * Formats a Telerik RadGridView of diode parts for display. Each column first gets width 100 and
 * has "Diode" removed from its header. Columns whose unique name is in a fixed list then get a
 * header with units, and a few get a narrower width. Every other column is hidden. Only columns
 * present at the time of the call are changed, so columns added afterwards keep their defaults.
 */
using MelviDor.PartsLibrary;
using EVTARIX.SwitcherPro.DataSets;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.ComponentHelper
{
    public static class DiodeUIHelper
    {      
        /// <summary>
        /// RadGrid1 is changed in place and must not be null; calling this again re-applies the
        /// same settings.
        /// </summary>
        public static void FormatColumns(Telerik.WinControls.UI.RadGridView RadGrid1)
        {
            for (int i = 0; i < RadGrid1.ColumnCount; i++)
            {
                string name=RadGrid1.Columns[i].UniqueName;
                // The default width and header cleanup run before the switch, so a matched case
                // can overwrite them.
                RadGrid1.Columns[i].Width = 100;
                RadGrid1.Columns[i].HeaderText = RadGrid1.Columns[i].HeaderText.Replace("Diode", "");
                
                // Matching uses UniqueName, not the header text. The comparison is exact and
                // case-sensitive, so "area" would fall to the default and be hidden.
                switch (name)
                {
                    case "ElementPartNumber":
                        // The "\n" splits the header across two lines; the space after it is part
                        // of the second line.
                        RadGrid1.Columns[i].HeaderText = "Part\n Number";
                        break;
                    case "ManufacturerName":
                        RadGrid1.Columns[i].HeaderText = "Manufacture";
                        break;
                    case "TypeName":
                        RadGrid1.Columns[i].HeaderText = "Type";
                        break;
                    case "DiodeNumChannels":
                        RadGrid1.Columns[i].HeaderText = "Number of\n Channels";
                        break;
                    case "DiodeVoltageForward0":
                        RadGrid1.Columns[i].HeaderText = "Forward Voltage\n @ 0 Current(A)";
                        break;
                    case "DiodeVoltageForward":
                        RadGrid1.Columns[i].HeaderText = "Forward Voltage\n @ Full Current(A)";
                        break;
                    case "DiodeCurrentForward":
                        RadGrid1.Columns[i].HeaderText = "Forward Current\n Rating(A)";
                        break;
                    case "DiodeLeakageCurrent":
                        RadGrid1.Columns[i].HeaderText = "Leakage\n Current(A)";
                        break;
                    case "DiodeBreakdownVoltage":
                        RadGrid1.Columns[i].HeaderText = "Breakdown\n Voltage(V)";
                        break;
                    case "DiodeTimeSwitching":
                        RadGrid1.Columns[i].HeaderText = "Switching\n Time(ms)";
                        break;
                    case "DiodeReverseRecoveryCharge":
                        RadGrid1.Columns[i].HeaderText = "Reverse Recovery\n Charge(nC)";
                        break;
                    case "DiodeRJunctionAmbient":
                        RadGrid1.Columns[i].HeaderText = "R Junction\n Ambient(°C/W)";
                        // This column is narrower than the default 100.
                        RadGrid1.Columns[i].Width = 80;
                        break;
                    case "DiodePowerDissipationMax":
                        RadGrid1.Columns[i].HeaderText = "Max Power\n Loss(W)";
                        break;
                    case "DiodeJunctionCapacitance":
                        RadGrid1.Columns[i].HeaderText = "Junction\n Capacitance(pF)";
                        break;
                    case "MountTypeName":
                        RadGrid1.Columns[i].HeaderText = "Mount \n Type Name";
                        break;
                    case "PackageName":
                        RadGrid1.Columns[i].HeaderText = "Package\n Name";
                        break;
                    case "Area":
                        RadGrid1.Columns[i].HeaderText = "Area(mm²)";
                        // Area and Height use width 50, half the default.
                        RadGrid1.Columns[i].Width = 50;
                        break;
                    case "Height":
                        RadGrid1.Columns[i].HeaderText = "Height(mm)";
                        RadGrid1.Columns[i].Width = 50;
                        break;
                    default:
                        // Columns not named above are hidden rather than removed, so they stay in
                        // the grid's Columns collection.
                        RadGrid1.Columns[i].IsVisible = false;
                        break;
                }
            }
        }
    }
}
