namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    partial class InductorList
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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn7 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn8 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn9 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radInductorGrid = new Telerik.WinControls.UI.RadGridView();
            this.lblGridCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radInductorGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radInductorGrid.MasterGridViewTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radInductorGrid
            // 
            this.radInductorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radInductorGrid.Location = new System.Drawing.Point(0, 13);
            // 
            // radInductorGrid.MasterGridViewTemplate
            // 
            this.radInductorGrid.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radInductorGrid.MasterGridViewTemplate.AllowColumnReorder = false;
            this.radInductorGrid.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radInductorGrid.MasterGridViewTemplate.AllowDragToGroup = false;
            this.radInductorGrid.MasterGridViewTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.AllowSort = false;
            gridViewTextBoxColumn1.FieldAlias = "ButtonDelete";
            gridViewTextBoxColumn1.FieldName = "ButtonDelete";
            gridViewTextBoxColumn1.HeaderText = "ButtonDelete";
            gridViewTextBoxColumn1.IsAutoGenerated = false;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.UniqueName = "ButtonDelete";
            gridViewTextBoxColumn1.Width = 60;
            gridViewTextBoxColumn2.FieldAlias = "ElementPartNumber";
            gridViewTextBoxColumn2.FieldName = "ElementPartNumber";
            gridViewTextBoxColumn2.HeaderText = "Part Number";
            gridViewTextBoxColumn2.IsAutoGenerated = false;
            gridViewTextBoxColumn2.UniqueName = "ElementPartNumber";
            gridViewTextBoxColumn2.Width = 85;
            gridViewTextBoxColumn3.FieldAlias = "ManufactureName";
            gridViewTextBoxColumn3.FieldName = "ManufactureName";
            gridViewTextBoxColumn3.HeaderText = "Manufacturer";
            gridViewTextBoxColumn3.IsAutoGenerated = false;
            gridViewTextBoxColumn3.UniqueName = "ManufactureName";
            gridViewTextBoxColumn3.Width = 91;
            gridViewDecimalColumn1.FieldAlias = "ElementValue";
            gridViewDecimalColumn1.FieldName = "ElementValue";
            gridViewDecimalColumn1.HeaderText = "Value(uH)";
            gridViewDecimalColumn1.IsAutoGenerated = false;
            gridViewDecimalColumn1.UniqueName = "ElementValue";
            gridViewDecimalColumn1.Width = 80;
            gridViewDecimalColumn2.DecimalPlaces = 4;
            gridViewDecimalColumn2.FieldAlias = "InductorDCR";
            gridViewDecimalColumn2.FieldName = "InductorDCR";
            gridViewDecimalColumn2.HeaderText = "DC Resistance(Ω)";
            gridViewDecimalColumn2.IsAutoGenerated = false;
            gridViewDecimalColumn2.UniqueName = "InductorDCR";
            gridViewDecimalColumn2.Width = 90;
            gridViewDecimalColumn2.WrapText = true;
            gridViewDecimalColumn3.DecimalPlaces = 4;
            gridViewDecimalColumn3.FieldAlias = "InductorSATCurrentRating";
            gridViewDecimalColumn3.FieldName = "InductorSATCurrentRating";
            gridViewDecimalColumn3.HeaderText = "SAT Current Rating(A)";
            gridViewDecimalColumn3.IsAutoGenerated = false;
            gridViewDecimalColumn3.UniqueName = "InductorSATCurrentRating";
            gridViewDecimalColumn3.Width = 97;
            gridViewDecimalColumn3.WrapText = true;
            gridViewDecimalColumn4.DecimalPlaces = 4;
            gridViewDecimalColumn4.FieldAlias = "InductorRMSCurrentRating";
            gridViewDecimalColumn4.FieldName = "InductorRMSCurrentRating";
            gridViewDecimalColumn4.HeaderText = "RMS Current Rating(A)";
            gridViewDecimalColumn4.IsAutoGenerated = false;
            gridViewDecimalColumn4.UniqueName = "InductorRMSCurrentRating";
            gridViewDecimalColumn4.Width = 90;
            gridViewDecimalColumn4.WrapText = true;
            gridViewTextBoxColumn4.FieldAlias = "ElementSimpleDescription";
            gridViewTextBoxColumn4.FieldName = "ElementSimpleDescription";
            gridViewTextBoxColumn4.HeaderText = "Description";
            gridViewTextBoxColumn4.IsAutoGenerated = false;
            gridViewTextBoxColumn4.UniqueName = "ElementSimpleDescription";
            gridViewTextBoxColumn4.Width = 80;
            gridViewTextBoxColumn5.FieldAlias = "Name";
            gridViewTextBoxColumn5.FieldName = "Name";
            gridViewTextBoxColumn5.HeaderText = "Package";
            gridViewTextBoxColumn5.IsAutoGenerated = false;
            gridViewTextBoxColumn5.UniqueName = "Name";
            gridViewTextBoxColumn5.Width = 80;
            gridViewTextBoxColumn6.FieldAlias = "PinCount";
            gridViewTextBoxColumn6.FieldName = "PinCount";
            gridViewTextBoxColumn6.HeaderText = "Pin Count";
            gridViewTextBoxColumn6.IsAutoGenerated = false;
            gridViewTextBoxColumn6.UniqueName = "PinCount";
            gridViewTextBoxColumn6.Width = 70;
            gridViewDecimalColumn5.DecimalPlaces = 0;
            gridViewDecimalColumn5.FieldAlias = "Area";
            gridViewDecimalColumn5.FieldName = "Area";
            gridViewDecimalColumn5.HeaderText = "Area(mm²)";
            gridViewDecimalColumn5.IsAutoGenerated = false;
            gridViewDecimalColumn5.UniqueName = "Area";
            gridViewDecimalColumn5.Width = 80;
            gridViewDecimalColumn6.DecimalPlaces = 0;
            gridViewDecimalColumn6.FieldAlias = "Height";
            gridViewDecimalColumn6.FieldName = "Height";
            gridViewDecimalColumn6.HeaderText = "Height (mm)";
            gridViewDecimalColumn6.IsAutoGenerated = false;
            gridViewDecimalColumn6.UniqueName = "Height";
            gridViewDecimalColumn6.Width = 80;
            gridViewTextBoxColumn7.FieldAlias = "Length";
            gridViewTextBoxColumn7.FieldName = "Length";
            gridViewTextBoxColumn7.HeaderText = "Length";
            gridViewTextBoxColumn7.IsAutoGenerated = false;
            gridViewTextBoxColumn7.UniqueName = "Length";
            gridViewTextBoxColumn8.FieldAlias = "Width";
            gridViewTextBoxColumn8.FieldName = "Width";
            gridViewTextBoxColumn8.HeaderText = "Width";
            gridViewTextBoxColumn8.IsAutoGenerated = false;
            gridViewTextBoxColumn8.UniqueName = "Width";
            gridViewTextBoxColumn9.FieldAlias = "MountTypeName";
            gridViewTextBoxColumn9.FieldName = "MountTypeName";
            gridViewTextBoxColumn9.HeaderText = "Mount Type";
            gridViewTextBoxColumn9.IsAutoGenerated = false;
            gridViewTextBoxColumn9.UniqueName = "MountTypeName";
            gridViewTextBoxColumn9.Width = 88;
            gridViewTextBoxColumn10.FieldAlias = "RegionName";
            gridViewTextBoxColumn10.FieldName = "RegionName";
            gridViewTextBoxColumn10.HeaderText = "Region";
            gridViewTextBoxColumn10.IsAutoGenerated = false;
            gridViewTextBoxColumn10.UniqueName = "RegionName";
            gridViewTextBoxColumn10.Width = 80;
            gridViewDecimalColumn7.DecimalPlaces = 4;
            gridViewDecimalColumn7.FieldAlias = "TypicalWorstCaseLoss";
            gridViewDecimalColumn7.FieldName = "TypicalWorstCaseLoss";
            gridViewDecimalColumn7.HeaderText = "Typical Worst Case Loss";
            gridViewDecimalColumn7.IsAutoGenerated = false;
            gridViewDecimalColumn7.IsVisible = false;
            gridViewDecimalColumn7.UniqueName = "TypicalWorstCaseLoss";
            gridViewDecimalColumn7.Width = 80;
            gridViewDecimalColumn8.DecimalPlaces = 4;
            gridViewDecimalColumn8.FieldAlias = "Cost1K";
            gridViewDecimalColumn8.FieldName = "Cost1K";
            gridViewDecimalColumn8.HeaderText = "Cost1K";
            gridViewDecimalColumn8.IsAutoGenerated = false;
            gridViewDecimalColumn8.IsVisible = false;
            gridViewDecimalColumn8.UniqueName = "Cost1K";
            gridViewDecimalColumn8.Width = 80;
            gridViewDecimalColumn9.DecimalPlaces = 4;
            gridViewDecimalColumn9.FieldAlias = "Cost1M";
            gridViewDecimalColumn9.FieldName = "Cost1M";
            gridViewDecimalColumn9.HeaderText = "Cost1M";
            gridViewDecimalColumn9.IsAutoGenerated = false;
            gridViewDecimalColumn9.IsVisible = false;
            gridViewDecimalColumn9.UniqueName = "Cost1M";
            gridViewDecimalColumn9.Width = 80;
            gridViewTextBoxColumn11.FieldAlias = "GUID";
            gridViewTextBoxColumn11.FieldName = "GUID";
            gridViewTextBoxColumn11.HeaderText = "GUID";
            gridViewTextBoxColumn11.IsAutoGenerated = false;
            gridViewTextBoxColumn11.IsVisible = false;
            gridViewTextBoxColumn11.UniqueName = "GUID";
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn1);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn2);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn3);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn4);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn5);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn6);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn7);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn8);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn9);
            this.radInductorGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.radInductorGrid.MasterGridViewTemplate.EnableFiltering = true;
            this.radInductorGrid.MasterGridViewTemplate.EnableGrouping = false;
            this.radInductorGrid.Name = "radInductorGrid";
            this.radInductorGrid.ShowGroupPanel = false;
            this.radInductorGrid.Size = new System.Drawing.Size(632, 398);
            this.radInductorGrid.TabIndex = 25;
            this.radInductorGrid.ThemeName = "Telerik_NDW";
            this.radInductorGrid.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radInductorGrid_CellFormatting);
            this.radInductorGrid.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.radInductorGrid_DataBindingComplete);
            this.radInductorGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radInductorGrid_FilterChanged);
            this.radInductorGrid.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radInductorGrid_ContextMenuOpening);
            // 
            // lblGridCount
            // 
            this.lblGridCount.AutoSize = true;
            this.lblGridCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGridCount.Location = new System.Drawing.Point(0, 0);
            this.lblGridCount.Name = "lblGridCount";
            this.lblGridCount.Size = new System.Drawing.Size(35, 13);
            this.lblGridCount.TabIndex = 48;
            this.lblGridCount.Text = "label8";
            // 
            // InductorList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radInductorGrid);
            this.Controls.Add(this.lblGridCount);
            this.Name = "InductorList";
            this.Size = new System.Drawing.Size(632, 411);
            this.Load += new System.EventHandler(this.InductorList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radInductorGrid.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radInductorGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView radInductorGrid;
        private System.Windows.Forms.Label lblGridCount;
    }
}
