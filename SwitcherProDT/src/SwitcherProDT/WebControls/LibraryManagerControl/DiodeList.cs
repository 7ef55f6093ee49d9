/*
 * Shows diode parts in a read-only, filterable Telerik grid with an item count label, and lets the
 * user delete parts from a non-system library. Each time binding completes, FormatGrid hides the
 * bound helper columns, refreshes the count and selects the row named by RowSelectDetail.
 * CellFormatting puts a recycle button carrying the row GUID in its Tag into each ButtonDelete
 * cell. A click confirms, calls DeleteDiode, and on success removes the matching grid row; on
 * failure it shows an error dialog. LibrarySource and IsRowDeleteActive are read during binding
 * and formatting, so set them before binding.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Telerik.WinControls.UI;
using ProFramework.ProTools.PartsLibrary;
using SwitcherPro2008.DataSets.DiodeDataSetTableAdapters;

namespace SwitcherProDT.WebControls.LibraryManagerControl {
    public class DiodeList : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadGridView radDiodeGrid;
        private System.Windows.Forms.Label lblGridCount;
        #region "Private Member Fields"
        /// <summary>
        /// Set by the library constructor or LibrarySource; while it is null, CellFormatting draws
        /// no delete buttons.
        /// </summary>
        private ProFramework.ProTools.PartsLibrary.Library currentLibrary;
        /// <summary>
        /// Defaults to false, so the delete column stays hidden unless a caller turns it on.
        /// </summary>
        private bool showDelete;
        #endregion
        #region "Protected Member Methods"
        #region "Dispose"

        /// <summary>
        /// When disposing is false, only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
        #region "Initialize Component"

        /// <summary>
        /// Builds the 26 designer columns, of which the first is the ButtonDelete column and the
        /// last is the hidden GUID column. It turns off row add, edit, delete, reordering and
        /// grouping, keeps filtering on, and wires the grid's four event handlers under the names
        /// they have.
        /// </summary>
        private void InitializeComponent() {
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn68 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn74 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn75 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn76 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn GridViewDecimalColumn60 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn GridViewDecimalColumn61 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn GridViewDecimalColumn63 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn GridViewDecimalColumn65 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn77 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn GridViewDecimalColumn66 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn78 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn79 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn80 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn81 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn82 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn83 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn84 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn85 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn86 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn GridViewDecimalColumn67 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn GridViewDecimalColumn68 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn87 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn88 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn89 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn90 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn GridViewTextBoxColumn91 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radDiodeGrid = new Telerik.WinControls.UI.RadGridView();
            this.lblGridCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radDiodeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDiodeGrid.MasterGridViewTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radDiodeGrid
            // 
            this.radDiodeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radDiodeGrid.Location = new System.Drawing.Point(0, 13);
            this.radDiodeGrid.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radDiodeGrid.MasterGridViewTemplate.AllowColumnReorder = false;
            this.radDiodeGrid.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radDiodeGrid.MasterGridViewTemplate.AllowDragToGroup = false;
            this.radDiodeGrid.MasterGridViewTemplate.AllowEditRow = false;
            GridViewTextBoxColumn68.AllowResize = false;
            GridViewTextBoxColumn68.AllowSort = false;
            GridViewTextBoxColumn68.FieldAlias = "ButtonDelete";
            GridViewTextBoxColumn68.FieldName = "ButtonDelete";
            GridViewTextBoxColumn68.HeaderText = "ButtonDelete";
            GridViewTextBoxColumn68.IsAutoGenerated = false;
            GridViewTextBoxColumn68.UniqueName = "ButtonDelete";
            GridViewTextBoxColumn68.Width = 68;
            GridViewTextBoxColumn74.FieldAlias = "ElementPartNumber";
            GridViewTextBoxColumn74.FieldName = "ElementPartNumber";
            GridViewTextBoxColumn74.HeaderText = "Part Number";
            GridViewTextBoxColumn74.IsAutoGenerated = false;
            GridViewTextBoxColumn74.UniqueName = "ElementPartNumber";
            GridViewTextBoxColumn74.Width = 80;
            GridViewTextBoxColumn75.FieldAlias = "ManufacturerName";
            GridViewTextBoxColumn75.FieldName = "ManufacturerName";
            GridViewTextBoxColumn75.HeaderText = "Manufacturer";
            GridViewTextBoxColumn75.IsAutoGenerated = false;
            GridViewTextBoxColumn75.UniqueName = "ManufacturerName";
            GridViewTextBoxColumn75.Width = 100;
            GridViewTextBoxColumn76.FieldAlias = "TypeName";
            GridViewTextBoxColumn76.FieldName = "TypeName";
            GridViewTextBoxColumn76.HeaderText = "Type";
            GridViewTextBoxColumn76.IsAutoGenerated = false;
            GridViewTextBoxColumn76.UniqueName = "TypeName";
            GridViewTextBoxColumn76.Width = 80;
            GridViewDecimalColumn60.DecimalPlaces = 4;
            GridViewDecimalColumn60.FieldAlias = "DiodeNumChannels";
            GridViewDecimalColumn60.FieldName = "DiodeNumChannels";
            GridViewDecimalColumn60.HeaderText = "Number of Channels";
            GridViewDecimalColumn60.IsAutoGenerated = false;
            GridViewDecimalColumn60.UniqueName = "DiodeNumChannels";
            GridViewDecimalColumn60.Width = 90;
            GridViewDecimalColumn60.WrapText = true;
            GridViewDecimalColumn61.DecimalPlaces = 4;
            GridViewDecimalColumn61.FieldAlias = "DiodeVoltageForward0";
            GridViewDecimalColumn61.FieldName = "DiodeVoltageForward0";
            GridViewDecimalColumn61.HeaderText = "Forward Voltage @ 0 Current(A)";
            GridViewDecimalColumn61.IsAutoGenerated = false;
            GridViewDecimalColumn61.UniqueName = "DiodeVoltageForward0";
            GridViewDecimalColumn61.Width = 90;
            GridViewDecimalColumn61.WrapText = true;
            GridViewDecimalColumn63.DecimalPlaces = 4;
            GridViewDecimalColumn63.FieldAlias = "DiodeVoltageForward";
            GridViewDecimalColumn63.FieldName = "DiodeVoltageForward";
            GridViewDecimalColumn63.HeaderText = "Forward Voltage @ Full Current(A)";
            GridViewDecimalColumn63.IsAutoGenerated = false;
            GridViewDecimalColumn63.UniqueName = "DiodeVoltageForward";
            GridViewDecimalColumn63.Width = 90;
            GridViewDecimalColumn63.WrapText = true;
            GridViewDecimalColumn65.DecimalPlaces = 4;
            GridViewDecimalColumn65.FieldAlias = "Forward Current\\n Rating(A)";
            GridViewDecimalColumn65.FieldName = "DiodeCurrentForward";
            GridViewDecimalColumn65.HeaderText = "Forward Current Rating(A)";
            GridViewDecimalColumn65.IsAutoGenerated = false;
            GridViewDecimalColumn65.UniqueName = "DiodeCurrentForward";
            GridViewDecimalColumn65.Width = 90;
            GridViewDecimalColumn65.WrapText = true;
            GridViewTextBoxColumn77.FieldAlias = "DiodeLeakageCurrent";
            GridViewTextBoxColumn77.FieldName = "DiodeLeakageCurrent";
            GridViewTextBoxColumn77.HeaderText = "Leakage Current(µA)";
            GridViewTextBoxColumn77.IsAutoGenerated = false;
            GridViewTextBoxColumn77.UniqueName = "DiodeLeakageCurrent";
            GridViewTextBoxColumn77.Width = 80;
            GridViewTextBoxColumn77.WrapText = true;
            GridViewDecimalColumn66.DecimalPlaces = 4;
            GridViewDecimalColumn66.FieldAlias = "DiodeBreakdownVoltage";
            GridViewDecimalColumn66.FieldName = "DiodeBreakdownVoltage";
            GridViewDecimalColumn66.HeaderText = "Breakdown Voltage(V)";
            GridViewDecimalColumn66.IsAutoGenerated = false;
            GridViewDecimalColumn66.UniqueName = "DiodeBreakdownVoltage";
            GridViewDecimalColumn66.Width = 80;
            GridViewDecimalColumn66.WrapText = true;
            GridViewTextBoxColumn78.FieldAlias = "DiodeReverseRecoveryCharge";
            GridViewTextBoxColumn78.FieldName = "DiodeReverseRecoveryCharge";
            GridViewTextBoxColumn78.HeaderText = "Reverse Recovery Charge(nC)";
            GridViewTextBoxColumn78.IsAutoGenerated = false;
            GridViewTextBoxColumn78.UniqueName = "DiodeReverseRecoveryCharge";
            GridViewTextBoxColumn78.Width = 80;
            GridViewTextBoxColumn78.WrapText = true;
            GridViewTextBoxColumn79.FieldAlias = "DiodePowerDissipationMax";
            GridViewTextBoxColumn79.FieldName = "DiodePowerDissipationMax";
            GridViewTextBoxColumn79.HeaderText = "Max Power Loss(W)";
            GridViewTextBoxColumn79.IsAutoGenerated = false;
            GridViewTextBoxColumn79.UniqueName = "DiodePowerDissipationMax";
            GridViewTextBoxColumn79.Width = 80;
            GridViewTextBoxColumn79.WrapText = true;
            GridViewTextBoxColumn80.FieldAlias = "DiodeJunctionCapacitance";
            GridViewTextBoxColumn80.FieldName = "DiodeJunctionCapacitance";
            GridViewTextBoxColumn80.HeaderText = "Junction Capacitance(pF)";
            GridViewTextBoxColumn80.IsAutoGenerated = false;
            GridViewTextBoxColumn80.UniqueName = "DiodeJunctionCapacitance";
            GridViewTextBoxColumn80.Width = 78;
            GridViewTextBoxColumn80.WrapText = true;
            GridViewTextBoxColumn81.FieldAlias = "DiodeRJunctionCase";
            GridViewTextBoxColumn81.FieldName = "DiodeRJunctionCase";
            GridViewTextBoxColumn81.HeaderText = "R Junction Case(°C/W)";
            GridViewTextBoxColumn81.IsAutoGenerated = false;
            GridViewTextBoxColumn81.UniqueName = "DiodeRJunctionCase";
            GridViewTextBoxColumn81.Width = 95;
            GridViewTextBoxColumn81.WrapText = true;
            GridViewTextBoxColumn82.FieldAlias = "DiodeRJunctionAmbient";
            GridViewTextBoxColumn82.FieldName = "DiodeRJunctionAmbient";
            GridViewTextBoxColumn82.HeaderText = "R Junction Ambient(°C/W)";
            GridViewTextBoxColumn82.IsAutoGenerated = false;
            GridViewTextBoxColumn82.UniqueName = "DiodeRJunctionAmbient";
            GridViewTextBoxColumn82.Width = 95;
            GridViewTextBoxColumn82.WrapText = true;
            GridViewTextBoxColumn83.FieldAlias = "DiodeTimeSwitching";
            GridViewTextBoxColumn83.FieldName = "DiodeTimeSwitching";
            GridViewTextBoxColumn83.HeaderText = "Switching Time(µs)";
            GridViewTextBoxColumn83.IsAutoGenerated = false;
            GridViewTextBoxColumn83.UniqueName = "DiodeTimeSwitching";
            GridViewTextBoxColumn83.Width = 80;
            GridViewTextBoxColumn83.WrapText = true;
            GridViewTextBoxColumn84.FieldAlias = "ElementSimpleDescription";
            GridViewTextBoxColumn84.FieldName = "ElementSimpleDescription";
            GridViewTextBoxColumn84.HeaderText = "Description";
            GridViewTextBoxColumn84.IsAutoGenerated = false;
            GridViewTextBoxColumn84.UniqueName = "ElementSimpleDescription";
            GridViewTextBoxColumn84.Width = 71;
            GridViewTextBoxColumn85.FieldAlias = "PackageName";
            GridViewTextBoxColumn85.FieldName = "PackageName";
            GridViewTextBoxColumn85.HeaderText = "Package";
            GridViewTextBoxColumn85.IsAutoGenerated = false;
            GridViewTextBoxColumn85.UniqueName = "PackageName";
            GridViewTextBoxColumn85.Width = 80;
            GridViewTextBoxColumn86.FieldAlias = "PinCount";
            GridViewTextBoxColumn86.FieldName = "PinCount";
            GridViewTextBoxColumn86.HeaderText = "Pin Count";
            GridViewTextBoxColumn86.IsAutoGenerated = false;
            GridViewTextBoxColumn86.UniqueName = "PinCount";
            GridViewTextBoxColumn86.Width = 76;
            GridViewDecimalColumn67.FieldAlias = "Area";
            GridViewDecimalColumn67.FieldName = "Area";
            GridViewDecimalColumn67.HeaderText = "Area (mm²)";
            GridViewDecimalColumn67.IsAutoGenerated = false;
            GridViewDecimalColumn67.UniqueName = "Area";
            GridViewDecimalColumn67.Width = 88;
            GridViewDecimalColumn68.FieldAlias = "Height";
            GridViewDecimalColumn68.FieldName = "Height";
            GridViewDecimalColumn68.HeaderText = "Height (mm)";
            GridViewDecimalColumn68.IsAutoGenerated = false;
            GridViewDecimalColumn68.UniqueName = "Height";
            GridViewDecimalColumn68.Width = 82;
            GridViewTextBoxColumn87.FieldAlias = "Length";
            GridViewTextBoxColumn87.FieldName = "Length";
            GridViewTextBoxColumn87.HeaderText = "Length";
            GridViewTextBoxColumn87.IsAutoGenerated = false;
            GridViewTextBoxColumn87.UniqueName = "Length";
            GridViewTextBoxColumn88.FieldAlias = "Width";
            GridViewTextBoxColumn88.FieldName = "Width";
            GridViewTextBoxColumn88.HeaderText = "Width";
            GridViewTextBoxColumn88.IsAutoGenerated = false;
            GridViewTextBoxColumn88.UniqueName = "Width";
            GridViewTextBoxColumn89.FieldAlias = "MountTypeName";
            GridViewTextBoxColumn89.FieldName = "MountTypeName";
            GridViewTextBoxColumn89.HeaderText = "Mount Type";
            GridViewTextBoxColumn89.IsAutoGenerated = false;
            GridViewTextBoxColumn89.UniqueName = "MountTypeName";
            GridViewTextBoxColumn89.Width = 97;
            GridViewTextBoxColumn90.FieldAlias = "RegionName";
            GridViewTextBoxColumn90.FieldName = "RegionName";
            GridViewTextBoxColumn90.HeaderText = "Region";
            GridViewTextBoxColumn90.IsAutoGenerated = false;
            GridViewTextBoxColumn90.UniqueName = "RegionName";
            GridViewTextBoxColumn90.Width = 76;
            GridViewTextBoxColumn91.FieldAlias = "GUID";
            GridViewTextBoxColumn91.FieldName = "GUID";
            GridViewTextBoxColumn91.HeaderText = "GUID";
            GridViewTextBoxColumn91.IsAutoGenerated = false;
            GridViewTextBoxColumn91.IsVisible = false;
            GridViewTextBoxColumn91.UniqueName = "GUID";
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn68);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn74);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn75);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn76);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewDecimalColumn60);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewDecimalColumn61);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewDecimalColumn63);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewDecimalColumn65);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn77);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewDecimalColumn66);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn78);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn79);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn80);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn81);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn82);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn83);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn84);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn85);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn86);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewDecimalColumn67);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewDecimalColumn68);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn87);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn88);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn89);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn90);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(GridViewTextBoxColumn91);
            this.radDiodeGrid.MasterGridViewTemplate.EnableFiltering = true;
            this.radDiodeGrid.MasterGridViewTemplate.EnableGrouping = false;
            this.radDiodeGrid.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.radDiodeGrid.Name = "radDiodeGrid";
            this.radDiodeGrid.ShowGroupPanel = false;
            this.radDiodeGrid.Size = new System.Drawing.Size(704, 522);
            this.radDiodeGrid.TabIndex = 26;
            this.radDiodeGrid.ThemeName = "Telerik_NDW";
            this.radDiodeGrid.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radDiodeGrid_CellFormatting);
            this.radDiodeGrid.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.radDiodeGrid_DataBindingComplete);
            this.radDiodeGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radMosFETGrid_FilterChanged);
            this.radDiodeGrid.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radDioderGrid_ContextMenuOpening);
            // 
            // lblGridCount
            // 
            this.lblGridCount.AutoSize = true;
            this.lblGridCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGridCount.Location = new System.Drawing.Point(0, 0);
            this.lblGridCount.Name = "lblGridCount";
            this.lblGridCount.Size = new System.Drawing.Size(35, 13);
            this.lblGridCount.TabIndex = 27;
            this.lblGridCount.Text = "label1";
            // 
            // DiodeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radDiodeGrid);
            this.Controls.Add(this.lblGridCount);
            this.Name = "DiodeList";
            this.Size = new System.Drawing.Size(704, 535);
            this.Load += new System.EventHandler(this.DiodeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radDiodeGrid.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDiodeGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        #region "Public Properties"

        /// <summary>
        /// The host binds data through this grid; Count, FormatGridColumns and the row lookups all
        /// go through this property.
        /// </summary>
        public Telerik.WinControls.UI.RadGridView DataGridView {
            get { return radDiodeGrid; }
        }

        /// <summary>
        /// This library both gates the delete buttons and is passed to DeleteDiode.
        /// </summary>
        public Library LibrarySource {
            get { return currentLibrary; }
            set { currentLibrary = value; }
        }
        #endregion

        #region "Public Properties/Procedures"

        /// <summary>
        /// Leaves the library null, so no delete buttons are drawn until LibrarySource is assigned.
        /// </summary>
        public DiodeList() {
            InitializeComponent();
        }
        public DiodeList(Library MyLib) {
            InitializeComponent();
            currentLibrary = MyLib;
        }

        /// <summary>
        /// Read after binding, after a filter change and after a delete to refresh the "Item count"
        /// label.
        /// </summary>
        public int Count {
            get {
                if (DataGridView != null) {
                    return (int)DataGridView.RowCount;
                } else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// This flag does two jobs: it hides the ButtonDelete column in FormatGridColumns, and it
        /// gates button creation in CellFormatting.
        /// </summary>
        public bool IsRowDeleteActive {
            get { return showDelete; }
            set { showDelete = value; }
        }
        #endregion
        #region "Private Methods"

        private void FormatGridColumns() {
            // Reapplied on every binding, because FormatGridColumns runs from DataBindingComplete.
            this.DataGridView.GridElement.TableHeaderHeight = 35;

            // These names must match columns of the bound data, not only the designer columns.
            this.DataGridView.Columns["GUID"].IsVisible = false;
            this.DataGridView.Columns["DiodeTypeID"].IsVisible = false;
            this.DataGridView.Columns["MountTypeID"].IsVisible = false;
            this.DataGridView.Columns["RegionID"].IsVisible = false;
            this.DataGridView.Columns["ElementManufacturerID"].IsVisible = false;
            this.DataGridView.Columns["Cost1K"].IsVisible = false;
            this.DataGridView.Columns["Cost1M"].IsVisible = false;
            this.DataGridView.Columns["ElementPackageID"].IsVisible = false;
            this.DataGridView.Columns["ElementNotRecommendForNewDesign"].IsVisible = false;
            this.DataGridView.Columns["ElementType"].IsVisible = false;
            this.DataGridView.Columns["ElementValue"].IsVisible = false;
            this.DataGridView.Columns["TypicalWorstCaseLoss"].IsVisible = false;

            this.DataGridView.Columns["ButtonDelete"].HeaderText = "";

            // Set IsRowDeleteActive before binding, because this runs on DataBindingComplete.
            if (!IsRowDeleteActive) this.DataGridView.Columns["ButtonDelete"].IsVisible = false;
        }

        private void PreselectRowItemJustAdded() {
            // The flag is cleared only on a GUID match, so the just-added part is highlighted
            // once. If no row matches, the flag stays set for a later binding.
            if (RowSelectDetail.Status) {
                // The loop does not stop at a match, so every row whose GUID matches is made
                // current and selected in turn.
                for (int r = 0; r < DataGridView.Rows.Count; r++) {
                    // GUIDs are compared as strings, so the Id only needs to format the same way
                    // as the cell value.
                    string GridID = DataGridView.MasterGridViewTemplate.Rows[r].Cells["GUID"].Value.ToString();
                    string CurID = RowSelectDetail.Id.ToString();
                    if (GridID == CurID) {
                        RowSelectDetail.Status = false;
                        DataGridView.Rows[r].IsCurrent = true;
                        DataGridView.Rows[r].IsSelected = true;
                    }
                }
            }
        }

        #endregion
        #region "Events & Procedures"

        private void DiodeList_Load(object sender, EventArgs e) {}

        private void FormatGrid() {
            // Skipped in the designer, where there is no bound data to format.
            if (!this.DesignMode) {
                FormatGridColumns();
                this.lblGridCount.Text = "Item count: " + this.Count.ToString();
                PreselectRowItemJustAdded();
            }
        }

        protected void btnElement_ED_Click(object source, EventArgs e) {
            // verify user would like to delete the diode
            if (MessageBox.Show("Are you sure you want to delete the diode?", "Delete Diode", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No) {
                // Answering No leaves both the database and the grid untouched.
                return;
            }

            // delete data from DB
            OperationalResult result = null;
            // A new adapter is created for each click.
            DiodeViewTableAdapter ta = new DiodeViewTableAdapter();
            // Deletion goes to the database first, keyed by the clicked button's GUID and the
            // current library.
            ta.DeleteDiode(currentLibrary, (Guid)((RadImageButtonElement)(source)).Tag, ref result);

            // When the delete fails, the grid row stays, so the grid still matches the database.
            if (!result.IsSuccess) {
                this.showErrors(result.Message);
                return;
            }

            // delete row from gridview
            Guid deletedId = (Guid)((RadImageButtonElement)(source)).Tag;
            // Minus one marks "not found". Equals(object) returns false for a null or non-Guid
            // cell value, so those rows are passed over instead of throwing.
            Int32 IDX = -1;
            for (int r = 0; r < DataGridView.Rows.Count; r++) {
                if (deletedId.Equals(DataGridView.Rows[r].Cells["GUID"].Value)) {
                    IDX = r;
                    break;
                }
            }
            // If no row matches, the database delete still stands and the grid catches up only on
            // the next binding.
            if (IDX >= 0) DataGridView.Rows.RemoveAt(IDX);
            // For example, with 12 rows before the click, the label reads "Item count: 11" after
            // the removal.
            this.lblGridCount.Text = "Item count: " + this.Count.ToString();
        }

        private void showErrors(string strErrorMessage) {
            // The control is hidden before the modal error dialog opens.
            this.Visible = false;
            NewDesignWizard.ErrorOccurred err = new NewDesignWizard.ErrorOccurred(strErrorMessage);
            // ShowDialog blocks until the dialog closes, so the control becomes visible again and
            // the Focus, BringToFront and Select calls run only on the closed form.
            err.ShowDialog();
            this.Visible = true;
            err.Focus();
            err.BringToFront();
            err.Select();
        }

        #endregion
        #region "Grid Event Handlers"
        private void radDioderGrid_ContextMenuOpening(object sender, Telerik.WinControls.UI.ContextMenuOpeningEventArgs e) {
            // Clearing the items stops the grid's built-in context menu from showing.
            e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// Format status bar to show current number of rows in gridview after changes have been made to the filter
        /// </summary>
        private void radMosFETGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e) {
            // Filtering changes which rows the grid holds, so the label is recomputed from Count.
            lblGridCount.Text = "Item count: " + this.Count.ToString();
        }

        /// <summary>
        /// Format gridview and status bar once binding has completed
        /// </summary>
        private void radDiodeGrid_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e) {
            // Every rebind reapplies the column hiding, the count and the pending preselect.
            FormatGrid();
        }

        /// <summary>
        /// Format gridview cell display attributes
        /// </summary>
        private void radDiodeGrid_CellFormatting(object sender, CellFormattingEventArgs e) {
            // A delete button is added only for data cells of the ButtonDelete column, and only
            // when a library is set, it is not a system library and IsRowDeleteActive is true.
            // Header cells never get one.
            if (LibrarySource != null && (!(LibrarySource == null) && !LibrarySource.IsSystemLibrary && IsRowDeleteActive) && (!(e.CellElement.ColumnInfo == null) && e.CellElement.ColumnInfo is GridViewDataColumn && !(e.CellElement is GridHeaderCellElement))) {
                // This cast cannot fail, because the condition above already checked the type.
                GridViewDataColumn col = (GridViewDataColumn)(e.CellElement.ColumnInfo);

                // DataField must equal the designer field name "ButtonDelete" for the button to be
                // placed.
                if (col.DataField == "ButtonDelete") {
                    try {
                        // The 40 by 40 size becomes the button's DefaultSize, and the button is
                        // not stretched horizontally.
                        Size sz = new Size(40, 40);

                        // A cell that already holds a button keeps it; only its Tag follows the row.
                        foreach (object child in e.CellElement.Children) {
                            if (child is RadImageButtonElement) {
                                ((RadImageButtonElement)child).Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                                // Returning here keeps a cell from ever getting a second button,
                                // and with it a second Click handler.
                                return;
                            }
                        }

                        RadImageButtonElement btnElement_ED = new RadImageButtonElement();
                        btnElement_ED.Text = "";
                        btnElement_ED.Enabled = true;
                        btnElement_ED.BackColor = Color.Transparent;
                        btnElement_ED.Image = SwitcherProDT.Properties.Resources._13Recycle;
                        btnElement_ED.DefaultSize = sz;
                        btnElement_ED.StretchHorizontally = false;
                        btnElement_ED.Alignment = ContentAlignment.MiddleCenter;
                        // The part GUID rides on the button's Tag, so the click handler knows
                        // which part to delete. If the GUID cell does not hold a Guid, the cast
                        // throws, the catch below returns, and the cell is left without a button.
                        btnElement_ED.Tag = (Guid)e.CellElement.RowInfo.Cells["GUID"].Value;
                        // The handler is attached only when the button is created, so each button
                        // fires one delete prompt per click.
                        btnElement_ED.Click += new EventHandler(this.btnElement_ED_Click);

                        e.CellElement.Children.Add(btnElement_ED);
                    } catch {
                        // Any exception while building the button is swallowed, and the cell is
                        // drawn without one.
                        return;
                    }
                }
            }
        }
        #endregion

    }
}
