/*
 * Shows a library's inductors in a Telerik grid, hides internal columns, keeps an item count label
 * current and lets the user delete inductors from libraries that are not system libraries. After
 * data binding completes, the grid's columns are formatted, the count is shown and the row flagged
 * in RowSelectDetail is selected. Cell formatting puts a delete image button into each
 * ButtonDelete cell, tagged with that row's GUID. Clicking a button asks for confirmation, deletes
 * through the table adapter, then removes the matching grid row and refreshes the count.
 * LibrarySource and IsRowDeleteActive gate the buttons, so they need to be set before the grid
 * formats its cells.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SwitcherPro2008.DataSets;
using SwitcherPro2008.DataSets.InductorDataSetTableAdapters;
using ProFramework.ProTools.PartsLibrary;
using SwitcherProDT.NewDesignWizard;
using System.Web;
using Telerik.WinControls.UI;

namespace SwitcherProDT.WebControls.LibraryManagerControl
{
    public partial class InductorList : UserControl
    {
        /// <summary>
        /// While this is null, CellFormatting adds no delete buttons.
        /// </summary>
        Library currentLibrary = null;
        private bool showDelete;
                
        public RadGridView DataGridView { get { return radInductorGrid; } }
        
        public InductorList()
        {
            InitializeComponent();
        }

        public InductorList(Library MyLib)
        {
            InitializeComponent();

            LibrarySource = MyLib;
        }

        public Library LibrarySource
        {
            get { return currentLibrary; }
            set { currentLibrary = value; }
        }

        /// <summary>
        /// Reads the grid's RowCount, or 0 when there is no grid; the label uses it after binding,
        /// after a filter change and after a delete.
        /// </summary>
        public int Count
        {
            get
            {
                if (DataGridView != null)
                {
                    return DataGridView.RowCount;
                }
                return 0;
            }
        }
        
        public bool IsRowDeleteActive
        {
            get { return showDelete; }
            set { showDelete = value; }
        }
        
        /// <summary>
        /// Columns are looked up by name, so the bound data has to supply each named column.
        /// </summary>
        private void FormatGridColumns()
        {
            DataGridView.GridElement.TableHeaderHeight = 35;
            DataGridView.Columns["GUID"].IsVisible = false;
            DataGridView.Columns["RegionID"].IsVisible = false;
            DataGridView.Columns["ElementNotRecommendForNewDesign"].IsVisible = false;
            DataGridView.Columns["MountTypeID"].IsVisible = false;

            DataGridView.Columns["ButtonDelete"].HeaderText = "";

            // With delete inactive the column is hidden, and CellFormatting also skips adding
            // buttons.
            if (!IsRowDeleteActive)
            {
                DataGridView.Columns["ButtonDelete"].IsVisible = false;
            }
        }

        /// <summary>
        /// Selects the row whose GUID text equals RowSelectDetail.Id, then clears Status so the
        /// same flag does not select a row again on a later binding.
        /// </summary>
        private void PreselectRowItemJustAdded()
        {
            if (RowSelectDetail.Status)
            {
                for (int x = 0; x < DataGridView.Rows.Count; x++)
                {
                    string dataGridGuid = DataGridView.MasterGridViewTemplate.Rows[x].Cells["GUID"].Value.ToString();
                    string rowGuid = RowSelectDetail.Id.ToString();
                    if (dataGridGuid == rowGuid)
                    {
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[x].IsCurrent = true;
                        DataGridView.Rows[x].IsSelected = true;
                    }
                }
            }
        }
        
        public void InductorList_Load(object sender, EventArgs e)
        {            
            
        }

        private void FormatGrid()
        {
            // Skipped in the designer, which has no bound columns to format.
            if (!DesignMode)
            {
                FormatGridColumns();
                lblGridCount.Text = "Item count: " + Count;
                PreselectRowItemJustAdded();
            }
        }
        /// <summary>
        /// The sender is the image button built in CellFormatting, and its Tag holds the GUID of
        /// the row it was last formatted for. Answering No returns with nothing changed.
        /// </summary>
        protected void btnElement_ED_Click(object source, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete the inductor?", "Delete Inductor",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }

            // The adapter fills this through the ref parameter; a failed result shows its message
            // and leaves the grid unchanged.
            OperationalResult result = null;

            InductorViewTableAdapter mosfetAdapter = new InductorViewTableAdapter();
            mosfetAdapter.DeleteInductor(LibrarySource, (Guid)((RadImageButtonElement)source).Tag, ref result);

            if (!result.IsSuccess)
            {
                showErrors(result.Message);
                return;
            }

            // The grid row is removed directly instead of rebinding. The loop stops at the first
            // row whose GUID matches.
            Guid deletedId = (Guid)((RadImageButtonElement)source).Tag;
            for (int index = 0; index < DataGridView.Rows.Count; index++)
            {
                if (deletedId.Equals(DataGridView.Rows[index].Cells["GUID"].Value))
                {
                    DataGridView.Rows[index].Delete();
                    break;
                }
            }
            
            lblGridCount.Text = "Item count: " + Count;
        }

        /// <summary>
        /// The control is hidden while the modal error dialog is open and shown again once the
        /// dialog closes.
        /// </summary>
        private void showErrors(string strErrorMessage)
        {
            Visible = false;
                        
            ErrorOccurred newErrorDialog = new ErrorOccurred(strErrorMessage);
            newErrorDialog.ShowDialog();
            Visible = true;
            newErrorDialog.Focus();
            newErrorDialog.BringToFront();
            newErrorDialog.Select();
        }

        /// <summary>
        /// Removing every item leaves the grid without a usable context menu.
        /// </summary>
        private void radInductorGrid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu.Items.Clear();
        }

        private void radInductorGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            lblGridCount.Text = "Item count: " + Count;
        }

        private void radInductorGrid_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            FormatGrid();
        }

        /// <summary>
        /// Buttons go only into data cells, not header cells, of the ButtonDelete column, and only
        /// when a library that is not a system library is set and row delete is active.
        /// </summary>
        private void radInductorGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (LibrarySource != null && !LibrarySource.IsSystemLibrary && 
                IsRowDeleteActive && e.CellElement.ColumnInfo is GridViewDataColumn &&
                !(e.CellElement is GridHeaderCellElement))
            {
                GridViewDataColumn column = (GridViewDataColumn)e.CellElement.ColumnInfo;

                if (column.DataField == "ButtonDelete")
                {
                    // Any exception while building the button is swallowed, and the cell is left
                    // without a button.
                    try
                    {
                        // Cell elements can be reused for other rows, so a button that is already
                        // in the cell is retagged with the current row's GUID instead of being
                        // added again. Without this, a reused cell could hold two buttons or
                        // delete the wrong inductor.
                        RadImageButtonElement existingButton = null;
                        foreach (var child in e.CellElement.Children)
                        {
                            if (child is RadImageButtonElement)
                            {
                                existingButton = (RadImageButtonElement)child;
                                break;
                            }
                        }
                        if (existingButton != null)
                        {
                            existingButton.Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                            return;
                        }
                        // A 40 by 40 button that does not stretch, centred in the cell.
                        Size imageSize = new Size(40, 40);
                        RadImageButtonElement radImageButtonElemen = new RadImageButtonElement
                            {
                                Text = "",
                                Enabled = true,
                                BackColor = Color.Transparent,
                            };               
                        radImageButtonElemen.Image = Properties.Resources._13Recycle;                        
                        radImageButtonElemen.DefaultSize = imageSize;
                        radImageButtonElemen.StretchHorizontally = false;
                        radImageButtonElemen.Alignment = ContentAlignment.MiddleCenter;
                        radImageButtonElemen.Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                        // The click handler is attached only when a new button is created, so a
                        // reused button keeps exactly one handler.
                        radImageButtonElemen.Click += new EventHandler(btnElement_ED_Click);
                        e.CellElement.Children.Add(radImageButtonElemen);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
