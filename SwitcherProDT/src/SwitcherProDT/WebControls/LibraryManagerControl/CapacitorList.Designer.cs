namespace SwitcherProDT.WebControls.LibraryManagerControl
{
    partial class CapacitorList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn columnButtonDelete = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnPartNumber = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnManufacturerName = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnValue = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnType = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnSubType = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnVoltageRating = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnCurrentRating = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnMaxESR = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnTolerance = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnESL = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnDescription = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnPackage = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnArea = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnHeight = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnLength = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnWidth = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnMountType = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnRegion = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn columnMinESR = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn columnGUID = new Telerik.WinControls.UI.GridViewTextBoxColumn();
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
            // radCapacitorGrid
            // 
            this.radCapacitorGrid.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowColumnReorder = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowDragToGroup = false;
            this.radCapacitorGrid.MasterGridViewTemplate.AllowEditRow = false;
            columnButtonDelete.AllowResize = false;
            columnButtonDelete.AllowSort = false;
            columnButtonDelete.FieldAlias = "ButtonDelete";
            columnButtonDelete.FieldName = "ButtonDelete";
            columnButtonDelete.HeaderText = "ButtonDelete";
            columnButtonDelete.IsAutoGenerated = false;
            columnButtonDelete.UniqueName = "ButtonDelete";
            columnButtonDelete.Width = 68;
            columnPartNumber.FieldAlias = "ElementPartNumber";
            columnPartNumber.FieldName = "ElementPartNumber";
            columnPartNumber.HeaderText = "Part Number";
            columnPartNumber.IsAutoGenerated = false;
            columnPartNumber.UniqueName = "ElementPartNumber";
            columnPartNumber.Width = 96;
            columnManufacturerName.FieldAlias = "ManufacturerName";
            columnManufacturerName.FieldName = "ManufacturerName";
            columnManufacturerName.HeaderText = "Manufacturer";
            columnManufacturerName.IsAutoGenerated = false;
            columnManufacturerName.UniqueName = "ManufacturerName";
            columnManufacturerName.Width = 100;
            columnValue.DecimalPlaces = 4;
            columnValue.FieldAlias = "ElementValue";
            columnValue.FieldName = "ElementValue";
            columnValue.HeaderText = "Value (uF)";
            columnValue.IsAutoGenerated = false;
            columnValue.UniqueName = "ElementValue";
            columnValue.Width = 80;
            columnType.FieldAlias = "TypeName";
            columnType.FieldName = "TypeName";
            columnType.HeaderText = "Type";
            columnType.IsAutoGenerated = false;
            columnType.UniqueName = "TypeName";
            columnType.Width = 80;
            columnSubType.FieldAlias = "SubTypeName";
            columnSubType.FieldName = "SubTypeName";
            columnSubType.HeaderText = "Sub Type";
            columnSubType.IsAutoGenerated = false;
            columnSubType.UniqueName = "SubTypeName";
            columnSubType.Width = 83;
            columnVoltageRating.DecimalPlaces = 4;
            columnVoltageRating.FieldAlias = "CapacitorVoltageRating";
            columnVoltageRating.FieldName = "CapacitorVoltageRating";
            columnVoltageRating.HeaderText = "Voltage Rating (V)";
            columnVoltageRating.IsAutoGenerated = false;
            columnVoltageRating.UniqueName = "CapacitorVoltageRating";
            columnVoltageRating.Width = 88;
            columnVoltageRating.WrapText = true;
            columnCurrentRating.DecimalPlaces = 4;
            columnCurrentRating.FieldAlias = "CapacitorACCurrentRating";
            columnCurrentRating.FieldName = "CapacitorACCurrentRating";
            columnCurrentRating.HeaderText = "Current Rating (A)";
            columnCurrentRating.IsAutoGenerated = false;
            columnCurrentRating.UniqueName = "CapacitorACCurrentRating";
            columnCurrentRating.Width = 88;
            columnCurrentRating.WrapText = true;
            columnMaxESR.DecimalPlaces = 4;
            columnMaxESR.FieldAlias = "CapacitorMaxESR";
            columnMaxESR.FieldName = "CapacitorMaxESR";
            columnMaxESR.HeaderText = "Max ESR (Ω)";
            columnMaxESR.IsAutoGenerated = false;
            columnMaxESR.UniqueName = "CapacitorMaxESR";
            columnMaxESR.Width = 91;
            columnTolerance.DecimalPlaces = 4;
            columnTolerance.FieldAlias = "CapacitorTolerance";
            columnTolerance.FieldName = "CapacitorTolerance";
            columnTolerance.HeaderText = "Tolerance (%)";
            columnTolerance.IsAutoGenerated = false;
            columnTolerance.UniqueName = "CapacitorTolerance";
            columnTolerance.Width = 100;
            columnESL.FieldAlias = "columnCapacitorESL";
            columnESL.FieldName = "CapacitorESL";
            columnESL.HeaderText = "Equivalent Series Inductance (µH)";
            columnESL.IsAutoGenerated = false;
            columnESL.UniqueName = "CapacitorESL";
            columnESL.Width = 106;
            columnESL.WrapText = true;
            columnDescription.FieldAlias = "ElementSimpleDescription";
            columnDescription.FieldName = "ElementSimpleDescription";
            columnDescription.HeaderText = "Description";
            columnDescription.IsAutoGenerated = false;
            columnDescription.UniqueName = "ElementSimpleDescription";
            columnDescription.Width = 99;
            columnPackage.FieldAlias = "PackageName";
            columnPackage.FieldName = "PackageName";
            columnPackage.HeaderText = "Package";
            columnPackage.IsAutoGenerated = false;
            columnPackage.UniqueName = "PackageName";
            columnPackage.Width = 80;
            columnArea.FieldAlias = "PackageArea";
            columnArea.FieldName = "PackageArea";
            columnArea.HeaderText = "Area (mm²)";
            columnArea.IsAutoGenerated = false;
            columnArea.UniqueName = "PackageArea";
            columnArea.Width = 90;
            columnHeight.FieldAlias = "PackageHeight";
            columnHeight.FieldName = "PackageHeight";
            columnHeight.HeaderText = "Height (mm)";
            columnHeight.IsAutoGenerated = false;
            columnHeight.UniqueName = "PackageHeight";
            columnHeight.Width = 90;
            columnLength.FieldAlias = "PackageLength";
            columnLength.FieldName = "PackageLength";
            columnLength.HeaderText = "Length";
            columnLength.IsAutoGenerated = false;
            columnLength.UniqueName = "PackageLength";
            columnLength.Width = 75;
            columnWidth.FieldAlias = "PackageWidth";
            columnWidth.FieldName = "PackageWidth";
            columnWidth.HeaderText = "Width";
            columnWidth.IsAutoGenerated = false;
            columnWidth.UniqueName = "PackageWidth";
            columnWidth.Width = 74;
            columnMountType.FieldAlias = "MountTypeName";
            columnMountType.FieldName = "MountTypeName";
            columnMountType.HeaderText = "Mount Type";
            columnMountType.IsAutoGenerated = false;
            columnMountType.UniqueName = "MountTypeName";
            columnMountType.Width = 97;
            columnRegion.FieldAlias = "CapacitorTanP";
            columnRegion.FieldName = "RegionName";
            columnRegion.HeaderText = "Region";
            columnRegion.IsAutoGenerated = false;
            columnRegion.UniqueName = "RegionName";
            columnRegion.Width = 58;
            columnMinESR.DecimalPlaces = 4;
            columnMinESR.FieldAlias = "CapacitorMinESR";
            columnMinESR.FieldName = "CapacitorMinESR";
            columnMinESR.HeaderText = "Min ESR (Ω)";
            columnMinESR.IsAutoGenerated = false;
            columnMinESR.IsVisible = false;
            columnMinESR.UniqueName = "CapacitorMinESR";
            columnMinESR.Width = 71;
            columnGUID.FieldAlias = "GUID";
            columnGUID.FieldName = "GUID";
            columnGUID.HeaderText = "GUID";
            columnGUID.IsAutoGenerated = false;
            columnGUID.IsVisible = false;
            columnGUID.UniqueName = "GUID";
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnButtonDelete);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnPartNumber);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnManufacturerName);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnValue);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnType);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnSubType);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnVoltageRating);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnCurrentRating);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnMaxESR);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnTolerance);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnESL);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnDescription);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnPackage);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnArea);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnHeight);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnLength);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnWidth);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnMountType);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnRegion);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnMinESR);
            this.radCapacitorGrid.MasterGridViewTemplate.Columns.Add(columnGUID);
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

        Telerik.WinControls.UI.RadGridView radCapacitorGrid;
        private System.Windows.Forms.Label lblGridCount;
    }
}
