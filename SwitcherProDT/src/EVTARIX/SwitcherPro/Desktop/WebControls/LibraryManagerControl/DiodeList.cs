/*
 * Shows the diodes of a library in a Telerik grid, with an item-count label above it. Each time
 * the grid finishes binding, FormatGrid hides the ID and cost columns, writes the count and
 * selects the row that RowSelectDetail marks as just added. For a library that is not a system
 * library, and with row delete active, CellFormatting puts a recycle button into each ButtonDelete
 * cell and tags it with that row's GUID. Clicking the button asks for confirmation, deletes the
 * diode through the table adapter against currentLibrary, removes the matching row and refreshes
 * the count. IsRowDeleteActive and LibrarySource should be set before the grid binds, because the
 * delete column's visibility is decided only when binding completes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelviDor.PartsLibrary;
using Telerik.WinControls.UI;
using EVTARIX.SwitcherPro.Desktop.Properties;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    public partial class DiodeList : UserControl
    {
        #region Private Variables
        /// <summary>
        /// Passed to DeleteDiode and checked for IsSystemLibrary in CellFormatting; while it is
        /// null, no delete buttons are created.
        /// </summary>
        private Library currentLibrary;
        /// <summary>
        /// Read in two places: when binding completes, to hide the ButtonDelete column, and in
        /// CellFormatting, to decide whether to add buttons.
        /// </summary>
        private bool showDelete = false;
        #endregion
        #region Public Variables
        #region Public Properties
        public RadGridView DataGridView
        {
            get { return radDiodeGrid; }
        }

        public Library LibrarySource
        {
            get { return currentLibrary; }
            set { currentLibrary = value; }
        }
        public bool IsRowDeleteActive
        {
            get { return showDelete; }
            set { showDelete = value; }
        }
        #endregion
        #endregion

        public DiodeList()
        {
            InitializeComponent();
        }
        public DiodeList(Library MyLib)
        {
            InitializeComponent();
            currentLibrary = MyLib;
        }
        /// <summary>
        /// Returns 0 when there is no grid. The count label set in FormatGrid, in the filter
        /// handler and after a delete all read this value.
        /// </summary>
        public int Count
        {
            get 
            {
                if (DataGridView != null)
                    return DataGridView.RowCount;
                return 0;
            }
        }
        /// <summary>
        /// Every column name indexed here must exist in the grid when binding completes. Names such
        /// as DiodeTypeID or Cost1K are not declared in the designer, so they must come from the
        /// bound data.
        /// </summary>
        private void FormatGridColumns()
        {
            DataGridView.GridElement.TableHeaderHeight = 35;
            DataGridView.Columns["GUID"].IsVisible = false;

            DataGridView.Columns["DiodeTypeID"].IsVisible = false;
            DataGridView.Columns["MountTypeID"].IsVisible = false;
            DataGridView.Columns["RegionID"].IsVisible = false;
            DataGridView.Columns["ElementManufacturerID"].IsVisible = false;
            DataGridView.Columns["Cost1K"].IsVisible = false;
            DataGridView.Columns["Cost1M"].IsVisible = false;
            DataGridView.Columns["ElementPackageID"].IsVisible = false;
            DataGridView.Columns["ElementNotRecommendForNewDesign"].IsVisible = false;
            DataGridView.Columns["ElementType"].IsVisible = false;
            DataGridView.Columns["ElementValue"].IsVisible = false;
            DataGridView.Columns["TypicalWorstCaseLoss"].IsVisible = false;
            
            
            // The header is blanked so the delete column shows only the buttons.
            DataGridView.Columns["ButtonDelete"].HeaderText = "";
            if (!IsRowDeleteActive)
            {
                DataGridView.Columns["ButtonDelete"].IsVisible = false;
            }
        }
        /// <summary>
        /// Compares the string form of each row's GUID with RowSelectDetail.Id. On a match it makes
        /// that row current and selected, and clears Status so that later rebinds do not select it
        /// again.
        /// </summary>
        private void PreselectRowItemJustAdded()
        {
            if (RowSelectDetail.Status)
            {
                for (int i = 0; i < DataGridView.Rows.Count; i++)
                {
                    string strGUID = DataGridView.MasterGridViewTemplate.Rows[i].Cells["GUID"].Value.ToString();
                    string strID = RowSelectDetail.Id.ToString();
                    if (strGUID == strID)
                    {
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[i].IsCurrent = true;
                        DataGridView.Rows[i].IsSelected = true;
                    }
                }
            }
        }
        #region Events
        private void DiodeList_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Skipped in design mode, so the designer surface never runs the column lookups or reads
        /// RowSelectDetail.
        /// </summary>
        private void FormatGrid()
        {
            if (!this.DesignMode)
            {
                this.FormatGridColumns();
                this.lblGridCount.Text = "Item count: " + Count;
                PreselectRowItemJustAdded();
            }
        }
        #endregion
        #region Private Methods
        protected void btnElement_ED_Click(object source,EventArgs e)
        {

            // With YesNo buttons only Yes reaches the delete; No returns with the grid unchanged.
            if (MessageBox.Show("Are you sure you want to delete the diode?", "Delete Diode", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No )
            {
                return;
            }
            OperationalResult DeleteStatus = null;
            // The Tag holds the row's GUID, which CellFormatting set when it created or retagged
            // the button.
            Guid DiodeGUID = (Guid)((RadImageButtonElement)source).Tag;
            EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter DDSTA = new EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter();
            // DeleteStatus is filled through the ref argument. On failure the error is shown and
            // the row stays in the grid.
            DDSTA.DeleteDiode(this.currentLibrary, DiodeGUID, ref DeleteStatus);
            if (DeleteStatus.IsSuccess == false)
            {
                this.showErrors(DeleteStatus.Message);
                return;
            }
            // Removes the row whose GUID matches the button's GUID.
            GridViewRowInfo rowDeleted = null;
            // The row is found by comparing GUID cell values, with a type check so that a cell
            // that does not hold a Guid is skipped rather than cast.
            foreach (GridViewRowInfo rowInfo in this.DataGridView.Rows)
            {
                if (rowInfo.Cells["GUID"].Value is Guid && (Guid)rowInfo.Cells["GUID"].Value == DiodeGUID)
                {
                    rowDeleted = rowInfo;
                    break;
                }
            }
            if (rowDeleted != null)
                DataGridView.Rows.RemoveAt(DataGridView.Rows.IndexOf(rowDeleted));
            // The count is refreshed only after a row was actually removed or searched for, so a
            // failed delete leaves the label as it was.
            lblGridCount.Text = "Item count: " + Count;
        }
        /// <summary>
        /// ShowDialog blocks until the error dialog closes; the control is hidden for that time and
        /// then made visible again.
        /// </summary>
        private void showErrors(string strErrorMessage)
        {
            // The control is hidden while the dialog is open and shown again after it closes.
            this.Visible = false;
            ErrorOccurred eo = new ErrorOccurred(strErrorMessage);
            eo.ShowDialog();
            this.Visible = true;
            eo.Focus();
            eo.BringToFront();
            eo.Select();
        }
        #endregion

        private void radDioderGrid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Clearing every item stops the grid's built-in context menu from offering any
            // entries.
            e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// Filtering changes how many rows are visible, so the count label is rewritten after each
        /// filter change.
        /// </summary>
        private void radMosFETGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            this.lblGridCount.Text = "Item count: " + Count;
        }

        /// <summary>
        /// Every completed bind reformats the grid, so the hidden columns, the count and the
        /// preselection follow each new data source.
        /// </summary>
        private void radDiodeGrid_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            FormatGrid();
        }

        private void radDiodeGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Delete buttons appear only when a library is set, it is not a system library and row
            // delete is active.
            if (this.LibrarySource != null)
            {
                if (!this.LibrarySource.IsSystemLibrary && this.IsRowDeleteActive == true)
                {
                    // Header cells are excluded so that only data cells in the ButtonDelete column
                    // receive a button.
                    if (e.CellElement.ColumnInfo is GridViewDataColumn && !(e.CellElement is GridHeaderCellElement))
                    {
                        GridViewDataColumn columnCurrent = (GridViewDataColumn)e.CellElement.ColumnInfo;
                        if (columnCurrent.DataField == "ButtonDelete")
                        {
                            // If the GUID cell is null or does not hold a Guid, the cast throws,
                            // the exception is swallowed and the cell is left without a button.
                            try
                            {
                                // Cell elements can be reused for other rows, so an existing
                                // button is only retagged with the current row's GUID. Returning
                                // here keeps a cell from gaining a second button.
                                foreach (var child in e.CellElement.Children)
                                {
                                    RadImageButtonElement buttonExisting = child as RadImageButtonElement;
                                    if (buttonExisting != null)
                                    {
                                        buttonExisting.Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                                        return;
                                    }
                                }
                                // A new 40×40 recycle button is created, tagged with the row's
                                // GUID, and its Click is wired to btnElement_ED_Click.
                                Size sizeImage = new Size(40, 40);
                                RadImageButtonElement buttonDelete = new RadImageButtonElement()
                                {
                                    Text = "",
                                    Enabled = true,
                                    BackColor = Color.Transparent,
                                    Image = Resources._13Recycle,
                                    DefaultSize = sizeImage,
                                    StretchHorizontally = false,
                                    Alignment = ContentAlignment.MiddleCenter,
                                    Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value
                                };
                                buttonDelete.Click += new EventHandler(this.btnElement_ED_Click);
                                e.CellElement.Children.Add(buttonDelete);

                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
    }
}
