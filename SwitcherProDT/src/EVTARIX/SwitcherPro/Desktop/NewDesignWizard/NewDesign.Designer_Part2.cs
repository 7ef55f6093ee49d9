/*
 * Lays out the wizard's input controls and binds the device grid's fixed columns to
 * ControllerView.
 */
namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    partial class NewDesign
    {
        /// <summary>
        /// Expects every control field it sets to be constructed before it runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            #region Object Instantiations
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn_SI_ElementPartNumber = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn_SI_ElementDescription = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_NumberOfOutputs = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_VoutMax = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_VoutMin = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_IoutMax = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_IoutMin = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_VinMin = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_VinMax = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn_SI_ControllerApplicationTypeName = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_TopologyID = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn_SI_ElementGUID = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn_SI_NumberOfPhases = new Telerik.WinControls.UI.GridViewDecimalColumn();
            #endregion

            #region radLabel_SI_VinMin
            this.radLabel_SI_VinMin.Visible = false;
            #endregion

            #region radLabel9
            this.radLabel9.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel9.ForeColor = System.Drawing.Color.Red;
            this.radLabel9.Location = new System.Drawing.Point(152, 194);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel9.Size = new System.Drawing.Size(14, 20);
            this.radLabel9.TabIndex = 14;
            this.radLabel9.TabStop = false;
            this.radLabel9.Text = "*";
            #endregion

            #region radLabel12
            this.radLabel12.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel12.Location = new System.Drawing.Point(3, 222);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(78, 20);
            this.radLabel12.TabIndex = 16;
            this.radLabel12.TabStop = false;
            this.radLabel12.Text = "Iout Max (A):";
            #endregion

            #region radTextBox_SI_IoutMax
            this.radTextBox_SI_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_SI_IoutMax.Location = new System.Drawing.Point(90, 220);
            this.radTextBox_SI_IoutMax.Name = "radTextBox_SI_IoutMax";
            this.radTextBox_SI_IoutMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_SI_IoutMax.TabIndex = 17;
            this.radTextBox_SI_IoutMax.TextChanged += new System.EventHandler(this.EntryChanged_SI);
            #endregion

            #region radLabel11
            this.radLabel11.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel11.ForeColor = System.Drawing.Color.Red;
            this.radLabel11.Location = new System.Drawing.Point(152, 224);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel11.Size = new System.Drawing.Size(14, 20);
            this.radLabel11.TabIndex = 18;
            this.radLabel11.TabStop = false;
            this.radLabel11.Text = "*";
            #endregion

            #region radButton_SI_DesignNow
            this.radButton_SI_DesignNow.Location = new System.Drawing.Point(809, 507);
            this.radButton_SI_DesignNow.Name = "radButton_SI_DesignNow";
            this.radButton_SI_DesignNow.Size = new System.Drawing.Size(100, 27);
            this.radButton_SI_DesignNow.TabIndex = 19;
            this.radButton_SI_DesignNow.Text = "Design Now";
            this.radButton_SI_DesignNow.ThemeName = "Telerik_NDW";
            this.radButton_SI_DesignNow.Click += new System.EventHandler(this.radButton_SI_DesignNow_Click);
            #endregion

            #region radGridView_SI_ChooseDevice
            this.radGridView_SI_ChooseDevice.AutoSizeRows = true;
            this.radGridView_SI_ChooseDevice.BackColor = System.Drawing.Color.Transparent;
            this.radGridView_SI_ChooseDevice.Controls.Add(this.radLabel_SI_NoData);
            this.radGridView_SI_ChooseDevice.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView_SI_ChooseDevice.DataMember = "ControllerView";
            this.radGridView_SI_ChooseDevice.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGridView_SI_ChooseDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radGridView_SI_ChooseDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView_SI_ChooseDevice.Location = new System.Drawing.Point(261, 55);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.AllowDragToGroup = false;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.AllowEditRow = false;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn_SI_ElementPartNumber.AllowGroup = false;
            gridViewTextBoxColumn_SI_ElementPartNumber.FieldAlias = "ElementPartNumber";
            gridViewTextBoxColumn_SI_ElementPartNumber.FieldName = "ElementPartNumber";
            gridViewTextBoxColumn_SI_ElementPartNumber.HeaderText = "Part Number";
            gridViewTextBoxColumn_SI_ElementPartNumber.IsAutoGenerated = true;
            gridViewTextBoxColumn_SI_ElementPartNumber.ReadOnly = true;
            gridViewTextBoxColumn_SI_ElementPartNumber.SortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
            gridViewTextBoxColumn_SI_ElementPartNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn_SI_ElementPartNumber.UniqueName = "ElementPartNumber";
            gridViewTextBoxColumn_SI_ElementPartNumber.Width = 96;
            gridViewTextBoxColumn_SI_ElementDescription.AllowGroup = false;
            gridViewTextBoxColumn_SI_ElementDescription.FieldAlias = "ElementSimpleDescription";
            gridViewTextBoxColumn_SI_ElementDescription.FieldName = "ElementSimpleDescription";
            gridViewTextBoxColumn_SI_ElementDescription.HeaderText = "Description";
            gridViewTextBoxColumn_SI_ElementDescription.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn_SI_ElementDescription.IsAutoGenerated = true;
            gridViewTextBoxColumn_SI_ElementDescription.MinWidth = 300;
            gridViewTextBoxColumn_SI_ElementDescription.Multiline = true;
            gridViewTextBoxColumn_SI_ElementDescription.ReadOnly = true;
            gridViewTextBoxColumn_SI_ElementDescription.UniqueName = "ElementSimpleDescription";
            gridViewTextBoxColumn_SI_ElementDescription.VisibleInColumnChooser = false;
            gridViewTextBoxColumn_SI_ElementDescription.Width = 550;
            gridViewDecimalColumn_SI_NumberOfOutputs.DataType = typeof(byte);
            gridViewDecimalColumn_SI_NumberOfOutputs.FieldAlias = "NumberOfOutputs";
            gridViewDecimalColumn_SI_NumberOfOutputs.FieldName = "NumberOfOutputs";
            gridViewDecimalColumn_SI_NumberOfOutputs.HeaderText = "NumberOfOutputs";
            gridViewDecimalColumn_SI_NumberOfOutputs.IsAutoGenerated = true;
            gridViewDecimalColumn_SI_NumberOfOutputs.IsVisible = false;
            gridViewDecimalColumn_SI_NumberOfOutputs.UniqueName = "NumberOfOutputs";
            gridViewDecimalColumn_SI_VoutMax.DataType = typeof(decimal);
            gridViewDecimalColumn_SI_VoutMax.FieldAlias = "VoutMax";
            gridViewDecimalColumn_SI_VoutMax.FieldName = "VoutMax";
            gridViewDecimalColumn_SI_VoutMax.HeaderText = "VoutMax";
            gridViewDecimalColumn_SI_VoutMax.IsAutoGenerated = true;
            gridViewDecimalColumn_SI_VoutMax.IsVisible = false;
            gridViewDecimalColumn_SI_VoutMax.UniqueName = "VoutMax";
            gridViewDecimalColumn_SI_VoutMin.DataType = typeof(decimal);
            gridViewDecimalColumn_SI_VoutMin.FieldAlias = "VoutMin";
            gridViewDecimalColumn_SI_VoutMin.FieldName = "VoutMin";
            gridViewDecimalColumn_SI_VoutMin.HeaderText = "VoutMin";
            gridViewDecimalColumn_SI_VoutMin.IsAutoGenerated = true;
            gridViewDecimalColumn_SI_VoutMin.IsVisible = false;
            gridViewDecimalColumn_SI_VoutMin.UniqueName = "VoutMin";
            gridViewDecimalColumn_SI_IoutMax.DataType = typeof(decimal);
            gridViewDecimalColumn_SI_IoutMax.FieldAlias = "IoutMax";
            gridViewDecimalColumn_SI_IoutMax.FieldName = "IoutMax";
            gridViewDecimalColumn_SI_IoutMax.HeaderText = "IoutMax";
            gridViewDecimalColumn_SI_IoutMax.IsAutoGenerated = true;
            gridViewDecimalColumn_SI_IoutMax.IsVisible = false;
            gridViewDecimalColumn_SI_IoutMax.UniqueName = "IoutMax";
            gridViewDecimalColumn_SI_IoutMin.DataType = typeof(decimal);
            gridViewDecimalColumn_SI_IoutMin.FieldAlias = "IoutMin";
            gridViewDecimalColumn_SI_IoutMin.FieldName = "IoutMin";
            gridViewDecimalColumn_SI_IoutMin.HeaderText = "IoutMin";
            gridViewDecimalColumn_SI_IoutMin.IsAutoGenerated = true;
            gridViewDecimalColumn_SI_IoutMin.IsVisible = false;
            gridViewDecimalColumn_SI_IoutMin.UniqueName = "IoutMin";
            gridViewDecimalColumn_SI_VinMin.DataType = typeof(decimal);
            gridViewDecimalColumn_SI_VinMin.FieldAlias = "VinMin";
            gridViewDecimalColumn_SI_VinMin.FieldName = "VinMin";
            gridViewDecimalColumn_SI_VinMin.HeaderText = "VinMin";
            gridViewDecimalColumn_SI_VinMin.IsAutoGenerated = true;
            gridViewDecimalColumn_SI_VinMin.IsVisible = false;
            gridViewDecimalColumn_SI_VinMin.UniqueName = "VinMin";
            gridViewDecimalColumn_SI_VinMax.DataType = typeof(decimal);
            gridViewDecimalColumn_SI_VinMax.FieldAlias = "VinMax";
            gridViewDecimalColumn_SI_VinMax.FieldName = "VinMax";
            gridViewDecimalColumn_SI_VinMax.HeaderText = "VinMax";
            gridViewDecimalColumn_SI_VinMax.IsAutoGenerated = true;
            gridViewDecimalColumn_SI_VinMax.IsVisible = false;
            gridViewDecimalColumn_SI_VinMax.UniqueName = "VinMax";
            gridViewTextBoxColumn_SI_ControllerApplicationTypeName.FieldAlias = "ControllerApplicationTypeName";
            gridViewTextBoxColumn_SI_ControllerApplicationTypeName.FieldName = "ControllerApplicationTypeName";
            gridViewTextBoxColumn_SI_ControllerApplicationTypeName.HeaderText = "ControllerApplicationTypeName";
            gridViewTextBoxColumn_SI_ControllerApplicationTypeName.IsAutoGenerated = true;
            gridViewTextBoxColumn_SI_ControllerApplicationTypeName.IsVisible = false;
            gridViewTextBoxColumn_SI_ControllerApplicationTypeName.UniqueName = "ControllerApplicationTypeName";
            gridViewDecimalColumn_SI_TopologyID.DataType = typeof(byte);
            gridViewDecimalColumn_SI_TopologyID.FieldAlias = "TopologyID";
            gridViewDecimalColumn_SI_TopologyID.FieldName = "TopologyID";
            gridViewDecimalColumn_SI_TopologyID.HeaderText = "TopologyID";
            gridViewDecimalColumn_SI_TopologyID.IsAutoGenerated = false;
            gridViewDecimalColumn_SI_TopologyID.IsVisible = false;
            gridViewDecimalColumn_SI_TopologyID.UniqueName = "TopologyID";
            gridViewDecimalColumn_SI_TopologyID.VisibleInColumnChooser = false;
            gridViewTextBoxColumn_SI_ElementGUID.FieldAlias = "column0";
            gridViewTextBoxColumn_SI_ElementGUID.FieldName = "ElementGUID";
            gridViewTextBoxColumn_SI_ElementGUID.HeaderText = "ElementGUID";
            gridViewTextBoxColumn_SI_ElementGUID.IsAutoGenerated = false;
            gridViewTextBoxColumn_SI_ElementGUID.UniqueName = "ElementGUID";
            gridViewDecimalColumn_SI_NumberOfPhases.FieldAlias = "NumberOfPhases";
            gridViewDecimalColumn_SI_NumberOfPhases.FieldName = "NumberOfPhases";
            gridViewDecimalColumn_SI_NumberOfPhases.HeaderText = "NumberOfPhases";
            gridViewDecimalColumn_SI_NumberOfPhases.IsAutoGenerated = false;
            gridViewDecimalColumn_SI_NumberOfPhases.IsVisible = false;
            gridViewDecimalColumn_SI_NumberOfPhases.UniqueName = "NumberOfPhases";
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn_SI_ElementPartNumber);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn_SI_ElementDescription);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_NumberOfOutputs);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_VoutMax);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_VoutMin);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_IoutMax);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_IoutMin);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_VinMin);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_VinMax);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn_SI_ControllerApplicationTypeName);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_TopologyID);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn_SI_ElementGUID);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn_SI_NumberOfPhases);
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.DataMember = "ControllerView";
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.DataSource = this.controllerDataSetBindingSource;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.EnableFiltering = true;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.EnableGrouping = false;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.ShowFilteringRow = false;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.ShowGroupedColumns = true;
            this.radGridView_SI_ChooseDevice.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.radGridView_SI_ChooseDevice.Name = "radGridView_SI_ChooseDevice";
            this.radGridView_SI_ChooseDevice.ReadOnly = true;
            this.radGridView_SI_ChooseDevice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView_SI_ChooseDevice.ShowGroupPanel = false;
            this.radGridView_SI_ChooseDevice.Size = new System.Drawing.Size(642, 446);
            this.radGridView_SI_ChooseDevice.StandardTab = true;
            this.radGridView_SI_ChooseDevice.TabIndex = 24;
            this.radGridView_SI_ChooseDevice.TabStop = false;
            this.radGridView_SI_ChooseDevice.Text = "radGridViewPreview";
            this.radGridView_SI_ChooseDevice.ThemeName = "Telerik_NDW";
            this.radGridView_SI_ChooseDevice.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_SI_ChooseDevice_CellDoubleClick);
            this.radGridView_SI_ChooseDevice.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_SI_ChooseDevice_CellClick);
            #endregion

            #region radLabel_SI_NoData
            this.radLabel_SI_NoData.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_SI_NoData.Location = new System.Drawing.Point(156, 33);
            this.radLabel_SI_NoData.Name = "radLabel_SI_NoData";
            this.radLabel_SI_NoData.Size = new System.Drawing.Size(7, 20);
            this.radLabel_SI_NoData.TabIndex = 83;
            this.radLabel_SI_NoData.TabStop = false;
            this.radLabel_SI_NoData.Text = " ";
            this.radLabel_SI_NoData.Visible = false;
            #endregion

            #region radLabel14
            this.radLabel14.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel14.Location = new System.Drawing.Point(277, 30);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(215, 20);
            this.radLabel14.TabIndex = 23;
            this.radLabel14.TabStop = false;
            this.radLabel14.Text = "Select a device and click \'Design Now\':";
            #endregion

            #region radLabel13
            this.radLabel13.Location = new System.Drawing.Point(277, 5);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(42, 16);
            this.radLabel13.TabIndex = 22;
            this.radLabel13.TabStop = false;
            this.radLabel13.Text = "Step 2. ";
            #endregion

            #region label25
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(255, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(20, 18);
            this.label25.TabIndex = 82;
            this.label25.Text = "    ";
            #endregion

            #region radLabel4
            this.radLabel4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel4.Location = new System.Drawing.Point(8, 30);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(144, 20);
            this.radLabel4.TabIndex = 1;
            this.radLabel4.TabStop = false;
            this.radLabel4.Text = "Enter design parameters:";
            #endregion

            #region radLabel1
            this.radLabel1.Location = new System.Drawing.Point(8, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(42, 16);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.TabStop = false;
            this.radLabel1.Text = "Step 1. ";
            #endregion

            #region radButton_SI_FindDevices
            this.radButton_SI_FindDevices.Location = new System.Drawing.Point(157, 507);
            this.radButton_SI_FindDevices.Name = "radButton_SI_FindDevices";
            this.radButton_SI_FindDevices.Size = new System.Drawing.Size(98, 27);
            this.radButton_SI_FindDevices.TabIndex = 18;
            this.radButton_SI_FindDevices.Text = "Find Devices";
            this.radButton_SI_FindDevices.ThemeName = "Telerik_NDW";
            this.radButton_SI_FindDevices.Click += new System.EventHandler(this.radButton_SI_FindDevices_Click);
            #endregion

            #region tabItem_AdvancedInputs
            this.tabItem_AdvancedInputs.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem_AdvancedInputs.BackColor = System.Drawing.Color.Empty;
            this.tabItem_AdvancedInputs.CanFocus = true;
            this.tabItem_AdvancedInputs.Class = "TabItem";
            // 
            // tabItem_AdvancedInputs.ContentPanel
            // 
            this.tabItem_AdvancedInputs.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            
            this.tabItem_AdvancedInputs.ContentPanel.CausesValidation = true;
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.groupBox4);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radLabel32);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radButton_AI_DesignNow);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radLabel112);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radButton_AI_ClearGridFilters);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radLabel36);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radButton_AI_FindDevices);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radLabel28);
            this.tabItem_AdvancedInputs.ContentPanel.Controls.Add(this.radGridView_AI);
            this.tabItem_AdvancedInputs.ContentPanel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabItem_AdvancedInputs.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem_AdvancedInputs.ForeColor = System.Drawing.Color.Empty;
            this.tabItem_AdvancedInputs.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_toolbar_new_design_advanced;
            this.tabItem_AdvancedInputs.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem_AdvancedInputs.Name = "tabItem_AdvancedInputs";
            this.tabItem_AdvancedInputs.StretchHorizontally = false;
            this.tabItem_AdvancedInputs.Text = "Advanced Inputs";
            this.tabItem_AdvancedInputs.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem_AdvancedInputs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem_AdvancedInputs.Click += new System.EventHandler(this.tabItem_AdvancedInputs_Click);
            #endregion

            #region groupBox4
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.groupBox4.Controls.Add(this.radButton_AI_ClearAll);
            this.groupBox4.Controls.Add(this.radLabel25);
            this.groupBox4.Controls.Add(this.radLabel23);
            this.groupBox4.Controls.Add(this.radTextBox_AI_DesignName);
            this.groupBox4.Controls.Add(this.panel_AI);
            this.groupBox4.Location = new System.Drawing.Point(11, 50);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(326, 451);
            this.groupBox4.TabIndex = 37;
            this.groupBox4.TabStop = false;
            #endregion

            #region radButton_AI_ClearAll
            this.radButton_AI_ClearAll.Location = new System.Drawing.Point(230, 411);
            this.radButton_AI_ClearAll.Name = "radButton_AI_ClearAll";
            this.radButton_AI_ClearAll.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radButton_AI_ClearAll.Size = new System.Drawing.Size(90, 27);
            this.radButton_AI_ClearAll.TabIndex = 33;
            this.radButton_AI_ClearAll.Text = "Clear All";
            this.radButton_AI_ClearAll.ThemeName = "Telerik_NDW";
            this.radButton_AI_ClearAll.Click += new System.EventHandler(this.radButton_AI_ClearAll_Click);
            #endregion

            #region radLabel25
            this.radLabel25.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel25.ForeColor = System.Drawing.Color.Red;
            this.radLabel25.Location = new System.Drawing.Point(6, 411);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel25.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel25.Size = new System.Drawing.Size(142, 20);
            this.radLabel25.TabIndex = 4;
            this.radLabel25.TabStop = false;
            this.radLabel25.Text = "* indicates required field";
            #endregion

            #region radLabel23
            this.radLabel23.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel23.Location = new System.Drawing.Point(6, 25);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel23.Size = new System.Drawing.Size(82, 20);
            this.radLabel23.TabIndex = 1;
            this.radLabel23.TabStop = false;
            this.radLabel23.Text = "Design Name: ";
            #endregion

            #region radTextBox_AI_DesignName
            this.radTextBox_AI_DesignName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_DesignName.Location = new System.Drawing.Point(94, 22);
            this.radTextBox_AI_DesignName.Name = "radTextBox_AI_DesignName";
            this.radTextBox_AI_DesignName.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radTextBox_AI_DesignName.Size = new System.Drawing.Size(220, 23);
            this.radTextBox_AI_DesignName.TabIndex = 2;
            #endregion

            #region panel_AI
            // 
            // panel_AI
            // 
            this.panel_AI.AutoScroll = true;
            this.panel_AI.Controls.Add(this.radLabel30);
            this.panel_AI.Controls.Add(this.radLabel29);
            this.panel_AI.Controls.Add(this.radLabel20);
            this.panel_AI.Controls.Add(this.radLabel19);
            this.panel_AI.Controls.Add(this.radLabel_AI_DCMThreshold);
            this.panel_AI.Controls.Add(this.radLabel_AI_HeightMax);
            this.panel_AI.Controls.Add(this.radLabel_AI_WorstCaseTransientStep);
            this.panel_AI.Controls.Add(this.radLabel_AI_TransientStepVoltageMax);
            this.panel_AI.Controls.Add(this.radLabel_AI_PhaseMargin);
            this.panel_AI.Controls.Add(this.radLabel_AI_GainMargin);
            this.panel_AI.Controls.Add(this.radLabel_AI_SoftStartTime);
            this.panel_AI.Controls.Add(this.radLabel_AI_FrequencySwitching);
            this.panel_AI.Controls.Add(this.radLabel_AI_ViRipple);
            this.panel_AI.Controls.Add(this.radLabel_AI_VoRipple);
            this.panel_AI.Controls.Add(this.radLabel_AI_IoutCurrentLimit);
            this.panel_AI.Controls.Add(this.radLabel_AI_IoutMin);
            this.panel_AI.Controls.Add(this.radLabel_AI_IoutMax);
            this.panel_AI.Controls.Add(this.radLabel_AI_Vout);
            this.panel_AI.Controls.Add(this.radLabel_AI_VinMax);
            this.panel_AI.Controls.Add(this.radLabel_AI_VinMin);
            this.panel_AI.Controls.Add(this.radTextBox_AI_HeightMax);
            this.panel_AI.Controls.Add(this.radCheckBox_AI_UseShieldedInductorOnly);
            this.panel_AI.Controls.Add(this.radTextBox_AI_DCMThreshold);
            this.panel_AI.Controls.Add(this.radCheckBox_AI_SurfaceMountOnly);
            this.panel_AI.Controls.Add(this.radLabel110);
            this.panel_AI.Controls.Add(this.radLabel109);
            this.panel_AI.Controls.Add(this.radLabel111);
            this.panel_AI.Controls.Add(this.radLabel108);
            this.panel_AI.Controls.Add(this.radTextBox_AI_WorstCaseTransientStep);
            this.panel_AI.Controls.Add(this.radLabel107);
            this.panel_AI.Controls.Add(this.radTextBox_AI_TransientStepVoltageMax);
            this.panel_AI.Controls.Add(this.radLabel106);
            this.panel_AI.Controls.Add(this.radTextBox_AI_PhaseMargin);
            this.panel_AI.Controls.Add(this.radTextBox_AI_GainMargin);
            this.panel_AI.Controls.Add(this.radLabel99);
            this.panel_AI.Controls.Add(this.radLabel98);
            this.panel_AI.Controls.Add(this.radCheckBox_AI_InternalUVLOonly);
            this.panel_AI.Controls.Add(this.radTextBox_AI_SoftStartTime);
            this.panel_AI.Controls.Add(this.radLabel97);
            this.panel_AI.Controls.Add(this.radLabel96);
            this.panel_AI.Controls.Add(this.radLabel95);
            this.panel_AI.Controls.Add(this.radLabel94);
            this.panel_AI.Controls.Add(this.radLabel93);
            this.panel_AI.Controls.Add(this.radLabel92);
            this.panel_AI.Controls.Add(this.radLabel91);
            this.panel_AI.Controls.Add(this.radCheckBox_AI_InternalSoftStartOnly);
            this.panel_AI.Controls.Add(this.radLabel90);
            this.panel_AI.Controls.Add(this.radComboBox_AI_DesignPriority);
            this.panel_AI.Controls.Add(this.radLabel89);
            this.panel_AI.Controls.Add(this.radTextBox_AI_FrequencySwitching);
            this.panel_AI.Controls.Add(this.radLabel88);
            this.panel_AI.Controls.Add(this.radCheckBox_AI_SynchronousSwitchingOnly);
            this.panel_AI.Controls.Add(this.radLabel75);
            this.panel_AI.Controls.Add(this.radComboBox_AI_ApplicationType);
            this.panel_AI.Controls.Add(this.radComboBox_AI_OutputCapacitorType);
            this.panel_AI.Controls.Add(this.radLabel74);
            this.panel_AI.Controls.Add(this.radLabel73);
            this.panel_AI.Controls.Add(this.radTextBox_AI_ViRipple);
            this.panel_AI.Controls.Add(this.radTextBox_AI_VoRipple);
            this.panel_AI.Controls.Add(this.radLabel58);
            this.panel_AI.Controls.Add(this.radLabel56);
            this.panel_AI.Controls.Add(this.radTextBox_AI_IoutCurrentLimit);
            this.panel_AI.Controls.Add(this.radLabel55);
            this.panel_AI.Controls.Add(this.radTextBox_AI_IoutMin);
            this.panel_AI.Controls.Add(this.radTextBox_AI_IoutMax);
            this.panel_AI.Controls.Add(this.radLabel54);
            this.panel_AI.Controls.Add(this.radLabel41);
            this.panel_AI.Controls.Add(this.radTextBox_AI_Vout);
            this.panel_AI.Controls.Add(this.radLabel38);
            this.panel_AI.Controls.Add(this.radTextBox_AI_VinMax);
            this.panel_AI.Controls.Add(this.radTextBox_AI_VinMin);
            this.panel_AI.Controls.Add(this.radLabel37);
            this.panel_AI.Controls.Add(this.radLabel35);
            this.panel_AI.Location = new System.Drawing.Point(6, 51);
            this.panel_AI.Name = "panel_AI";
            this.panel_AI.Size = new System.Drawing.Size(314, 354);
            this.panel_AI.TabIndex = 5;
            #endregion

            #region radLabel30
            this.radLabel30.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel30.ForeColor = System.Drawing.Color.Red;
            this.radLabel30.Location = new System.Drawing.Point(85, 107);
            this.radLabel30.Name = "radLabel30";
            this.radLabel30.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel30.Size = new System.Drawing.Size(14, 20);
            this.radLabel30.TabIndex = 74;
            this.radLabel30.TabStop = false;
            this.radLabel30.Text = "*";
            #endregion

            #region radLabel29
            this.radLabel29.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel29.ForeColor = System.Drawing.Color.Red;
            this.radLabel29.Location = new System.Drawing.Point(61, 80);
            this.radLabel29.Name = "radLabel29";
            this.radLabel29.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel29.Size = new System.Drawing.Size(14, 20);
            this.radLabel29.TabIndex = 73;
            this.radLabel29.TabStop = false;
            this.radLabel29.Text = "*";
            #endregion

            #region radLabel20
            this.radLabel20.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel20.ForeColor = System.Drawing.Color.Red;
            this.radLabel20.Location = new System.Drawing.Point(81, 53);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel20.Size = new System.Drawing.Size(14, 20);
            this.radLabel20.TabIndex = 72;
            this.radLabel20.TabStop = false;
            this.radLabel20.Text = "*";
            #endregion

            #region radLabel19
            this.radLabel19.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel19.ForeColor = System.Drawing.Color.Red;
            this.radLabel19.Location = new System.Drawing.Point(79, 27);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel19.Size = new System.Drawing.Size(14, 20);
            this.radLabel19.TabIndex = 71;
            this.radLabel19.TabStop = false;
            this.radLabel19.Text = "*";
            #endregion

            #region radLabel_AI_DCMThreshold
            this.radLabel_AI_DCMThreshold.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_DCMThreshold.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_DCMThreshold.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_DCMThreshold.Location = new System.Drawing.Point(235, 728);
            this.radLabel_AI_DCMThreshold.Name = "radLabel_AI_DCMThreshold";
            this.radLabel_AI_DCMThreshold.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_DCMThreshold.Size = new System.Drawing.Size(39, 20);
            this.radLabel_AI_DCMThreshold.TabIndex = 67;
            this.radLabel_AI_DCMThreshold.TabStop = false;
            this.radLabel_AI_DCMThreshold.Text = "Error!";
            this.radLabel_AI_DCMThreshold.Visible = false;
            #endregion

            #region radLabel_AI_HeightMax
            this.radLabel_AI_HeightMax.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_HeightMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_HeightMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_HeightMax.Location = new System.Drawing.Point(235, 756);
            this.radLabel_AI_HeightMax.Name = "radLabel_AI_HeightMax";
            this.radLabel_AI_HeightMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_HeightMax.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_HeightMax.TabIndex = 70;
            this.radLabel_AI_HeightMax.TabStop = false;
            this.radLabel_AI_HeightMax.Text = "Integer!";
            this.radLabel_AI_HeightMax.Visible = false;
            #endregion

            #region radLabel_AI_WorstCaseTransientStep
            this.radLabel_AI_WorstCaseTransientStep.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_WorstCaseTransientStep.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_WorstCaseTransientStep.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_WorstCaseTransientStep.Location = new System.Drawing.Point(235, 589);
            this.radLabel_AI_WorstCaseTransientStep.Name = "radLabel_AI_WorstCaseTransientStep";
            this.radLabel_AI_WorstCaseTransientStep.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_WorstCaseTransientStep.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_WorstCaseTransientStep.TabIndex = 59;
            this.radLabel_AI_WorstCaseTransientStep.TabStop = false;
            this.radLabel_AI_WorstCaseTransientStep.Text = "Integer!";
            this.radLabel_AI_WorstCaseTransientStep.Visible = false;
            #endregion

            #region radLabel_AI_TransientStepVoltageMax
            this.radLabel_AI_TransientStepVoltageMax.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_TransientStepVoltageMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_TransientStepVoltageMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_TransientStepVoltageMax.Location = new System.Drawing.Point(235, 623);
            this.radLabel_AI_TransientStepVoltageMax.Name = "radLabel_AI_TransientStepVoltageMax";
            this.radLabel_AI_TransientStepVoltageMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_TransientStepVoltageMax.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_TransientStepVoltageMax.TabIndex = 56;
            this.radLabel_AI_TransientStepVoltageMax.TabStop = false;
            this.radLabel_AI_TransientStepVoltageMax.Text = "Integer!";
            this.radLabel_AI_TransientStepVoltageMax.Visible = false;
            #endregion

            #region radLabel_AI_PhaseMargin
            this.radLabel_AI_PhaseMargin.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_PhaseMargin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_PhaseMargin.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_PhaseMargin.Location = new System.Drawing.Point(235, 538);
            this.radLabel_AI_PhaseMargin.Name = "radLabel_AI_PhaseMargin";
            this.radLabel_AI_PhaseMargin.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_PhaseMargin.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_PhaseMargin.TabIndex = 52;
            this.radLabel_AI_PhaseMargin.TabStop = false;
            this.radLabel_AI_PhaseMargin.Text = "Integer!";
            this.radLabel_AI_PhaseMargin.Visible = false;
            #endregion

            #region radLabel_AI_GainMargin
            this.radLabel_AI_GainMargin.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_GainMargin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_GainMargin.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_GainMargin.Location = new System.Drawing.Point(235, 512);
            this.radLabel_AI_GainMargin.Name = "radLabel_AI_GainMargin";
            this.radLabel_AI_GainMargin.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_GainMargin.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_GainMargin.TabIndex = 49;
            this.radLabel_AI_GainMargin.TabStop = false;
            this.radLabel_AI_GainMargin.Text = "Integer!";
            this.radLabel_AI_GainMargin.Visible = false;
            #endregion

            #region radLabel_AI_SoftStartTime
            this.radLabel_AI_SoftStartTime.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_SoftStartTime.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_SoftStartTime.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_SoftStartTime.Location = new System.Drawing.Point(235, 457);
            this.radLabel_AI_SoftStartTime.Name = "radLabel_AI_SoftStartTime";
            this.radLabel_AI_SoftStartTime.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_SoftStartTime.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_SoftStartTime.TabIndex = 44;
            this.radLabel_AI_SoftStartTime.TabStop = false;
            this.radLabel_AI_SoftStartTime.Text = "Integer!";
            this.radLabel_AI_SoftStartTime.Visible = false;
            #endregion

            #region radLabel_AI_FrequencySwitching
            this.radLabel_AI_FrequencySwitching.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_FrequencySwitching.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_FrequencySwitching.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_FrequencySwitching.Location = new System.Drawing.Point(235, 350);
            this.radLabel_AI_FrequencySwitching.Name = "radLabel_AI_FrequencySwitching";
            this.radLabel_AI_FrequencySwitching.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_FrequencySwitching.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_FrequencySwitching.TabIndex = 36;
            this.radLabel_AI_FrequencySwitching.TabStop = false;
            this.radLabel_AI_FrequencySwitching.Text = "Integer!";
            this.radLabel_AI_FrequencySwitching.Visible = false;
            #endregion

            #region radLabel_AI_ViRipple
            this.radLabel_AI_ViRipple.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_ViRipple.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_ViRipple.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_ViRipple.Location = new System.Drawing.Point(231, 212);
            this.radLabel_AI_ViRipple.Name = "radLabel_AI_ViRipple";
            this.radLabel_AI_ViRipple.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_ViRipple.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_ViRipple.TabIndex = 26;
            this.radLabel_AI_ViRipple.TabStop = false;
            this.radLabel_AI_ViRipple.Text = "Integer!";
            this.radLabel_AI_ViRipple.Visible = false;
            #endregion

            #region radLabel_AI_VoRipple
            this.radLabel_AI_VoRipple.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_VoRipple.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_VoRipple.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_VoRipple.Location = new System.Drawing.Point(231, 188);
            this.radLabel_AI_VoRipple.Name = "radLabel_AI_VoRipple";
            this.radLabel_AI_VoRipple.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_VoRipple.Size = new System.Drawing.Size(51, 20);
            this.radLabel_AI_VoRipple.TabIndex = 23;
            this.radLabel_AI_VoRipple.TabStop = false;
            this.radLabel_AI_VoRipple.Text = "Integer!";
            this.radLabel_AI_VoRipple.Visible = false;
            #endregion

            #region radLabel_AI_IoutCurrentLimit
            this.radLabel_AI_IoutCurrentLimit.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_IoutCurrentLimit.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_IoutCurrentLimit.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_IoutCurrentLimit.Location = new System.Drawing.Point(231, 159);
            this.radLabel_AI_IoutCurrentLimit.Name = "radLabel_AI_IoutCurrentLimit";
            this.radLabel_AI_IoutCurrentLimit.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_IoutCurrentLimit.Size = new System.Drawing.Size(39, 20);
            this.radLabel_AI_IoutCurrentLimit.TabIndex = 20;
            this.radLabel_AI_IoutCurrentLimit.TabStop = false;
            this.radLabel_AI_IoutCurrentLimit.Text = "Error!";
            this.radLabel_AI_IoutCurrentLimit.Visible = false;
            #endregion

            #region radLabel_AI_IoutMin
            this.radLabel_AI_IoutMin.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_IoutMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_IoutMin.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_IoutMin.Location = new System.Drawing.Point(231, 131);
            this.radLabel_AI_IoutMin.Name = "radLabel_AI_IoutMin";
            this.radLabel_AI_IoutMin.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_IoutMin.Size = new System.Drawing.Size(39, 20);
            this.radLabel_AI_IoutMin.TabIndex = 17;
            this.radLabel_AI_IoutMin.TabStop = false;
            this.radLabel_AI_IoutMin.Text = "Error!";
            this.radLabel_AI_IoutMin.Visible = false;
            #endregion

            #region radLabel_AI_IoutMax
            this.radLabel_AI_IoutMax.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_IoutMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_IoutMax.Location = new System.Drawing.Point(231, 105);
            this.radLabel_AI_IoutMax.Name = "radLabel_AI_IoutMax";
            this.radLabel_AI_IoutMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_IoutMax.Size = new System.Drawing.Size(62, 20);
            this.radLabel_AI_IoutMax.TabIndex = 14;
            this.radLabel_AI_IoutMax.TabStop = false;
            this.radLabel_AI_IoutMax.Text = "Required!";
            this.radLabel_AI_IoutMax.Visible = false;
            #endregion

            #region radLabel_AI_Vout
            this.radLabel_AI_Vout.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_Vout.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_Vout.Location = new System.Drawing.Point(231, 78);
            this.radLabel_AI_Vout.Name = "radLabel_AI_Vout";
            this.radLabel_AI_Vout.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_Vout.Size = new System.Drawing.Size(62, 20);
            this.radLabel_AI_Vout.TabIndex = 11;
            this.radLabel_AI_Vout.TabStop = false;
            this.radLabel_AI_Vout.Text = "Required!";
            this.radLabel_AI_Vout.Visible = false;
            #endregion

            #region radLabel_AI_VinMax
            this.radLabel_AI_VinMax.BackColor = System.Drawing.Color.OrangeRed;
            #endregion
        }
    }
}
