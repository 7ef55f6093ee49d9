/*
 * A WinForms user control that lists MOSFET parts in a Telerik grid whose columns are laid out at
 * design time. When data binding completes, it hides bookkeeping columns, shows the row count and
 * selects a row flagged in RowSelectDetail. For a non-system library with row deletion turned on,
 * cell formatting puts a recycle-bin button into each ButtonDelete cell. That button's Tag holds
 * the row's GUID. Clicking it confirms with the user, deletes the part through the MOSFET table
 * adapter against the current library, then removes the matching grid row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using MelviDor.PartsLibrary;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;
using EVTARIX.SwitcherPro.Desktop.Properties;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    public partial class MosFETList : UserControl
    {
        #region "GridView Control Proforties / Enum"
        /// <summary>
        /// Exposes the inner grid so callers can bind data to it and read its rows.
        /// </summary>
        public RadGridView DataGridView
        {
            get { return this.radMosFETGrid; }
        }

        /// <summary>
        /// Library used both for deletes and to decide whether delete buttons appear; null means no
        /// buttons are drawn.
        /// </summary>
        private Library currentLibrary;
        public Library LibrarySource
        {
            get { return this.currentLibrary; }
            set { this.currentLibrary = value; }
        }

        private bool showDelete;
        /// <summary>
        /// Controls both whether the ButtonDelete column stays visible and whether buttons are
        /// built in its cells.
        /// </summary>
        public bool IsRowDeleteActive
        {
            get { return this.showDelete; }
            set { this.showDelete = value; }
        }

        #endregion

        #region "Constructors"
        public MosFETList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves the library null, so LibrarySource must be set
        /// before delete buttons can appear.
        /// </summary>
        public MosFETList(Library MyLib)
        {
            InitializeComponent();

            this.currentLibrary = MyLib;
        }
        #endregion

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

        /// <summary>
        /// Each listed name is used without a null check, so every one of these columns must exist
        /// once data is bound. Several are not declared in the designer and come from the bound
        /// source.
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

            if (!this.IsRowDeleteActive)
            {
                DataGridView.Columns["ButtonDelete"].IsVisible = false;
            }

        }

        /// <summary>
        /// RowSelectDetail carries a pending GUID and a Status flag; clearing Status makes the
        /// preselection happen only once. GUIDs are compared as strings, and the matching row
        /// becomes both current and selected.
        /// </summary>
        private void PreselectRowItemJustAdded()
        {
            if (RowSelectDetail.Status)
            {

                for (int i = 0; i < DataGridView.Rows.Count; i++)
                {

                    string GUIDOrg = DataGridView.MasterGridViewTemplate.Rows[i].Cells["GUID"].Value.ToString();
                    string GUIDnew = RowSelectDetail.Id.ToString();

                    //find if it the new item inserted
                    if (GUIDOrg == GUIDnew)
                    {
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[i].IsCurrent = true;
                        DataGridView.Rows[i].IsSelected = true;
                    }
                }

            }
        }



        /// <summary>
        /// Skipped in the designer. Columns are formatted before the count and the preselection
        /// run.
        /// </summary>
        private void FormatGrid()
        {
            if (!this.DesignMode)
            {
                FormatGridColumns();
                this.lblGridCount.Text = "Item count: " + GridRowCount;
                this.PreselectRowItemJustAdded();
            }
        }



        private void MosFETList_Load(object sender, EventArgs e)
        {
           
        }

        protected void btnElement_ED_Click(Object source, EventArgs e)
        {
            // Answering No leaves both the database and the grid untouched.
            DialogResult result1 = MessageBox.Show("Are you sure you want to delete the Mosfet?", "Delete Mosfet", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result1 == DialogResult.No)
            {
                return;
            }

            //Extract button data 
            OperationalResult myResult = null;
            EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter MosFETviewTA = new EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter();
            // myResult starts as null and is read right after this call, so DeleteMosfet must
            // assign it through the ref parameter.
            MosFETviewTA.DeleteMosfet(this.currentLibrary, (Guid)(((RadImageButtonElement)source).Tag), ref myResult);

            if (!myResult.IsSuccess)
            {
                showErrors(myResult.Message);  // Add a error message to display
                return;
            }

            // Removes the row whose GUID matches the button's Tag.
            Guid deletedId = (Guid)(((RadImageButtonElement)source).Tag);
            // Only the first row whose GUID cell equals the deleted id is removed, so the grid
            // matches the store without being rebound.
            foreach (GridViewRowInfo row in DataGridView.Rows)
            {
                if (deletedId.Equals(row.Cells["GUID"].Value))
                {
                    row.Delete();
                    break;
                }
            }
            lblGridCount.Text = "Item count: " + GridRowCount;
        }

        /// <summary>
        /// Hides this control while the modal error dialog is open. The Focus, BringToFront and
        /// Select calls run only after ShowDialog returns. The control is shown again once the
        /// dialog closes.
        /// </summary>
        private void showErrors(string strErrorMessage)
        {
            this.Visible = false;

            ErrorOccurred error = new ErrorOccurred(strErrorMessage);

            error.ShowDialog();
            error.Focus();
            error.BringToFront();
            error.Select();

            this.Visible = true;

        }

        private void radMosFETGrid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Emptying the items means right-clicking the grid shows no menu entries.
            e.ContextMenu.Items.Clear();
        }


        private void radMosFETGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            lblGridCount.Text = "Item count: " + GridRowCount;
        }

        private void radMosFETGrid_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            FormatGrid();
        }

        private void radMosFETGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {

            // System libraries never get delete buttons, even when IsRowDeleteActive is true.
            if (!(LibrarySource == null) && !LibrarySource.IsSystemLibrary)
            {

                // Header cells are excluded, so only data rows receive a button.
                if (this.IsRowDeleteActive && e.CellElement.ColumnInfo is GridViewDataColumn && !(e.CellElement is GridHeaderCellElement))
                {
                    GridViewDataColumn column = (GridViewDataColumn)e.CellElement.ColumnInfo;

                    if (column.DataField == "ButtonDelete")
                    {

                        try
                        {

                            // A reused cell element keeps its button; only the row's GUID is refreshed.
                            foreach (object child in e.CellElement.Children)
                            {
                                RadImageButtonElement existingButton = child as RadImageButtonElement;
                                if (existingButton != null)
                                {
                                    existingButton.Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                                    return;
                                }
                            }

                            #region "Create Delete Button"
                            // Each new button is 40 by 40, centred and not stretched. Its Tag
                            // carries the row GUID that btnElement_ED_Click later casts back to
                            // Guid.
                            Size buttonSize = new Size(40, 40);
                            RadImageButtonElement m_buttonElement = new RadImageButtonElement()
                            {
                                Text = "",
                                Image = Resources._13Recycle,
                                DefaultSize = buttonSize,
                                StretchHorizontally = false,
                                Alignment = ContentAlignment.MiddleCenter,
                                Enabled = true,
                                BackColor = Color.Transparent
                            };

                            m_buttonElement.Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                            // The handler is attached only when the button is first created.
                            // Reused cells keep their existing handler and get only a new Tag.
                            m_buttonElement.Click += new EventHandler(btnElement_ED_Click);

                            // Any exception while building the button is swallowed by the empty
                            // catch, which leaves that cell without a button on this formatting
                            // pass.
                            e.CellElement.Children.Add(m_buttonElement);
                            #endregion
                        }
                        catch
                        { }

                    }

                }


            }


        }
    }
}
