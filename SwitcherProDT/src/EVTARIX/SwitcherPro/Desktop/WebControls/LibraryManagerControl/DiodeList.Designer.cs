namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    partial class DiodeList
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColButtonDelete = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColPartNumber = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColManufacturer = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColType = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewColNumChannels = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewForwardVoltageAtZero = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridForwardVoltageAtFull = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridForwardCurrentRaiting = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColLeakageCurrent = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewColBreakdownVoltage = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColReverseRecoveryCharge = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumnMaxPowerLoss = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumnJunctionCapacitance = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumnRJunctionCase = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumnRJunctionAmbient = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumnSwitchingTime = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColDescription = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColPackage = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColPinCount = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewColArea = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewColHeight = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColLength = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColWidth = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColMountType = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColPartRegion = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColGUID = new Telerik.WinControls.UI.GridViewTextBoxColumn();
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
            gridViewColButtonDelete.AllowResize = false;
            gridViewColButtonDelete.AllowSort = false;
            gridViewColButtonDelete.FieldAlias = "ButtonDelete";
            gridViewColButtonDelete.FieldName = "ButtonDelete";
            gridViewColButtonDelete.HeaderText = "ButtonDelete";
            gridViewColButtonDelete.IsAutoGenerated = false;
            gridViewColButtonDelete.UniqueName = "ButtonDelete";
            gridViewColButtonDelete.Width = 68;
            gridViewColPartNumber.FieldAlias = "ElementPartNumber";
            gridViewColPartNumber.FieldName = "ElementPartNumber";
            gridViewColPartNumber.HeaderText = "Part Number";
            gridViewColPartNumber.IsAutoGenerated = false;
            gridViewColPartNumber.UniqueName = "ElementPartNumber";
            gridViewColPartNumber.Width = 80;
            gridViewColManufacturer.FieldAlias = "ManufacturerName";
            gridViewColManufacturer.FieldName = "ManufacturerName";
            gridViewColManufacturer.HeaderText = "Manufacturer";
            gridViewColManufacturer.IsAutoGenerated = false;
            gridViewColManufacturer.UniqueName = "ManufacturerName";
            gridViewColManufacturer.Width = 100;
            gridViewColType.FieldAlias = "TypeName";
            gridViewColType.FieldName = "TypeName";
            gridViewColType.HeaderText = "Type";
            gridViewColType.IsAutoGenerated = false;
            gridViewColType.UniqueName = "TypeName";
            gridViewColType.Width = 80;
            gridViewColNumChannels.DecimalPlaces = 4;
            gridViewColNumChannels.FieldAlias = "DiodeNumChannels";
            gridViewColNumChannels.FieldName = "DiodeNumChannels";
            gridViewColNumChannels.HeaderText = "Number of Channels";
            gridViewColNumChannels.IsAutoGenerated = false;
            gridViewColNumChannels.UniqueName = "DiodeNumChannels";
            gridViewColNumChannels.Width = 90;
            gridViewColNumChannels.WrapText = true;
            gridViewForwardVoltageAtZero.DecimalPlaces = 4;
            gridViewForwardVoltageAtZero.FieldAlias = "DiodeVoltageForward0";
            gridViewForwardVoltageAtZero.FieldName = "DiodeVoltageForward0";
            gridViewForwardVoltageAtZero.HeaderText = "Forward Voltage @ 0 Current(A)";
            gridViewForwardVoltageAtZero.IsAutoGenerated = false;
            gridViewForwardVoltageAtZero.UniqueName = "DiodeVoltageForward0";
            gridViewForwardVoltageAtZero.Width = 90;
            gridViewForwardVoltageAtZero.WrapText = true;
            gridForwardVoltageAtFull.DecimalPlaces = 4;
            gridForwardVoltageAtFull.FieldAlias = "DiodeVoltageForward";
            gridForwardVoltageAtFull.FieldName = "DiodeVoltageForward";
            gridForwardVoltageAtFull.HeaderText = "Forward Voltage @ Full Current(A)";
            gridForwardVoltageAtFull.IsAutoGenerated = false;
            gridForwardVoltageAtFull.UniqueName = "DiodeVoltageForward";
            gridForwardVoltageAtFull.Width = 90;
            gridForwardVoltageAtFull.WrapText = true;
            gridForwardCurrentRaiting.DecimalPlaces = 4;
            gridForwardCurrentRaiting.FieldAlias = "Forward Current\\n Rating(A)";
            gridForwardCurrentRaiting.FieldName = "DiodeCurrentForward";
            gridForwardCurrentRaiting.HeaderText = "Forward Current Rating(A)";
            gridForwardCurrentRaiting.IsAutoGenerated = false;
            gridForwardCurrentRaiting.UniqueName = "DiodeCurrentForward";
            gridForwardCurrentRaiting.Width = 90;
            gridForwardCurrentRaiting.WrapText = true;
            gridViewColLeakageCurrent.FieldAlias = "DiodeLeakageCurrent";
            gridViewColLeakageCurrent.FieldName = "DiodeLeakageCurrent";
            gridViewColLeakageCurrent.HeaderText = "Leakage Current(µA)";
            gridViewColLeakageCurrent.IsAutoGenerated = false;
            gridViewColLeakageCurrent.UniqueName = "DiodeLeakageCurrent";
            gridViewColLeakageCurrent.Width = 80;
            gridViewColLeakageCurrent.WrapText = true;
            gridViewColBreakdownVoltage.DecimalPlaces = 4;
            gridViewColBreakdownVoltage.FieldAlias = "DiodeBreakdownVoltage";
            gridViewColBreakdownVoltage.FieldName = "DiodeBreakdownVoltage";
            gridViewColBreakdownVoltage.HeaderText = "Breakdown Voltage(V)";
            gridViewColBreakdownVoltage.IsAutoGenerated = false;
            gridViewColBreakdownVoltage.UniqueName = "DiodeBreakdownVoltage";
            gridViewColBreakdownVoltage.Width = 80;
            gridViewColBreakdownVoltage.WrapText = true;
            gridViewColReverseRecoveryCharge.FieldAlias = "DiodeReverseRecoveryCharge";
            gridViewColReverseRecoveryCharge.FieldName = "DiodeReverseRecoveryCharge";
            gridViewColReverseRecoveryCharge.HeaderText = "Reverse Recovery Charge(nC)";
            gridViewColReverseRecoveryCharge.IsAutoGenerated = false;
            gridViewColReverseRecoveryCharge.UniqueName = "DiodeReverseRecoveryCharge";
            gridViewColReverseRecoveryCharge.Width = 80;
            gridViewColReverseRecoveryCharge.WrapText = true;
            gridViewColumnMaxPowerLoss.FieldAlias = "DiodePowerDissipationMax";
            gridViewColumnMaxPowerLoss.FieldName = "DiodePowerDissipationMax";
            gridViewColumnMaxPowerLoss.HeaderText = "Max Power Loss(W)";
            gridViewColumnMaxPowerLoss.IsAutoGenerated = false;
            gridViewColumnMaxPowerLoss.UniqueName = "DiodePowerDissipationMax";
            gridViewColumnMaxPowerLoss.Width = 80;
            gridViewColumnMaxPowerLoss.WrapText = true;
            gridViewColumnJunctionCapacitance.FieldAlias = "DiodeJunctionCapacitance";
            gridViewColumnJunctionCapacitance.FieldName = "DiodeJunctionCapacitance";
            gridViewColumnJunctionCapacitance.HeaderText = "Junction Capacitance(pF)";
            gridViewColumnJunctionCapacitance.IsAutoGenerated = false;
            gridViewColumnJunctionCapacitance.UniqueName = "DiodeJunctionCapacitance";
            gridViewColumnJunctionCapacitance.Width = 78;
            gridViewColumnJunctionCapacitance.WrapText = true;
            gridViewColumnRJunctionCase.FieldAlias = "DiodeRJunctionCase";
            gridViewColumnRJunctionCase.FieldName = "DiodeRJunctionCase";
            gridViewColumnRJunctionCase.HeaderText = "R Junction Case(°C/W)";
            gridViewColumnRJunctionCase.IsAutoGenerated = false;
            gridViewColumnRJunctionCase.UniqueName = "DiodeRJunctionCase";
            gridViewColumnRJunctionCase.Width = 95;
            gridViewColumnRJunctionCase.WrapText = true;
            gridViewColumnRJunctionAmbient.FieldAlias = "DiodeRJunctionAmbient";
            gridViewColumnRJunctionAmbient.FieldName = "DiodeRJunctionAmbient";
            gridViewColumnRJunctionAmbient.HeaderText = "R Junction Ambient(°C/W)";
            gridViewColumnRJunctionAmbient.IsAutoGenerated = false;
            gridViewColumnRJunctionAmbient.UniqueName = "DiodeRJunctionAmbient";
            gridViewColumnRJunctionAmbient.Width = 95;
            gridViewColumnRJunctionAmbient.WrapText = true;
            gridViewColumnSwitchingTime.FieldAlias = "DiodeTimeSwitching";
            gridViewColumnSwitchingTime.FieldName = "DiodeTimeSwitching";
            gridViewColumnSwitchingTime.HeaderText = "Switching Time(µs)";
            gridViewColumnSwitchingTime.IsAutoGenerated = false;
            gridViewColumnSwitchingTime.UniqueName = "DiodeTimeSwitching";
            gridViewColumnSwitchingTime.Width = 80;
            gridViewColumnSwitchingTime.WrapText = true;
            gridViewColDescription.FieldAlias = "ElementSimpleDescription";
            gridViewColDescription.FieldName = "ElementSimpleDescription";
            gridViewColDescription.HeaderText = "Description";
            gridViewColDescription.IsAutoGenerated = false;
            gridViewColDescription.UniqueName = "ElementSimpleDescription";
            gridViewColDescription.Width = 71;
            gridViewColPackage.FieldAlias = "PackageName";
            gridViewColPackage.FieldName = "PackageName";
            gridViewColPackage.HeaderText = "Package";
            gridViewColPackage.IsAutoGenerated = false;
            gridViewColPackage.UniqueName = "PackageName";
            gridViewColPackage.Width = 80;
            gridViewColPinCount.FieldAlias = "PinCount";
            gridViewColPinCount.FieldName = "PinCount";
            gridViewColPinCount.HeaderText = "Pin Count";
            gridViewColPinCount.IsAutoGenerated = false;
            gridViewColPinCount.UniqueName = "PinCount";
            gridViewColPinCount.Width = 76;
            gridViewColArea.FieldAlias = "Area";
            gridViewColArea.FieldName = "Area";
            gridViewColArea.HeaderText = "Area (mm²)";
            gridViewColArea.IsAutoGenerated = false;
            gridViewColArea.UniqueName = "Area";
            gridViewColArea.Width = 88;
            gridViewColHeight.FieldAlias = "Height";
            gridViewColHeight.FieldName = "Height";
            gridViewColHeight.HeaderText = "Height (mm)";
            gridViewColHeight.IsAutoGenerated = false;
            gridViewColHeight.UniqueName = "Height";
            gridViewColHeight.Width = 82;
            gridViewColLength.FieldAlias = "Length";
            gridViewColLength.FieldName = "Length";
            gridViewColLength.HeaderText = "Length";
            gridViewColLength.IsAutoGenerated = false;
            gridViewColLength.UniqueName = "Length";
            gridViewColWidth.FieldAlias = "Width";
            gridViewColWidth.FieldName = "Width";
            gridViewColWidth.HeaderText = "Width";
            gridViewColWidth.IsAutoGenerated = false;
            gridViewColWidth.UniqueName = "Width";
            gridViewColMountType.FieldAlias = "MountTypeName";
            gridViewColMountType.FieldName = "MountTypeName";
            gridViewColMountType.HeaderText = "Mount Type";
            gridViewColMountType.IsAutoGenerated = false;
            gridViewColMountType.UniqueName = "MountTypeName";
            gridViewColMountType.Width = 97;
            gridViewColPartRegion.FieldAlias = "RegionName";
            gridViewColPartRegion.FieldName = "RegionName";
            gridViewColPartRegion.HeaderText = "Region";
            gridViewColPartRegion.IsAutoGenerated = false;
            gridViewColPartRegion.UniqueName = "RegionName";
            gridViewColPartRegion.Width = 76;
            gridViewColGUID.FieldAlias = "GUID";
            gridViewColGUID.FieldName = "GUID";
            gridViewColGUID.HeaderText = "GUID";
            gridViewColGUID.IsAutoGenerated = false;
            gridViewColGUID.IsVisible = false;
            gridViewColGUID.UniqueName = "GUID";
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColButtonDelete);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColPartNumber);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColManufacturer);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColType);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColNumChannels);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewForwardVoltageAtZero);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridForwardVoltageAtFull);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridForwardCurrentRaiting);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColLeakageCurrent);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColBreakdownVoltage);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColReverseRecoveryCharge);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColumnMaxPowerLoss);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColumnJunctionCapacitance);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColumnRJunctionCase);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColumnRJunctionAmbient);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColumnSwitchingTime);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColDescription);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColPackage);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColPinCount);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColArea);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColHeight);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColLength);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColWidth);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColMountType);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColPartRegion);
            this.radDiodeGrid.MasterGridViewTemplate.Columns.Add(gridViewColGUID);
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
            this.radDiodeGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(radMosFETGrid_FilterChanged);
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
        private Telerik.WinControls.UI.RadGridView radDiodeGrid;
        private System.Windows.Forms.Label lblGridCount;
    }
}
