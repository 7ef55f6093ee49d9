/*
 * Shows the inductors of a parts library in a Telerik grid, with an item-count label above it.
 * After each data binding, FormatGrid hides the id columns, refreshes the count and reselects the
 * row flagged in RowSelectDetail. When a non-system library is set and row delete is active,
 * CellFormatting puts an image button, tagged with the row's GUID, into each ButtonDelete cell. A
 * click asks for confirmation, deletes the inductor through InductorViewTableAdapter, then removes
 * the grid row. Filter changes refresh the count, and the context menu is emptied.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters;
using EVTARIX.SwitcherPro.Desktop.Properties;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using MelviDor.PartsLibrary;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    public partial class InductorList : UserControl
    {
        /// <summary>
        /// Passed to the delete adapter and checked in CellFormatting; while it is null, no delete
        /// buttons are drawn.
        /// </summary>
        private Library currentLibrary;
        /// <summary>
        /// False by default. Set it before binding, since FormatGridColumns hides the ButtonDelete
        /// column when it is false and CellFormatting also reads it.
        /// </summary>
        private bool showDelete = false;
        public RadGridView DataGridView
        {
            get { return radInductorGrid; }

        }

        public Library LibrarySource
        {
            get { return currentLibrary; }
            set
            {
                currentLibrary = value;
            }
        }

        public Boolean IsRowDeleteActive
        {
            get { return showDelete; }
            set { showDelete = value; }
        }

        public InductorList()
        {
            InitializeComponent();
        }

        public InductorList(Library MyLib)
        {
            InitializeComponent();
            LibrarySource = MyLib;
        }

        /// <summary>
        /// The value shown on lblGridCount after binding, after a filter change and after a delete;
        /// it is 0 when there is no grid.
        /// </summary>
        public int Count
        {
            get
            {
                if (DataGridView != null)
                {
                    return DataGridView.RowCount;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Runs after every data binding. RegionID, ElementNotRecommendForNewDesign and MountTypeID
        /// are not among the designer columns, so the bound data must supply them by the time this
        /// runs.
        /// </summary>
        private void FormatGridColumns()
        {
            DataGridView.GridElement.TableHeaderHeight = 35;
            DataGridView.Columns["GUID"].IsVisible = false;
            DataGridView.Columns["RegionID"].IsVisible = false;
            DataGridView.Columns["ElementNotRecommendForNewDesign"].IsVisible = false;
            DataGridView.Columns["MountTypeID"].IsVisible = false;
            // The header is blanked so only the per-row buttons show in that column.
            DataGridView.Columns["ButtonDelete"].HeaderText = "";
            if (!IsRowDeleteActive)
            {
                DataGridView.Columns["ButtonDelete"].IsVisible = false;
            }
        }

        /// <summary>
        /// Compares each row's GUID text with RowSelectDetail.Id. On a match it makes that row
        /// current and selected, then clears Status so the selection happens once. With no match,
        /// Status stays true and the next binding tries again.
        /// </summary>
        private void PreselectRowItemJustAdded()
        {
            if (RowSelectDetail.Status)
            {
                for (int i = 0; i < DataGridView.Rows.Count; i++)
                {
                    // Assumes every row has a non-null GUID value.
                    string strCheckId = DataGridView.MasterGridViewTemplate.Rows[i].Cells["GUID"].Value.ToString();
                    string strMatchId = RowSelectDetail.Id.ToString();
                    if (strCheckId == strMatchId)
                    {
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[i].IsCurrent = true;
                        DataGridView.Rows[i].IsSelected = true;
                    }
                }
            }
        }

        public void InductorList_Load(object sender, EventArgs e)
        {

        }

        private void FormatGrid()
        {
            // Skipped at design time, when the bound columns this formatting reads are not there.
            if (!DesignMode)
            {
                FormatGridColumns();
                lblGridCount.Text = "Item count: " + Count;
                PreselectRowItemJustAdded();
            }
        }

        /// <summary>
        /// Order matters: the delete in storage must succeed before the grid row is removed, so a
        /// failed delete leaves the row on screen.
        /// </summary>
        protected void btnElement_ED_Click(object source, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to delete the inductor?", "Delete Inductor",
                                                               MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (result == DialogResult.No)
            {
                return;
            }

            // Filled by DeleteInductor through the ref parameter and read right after the call.
            MelviDor.PartsLibrary.OperationalResult myResult = null;
            InductorViewTableAdapter myAdapter = new InductorViewTableAdapter();
            myAdapter.DeleteInductor(LibrarySource, (Guid)((RadImageButtonElement)source).Tag, ref myResult);
            if (!myResult.IsSuccess)
            {
                showErrors(myResult.Message);
                return;
            }
            // Removes the row whose GUID matches the button's Tag.
            Guid deletedId = (Guid)((RadImageButtonElement)source).Tag;
            // Stops at the first row whose GUID equals the button's Tag; GUIDs are expected to be
            // unique.
            foreach (GridViewRowInfo row in DataGridView.Rows)
            {
                if (deletedId.Equals(row.Cells["GUID"].Value))
                {
                    row.Delete();
                    break;
                }
            }

            lblGridCount.Text = "Item count: " + Count;
        }

        private void showErrors(string strErrorMessage)
        {
            // The control stays hidden while the modal error dialog is open and is shown again
            // once the dialog closes.
            Visible = false;

            EVTARIX.SwitcherPro.Desktop.NewDesignWizard.ErrorOccurred errOccurrd = new EVTARIX.SwitcherPro.Desktop.NewDesignWizard.ErrorOccurred(strErrorMessage);
            errOccurrd.ShowDialog();
            Visible = true;
            errOccurrd.Focus();
            errOccurrd.BringToFront();
            errOccurrd.Select();
        }

        private void radInductorGrid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Clearing the items leaves the grid's default context menu with nothing in it.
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

        private void radInductorGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Buttons appear only for user libraries with delete enabled, and only in data cells
            // of the ButtonDelete column, never in its header.
            if (this.LibrarySource != null && this.LibrarySource.IsSystemLibrary == false)
            {
                if (this.IsRowDeleteActive)
                {
                    if (e.CellElement.ColumnInfo is GridViewDataColumn)
                    {
                        if (!(e.CellElement is GridHeaderCellElement))
                        {
                            GridViewDataColumn currentColumn = (GridViewDataColumn)e.CellElement.ColumnInfo;
                            if (currentColumn.DataField == "ButtonDelete")
                            {
                                // Any exception thrown here, for example when casting a null GUID,
                                // is swallowed and leaves the cell without a button.
                                try
                                {
                                    // The grid reuses cell elements as it scrolls and formats, so
                                    // earlier buttons are removed first; otherwise each pass would
                                    // stack one more.
                                    for (int i = e.CellElement.Children.Count - 1; i >= 0; i--)
                                    {
                                        if (e.CellElement.Children[i] is RadImageButtonElement)
                                        {
                                            e.CellElement.Children.RemoveAt(i);
                                        }
                                    }
                                    Size btnSize = new Size(40, 40);
                                    // The Tag holds the row's GUID, which is how
                                    // btnElement_ED_Click knows which inductor to delete and which
                                    // row to remove.
                                    RadImageButtonElement btnElement_ED = new RadImageButtonElement()
                                        {
                                            Text = "",
                                            Enabled = true,
                                            BackColor = Color.Transparent,
                                            Image = Resources._13Recycle,
                                            DefaultSize = btnSize,
                                            StretchHorizontally = false,
                                            Alignment = ContentAlignment.MiddleCenter,
                                            Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value

                                        };
                                    btnElement_ED.Click += new EventHandler(this.btnElement_ED_Click);
                                    e.CellElement.Children.Add(btnElement_ED);
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
        }
    }
}
