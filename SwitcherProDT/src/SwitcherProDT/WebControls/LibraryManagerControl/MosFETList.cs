/*
 * A user control that lists a library's MOSFET records in a Telerik grid, with an item-count label
 * above it. When binding completes, FormatGrid hides columns, refreshes the count and selects the
 * row whose GUID matches RowSelectDetail. While cells are formatted, each ButtonDelete cell gets
 * an image button tagged with its row's GUID, but only for a non-system library with row deletion
 * turned on. Clicking that button confirms, deletes through the table adapter, then removes the
 * grid row and recounts. Set LibrarySource and IsRowDeleteActive before binding, since both
 * formatting paths read them.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ProFramework.ProTools.PartsLibrary;
using SwitcherProDT.NewDesignWizard;
using SwitcherProDT.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using SwitcherPro2008.DataSets;
#endregion

namespace SwitcherProDT.WebControls.LibraryManagerControl
{
    public partial class MosFETList : UserControl
    {
        /// <summary>
        /// Library that deletions are sent to; it may be null, and then the formatting handler adds
        /// no delete buttons.
        /// </summary>
        private Library currentLibrary;
        /// <summary>
        /// When false, the ButtonDelete column is hidden and its cells get no button.
        /// </summary>
        private bool showDelete;
        public RadGridView DataGridView
        {
            get { return radMosFETGrid; }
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

        public MosFETList()
        {
            InitializeComponent();
        }

        public MosFETList(Library MyLib)
        {          
            InitializeComponent();           
            currentLibrary = MyLib;            
        }

        /// <summary>
        /// Returns 0 if the grid is null, so the count label can be written in any state.
        /// </summary>
        public int GridRowCount
        {
            get
            {
                if (DataGridView != null)
                    return DataGridView.RowCount;
                else
                    return 0;
            }
        }
        #region FormatGrid
        /// <summary>
        /// Columns are looked up by unique name, so each name here must exist in the bound grid.
        /// </summary>
        private void FormatGridColumns()
        {
            DataGridView.GridElement.TableHeaderHeight = 35;

            DataGridView.Columns["GUID"].IsVisible = false;
            DataGridView.Columns["MountTypeID"].IsVisible = false;
            DataGridView.Columns["RegionID"].IsVisible = false;
            DataGridView.Columns["ElementManufacturerID"].IsVisible = false;
            DataGridView.Columns["Cost1K"].IsVisible = false;
            DataGridView.Columns["Cost1M"].IsVisible = false;
            DataGridView.Columns["ElementPackageID"].IsVisible = false;
            DataGridView.Columns["ElementNotRecommendForNewDesign"].IsVisible = false;
            DataGridView.Columns["ElementType"].IsVisible = false;
            DataGridView.Columns["ElementValue"].IsVisible = false;
            DataGridView.Columns["MosFETGateSourceCharge"].IsVisible = false;
            DataGridView.Columns["MosFETGateDrainCharge"].IsVisible = false;
            DataGridView.Columns["TypicalWorstCaseLoss"].IsVisible = false;

            DataGridView.Columns["ButtonDelete"].HeaderText = "";


            // The header text is cleared above either way, so when deletion is on the button
            // column shows no title.
            if (IsRowDeleteActive == false)
            {
                DataGridView.Columns["ButtonDelete"].IsVisible = false;
            }



        }

        /// <summary>
        /// The loop does not stop at a match; clearing Status means the selection happens only once
        /// per added item, not again on the next binding.
        /// </summary>
        private void PreselectRowItemJustAdded()
        {

            if (RowSelectDetail.Status)
            {
                for (int i = 0; i < DataGridView.Rows.Count; i++)
                {
                    string strGrid = DataGridView.MasterGridViewTemplate.Rows[i].Cells["GUID"].Value.ToString();
                    string strID = RowSelectDetail.Id.ToString();
                    // GUIDs are compared as strings, so the grid value and RowSelectDetail.Id must
                    // format the same way.
                    if (strGrid == strID)
                    {
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[i].IsCurrent = true;
                        DataGridView.Rows[i].IsSelected = true;
                    }
                }
            }

        }

        private void FormatGrid()
        {
            // Skipped in the designer, where the bound data and its columns are not there.
            if (!DesignMode)
            {

                FormatGridColumns();

                lblGridCount.Text = "Item count: " + GridRowCount;

                PreselectRowItemJustAdded();
            }
        }
        #endregion
        private void MosFETList_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The sender is the button built in the formatting handler, and its Tag holds the row's
        /// GUID.
        /// </summary>
        protected void btnElement_ED_Click(object source, EventArgs e)
        {

            if (MessageBox.Show("Are you sure you want to delete the Mosfet?", "Delete Mosfet", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                return;
            OperationalResult deleteResult = null;
            SwitcherPro2008.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter aIndMosFETView = new SwitcherPro2008.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter();
            aIndMosFETView.DeleteMosfet(currentLibrary, (Guid)((RadImageButtonElement)source).Tag, ref deleteResult);
            // If the delete fails, the error is shown and the grid is left as it was.
            if (!deleteResult.IsSuccess)
            {
                showErrors(deleteResult.Message);
                return;
            }
            // Only the first row with a matching GUID is removed before the loop stops.
            for (int i = 0; i < DataGridView.Rows.Count; i++)
            {
                if (((RadImageButtonElement)source).Tag.Equals(DataGridView.Rows[i].Cells["GUID"].Value))
                {
                    DataGridView.Rows[i].Delete();
                    break;
                }
            }
            lblGridCount.Text = "Item count: " + GridRowCount;

        }
        /// <summary>
        /// The control is hidden while the modal error dialog is open and shown again once it
        /// closes.
        /// </summary>
        private void showErrors(string strErrorMessage)
        {
            Visible = false;
            ErrorOccurred myError = new ErrorOccurred(strErrorMessage);
            myError.ShowDialog();
            Visible = true;
            myError.Focus();
            myError.BringToFront();
            myError.Select();
        }

        #region GridEvents

        private void radMosFETGrid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            //Disable the context menu
            e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// Keeps the label in step with the grid after the user changes a filter.
        /// </summary>
        private void radMosFETGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            lblGridCount.Text = "Item count: " + GridRowCount;
        }

        /// <summary>
        /// Column formatting runs here because, until binding completes, the data columns named in
        /// FormatGridColumns are not there to hide.
        /// </summary>
        private void radMosFETGrid_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            FormatGrid();
        }

        private void radMosFETGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (LibrarySource != null && LibrarySource.IsSystemLibrary == false && IsRowDeleteActive)
            {
                if (e.CellElement.ColumnInfo is GridViewDataColumn)
                {
                    GridViewDataColumn column = (GridViewDataColumn)e.CellElement.ColumnInfo;
                    // Header cells also reach this handler; returning here keeps buttons out of
                    // the header row.
                    if ((e.CellElement is GridHeaderCellElement))
                    {
                        return;
                    }
                    if (column.DataField == "ButtonDelete")
                    {
                        {
                            // This handler can run again on the same cell element, so buttons
                            // added before are removed first to leave at most one. Counting down
                            // keeps RemoveAt from shifting items the loop has not reached.
                            for (int c = e.CellElement.Children.Count - 1; c >= 0; c--)
                            {
                                if (e.CellElement.Children[c] is RadImageButtonElement)
                                    e.CellElement.Children.RemoveAt(c);
                            }
                            try
                            {
                                Size MyButtonSize = new Size(40, 40);

                                RadImageButtonElement btnElement_ED = new RadImageButtonElement();
                                btnElement_ED.Text = "";
                                btnElement_ED.Enabled = true;
                                btnElement_ED.BackColor = Color.Transparent;
                                btnElement_ED.Image = global::SwitcherProDT.Properties.Resources._13Recycle;
                                btnElement_ED.DefaultSize = MyButtonSize;
                                btnElement_ED.StretchHorizontally = false;
                                btnElement_ED.Alignment = ContentAlignment.MiddleCenter;
                                // Casting a null or non-Guid value throws; the empty catch then
                                // leaves the cell without a button.
                                btnElement_ED.Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                                btnElement_ED.Click += btnElement_ED_Click;
                                e.CellElement.Children.Add(btnElement_ED);
                            }
                            catch
                            {
                            }
                        } 
                    }
                }
            }
        }
        #endregion
    }

}
