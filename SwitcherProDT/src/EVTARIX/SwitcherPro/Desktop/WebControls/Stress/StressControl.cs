/*
 * Shows the component stress table for the design selected in the main window's user profile in a
 * read-only grid, with a help popup and CSV export. LoadStressTable takes the table from the
 * System.Web HttpRuntime cache under "Stress" plus the design ID, or else asks DesignEngine and
 * caches a successful result. Update reloads the data, pushes the read-only flag to the input bar
 * and then reformats the columns. InitControl and GetStressData only reload. IsReadOnly also hides
 * the help and export buttons, and cell formatting turns the Error Message column red.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using System.Web;
using Telerik.Data;
using Telerik.WinControls.UI;
using EVTARIX.SwitcherPro.Desktop.Utilities;
using EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.Stress
{
    public partial class StressControl : UserControl
    {
        private bool _IsReadOnly;
        /// <summary>
        /// Table last loaded by LoadStressTable; it is the same object bound to the grid and
        /// returned by GetStressData.
        /// </summary>
        private DataTable _StressTable;

        #region properties
        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                // Stores the flag before touching controls so that a later Update can re-apply it
                // to the input bar.
                _IsReadOnly = value;
                //hide/show controls
                inputBar1.IsReadOnly = _IsReadOnly;
                InfoBox.Visible = !_IsReadOnly;
                ExcelExportBtn2.Visible = !_IsReadOnly;
                WordExportImageButton.Visible = !_IsReadOnly;
                WordExportImageButton.Visible = !_IsReadOnly;
            }
        }
        #endregion

        #region constructer

        public StressControl()
        {
            Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }
        #endregion

        #region public

        /// <summary>
        /// Order matters: the table must be bound first so the grid has columns for SetColumnsWidth
        /// to format.
        /// </summary>
        public void Update()
        {
            LoadStressTable();
            inputBar1.IsReadOnly = _IsReadOnly;
            inputBar1.Update();
            SetColumnsWidth();
        }
        #endregion

        #region private
        private void SetColumnsWidth()
        {
            // Height 35 leaves room for the two-line headers built below.
            GridStress.GridElement.TableHeaderHeight = 35;
            for (int i = 0; i < GridStress.ColumnCount; i++)
            {
                var name = GridStress.Columns[i].FieldName;
                GridStress.Columns[i].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                // Strips earlier line breaks so repeated calls stay stable. "Calculated Voltage"
                // becomes "Calculated\n Voltage"; the next call strips it back to "Calculated
                // Voltage" before re-inserting, instead of piling up "\n\n".
                GridStress.Columns[i].HeaderText = (GridStress.Columns[i].HeaderText).Replace("\n", "");

                // Matches on FieldName, which the header rewrites do not change. Columns not
                // listed keep their width but are still centred.
                switch (name)
                {
                    case "Device":
                        {
                            GridStress.Columns[i].Width = 120;
                            // Overrides the centring applied above for every column.
                            GridStress.Columns[i].TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            break;
                        }
                    case "Rated Voltage":
                        {
                            GridStress.Columns[i].HeaderText = "Rated\nVoltage";
                            GridStress.Columns[i].Width = 90;
                            break;
                        }
                    case "Calculated Voltage":
                        {
                            GridStress.Columns[i].HeaderText = GridStress.Columns[i].HeaderText.Replace("Calculated", "Calculated\n");
                            GridStress.Columns[i].Width = 90;
                            break;
                        }
                    case "Rated Current (RMS)":
                        {
                            GridStress.Columns[i].HeaderText = "Rated Current\n   (RMS)";
                            GridStress.Columns[i].Width = 120;
                            break;
                        }
                    case "Calculated Current (RMS)":
                        {
                            GridStress.Columns[i].HeaderText = "Calculated Current\n   (RMS)";
                            GridStress.Columns[i].Width = 120;
                            break;
                        }
                    case "Calculated Max Temp":
                        {
                            GridStress.Columns[i].HeaderText = GridStress.Columns[i].HeaderText.Replace("Calculated", "Calculated\n");
                            GridStress.Columns[i].Width = 100;
                            break;
                        }
                    case "Error Message":
                        {
                            GridStress.Columns[i].Width = 90;
                            break;
                        }
                    case "Power":
                        {
                            GridStress.Columns[i].Width = 70;
                            break;
                        }
                }
            }
        }

        private void InfoBox_Click(object sender, EventArgs e)
        {
            // The nested object initializer sets Text on the existing MessageBox field rather than
            // replacing the control.
            var help = new ComponentSelectionHelp()
            {
                Text = "Stress Helper",
                MessageBox =
                {
                    Text = "Each loss in this view is the worst case calculation for the individual component. The conditions that cause the worst case loss will not all occur at the same time for all components. Therefore adding up the individual worst cases losses to get a total loss of the system is not realistic. Max Junction Temperature is calculated using Ambient Temperature 25°C along with the resistance (junction to ambient) specified by the manufacturer, with their standards for board layout. It is recommended that the user review the specifications given by the FET manufacturer for their board layout standards. Using a low cost PCB with minimal copper will have a great impact on heat dissapation and could lead to much higher junction temperatures. Calculated Voltage does not take into account spike voltages caused by various parasitic inductances and capacitances that are factors of board layout"
                }
            };
            // Blocks until the user closes the help dialog.
            help.ShowDialog();
        }

        private void InfoBox_MouseEnter(object sender, EventArgs e)
        {
            // Sets the cursor on the whole control, and MouseLeave restores it, so the hand shows
            // only while over InfoBox.
            this.Cursor = Cursors.Hand;
        }

        private void InfoBox_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        public void InitControl()
        {
            // Loads and binds data without the column formatting that Update applies.
            LoadStressTable();
        }

        public DataTable GetStressData()
        {
            // Reloads before returning, so callers get the cached table or a fresh engine result.
            LoadStressTable();
            return _StressTable;
        }
        #endregion

        private void LoadStressTable()
        {
            // Each design ID has its own cache entry, and a hit skips the engine call entirely.
            if (HttpRuntime.Cache["Stress" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
            {
                _StressTable = (DataTable)
                  HttpRuntime.Cache["Stress" + Program.MainWindow.UserProfile.DesignIDSelected];
            }
            else
            {
                var de = new DesignEngine();
                OperationResult or;

                // The out parameter is always assigned. On failure that table is still bound below
                // but is not cached, so the next load asks the engine again.
                or = de.GetStressInformation(Program.MainWindow.UserProfile.DesignIDSelected, out _StressTable);

                if (or.Success)
                {
                    // Sliding expiration: each read resets the 20-minute timer, and there is no
                    // absolute expiry.
                    HttpRuntime.Cache.Insert("Stress" + Program.MainWindow.UserProfile.DesignIDSelected, _StressTable,
                        null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                }
            }

            // Runs on both the cache and engine paths, so the grid always shows the current
            // _StressTable.
            GridStress.DataSource = _StressTable;
        }

        protected void ExcelExportImageButton_Click(object sender, EventArgs e)
        {
            var exporter = new RadGridViewExcelExporter();
            saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";
            // Nothing happens if the user cancels the dialog.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!saveFileDialog1.FileName.Equals(string.Empty))
                {
                    var file = new FileInfo(saveFileDialog1.FileName);
                    // Equals is case-sensitive, so a name such as stress.CSV fails this check and
                    // shows the invalid-type message.
                    if (file.Extension.Equals(".csv"))
                    {
                        // Exports from the grid itself, so the file reflects what the grid
                        // currently holds.
                        DataTableExcelExporter.ExportToExcel(GridStress, saveFileDialog1.FileName);
                    }
                    else
                    {
                        MessageBox.Show("Invalid file type");
                    }
                }
                else
                {
                    MessageBox.Show("Please enter a file name.");
                }
            }
        }

        protected void WordExportImageButton_Click(object sender, EventArgs e)
        {

        }

        private void StressControl_SizeChanged(object sender, EventArgs e)
        {
        }

        private void GridStress_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Looks up the column by the cell's index and compares its FieldName. Only cells that
            // belong to a row element are coloured.
            if (GridStress.Columns[e.CellElement.ColumnIndex].FieldName == "Error Message"
                && e.CellElement.RowElement != null)
            {
                e.CellElement.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
