namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    partial class MosFETList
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

        #region Designer generated code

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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn7 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radMosFETGrid = new Telerik.WinControls.UI.RadGridView();
            this.lblGridCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radMosFETGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMosFETGrid.MasterGridViewTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radMosFETGrid
            // 
            this.radMosFETGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radMosFETGrid.Location = new System.Drawing.Point(0, 13);
            // 
            // 
            // 
            this.radMosFETGrid.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radMosFETGrid.MasterGridViewTemplate.AllowColumnReorder = false;
            this.radMosFETGrid.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radMosFETGrid.MasterGridViewTemplate.AllowDragToGroup = false;
            this.radMosFETGrid.MasterGridViewTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.AllowSort = false;
            gridViewTextBoxColumn1.FieldAlias = "ButtonDelete";
            gridViewTextBoxColumn1.FieldName = "ButtonDelete";
            gridViewTextBoxColumn1.HeaderText = "Delete";
            gridViewTextBoxColumn1.IsAutoGenerated = false;
            gridViewTextBoxColumn1.UniqueName = "ButtonDelete";
            gridViewTextBoxColumn1.Width = 68;
            gridViewTextBoxColumn2.FieldAlias = "ElementPartNumber";
            gridViewTextBoxColumn2.FieldName = "ElementPartNumber";
            gridViewTextBoxColumn2.HeaderText = "Part Number";
            gridViewTextBoxColumn2.IsAutoGenerated = false;
            gridViewTextBoxColumn2.UniqueName = "ElementPartNumber";
            gridViewTextBoxColumn2.Width = 80;
            gridViewTextBoxColumn3.FieldAlias = "ManufacturerName";
            gridViewTextBoxColumn3.FieldName = "ManufacturerName";
            gridViewTextBoxColumn3.HeaderText = "Manufacturer";
            gridViewTextBoxColumn3.IsAutoGenerated = false;
            gridViewTextBoxColumn3.UniqueName = "ManufacturerName";
            gridViewTextBoxColumn3.Width = 100;
            gridViewDecimalColumn1.DecimalPlaces = 4;
            gridViewDecimalColumn1.FieldAlias = "MosFETNumChannels";
            gridViewDecimalColumn1.FieldName = "MosFETNumChannels";
            gridViewDecimalColumn1.HeaderText = "Number of Channels";
            gridViewDecimalColumn1.IsAutoGenerated = false;
            gridViewDecimalColumn1.UniqueName = "MosFETNumChannels";
            gridViewDecimalColumn1.Width = 90;
            gridViewDecimalColumn1.WrapText = true;
            gridViewDecimalColumn2.DecimalPlaces = 4;
            gridViewDecimalColumn2.FieldAlias = "MosFETForwardCurrentRating";
            gridViewDecimalColumn2.FieldName = "MosFETForwardCurrentRating";
            gridViewDecimalColumn2.HeaderText = "Current Rating(A)";
            gridViewDecimalColumn2.IsAutoGenerated = false;
            gridViewDecimalColumn2.UniqueName = "MosFETForwardCurrentRating";
            gridViewDecimalColumn2.Width = 90;
            gridViewDecimalColumn2.WrapText = true;
            gridViewTextBoxColumn4.FieldAlias = "MosFETPowerDissipationMax";
            gridViewTextBoxColumn4.FieldName = "MosFETPowerDissipationMax";
            gridViewTextBoxColumn4.HeaderText = "Max Power Loss(W)";
            gridViewTextBoxColumn4.IsAutoGenerated = false;
            gridViewTextBoxColumn4.UniqueName = "MosFETPowerDissipationMax";
            gridViewTextBoxColumn4.Width = 85;
            gridViewTextBoxColumn4.WrapText = true;
            gridViewDecimalColumn3.DecimalPlaces = 4;
            gridViewDecimalColumn3.FieldAlias = "MosFETRDSon2_5";
            gridViewDecimalColumn3.FieldName = "MosFETRDSon2_5";
            gridViewDecimalColumn3.HeaderText = "Resistance at 2.5V(mΩ)";
            gridViewDecimalColumn3.IsAutoGenerated = false;
            gridViewDecimalColumn3.UniqueName = "MosFETRDSon2_5";
            gridViewDecimalColumn3.Width = 90;
            gridViewDecimalColumn3.WrapText = true;
            gridViewTextBoxColumn5.FieldAlias = "MosFETRDson4_5";
            gridViewTextBoxColumn5.FieldName = "MosFETRDson4_5";
            gridViewTextBoxColumn5.HeaderText = "Resistance at 4.5V(mΩ)";
            gridViewTextBoxColumn5.IsAutoGenerated = false;
            gridViewTextBoxColumn5.UniqueName = "MosFETRDson4_5";
            gridViewTextBoxColumn5.Width = 80;
            gridViewTextBoxColumn5.WrapText = true;
            gridViewDecimalColumn4.DecimalPlaces = 4;
            gridViewDecimalColumn4.FieldAlias = "MosFETRDson10";
            gridViewDecimalColumn4.FieldName = "MosFETRDson10";
            gridViewDecimalColumn4.HeaderText = "Resistance at 10V(mΩ)";
            gridViewDecimalColumn4.IsAutoGenerated = false;
            gridViewDecimalColumn4.UniqueName = "MosFETRDson10";
            gridViewDecimalColumn4.Width = 80;
            gridViewDecimalColumn4.WrapText = true;
            gridViewTextBoxColumn6.FieldAlias = "GUID";
            gridViewTextBoxColumn6.FieldName = "GUID";
            gridViewTextBoxColumn6.HeaderText = "GUID";
            gridViewTextBoxColumn6.IsAutoGenerated = false;
            gridViewTextBoxColumn6.IsVisible = false;
            gridViewTextBoxColumn6.UniqueName = "GUID";
            gridViewTextBoxColumn7.FieldAlias = "MosFETRJunctionAmbient";
            gridViewTextBoxColumn7.FieldName = "MosFETRJunctionAmbient";
            gridViewTextBoxColumn7.HeaderText = "R Junction Ambient(°C/W)";
            gridViewTextBoxColumn7.IsAutoGenerated = false;
            gridViewTextBoxColumn7.UniqueName = "MosFETRJunctionAmbient";
            gridViewTextBoxColumn7.Width = 107;
            gridViewTextBoxColumn7.WrapText = true;
            gridViewDecimalColumn5.DecimalPlaces = 4;
            gridViewDecimalColumn5.FieldAlias = "MosFETBreakDownVoltage";
            gridViewDecimalColumn5.FieldName = "MosFETBreakDownVoltage";
            gridViewDecimalColumn5.HeaderText = "Voltage Rating(V)";
            gridViewDecimalColumn5.IsAutoGenerated = false;
            gridViewDecimalColumn5.UniqueName = "MosFETBreakDownVoltage";
            gridViewDecimalColumn5.Width = 90;
            gridViewDecimalColumn5.WrapText = true;
            gridViewTextBoxColumn8.FieldAlias = "MosFETRJunctionCase";
            gridViewTextBoxColumn8.FieldName = "MosFETRJunctionCase";
            gridViewTextBoxColumn8.HeaderText = "R Junction Case(°C/W)";
            gridViewTextBoxColumn8.IsAutoGenerated = false;
            gridViewTextBoxColumn8.UniqueName = "MosFETRJunctionCase";
            gridViewTextBoxColumn8.Width = 102;
            gridViewTextBoxColumn8.WrapText = true;
            gridViewTextBoxColumn9.FieldAlias = "MosFETGateCharge";
            gridViewTextBoxColumn9.FieldName = "MosFETGateCharge";
            gridViewTextBoxColumn9.HeaderText = "Gate Charge(nC)";
            gridViewTextBoxColumn9.IsAutoGenerated = false;
            gridViewTextBoxColumn9.UniqueName = "MosFETGateCharge";
            gridViewTextBoxColumn9.Width = 100;
            gridViewTextBoxColumn9.WrapText = true;
            gridViewTextBoxColumn10.FieldAlias = "MosFETSwitchCharge";
            gridViewTextBoxColumn10.FieldName = "MosFETSwitchCharge";
            gridViewTextBoxColumn10.HeaderText = "Switch Charge(nC)";
            gridViewTextBoxColumn10.IsAutoGenerated = false;
            gridViewTextBoxColumn10.UniqueName = "MosFETSwitchCharge";
            gridViewTextBoxColumn10.Width = 93;
            gridViewTextBoxColumn10.WrapText = true;
            gridViewCheckBoxColumn1.FieldAlias = "MosFETIsNType";
            gridViewCheckBoxColumn1.FieldName = "MosFETIsNType";
            gridViewCheckBoxColumn1.HeaderText = "Is N-Type";
            gridViewCheckBoxColumn1.IsAutoGenerated = false;
            gridViewCheckBoxColumn1.UniqueName = "MosFETIsNType";
            gridViewCheckBoxColumn1.Width = 71;
            gridViewTextBoxColumn11.FieldAlias = "MosFETThresholdVoltage";
            gridViewTextBoxColumn11.FieldName = "MosFETThresholdVoltage";
            gridViewTextBoxColumn11.HeaderText = "Threshold Voltage(V)";
            gridViewTextBoxColumn11.IsAutoGenerated = false;
            gridViewTextBoxColumn11.UniqueName = "MosFETThresholdVoltage";
            gridViewTextBoxColumn11.Width = 99;
            gridViewTextBoxColumn11.WrapText = true;
            gridViewTextBoxColumn12.FieldAlias = "MosFETGateResistance";
            gridViewTextBoxColumn12.FieldName = "MosFETGateResistance";
            gridViewTextBoxColumn12.HeaderText = "Gate Resistance(Ω)";
            gridViewTextBoxColumn12.IsAutoGenerated = false;
            gridViewTextBoxColumn12.UniqueName = "MosFETGateResistance";
            gridViewTextBoxColumn12.Width = 93;
            gridViewTextBoxColumn12.WrapText = true;
            gridViewTextBoxColumn13.FieldAlias = "MosFET125to25Ratio";
            gridViewTextBoxColumn13.FieldName = "MosFET125to25Ratio";
            gridViewTextBoxColumn13.HeaderText = "Rds(on) ratio 125 to 25°C";
            gridViewTextBoxColumn13.IsAutoGenerated = false;
            gridViewTextBoxColumn13.UniqueName = "MosFET125to25Ratio";
            gridViewTextBoxColumn13.Width = 87;
            gridViewTextBoxColumn13.WrapText = true;
            gridViewTextBoxColumn14.FieldAlias = "MosFETDeadTime";
            gridViewTextBoxColumn14.FieldName = "MosFETDeadTime";
            gridViewTextBoxColumn14.HeaderText = "Dead Time (ps)";
            gridViewTextBoxColumn14.IsAutoGenerated = false;
            gridViewTextBoxColumn14.UniqueName = "MosFETDeadTime";
            gridViewTextBoxColumn14.Width = 83;
            gridViewTextBoxColumn14.WrapText = true;
            gridViewTextBoxColumn15.FieldAlias = "MosFETFallTime";
            gridViewTextBoxColumn15.FieldName = "MosFETFallTime";
            gridViewTextBoxColumn15.HeaderText = "Fall Time (ps)";
            gridViewTextBoxColumn15.IsAutoGenerated = false;
            gridViewTextBoxColumn15.UniqueName = "MosFETFallTime";
            gridViewTextBoxColumn15.Width = 86;
            gridViewTextBoxColumn15.WrapText = true;
            gridViewTextBoxColumn16.FieldAlias = "MosFETForwardTransconductance";
            gridViewTextBoxColumn16.FieldName = "MosFETForwardTransconductance";
            gridViewTextBoxColumn16.HeaderText = "Forward Transconductance(GM) (S)";
            gridViewTextBoxColumn16.IsAutoGenerated = false;
            gridViewTextBoxColumn16.UniqueName = "MosFETForwardTransconductance";
            gridViewTextBoxColumn16.Width = 112;
            gridViewTextBoxColumn16.WrapText = true;
            gridViewTextBoxColumn17.FieldAlias = "MosFETReverseRecoveryCharge";
            gridViewTextBoxColumn17.FieldName = "MosFETReverseRecoveryCharge";
            gridViewTextBoxColumn17.HeaderText = "Reverse Recovery Charge(nC)";
            gridViewTextBoxColumn17.IsAutoGenerated = false;
            gridViewTextBoxColumn17.UniqueName = "MosFETReverseRecoveryCharge";
            gridViewTextBoxColumn17.Width = 100;
            gridViewTextBoxColumn17.WrapText = true;
            gridViewTextBoxColumn18.FieldAlias = "MosFETCapacitanceOutput";
            gridViewTextBoxColumn18.FieldName = "MosFETCapacitanceOutput";
            gridViewTextBoxColumn18.HeaderText = "Output Capacitance(pF)";
            gridViewTextBoxColumn18.IsAutoGenerated = false;
            gridViewTextBoxColumn18.UniqueName = "MosFETCapacitanceOutput";
            gridViewTextBoxColumn18.Width = 87;
            gridViewTextBoxColumn18.WrapText = true;
            gridViewTextBoxColumn19.FieldAlias = "ElementSimpleDescription";
            gridViewTextBoxColumn19.FieldName = "ElementSimpleDescription";
            gridViewTextBoxColumn19.HeaderText = "Description";
            gridViewTextBoxColumn19.IsAutoGenerated = false;
            gridViewTextBoxColumn19.UniqueName = "ElementSimpleDescription";
            gridViewTextBoxColumn19.Width = 92;
            gridViewTextBoxColumn20.FieldAlias = "PackageName";
            gridViewTextBoxColumn20.FieldName = "PackageName";
            gridViewTextBoxColumn20.HeaderText = "Package";
            gridViewTextBoxColumn20.IsAutoGenerated = false;
            gridViewTextBoxColumn20.UniqueName = "PackageName";
            gridViewTextBoxColumn20.Width = 81;
            gridViewTextBoxColumn21.FieldAlias = "PinCount";
            gridViewTextBoxColumn21.FieldName = "PinCount";
            gridViewTextBoxColumn21.HeaderText = "Pin Count";
            gridViewTextBoxColumn21.IsAutoGenerated = false;
            gridViewTextBoxColumn21.UniqueName = "PinCount";
            gridViewTextBoxColumn21.Width = 89;
            gridViewDecimalColumn6.FieldAlias = "Area";
            gridViewDecimalColumn6.FieldName = "Area";
            gridViewDecimalColumn6.HeaderText = "Area (mm²)";
            gridViewDecimalColumn6.IsAutoGenerated = false;
            gridViewDecimalColumn6.UniqueName = "Area";
            gridViewDecimalColumn6.Width = 88;
            gridViewDecimalColumn7.FieldAlias = "Height";
            gridViewDecimalColumn7.FieldName = "Height";
            gridViewDecimalColumn7.HeaderText = "Height (mm)";
            gridViewDecimalColumn7.IsAutoGenerated = false;
            gridViewDecimalColumn7.UniqueName = "Height";
            gridViewDecimalColumn7.Width = 82;
            gridViewTextBoxColumn22.FieldAlias = "Width";
            gridViewTextBoxColumn22.FieldName = "Length";
            gridViewTextBoxColumn22.HeaderText = "Length";
            gridViewTextBoxColumn22.IsAutoGenerated = false;
            gridViewTextBoxColumn22.UniqueName = "Length";
            gridViewTextBoxColumn23.FieldAlias = "Width";
            gridViewTextBoxColumn23.FieldName = "Width";
            gridViewTextBoxColumn23.HeaderText = "Width";
            gridViewTextBoxColumn23.IsAutoGenerated = false;
            gridViewTextBoxColumn23.UniqueName = "Width";
            gridViewTextBoxColumn24.FieldAlias = "MountTypeName";
            gridViewTextBoxColumn24.FieldName = "MountTypeName";
            gridViewTextBoxColumn24.HeaderText = "Mount Type";
            gridViewTextBoxColumn24.IsAutoGenerated = false;
            gridViewTextBoxColumn24.UniqueName = "MountTypeName";
            gridViewTextBoxColumn24.Width = 97;
            gridViewTextBoxColumn25.FieldAlias = "RegionName";
            gridViewTextBoxColumn25.FieldName = "RegionName";
            gridViewTextBoxColumn25.HeaderText = "Region";
            gridViewTextBoxColumn25.IsAutoGenerated = false;
            gridViewTextBoxColumn25.UniqueName = "RegionName";
            gridViewTextBoxColumn25.Width = 83;
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn1);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn2);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn3);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn4);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn5);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn17);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn18);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn19);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn20);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn21);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn6);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn7);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn22);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn23);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn24);
            this.radMosFETGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn25);
            this.radMosFETGrid.MasterGridViewTemplate.EnableFiltering = true;
            this.radMosFETGrid.MasterGridViewTemplate.EnableGrouping = false;
            this.radMosFETGrid.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.radMosFETGrid.Name = "radMosFETGrid";
            this.radMosFETGrid.ShowGroupPanel = false;
            this.radMosFETGrid.Size = new System.Drawing.Size(763, 552);
            this.radMosFETGrid.TabIndex = 27;
            this.radMosFETGrid.ThemeName = "Telerik_NDW";
            this.radMosFETGrid.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radMosFETGrid_CellFormatting);
            this.radMosFETGrid.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.radMosFETGrid_DataBindingComplete);
            this.radMosFETGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radMosFETGrid_FilterChanged);
            this.radMosFETGrid.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radMosFETGrid_ContextMenuOpening);
            // 
            // lblGridCount
            // 
            this.lblGridCount.AutoSize = true;
            this.lblGridCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGridCount.Location = new System.Drawing.Point(0, 0);
            this.lblGridCount.Name = "lblGridCount";
            this.lblGridCount.Size = new System.Drawing.Size(35, 13);
            this.lblGridCount.TabIndex = 28;
            this.lblGridCount.Text = "label1";
            // 
            // MosFETList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radMosFETGrid);
            this.Controls.Add(this.lblGridCount);
            this.Name = "MosFETList";
            this.Size = new System.Drawing.Size(763, 565);
            this.Load += new System.EventHandler(this.MosFETList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radMosFETGrid.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMosFETGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView radMosFETGrid;
        private System.Windows.Forms.Label lblGridCount;
    }
}
