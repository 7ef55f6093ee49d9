/*
 * Sets up a Telerik RadGridView that lists MOSFET parts, and applies a theme to it from a file.
 * FormatColumns walks the grid's current columns. It gives the known ones readable headers and
 * widths and hides every other column. CreateGridTheme points the given theme manager at one XML
 * theme file under the application folder, then assigns the theme name to the grid. The two
 * methods share no state and can be called separately. FormatColumns only affects columns that
 * already exist when it runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;


using System.Windows.Forms;


using Telerik.WinControls.UI;

using EVTARIX.SwitcherPro.DataSets;

using EVTARIX.SwitcherPro.BusinessLayer;
using System.IO;




using Telerik.WinControls;


namespace EVTARIX.SwitcherPro.Desktop.WebControls.ComponentHelper
{
    public static class MosFetUIHelper
    {
        /// <summary>
        /// Works through columns by index and matches each UniqueName exactly and case-sensitively
        /// against the switch. For example, "MosFETRDSon2_5" and "MosFETRDson4_5" differ in case,
        /// so a data column must be spelled exactly as its case label to be shown.
        /// </summary>
        public static void FormatColumns(RadGridView RadGrid1)
        {
            for (int i = 0; i < RadGrid1.ColumnCount; i++)
            {
                string uniqueName = RadGrid1.Columns[i].UniqueName;

                // Every column is reset to 100 before the switch, so its final width is 100 unless
                // a case narrows it. "Area" goes 100 then 50, and "MosFETIsNType" goes 100 then
                // 70.
                RadGrid1.Columns[i].Width = 100;


                switch (uniqueName)
                {
                    case "ElementPartNumber":
                        // The "\n" in header text breaks the caption over two lines in the column
                        // header.
                        RadGrid1.Columns[i].HeaderText = "Part\n Number";
                        break;

                    case "ManufacturerName":
                        RadGrid1.Columns[i].HeaderText = "Manufacture";
                        
                        break;
                    case "PackageName":
                        RadGrid1.Columns[i].HeaderText = "Package\n Name";

                        break;
                    case "MosFETIsNType":
                        RadGrid1.Columns[i].HeaderText = "Is N-Type";
                        RadGrid1.Columns[i].Width = 70;
                        break;
                    case "MosFETForwardCurrentRating":
                        RadGrid1.Columns[i].HeaderText = "Current\n Rating(A)";
                        break;

                    case "MosFETBreakDownVoltage":
                        RadGrid1.Columns[i].HeaderText = "Voltage\n Rating(V)";
                        break;

                    case "MosFETRDSon2_5":
                        RadGrid1.Columns[i].HeaderText = "Resistance\n at 2.5V(mΩ)";
                        break;

                    case "MosFETRDson4_5":
                        RadGrid1.Columns[i].HeaderText = "Resistance\n at 4.5V(mΩ)";
                        break;

                    case "MosFETRDson10":
                        RadGrid1.Columns[i].HeaderText = "Resistance\n at 10V(mΩ)";
                        break;

                    case "MosFETPowerDissipationMax":
                        RadGrid1.Columns[i].HeaderText = "Max Power\n Loss(W)";
                        break;

                    case "MosFETRJunctionAmbient":
                        RadGrid1.Columns[i].HeaderText = "R Junction\n Ambient(°C/W)";
                        RadGrid1.Columns[i].Width = 80;
                        break;

                    case "MosFETRJunctionCase":
                        RadGrid1.Columns[i].HeaderText = "R Junction\n Case(°C/W)";
                        RadGrid1.Columns[i].Width = 80;
                        break;

                    case "MosFETGateCharge":
                        RadGrid1.Columns[i].HeaderText = "Gate\n Charge(nC)";
                        RadGrid1.Columns[i].Width = 80;
                        break;

                    case "MosFETGateDrainCharge":
                        RadGrid1.Columns[i].HeaderText = "Gate Drain\n Charge";
                        break;

                    case "MosFETGateSourceCharge":
                        RadGrid1.Columns[i].HeaderText = "Gate Source\n Charge";
                        break;

                    case "MosFETSwitchCharge":
                        RadGrid1.Columns[i].HeaderText = "Switch\n Charge(nC)";
                        RadGrid1.Columns[i].Width = 80;
                        break;

                    case "MosFETThresholdVoltage":
                        RadGrid1.Columns[i].HeaderText = "Threshold\n Voltage(V)";
                        break;

                    case "MosFETGateResistance":
                        RadGrid1.Columns[i].HeaderText = "Gate\n Resistance(Ω)";
                        RadGrid1.Columns[i].Width = 80;
                        break;

                    case "MosFETCapacitanceOutput":
                        RadGrid1.Columns[i].HeaderText = "Output\n Capacitance(pF)";
                        break;

                    case "MosFETReverseRecoveryCharge":
                        RadGrid1.Columns[i].HeaderText = "Reverse Recovery\n Charge(nC)";
                        break;
                    case "MosFETForwardTransconductance":
                        RadGrid1.Columns[i].HeaderText = "Forward\n Transconductance(S)";
                        break;

                    case "MountTypeName":
                        RadGrid1.Columns[i].HeaderText = "Mount \n Type Name";
                        break;


                    case "Area":
                        RadGrid1.Columns[i].HeaderText = "Area(mm²)";
                        RadGrid1.Columns[i].Width = 50;
                        break;

                    case "Height":
                        RadGrid1.Columns[i].HeaderText = "Height(mm)";
                        RadGrid1.Columns[i].Width = 50;
                        break;





                    // Any column without a matching case, including new data fields, becomes
                    // invisible. A new field needs its own case here to appear. Hidden columns
                    // still keep the width of 100 set above.
                    default:
                        RadGrid1.Columns[i].IsVisible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces whatever themes the manager had loaded with a single file-based source, then
        /// sets the grid's theme name.
        /// </summary>
        public static void CreateGridTheme(RadThemeManager radThemeManager1, RadGridView RadGrid1)
        {
            ThemeSource themeSource = new ThemeSource();
            themeSource.StorageType = ThemeStorageType.File;
            // The path is built from the application's base directory rather than the working
            // directory, so it resolves the same way wherever the program is launched from.
            themeSource.ThemeLocation = AppDomain.CurrentDomain.BaseDirectory + @"ThemeControls\TelerikTheme_NewDesignWizard.xml";
            // Clearing first means repeated calls leave exactly one theme source loaded instead of
            // adding another copy each time.
            radThemeManager1.LoadedThemes.Clear();
            radThemeManager1.LoadedThemes.Add(themeSource);
            // This is set after the source is added, so the grid names the theme once the manager
            // already holds the file it was loaded from.
            RadGrid1.ThemeName = "Telerik_NDW";
        }
    }
}
