/*
 * Shows capacitor records in a Telerik grid, with an item-count label above it and an optional
 * delete button on each row. When data binding completes, FormatGrid hides the bookkeeping
 * columns, refreshes the count and selects the row flagged in RowSelectDetail. Cell formatting
 * adds a delete image button to each ButtonDelete cell only when a non-system library is set and
 * IsRowDeleteActive is true; the button's Tag holds that row's GUID. Clicking the button asks for
 * confirmation, deletes the record through a table adapter against LibrarySource, and on success
 * removes the matching grid row and refreshes the count. Set LibrarySource and IsRowDeleteActive
 * before binding, because formatting reads both.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;


namespace SwitcherProDT.WebControls.LibraryManagerControl
{
    public partial class CapacitorList : UserControl
    {
        #region Properties


        /// <summary>
        /// contains the datagrid view
        /// </summary>
        public Telerik.WinControls.UI.RadGridView DataGridView
        {
            // Callers bind data through this property, and every method below reaches the grid
            // through it.
            get { return radCapacitorGrid; }
        }


        /// <summary>
        /// Null until assigned; while it is null, cell formatting draws no delete buttons.
        /// </summary>
        private ProFramework.ProTools.PartsLibrary.Library currentLibrary;
        /// <summary>
        /// contains the current library (Private / System)
        /// </summary>
        public ProFramework.ProTools.PartsLibrary.Library LibrarySource
        {
            get { return currentLibrary; }
            set { currentLibrary = value; }
        }
        
        /// <summary>
        /// Defaults to false, so the ButtonDelete column stays hidden unless this is set to true
        /// before binding.
        /// </summary>
        private bool showDelete;
        /// <summary>
        /// determines if the delete row is to be shown
        /// </summary>
        public bool IsRowDeleteActive
        {
            get { return showDelete; }
            set { showDelete = value; }
        }

        #endregion


        /// <summary>
        /// contructor used with no parameters
        /// </summary>
        public CapacitorList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// contructor 
        /// </summary>
        /// <param name="MyLib">current selected library</param>
        public CapacitorList(ProFramework.ProTools.PartsLibrary.Library MyLib)
        {
            InitializeComponent();
            // Only stored here; it is read later, during cell formatting and deletion.
            LibrarySource = MyLib;
        }


        /// <summary>
        /// returns a count of the grid rows
        /// </summary>
        public int Count
        {
            get
            {
                if (DataGridView != null)
                {
                    // Read after binding, after a filter change and after a delete, so the label
                    // shows the row count at those moments.
                    return DataGridView.RowCount;
                }
                return 0;
            }
        }


        /// <summary>
        /// formats the capacitor grid columns
        /// </summary>
        private void FormatGridColumns()
        {
            // TypeID, Cost1K and several other names here are not among the designer's columns, so
            // they must come from the bound data; each name is expected to exist once binding has
            // finished.
            DataGridView.GridElement.TableHeaderHeight = 35;
            DataGridView.Columns["GUID"].IsVisible = false;
            DataGridView.Columns["TypeID"].IsVisible = false;
            DataGridView.Columns["SubTypeID"].IsVisible = false;
            DataGridView.Columns["MountTypeID"].IsVisible = false;
            DataGridView.Columns["RegionID"].IsVisible = false;
            DataGridView.Columns["ManufacturerID"].IsVisible = false;
            DataGridView.Columns["Cost1K"].IsVisible = false;
            DataGridView.Columns["Cost1M"].IsVisible = false;
            DataGridView.Columns["PackageID"].IsVisible = false;
            DataGridView.Columns["CapacitorIsStandard"].IsVisible = false;
            DataGridView.Columns["CapacitorTanP"].IsVisible = false;
            DataGridView.Columns["ElementNotRecommendForNewDesign"].IsVisible = false;

            // Only the header text is blanked, leaving the button cells untitled; the column is
            // hidden completely when deletion is off.
            DataGridView.Columns["ButtonDelete"].HeaderText = "";
            if (!IsRowDeleteActive)
            {
                DataGridView.Columns["ButtonDelete"].IsVisible = false;
            }
        }


        /// <summary>
        /// preselects a newly added or updated capacitor item in the grid
        /// </summary>
        private void PreselectRowItemJustAdded()
        {
            // Each row's GUID is compared as a string with RowSelectDetail.Id. Status is cleared
            // on a match, so the selection is made once per flagged save; if no row matches,
            // Status stays set and the next bind tries again.
            if (RowSelectDetail.Status) //if newly added or updated item
            {
                for (int Z = 0; Z < DataGridView.Rows.Count; Z++)
                {

                    String strVal = DataGridView.MasterGridViewTemplate.Rows[Z].Cells[("GUID")].Value.ToString();
                    String strId = RowSelectDetail.Id.ToString();
                    if (strVal == strId)
                    {
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[Z].IsCurrent = true;
                        DataGridView.Rows[Z].IsSelected = true;
                    }

                }
            }

        
        }

        #region Events

        private void CapacitorList_Load(object sender, EventArgs e)
        {
                      
        }


        /// <summary>
        /// formats the grid and updates the item count
        /// </summary>
        private void FormatGrid() 
        {
            // Skipped in the designer, where the data-bound columns named in FormatGridColumns do
            // not exist.
            if (!this.DesignMode)
            {
                FormatGridColumns();
                lblGridCount.Text = "Item count: " + Count;
                PreselectRowItemJustAdded();
            }

        }

        /// <summary>
        /// Runs when the delete button is clicked
        /// </summary>
        protected void btnDeleteElement_Click(Object source, EventArgs e)
        {
            // The sender is the RadImageButtonElement built in radCapacitorGrid_CellFormatting,
            // and its Tag carries the GUID of the row.
            if (MessageBox.Show("Are you sure you want to delete the capacitor?", "Delete Capacitor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                ProFramework.ProTools.PartsLibrary.OperationalResult opres = null;
                SwitcherPro2008.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter tadapcap = new SwitcherPro2008.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();
                // opres is passed by ref and is expected to be assigned by DeleteCapacitor,
                // because it is read straight after.
                tadapcap.DeleteCapacitor((Guid)((RadImageButtonElement)source).Tag, LibrarySource, ref opres);

                // On failure the grid is left unchanged and only the error form is shown.
                if (!opres.IsSuccess)
                {
                    showErrors(opres.Message);
                    return;
                }

                // The grid row removed here is the one whose GUID matches the clicked button's Tag.
                foreach (GridViewRowInfo row in DataGridView.Rows)
                {
                    // The type test skips rows whose GUID cell is null or not a Guid; the break
                    // stops at the first match.
                    if (row.Cells["GUID"].Value is Guid && (Guid)row.Cells["GUID"].Value == (Guid)((RadImageButtonElement)source).Tag)
                    {
                        row.Delete();
                        break;
                    }
                }

                //update count
                lblGridCount.Text = "Item count: " + Count;

            }
        }


        /// <summary>
        /// Process error messages
        /// </summary>
        /// <param name="strErrorMessage">error message to display</param>
        private void showErrors(String strErrorMessage)
        {
            // The control is hidden before the error dialog and made visible again after it closes.
            this.Visible = false;

            // ShowDialog blocks until the error form is closed, so Visible is restored only
            // afterwards.
            SwitcherProDT.NewDesignWizard.ErrorOccurred frmErr = new SwitcherProDT.NewDesignWizard.ErrorOccurred(strErrorMessage);
            frmErr.ShowDialog();
            this.Visible = true;
            frmErr.Focus();
            frmErr.BringToFront();
            frmErr.Select();
        }

        #endregion

        private void radCapacitorGrid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Clearing the items removes the grid's built-in context menu entries.
            e.ContextMenu.Items.Clear();
        }

        private void radCapacitorGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            lblGridCount.Text = "Item count: " + Count;
        }

        private void radCapacitorGrid_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            // Runs after every bind, so a rebind reapplies the hidden columns, the count and the
            // preselection.
            FormatGrid();
        }

        private void radCapacitorGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {

            // A button is drawn only when the library is known, it is not the system library,
            // deletion is enabled, and the cell is a data cell rather than a header.
            if (
                (LibrarySource != null)
                &&
                ( !LibrarySource.IsSystemLibrary && IsRowDeleteActive )
                &&
                (e.CellElement.ColumnInfo is GridViewDataColumn)
                &&
                !(e.CellElement is GridHeaderCellElement)
                )
            {
                GridViewDataColumn objColumn = (GridViewDataColumn)e.CellElement.ColumnInfo;
                if (objColumn.DataField == "ButtonDelete")
                {

                    // Any exception, for example a GUID cell that cannot be cast, is swallowed and
                    // the cell is left as it was.
                    try
                    {

                        Size objSize = new Size(40, 40);
                        Guid rowId = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                        RadImageButtonElement radBtn = null;
                        // Cell elements can be reused for other rows, so an existing button is
                        // found and reused instead of adding a second one to the cell.
                        foreach (Telerik.WinControls.RadElement child in e.CellElement.Children)
                        {
                            if (child is RadImageButtonElement)
                            {
                                radBtn = (RadImageButtonElement)child;
                            }
                        }
                        if (radBtn == null)
                        {
                            // The click handler is attached only when the button is created, so
                            // each button gets a single handler.
                            radBtn = new RadImageButtonElement { Text = "", Enabled = true, BackColor = Color.Transparent };
                            radBtn.Image = Properties.Resources._13Recycle;
                            radBtn.DefaultSize = objSize;
                            radBtn.StretchHorizontally = false;
                            radBtn.Alignment = ContentAlignment.MiddleCenter;
                            radBtn.Click += new EventHandler(btnDeleteElement_Click);
                            e.CellElement.Children.Add(radBtn);
                        }
                        // The Tag is set again on every formatting pass, so a reused button always
                        // points at the row it currently shows.
                        radBtn.Tag = rowId;
                    }
                    catch
                    { }

                }


            }

        }


    }
}
