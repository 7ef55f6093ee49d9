/*
 * User control that shows the per-component stress table of the currently selected design in a
 * read-only Telerik grid, with an input bar, a CSV export button and a help icon. LoadStressTable
 * is reached from Update, InitControl and GetStressData. It takes the table from the process-wide
 * HttpRuntime cache under "Stress" plus the design ID, or asks DesignEngine for it and caches it
 * on success, then binds it to the grid. Update also pushes the read-only flag into the input bar
 * and reshapes the column headers and widths. IsReadOnly shows or hides the help and export
 * controls.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Web.Caching;

using SwitcherPro.BusinessLayer.Design;

using Telerik.WinControls.UI;

namespace SwitcherProDT.WebControls.Stress
{
    public partial class StressControl : System.Windows.Forms.UserControl
    {
        #region Constructor
        public StressControl()
        {
            //Set regular expression format
            SwitcherPro.Global.InputValidation.SetEnglishOnly();

            InitializeComponent();
        }
        #endregion

        #region Update
        public void Update()
        {
            LoadStressTable();

            inputBar1.IsReadOnly = _IsReadOnly;
            inputBar1.Update();
            
            // The columns must be bound before this runs, since it walks the grid's current
            // columns.
            SetColumnsWidth();
        }
        #endregion

        #region Set Columns Width
        private void SetColumnsWidth()
        {
            // This height fits the two-line headers set below.
            GridStress.GridElement.TableHeaderHeight = 35;

            for (int I = 0; I < GridStress.ColumnCount; I = I + 1)
            {
                //Set all text in the middle
                string fieldname = GridStress.Columns[I].FieldName;
                GridStress.Columns[I].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                // Line breaks from an earlier call are removed first, so repeated Updates do not
                // stack them. For example, "Calculated Voltage" becomes "Calculated\n Voltage" on
                // every call, never "Calculated\n\n Voltage".
                GridStress.Columns[I].HeaderText = GridStress.Columns[I].HeaderText.Replace("\n", "");

                // Matches on FieldName, the data column name, which the header rewriting never
                // changes. Unlisted columns keep their default width, with their text centred.
                switch (fieldname)
                {
                    // Device is the only left-aligned column.
                    case "Device":
                        GridStress.Columns[I].Width = 120;
                        GridStress.Columns[I].TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                        break;

                    case "Rated Voltage":
                        GridStress.Columns[I].HeaderText = "Rated\nVoltage";
                        GridStress.Columns[I].Width = 90;
                        break;

                    case "Calculated Voltage":
                        GridStress.Columns[I].HeaderText = GridStress.Columns[I].HeaderText.Replace("Calculated", "Calculated\n");
                        GridStress.Columns[I].Width = 90;
                        break;

                    case "Rated Current (RMS)":
                        GridStress.Columns[I].HeaderText = "Rated Current\n   (RMS)";
                        GridStress.Columns[I].Width = 120;
                        break;

                    case "Calculated Current (RMS)":
                        GridStress.Columns[I].HeaderText = "Calculated Current\n   (RMS)";
                        GridStress.Columns[I].Width = 120;
                        break;

                    case "Error Message":
                        GridStress.Columns[I].Width = 90;
                        break;

                    case "Power":
                        GridStress.Columns[I].Width = 70;
                        break;

                    case "Calculated Max Temp":
                        GridStress.Columns[I].HeaderText = GridStress.Columns[I].HeaderText.Replace("Calculated", "Calculated\n");
                        GridStress.Columns[I].Width = 100;
                        break;

                    default:

                        break;
                }
            }

        }
        #endregion

        #region Get Stress Data
        /// <summary>
        /// Reloads before returning, so the table matches the design selected at the time of the
        /// call and is the same object the grid is bound to.
        /// </summary>
        public DataTable GetStressData()
        {
            LoadStressTable();

            return _StressTable;
        }
        #endregion

        #region Initialize Control
        public void InitControl()
        {
            LoadStressTable();
        }
        #endregion

        #region Load Stress Table
        private void LoadStressTable()
        {
            // Each design ID has its own entry. Because of the sliding 20-minute expiration, an
            // entry stays as long as it is read at least once every 20 minutes.
            if (((System.Web.HttpRuntime.Cache["Stress" + Program.MainWindow.UserProfile.DesignIDSelected]) != null))
            {
                _StressTable = (DataTable)System.Web.HttpRuntime.Cache["Stress" + Program.MainWindow.UserProfile.DesignIDSelected];
            }
            else
            {
                DesignEngine db = new DesignEngine();
                OperationResult res = db.GetStressInformation(Program.MainWindow.UserProfile.DesignIDSelected, out _StressTable);
                // Only a successful result is cached, so after a failure the next call asks the
                // database again. The table from a failed call is still bound below.
                if (res.Success == true)
                {
                    System.Web.HttpRuntime.Cache.Insert("Stress" + Program.MainWindow.UserProfile.DesignIDSelected, _StressTable, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes((double)(20)));

                }
            }

            // Rebinding on every call, whether the table came from the cache or not, keeps the
            // grid in step with the selected design.
            GridStress.DataSource = _StressTable;
        }
        #endregion

        #region ExceExportImageButton_Click
        /// <summary>
        /// Exports the grid to the chosen file only if its extension is exactly ".csv"; the
        /// comparison is ordinal, so ".CSV" gets the invalid-type message. Cancelling the dialog
        /// does nothing.
        /// </summary>
        protected void ExcelExportImageButton_Click(object sender, EventArgs e)
        {
            Telerik.Data.RadGridViewExcelExporter tmp = new Telerik.Data.RadGridViewExcelExporter();
            saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";

            if ((saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK))
            {
                // An OK result with an empty file name gets a prompt instead of an export.
                if ((!(saveFileDialog1.FileName.Equals(string.Empty))))
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(saveFileDialog1.FileName);
                    if ((fi.Extension.Equals(".csv")))
                    {
                        // Passes the grid itself rather than _StressTable, so the export follows
                        // what the grid holds.
                        Utilities.DataTableExcelExporter.ExportToExcel(this.GridStress, saveFileDialog1.FileName);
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
        #endregion

        #region WordExportImageButton_Click
        protected void WordExportImageButton_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region StressControl_SizeChanged
        private void StressControl_SizeChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region InfoBox_Click
        /// <summary>
        /// Opens a modal help dialog with fixed text about the limits of the worst-case loss,
        /// temperature and voltage figures.
        /// </summary>
        private void InfoBox_Click(object sender, EventArgs e)
        {
            SelectElementControl.ComponentSelectionHelp theErrorMessage = new SelectElementControl.ComponentSelectionHelp();
            theErrorMessage.Text = "Stress Helper";
            theErrorMessage.MessageBox.Text = "Each loss in this view is the worst case calculation for the individual component. The conditions that cause the worst case loss will not all occur at the same time for all components. Therefore adding up the individual worst cases losses to get a total loss of the system is not realistic. Max Junction Temperature is calculated using Ambient Temperature 25°C along with the resistance (junction to ambient) specified by the manufacturer, with their standards for board layout. It is recommended that the user review the specifications given by the FET manufacturer for their board layout standards. Using a low cost PCB with minimal copper will have a great impact on heat dissapation and could lead to much higher junction temperatures. Calculated Voltage does not take into account spike voltages caused by various parasitic inductances and capacitances that are factors of board layout";
            theErrorMessage.ShowDialog();
        }
        #endregion

        #region GridStress_CellFormatting
        /// <summary>
        /// Colours the Error Message column's text red on data rows only; header and other non-data
        /// row elements are not changed here.
        /// </summary>
        private void GridStress_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (GridStress.Columns[e.CellElement.ColumnIndex].FieldName == "Error Message")
            {
                if ((e.CellElement.RowElement is GridDataRowElement) == true)
                {
                    e.CellElement.ForeColor = Color.Red;
                }
            }
        }
        #endregion

        #region Properties

        private bool _IsReadOnly = false;
        /// <summary>
        /// Setting true makes the input bar read-only and hides the help icon and both export
        /// buttons. Setting false shows them again, including the Word button, which starts hidden.
        /// Update applies the stored value to the input bar again.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
                inputBar1.IsReadOnly = _IsReadOnly;
                InfoBox.Visible = !_IsReadOnly;
                ExcelExportBtn2.Visible = !_IsReadOnly;
                WordExportImageButton.Visible = !_IsReadOnly;
                WordExportImageButton.Visible = !_IsReadOnly;
            }
        }

        /// <summary>
        /// Table last produced by LoadStressTable, from the cache or the database; it is also the
        /// grid's data source.
        /// </summary>
        private DataTable _StressTable;

        #endregion

        /// <summary>
        /// The hand cursor while hovering marks the help icon as clickable, and MouseLeave restores
        /// the default cursor.
        /// </summary>
        private void InfoBox_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void InfoBox_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }
}
