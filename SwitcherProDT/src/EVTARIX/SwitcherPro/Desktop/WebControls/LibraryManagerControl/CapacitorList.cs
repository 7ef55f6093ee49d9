/*
 * Shows a parts library's capacitors in a Telerik grid whose columns are fixed in
 * InitializeComponent, with an item-count label docked above it. Whenever the grid raises
 * DataBindingComplete, FormatGrid hides the ID and bookkeeping columns, refreshes the count and
 * selects a row requested through RowSelectDetail. During cell formatting, each data cell of the
 * ButtonDelete column gets a recycle-image button whose Tag holds that row's GUID. Clicking it
 * asks for confirmation, deletes through CapacitorViewTableAdapter against currentLibrary, and
 * then removes the matching row from the grid. LibrarySource and IsRowDeleteActive are read each
 * time a cell is formatted, so their values at that moment decide whether buttons appear.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelviDor.PartsLibrary;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;
using EVTARIX.SwitcherPro.Desktop.Properties;
using Telerik.WinControls.UI;
using Telerik.WinControls;

#endregion

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    /// <summary>
    /// Grid of the capacitors in one parts library. It has an item count and optional per-row
    /// delete buttons for non-system libraries.
    /// </summary>
    public class CapacitorList : UserControl
    {
        private IContainer components;

        private RadGridView radCapacitorGrid;

        private Label lblGridCount;

        /// <summary>
        /// Set by the one-argument constructor or LibrarySource. It is read for IsSystemLibrary
        /// during cell formatting and passed to DeleteCapacitor.
        /// </summary>
        private Library currentLibrary;

        /// <summary>
        /// Backs IsRowDeleteActive. Its default of false hides the delete column and suppresses the
        /// buttons.
        /// </summary>
        private bool showDelete;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(
            bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not when disposing is
            // false.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn7 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn8 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radCapacitorGrid = new Telerik.WinControls.UI.RadGridView();
            this.lblGridCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radCapacitorGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCapacitorGrid.MasterGridViewTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radCapacitorGrid
            // 
            this.radCapacitorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCapacitorGrid.Location = new System.Drawing.Point(0, 13);
            // 
            // 
            // 
            this.radCapacitorGrid.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowColumnReorder = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowDragToGroup = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.AllowSort = false;
            gridViewTextBoxColumn1.FieldAlias = "ButtonDelete";
            gridViewTextBoxColumn1.FieldName = "ButtonDelete";
            gridViewTextBoxColumn1.HeaderText = "ButtonDelete";
            gridViewTextBoxColumn1.IsAutoGenerated = false;
            gridViewTextBoxColumn1.UniqueName = "ButtonDelete";
            gridViewTextBoxColumn1.Width = 68;
            gridViewTextBoxColumn2.FieldAlias = "ElementPartNumber";
            gridViewTextBoxColumn2.FieldName = "ElementPartNumber";
            gridViewTextBoxColumn2.HeaderText = "Part Number";
            gridViewTextBoxColumn2.IsAutoGenerated = false;
            gridViewTextBoxColumn2.UniqueName = "ElementPartNumber";
            gridViewTextBoxColumn2.Width = 96;
            gridViewTextBoxColumn3.FieldAlias = "ManufacturerName";
            gridViewTextBoxColumn3.FieldName = "ManufacturerName";
            gridViewTextBoxColumn3.HeaderText = "Manufacturer";
            gridViewTextBoxColumn3.IsAutoGenerated = false;
            gridViewTextBoxColumn3.UniqueName = "ManufacturerName";
            gridViewTextBoxColumn3.Width = 100;
            gridViewDecimalColumn1.DecimalPlaces = 4;
            gridViewDecimalColumn1.FieldAlias = "ElementValue";
            gridViewDecimalColumn1.FieldName = "ElementValue";
            gridViewDecimalColumn1.HeaderText = "Value (uF)";
            gridViewDecimalColumn1.IsAutoGenerated = false;
            gridViewDecimalColumn1.UniqueName = "ElementValue";
            gridViewDecimalColumn1.Width = 80;
            gridViewTextBoxColumn4.FieldAlias = "TypeName";
            gridViewTextBoxColumn4.FieldName = "TypeName";
            gridViewTextBoxColumn4.HeaderText = "Type";
            gridViewTextBoxColumn4.IsAutoGenerated = false;
            gridViewTextBoxColumn4.UniqueName = "TypeName";
            gridViewTextBoxColumn4.Width = 80;
            gridViewTextBoxColumn5.FieldAlias = "SubTypeName";
            gridViewTextBoxColumn5.FieldName = "SubTypeName";
            gridViewTextBoxColumn5.HeaderText = "Sub Type";
            gridViewTextBoxColumn5.IsAutoGenerated = false;
            gridViewTextBoxColumn5.UniqueName = "SubTypeName";
            gridViewTextBoxColumn5.Width = 83;
            gridViewDecimalColumn2.DecimalPlaces = 4;
            gridViewDecimalColumn2.FieldAlias = "CapacitorVoltageRating";
            gridViewDecimalColumn2.FieldName = "CapacitorVoltageRating";
            gridViewDecimalColumn2.HeaderText = "Voltage Rating (V)";
            gridViewDecimalColumn2.IsAutoGenerated = false;
            gridViewDecimalColumn2.UniqueName = "CapacitorVoltageRating";
            gridViewDecimalColumn2.Width = 88;
            gridViewDecimalColumn2.WrapText = true;
            gridViewDecimalColumn3.DecimalPlaces = 4;
            gridViewDecimalColumn3.FieldAlias = "CapacitorACCurrentRating";
            gridViewDecimalColumn3.FieldName = "CapacitorACCurrentRating";
            gridViewDecimalColumn3.HeaderText = "Current Rating (A)";
            gridViewDecimalColumn3.IsAutoGenerated = false;
            gridViewDecimalColumn3.UniqueName = "CapacitorACCurrentRating";
            gridViewDecimalColumn3.Width = 88;
            gridViewDecimalColumn3.WrapText = true;
            gridViewDecimalColumn4.DecimalPlaces = 4;
            gridViewDecimalColumn4.FieldAlias = "CapacitorMaxESR";
            gridViewDecimalColumn4.FieldName = "CapacitorMaxESR";
            gridViewDecimalColumn4.HeaderText = "Max ESR (Ω)";
            gridViewDecimalColumn4.IsAutoGenerated = false;
            gridViewDecimalColumn4.UniqueName = "CapacitorMaxESR";
            gridViewDecimalColumn4.Width = 91;
            gridViewDecimalColumn5.DecimalPlaces = 4;
            gridViewDecimalColumn5.FieldAlias = "CapacitorTolerance";
            gridViewDecimalColumn5.FieldName = "CapacitorTolerance";
            gridViewDecimalColumn5.HeaderText = "Tolerance (%)";
            gridViewDecimalColumn5.IsAutoGenerated = false;
            gridViewDecimalColumn5.UniqueName = "CapacitorTolerance";
            gridViewDecimalColumn5.Width = 100;
            gridViewTextBoxColumn6.FieldAlias = "columnCapacitorESL";
            gridViewTextBoxColumn6.FieldName = "CapacitorESL";
            gridViewTextBoxColumn6.HeaderText = "Equivalent Series Inductance (µH)";
            gridViewTextBoxColumn6.IsAutoGenerated = false;
            gridViewTextBoxColumn6.UniqueName = "CapacitorESL";
            gridViewTextBoxColumn6.Width = 106;
            gridViewTextBoxColumn6.WrapText = true;
            gridViewTextBoxColumn7.FieldAlias = "ElementSimpleDescription";
            gridViewTextBoxColumn7.FieldName = "ElementSimpleDescription";
            gridViewTextBoxColumn7.HeaderText = "Description";
            gridViewTextBoxColumn7.IsAutoGenerated = false;
            gridViewTextBoxColumn7.UniqueName = "ElementSimpleDescription";
            gridViewTextBoxColumn7.Width = 99;
            gridViewTextBoxColumn8.FieldAlias = "PackageName";
            gridViewTextBoxColumn8.FieldName = "PackageName";
            gridViewTextBoxColumn8.HeaderText = "Package";
            gridViewTextBoxColumn8.IsAutoGenerated = false;
            gridViewTextBoxColumn8.UniqueName = "PackageName";
            gridViewTextBoxColumn8.Width = 80;
            gridViewDecimalColumn6.FieldAlias = "PackageArea";
            gridViewDecimalColumn6.FieldName = "PackageArea";
            gridViewDecimalColumn6.HeaderText = "Area (mm²)";
            gridViewDecimalColumn6.IsAutoGenerated = false;
            gridViewDecimalColumn6.UniqueName = "PackageArea";
            gridViewDecimalColumn6.Width = 90;
            gridViewDecimalColumn7.FieldAlias = "PackageHeight";
            gridViewDecimalColumn7.FieldName = "PackageHeight";
            gridViewDecimalColumn7.HeaderText = "Height (mm)";
            gridViewDecimalColumn7.IsAutoGenerated = false;
            gridViewDecimalColumn7.UniqueName = "PackageHeight";
            gridViewDecimalColumn7.Width = 90;
            gridViewTextBoxColumn9.FieldAlias = "PackageLength";
            gridViewTextBoxColumn9.FieldName = "PackageLength";
            gridViewTextBoxColumn9.HeaderText = "Length";
            gridViewTextBoxColumn9.IsAutoGenerated = false;
            gridViewTextBoxColumn9.UniqueName = "PackageLength";
            gridViewTextBoxColumn9.Width = 75;
            gridViewTextBoxColumn10.FieldAlias = "PackageWidth";
            gridViewTextBoxColumn10.FieldName = "PackageWidth";
            gridViewTextBoxColumn10.HeaderText = "Width";
            gridViewTextBoxColumn10.IsAutoGenerated = false;
            gridViewTextBoxColumn10.UniqueName = "PackageWidth";
            gridViewTextBoxColumn10.Width = 74;
            gridViewTextBoxColumn11.FieldAlias = "MountTypeName";
            gridViewTextBoxColumn11.FieldName = "MountTypeName";
            gridViewTextBoxColumn11.HeaderText = "Mount Type";
            gridViewTextBoxColumn11.IsAutoGenerated = false;
            gridViewTextBoxColumn11.UniqueName = "MountTypeName";
            gridViewTextBoxColumn11.Width = 97;
            gridViewTextBoxColumn12.FieldAlias = "CapacitorTanP";
            gridViewTextBoxColumn12.FieldName = "RegionName";
            gridViewTextBoxColumn12.HeaderText = "Region";
            gridViewTextBoxColumn12.IsAutoGenerated = false;
            gridViewTextBoxColumn12.UniqueName = "RegionName";
            gridViewTextBoxColumn12.Width = 58;
            gridViewDecimalColumn8.DecimalPlaces = 4;
            gridViewDecimalColumn8.FieldAlias = "CapacitorMinESR";
            gridViewDecimalColumn8.FieldName = "CapacitorMinESR";
            gridViewDecimalColumn8.HeaderText = "Min ESR (Ω)";
            gridViewDecimalColumn8.IsAutoGenerated = false;
            gridViewDecimalColumn8.IsVisible = false;
            gridViewDecimalColumn8.UniqueName = "CapacitorMinESR";
            gridViewDecimalColumn8.Width = 71;
            gridViewTextBoxColumn13.FieldAlias = "GUID";
            gridViewTextBoxColumn13.FieldName = "GUID";
            gridViewTextBoxColumn13.HeaderText = "GUID";
            gridViewTextBoxColumn13.IsAutoGenerated = false;
            gridViewTextBoxColumn13.IsVisible = false;
            gridViewTextBoxColumn13.UniqueName = "GUID";
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn1);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn2);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn3);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn4);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn5);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn6);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn7);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn8);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.radCapacitorGrid.MasterGridViewTemplate.EnableFiltering = true;
            this.radCapacitorGrid.MasterGridViewTemplate.EnableGrouping = false;
            this.radCapacitorGrid.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.radCapacitorGrid.Name = "radCapacitorGrid";
            this.radCapacitorGrid.ShowGroupPanel = false;
            this.radCapacitorGrid.Size = new System.Drawing.Size(619, 398);
            this.radCapacitorGrid.TabIndex = 25;
            this.radCapacitorGrid.ThemeName = "Telerik_NDW";
            this.radCapacitorGrid.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radCapacitorGrid_CellFormatting);
            this.radCapacitorGrid.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.radCapacitorGrid_DataBindingComplete);
            this.radCapacitorGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radCapacitorGrid_FilterChanged);
            this.radCapacitorGrid.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radCapacitorGrid_ContextMenuOpening);
            // 
            // lblGridCount
            // 
            this.lblGridCount.AutoSize = true;
            this.lblGridCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGridCount.Location = new System.Drawing.Point(0, 0);
            this.lblGridCount.Name = "lblGridCount";
            this.lblGridCount.Size = new System.Drawing.Size(35, 13);
            this.lblGridCount.TabIndex = 26;
            this.lblGridCount.Text = "label1";
            // 
            // CapacitorList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radCapacitorGrid);
            this.Controls.Add(this.lblGridCount);
            this.Name = "CapacitorList";
            this.Size = new System.Drawing.Size(619, 411);
            this.Load += new System.EventHandler(this.CapacitorList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCapacitorGrid.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCapacitorGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Return the universal datagridview
        /// </summary>
        public RadGridView DataGridView
        {
            get
            {
                // Callers bind data through this grid. Count and all formatting in this class also
                // go through it.
                return radCapacitorGrid;
            }
        }

        /// <summary>
        /// The library that is being viewed by the capacitor list
        /// </summary>
        public Library LibrarySource
        {
            get
            {
                return currentLibrary;
            }
            set
            {
                // Assigning a library does not rebind the grid. It only changes the button check
                // at the next cell formatting and the library used by later deletes.
                currentLibrary = value;
            }
        }

        /// <summary>
        /// If set to true will display delete icons in list
        /// </summary>
        public bool IsRowDeleteActive
        {
            get
            {
                return showDelete;
            }
            set
            {
                // The new value is seen by the next formatting pass and by FormatGridColumns after
                // the next completed binding, not by rows already drawn.
                showDelete = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CapacitorList()
        {
            // currentLibrary stays null here, so no delete buttons appear until LibrarySource is
            // set.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CapacitorList(Library MyLib)
        {
            // Initialize the designer created components
            InitializeComponent();
            // The library is stored after the designer components exist. The grid has no data at
            // this point, so no formatting has run.
            currentLibrary = MyLib;
        }

        /// <summary>
        /// Returns the number of rows in the list
        /// </summary>
        public int Count
        {
            get
            {
                // Returns 0 when no grid is present.
                if(DataGridView != null)
                {
                    return DataGridView.RowCount;
                }
                return 0;
            }
        }

        /// <summary>
        /// Set the grid formatting
        /// </summary>
        private void FormatGridColumns()
        {
            // Leaves room for the column headers that have WrapText set.
            DataGridView.GridElement.TableHeaderHeight = 35;

            //Hide unused Columns
            DataGridView.Columns["GUID"].IsVisible = false;
            // These names must exist in the bound data's columns, or the indexer fails. This is
            // why formatting runs after DataBindingComplete.
            DataGridView.Columns["TypeID"].IsVisible = false;
            // ID columns are hidden because the visible columns already show the matching names,
            // such as TypeName and MountTypeName.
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

            // The header is blanked so the delete column shows only the row icons.
            DataGridView.Columns["ButtonDelete"].HeaderText = "";
            
            // Hiding the column removes the empty cells too. CellFormatting separately declines to
            // add buttons when deletion is off.
            if(!IsRowDeleteActive)
            {
                DataGridView.Columns["ButtonDelete"].IsVisible = false;
            }
        }

        /// <summary>
        /// Preselect row in capacitor list
        /// </summary>
        private void PreselectRowItemJustAdded()
        {
            // This is a one-shot request. Status is cleared only when a matching GUID is found, so
            // if no row matches, a later binding tries again.
            if(RowSelectDetail.Status)
            {
                // The loop keeps scanning after a match, so every row with the requested GUID ends
                // up current and selected.
                for(int i = 0; i < DataGridView.Rows.Count; i++)
                {
                    // GUIDs are compared in their string form, so the GUID cell must be non-null
                    // in every row.
                    string tempGuid = ((GridViewRowInfo) DataGridView.MasterGridViewTemplate.Rows[i]).Cells["GUID"].
                                      Value.ToString();
                    // The requested Id is turned into a string on every pass so it can be compared
                    // with the cell text.
                    string asseptableGuid = RowSelectDetail.Id.ToString();
                    if(tempGuid == asseptableGuid)
                    {
                        // Clearing the flag on a match keeps a later rebinding from selecting the
                        // row again.
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[i].IsCurrent = true;
                        // Setting both IsCurrent and IsSelected makes the row focused as well as
                        // highlighted.
                        DataGridView.Rows[i].IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing happens on Load. Grid setup waits for DataBindingComplete, when the bound
        /// columns exist.
        /// </summary>
        private void CapacitorList_Load(
            object sender,
            EventArgs e)
        {
        }

        /// <summary>
        /// Called only from the DataBindingComplete handler, so column names can be looked up
        /// against bound data.
        /// </summary>
        private void FormatGrid()
        {
            // The designer has no bound data, so the column lookups by name would fail there.
            if(!DesignMode)
            {
                FormatGridColumns();
                // The count label is also refreshed on filter changes and after a delete.
                lblGridCount.Text = "Item count: " + Count;
                // Preselection runs last, after columns are hidden and the count is set.
                PreselectRowItemJustAdded();
            }
        }


        /// <summary>
        /// Handles the deletion of a row/Capacitor
        /// </summary>
        protected void btnDeleteElement_Click(
            object source,
            EventArgs e)
        {
            // With YesNo buttons, any answer other than No goes on to the delete.
            if(
                MessageBox.Show(
                    "Are you sure you want to delete the capacitor?",
                    "Delete Capacitor",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }

            OperationalResult result = null;
            // A new adapter is created for each delete, and the library to act on is passed in
            // explicitly.
            CapacitorViewTableAdapter capacitors = new CapacitorViewTableAdapter();
            // The outcome comes back through result. On failure the grid row stays and the error
            // message is shown.
            capacitors.DeleteCapacitor((Guid) ((RadImageButtonElement) source).Tag, currentLibrary, ref result);
            // The adapter reports failure through result instead of throwing, so result is
            // expected to be non-null once the call returns.
            if(!result.IsSuccess)
            {
                showErrors(result.Message);
                return;
            }
            // The row removed from the grid is the one whose GUID matches the Tag GUID.
            Guid deletedGuid = (Guid) ((RadImageButtonElement) source).Tag;
            // The row is removed from the grid directly instead of rebinding, so nothing is
            // reloaded from the library.
            for(int iIndex = 0; iIndex < DataGridView.Rows.Count; iIndex++)
            {
                if(deletedGuid.Equals(DataGridView.Rows[iIndex].Cells["GUID"].Value))
                {
                    DataGridView.Rows[iIndex].Delete();
                    // Only the first row with the deleted GUID is removed.
                    break;
                }
            }
            // The label is refreshed because removing the row changed the count.
            lblGridCount.Text = "Item count: " + Count;
        }

        /// <summary>
        /// Shows a message in a modal ErrorOccurred dialog. Both the delete handler and its failure
        /// path use it.
        /// </summary>
        private void showErrors(
            string strErrorMessage)
        {
            // The list is hidden while the modal error dialog is open and shown again after it
            // closes.
            Visible = false;
            // The dialog is built for each error from the message it is given.
            ErrorOccurred eOccured = new ErrorOccurred(strErrorMessage);
            eOccured.ShowDialog();
            Visible = true;
            eOccured.Focus();
            eOccured.BringToFront();
            eOccured.Select();
        }

        private void radCapacitorGrid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Clearing the items means the grid shows no context menu entries.
            e.ContextMenu.Items.Clear();
        }

        private void radCapacitorGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // The label is refreshed when filters change so it matches the rows the filter leaves.
            lblGridCount.Text = "Item count: " + Count;
        }

        private void radCapacitorGrid_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            FormatGrid();
        }

        /// <summary>
        /// The rules below decide, for each formatted cell, whether it gets a delete button and
        /// which GUID that button carries.
        /// </summary>
        private void radCapacitorGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Delete buttons appear only for a non-system library with IsRowDeleteActive set. A
            // null LibrarySource gets no buttons.
            if(LibrarySource != null && !LibrarySource.IsSystemLibrary)
            {
                if(IsRowDeleteActive)
                {
                    // Header cells are skipped so the button goes only into data rows of the
                    // ButtonDelete column.
                    if(e.CellElement.ColumnInfo is GridViewDataColumn && !(e.CellElement is GridHeaderCellElement))
                    {
                        // The cast is valid because the check above has just confirmed ColumnInfo
                        // is a GridViewDataColumn.
                        GridViewDataColumn dataColumn = (GridViewDataColumn) e.CellElement.ColumnInfo;
                        if(dataColumn.DataField == "ButtonDelete")
                        {
                            // If building the button fails, the cell is left without a button and
                            // formatting continues.
                            try
                            {
                                // The cell's children are searched for a button that is already
                                // there, so formatting the same cell again does not add a second
                                // one.
                                RadImageButtonElement existingButton = null;
                                foreach(RadElement child in e.CellElement.Children)
                                {
                                    existingButton = child as RadImageButtonElement;
                                    if(existingButton != null)
                                    {
                                        break;
                                    }
                                }
                                if(existingButton != null)
                                {
                                    // A button that already exists only gets its Tag refreshed.
                                    // The Tag then matches the row the cell shows now, and the
                                    // Click handler from creation stays attached.
                                    existingButton.Tag = (Guid) e.CellElement.RowInfo.Cells["GUID"].Value;
                                    return;
                                }
                                // A 40 by 40 default size with StretchHorizontally off keeps the
                                // icon centred instead of filling the 68-pixel column.
                                Size buttonSize = new Size(40, 40);
                                RadImageButtonElement bAddToComparison = new RadImageButtonElement
                                {
                                    Text = "",
                                    Enabled = true,
                                    BackColor = Color.Transparent
                                };

                                bAddToComparison.Image = Resources._13Recycle;
                                bAddToComparison.DefaultSize = buttonSize;
                                bAddToComparison.StretchHorizontally = false;
                                bAddToComparison.Alignment = ContentAlignment.MiddleCenter;
                                // The row's GUID travels on the button's Tag, and the delete
                                // handler casts it back to a Guid. The GUID cell must hold a Guid
                                // value.
                                bAddToComparison.Tag = (Guid) e.CellElement.RowInfo.Cells["GUID"].Value;
                                // The handler is attached once, when the button is created. Reused
                                // buttons keep it, which avoids attaching it more than once.
                                bAddToComparison.Click += btnDeleteElement_Click;
                                // Adding the button to the cell's children is what lets the search
                                // above find it on the next formatting pass.
                                e.CellElement.Children.Add(bAddToComparison);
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
