/*
 * Lays out the input panel: two option combo boxes and the ripple, current-limit and
 * minimum-current text boxes, all wired to EntryChanged_AI, plus labels, hidden step buttons and a
 * read-only device grid.
 */
using System;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Timers;
using SwitcherProDT;
using Switcher_Pro_DT_Literals;
using VistaDB.DDA;
using VistaDB.Provider;
using SwitcherProVDBDS;
using SwitcherProBusinessLayer;
using SwitcherProBusinessLayer.Simulation;
using Telerik.WinControls.UI;
using DIS.Internal;
using ProTools.Libraries;
using Telerik.WinControls.Data;

namespace SwitcherProDT.NewDesignWizard
{
    public partial class NewDesign : Form
    {
        /// <summary>
        /// The grid does not generate columns from its data, so any column it shows has to be added
        /// to it explicitly.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            // radComboBox_AI_ApplicationType
            // 
            this.radComboBox_AI_ApplicationType.Location = new System.Drawing.Point(169, 280);
            this.radComboBox_AI_ApplicationType.Name = "radComboBox_AI_ApplicationType";
            this.radComboBox_AI_ApplicationType.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)((Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren | Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren)));
            this.radComboBox_AI_ApplicationType.Size = new System.Drawing.Size(103, 23);
            this.radComboBox_AI_ApplicationType.TabIndex = 31;
            this.radComboBox_AI_ApplicationType.Text = "Simple";
            this.radComboBox_AI_ApplicationType.SelectedIndexChanged += new System.EventHandler(this.EntryChanged_AI);
            // 
            // radComboBoxItem13
            // 
            this.radComboBoxItem13.CanFocus = false;
            this.radComboBoxItem13.Name = "radComboBoxItem13";
            this.radComboBoxItem13.Text = "Simple";
            // 
            // radComboBoxItem14
            // 
            this.radComboBoxItem14.CanFocus = false;
            this.radComboBoxItem14.Name = "radComboBoxItem14";
            this.radComboBoxItem14.Text = "Pre-Bias";
            // 
            // radComboBoxItem15
            // 
            this.radComboBoxItem15.CanFocus = false;
            this.radComboBoxItem15.Name = "radComboBoxItem15";
            this.radComboBoxItem15.Text = "Sequencing";
            // 
            // radComboBoxItem16
            // 
            this.radComboBoxItem16.CanFocus = false;
            this.radComboBoxItem16.Name = "radComboBoxItem16";
            this.radComboBoxItem16.Text = "Double Data Rate";
            // 
            // radComboBoxItem17
            // 
            this.radComboBoxItem17.CanFocus = false;
            this.radComboBoxItem17.Name = "radComboBoxItem17";
            this.radComboBoxItem17.Text = "Discontinous Mode";
            // 
            // radComboBoxItem18
            // 
            this.radComboBoxItem18.CanFocus = false;
            this.radComboBoxItem18.Name = "radComboBoxItem18";
            this.radComboBoxItem18.Text = "Bus Termination";
            // 
            // radComboBoxItem19
            // 
            this.radComboBoxItem19.CanFocus = false;
            this.radComboBoxItem19.Name = "radComboBoxItem19";
            this.radComboBoxItem19.Text = "Ext Reference";
            // 
            // radComboBoxItem8
            // 
            this.radComboBoxItem8.CanFocus = false;
            this.radComboBoxItem8.Name = "radComboBoxItem8";
            this.radComboBoxItem8.Text = "Adjustable Output";
            // 
            // radComboBoxItem9
            // 
            this.radComboBoxItem9.CanFocus = false;
            this.radComboBoxItem9.Name = "radComboBoxItem9";
            this.radComboBoxItem9.Text = "Track Input";
            // 
            // radComboBox_AI_OutputCapacitorType
            // 
            this.radComboBox_AI_OutputCapacitorType.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radComboBox_AI_OutputCapacitorType.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem7,
            this.radComboBoxItem10,
            this.radComboBoxItem11,
            this.radComboBoxItem12});
            this.radComboBox_AI_OutputCapacitorType.Location = new System.Drawing.Point(169, 253);
            this.radComboBox_AI_OutputCapacitorType.Name = "radComboBox_AI_OutputCapacitorType";
            this.radComboBox_AI_OutputCapacitorType.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)((Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren | Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren)));
            this.radComboBox_AI_OutputCapacitorType.Size = new System.Drawing.Size(103, 23);
            this.radComboBox_AI_OutputCapacitorType.TabIndex = 29;
            this.radComboBox_AI_OutputCapacitorType.Text = "Do not care";
            this.radComboBox_AI_OutputCapacitorType.SelectedIndexChanged += new System.EventHandler(this.EntryChanged_AI);
            // 
            // radComboBoxItem7
            // 
            this.radComboBoxItem7.CanFocus = false;
            this.radComboBoxItem7.Name = "radComboBoxItem7";
            this.radComboBoxItem7.Text = "Do not care";
            // 
            // radComboBoxItem10
            // 
            this.radComboBoxItem10.CanFocus = false;
            this.radComboBoxItem10.Name = "radComboBoxItem10";
            this.radComboBoxItem10.Text = "Aluminum";
            // 
            // radComboBoxItem11
            // 
            this.radComboBoxItem11.CanFocus = false;
            this.radComboBoxItem11.Name = "radComboBoxItem11";
            this.radComboBoxItem11.Text = "Ceramic";
            // 
            // radComboBoxItem12
            // 
            this.radComboBoxItem12.CanFocus = false;
            this.radComboBoxItem12.Name = "radComboBoxItem12";
            this.radComboBoxItem12.Text = "Polymer Aluminum";
            // 
            // radLabel74
            // 
            this.radLabel74.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel74.Location = new System.Drawing.Point(11, 283);
            this.radLabel74.Name = "radLabel74";
            this.radLabel74.Size = new System.Drawing.Size(101, 20);
            this.radLabel74.TabIndex = 30;
            this.radLabel74.TabStop = false;
            this.radLabel74.Text = "Application Type:";
            // 
            // radLabel73
            // 
            this.radLabel73.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel73.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel73.Location = new System.Drawing.Point(11, 256);
            this.radLabel73.Name = "radLabel73";
            this.radLabel73.Size = new System.Drawing.Size(134, 20);
            this.radLabel73.TabIndex = 28;
            this.radLabel73.TabStop = false;
            this.radLabel73.Text = "Output Capacitor Type:";
            // 
            // radTextBox_AI_ViRipple
            // 
            this.radTextBox_AI_ViRipple.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_ViRipple.Location = new System.Drawing.Point(167, 210);
            this.radTextBox_AI_ViRipple.Name = "radTextBox_AI_ViRipple";
            this.radTextBox_AI_ViRipple.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_ViRipple.TabIndex = 25;
            this.radTextBox_AI_ViRipple.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            // 
            // radTextBox_AI_VoRipple
            // 
            this.radTextBox_AI_VoRipple.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_VoRipple.Location = new System.Drawing.Point(167, 183);
            this.radTextBox_AI_VoRipple.Name = "radTextBox_AI_VoRipple";
            this.radTextBox_AI_VoRipple.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_VoRipple.TabIndex = 22;
            this.radTextBox_AI_VoRipple.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            // 
            // radLabel58
            // 
            this.radLabel58.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel58.Location = new System.Drawing.Point(11, 215);
            this.radLabel58.Name = "radLabel58";
            this.radLabel58.Size = new System.Drawing.Size(142, 20);
            this.radLabel58.TabIndex = 24;
            this.radLabel58.TabStop = false;
            this.radLabel58.Text = "Vin Ripple (1 - 1000 mV): ";
            // 
            // radLabel56
            // 
            this.radLabel56.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel56.Location = new System.Drawing.Point(11, 188);
            this.radLabel56.Name = "radLabel56";
            this.radLabel56.Size = new System.Drawing.Size(139, 20);
            this.radLabel56.TabIndex = 21;
            this.radLabel56.TabStop = false;
            this.radLabel56.Text = "Vo Ripple (1 - 1000 mV): ";
            // 
            // radTextBox_AI_IoutCurrentLimit
            // 
            this.radTextBox_AI_IoutCurrentLimit.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_IoutCurrentLimit.Location = new System.Drawing.Point(167, 156);
            this.radTextBox_AI_IoutCurrentLimit.Name = "radTextBox_AI_IoutCurrentLimit";
            this.radTextBox_AI_IoutCurrentLimit.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_IoutCurrentLimit.TabIndex = 19;
            this.radTextBox_AI_IoutCurrentLimit.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            // 
            // radLabel55
            // 
            this.radLabel55.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel55.Location = new System.Drawing.Point(11, 161);
            this.radLabel55.Name = "radLabel55";
            this.radLabel55.Size = new System.Drawing.Size(126, 20);
            this.radLabel55.TabIndex = 18;
            this.radLabel55.TabStop = false;
            this.radLabel55.Text = "Iout Current Limit (A): ";
            // 
            // radTextBox_AI_IoutMin
            // 
            this.radTextBox_AI_IoutMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_IoutMin.Location = new System.Drawing.Point(167, 129);
            this.radTextBox_AI_IoutMin.Name = "radTextBox_AI_IoutMin";
            this.radTextBox_AI_IoutMin.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_IoutMin.TabIndex = 16;
            this.radTextBox_AI_IoutMin.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            // 
            // radTextBox_AI_IoutMax
            // 
            this.radTextBox_AI_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_IoutMax.Location = new System.Drawing.Point(167, 102);
            this.radTextBox_AI_IoutMax.Name = "radTextBox_AI_IoutMax";
            this.radTextBox_AI_IoutMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_IoutMax.TabIndex = 13;
            // 
            // radLabel54
            // 
            this.radLabel54.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel54.Location = new System.Drawing.Point(11, 134);
            this.radLabel54.Name = "radLabel54";
            this.radLabel54.Size = new System.Drawing.Size(76, 20);
            this.radLabel54.TabIndex = 15;
            this.radLabel54.TabStop = false;
            this.radLabel54.Text = "Iout Min (A): ";
            // 
            // radLabel41
            // 
            this.radLabel41.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel41.Location = new System.Drawing.Point(11, 107);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(78, 20);
            this.radLabel41.TabIndex = 12;
            this.radLabel41.TabStop = false;
            this.radLabel41.Text = "Iout Max (A): ";
            // 
            // radTextBox_AI_Vout
            // 
            this.radTextBox_AI_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_Vout.Location = new System.Drawing.Point(167, 75);
            this.radTextBox_AI_Vout.Name = "radTextBox_AI_Vout";
            this.radTextBox_AI_Vout.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_Vout.TabIndex = 10;
            // 
            // radLabel38
            // 
            this.radLabel38.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel38.Location = new System.Drawing.Point(11, 80);
            this.radLabel38.Name = "radLabel38";
            this.radLabel38.Size = new System.Drawing.Size(55, 20);
            this.radLabel38.TabIndex = 9;
            this.radLabel38.TabStop = false;
            this.radLabel38.Text = "Vout (V):";
            // 
            // radTextBox_AI_VinMax
            // 
            this.radTextBox_AI_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_VinMax.Location = new System.Drawing.Point(167, 48);
            this.radTextBox_AI_VinMax.Name = "radTextBox_AI_VinMax";
            this.radTextBox_AI_VinMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_VinMax.TabIndex = 7;
            // 
            // radTextBox_AI_VinMin
            // 
            this.radTextBox_AI_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_VinMin.Location = new System.Drawing.Point(167, 21);
            this.radTextBox_AI_VinMin.Name = "radTextBox_AI_VinMin";
            this.radTextBox_AI_VinMin.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_VinMin.TabIndex = 4;
            // 
            // radLabel37
            // 
            this.radLabel37.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel37.Location = new System.Drawing.Point(11, 53);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(74, 20);
            this.radLabel37.TabIndex = 6;
            this.radLabel37.TabStop = false;
            this.radLabel37.Text = "Vin Max (V):";
            // 
            // radLabel35
            // 
            this.radLabel35.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel35.Location = new System.Drawing.Point(11, 26);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(71, 20);
            this.radLabel35.TabIndex = 3;
            this.radLabel35.TabStop = false;
            this.radLabel35.Text = "Vin Min (V):";
            // 
            // radLabel32
            // 
            this.radLabel32.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel32.Location = new System.Drawing.Point(8, 30);
            this.radLabel32.Name = "radLabel32";
            this.radLabel32.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel32.Size = new System.Drawing.Size(144, 20);
            this.radLabel32.TabIndex = 36;
            this.radLabel32.TabStop = false;
            this.radLabel32.Text = "Enter design parameters:";
            // 
            // radButton_AI_DesignNow
            // 
            this.radButton_AI_DesignNow.Location = new System.Drawing.Point(809, 507);
            this.radButton_AI_DesignNow.Name = "radButton_AI_DesignNow";
            this.radButton_AI_DesignNow.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radButton_AI_DesignNow.Size = new System.Drawing.Size(100, 27);
            this.radButton_AI_DesignNow.TabIndex = 35;
            this.radButton_AI_DesignNow.Text = "Design Now";
            this.radButton_AI_DesignNow.ThemeName = "Telerik_NDW";
            this.radButton_AI_DesignNow.Click += new System.EventHandler(this.radButton_AI_DesignNow_Click);
            // 
            // radLabel112
            // 
            this.radLabel112.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel112.Location = new System.Drawing.Point(349, 30);
            this.radLabel112.Name = "radLabel112";
            this.radLabel112.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel112.Size = new System.Drawing.Size(215, 20);
            this.radLabel112.TabIndex = 34;
            this.radLabel112.TabStop = false;
            this.radLabel112.Text = "Select a device and click \'Design Now\':";
            // 
            // radButton_AI_ClearGridFilters
            // 
            this.radButton_AI_ClearGridFilters.Location = new System.Drawing.Point(349, 59);
            this.radButton_AI_ClearGridFilters.Name = "radButton_AI_ClearGridFilters";
            this.radButton_AI_ClearGridFilters.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radButton_AI_ClearGridFilters.Size = new System.Drawing.Size(139, 27);
            this.radButton_AI_ClearGridFilters.TabIndex = 9;
            this.radButton_AI_ClearGridFilters.Text = "Clear Grid Filters";
            this.radButton_AI_ClearGridFilters.ThemeName = "Telerik_NDW";
            this.radButton_AI_ClearGridFilters.Click += new System.EventHandler(this.radButton_AI_ClearGridFilters_Click);
            // 
            // radLabel36
            // 
            this.radLabel36.Location = new System.Drawing.Point(349, 5);
            this.radLabel36.Name = "radLabel36";
            this.radLabel36.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel36.Size = new System.Drawing.Size(42, 16);
            this.radLabel36.TabIndex = 8;
            this.radLabel36.TabStop = false;
            this.radLabel36.Text = "Step 2.";
            // 
            // radButton_AI_FindDevices
            // 
            this.radButton_AI_FindDevices.Location = new System.Drawing.Point(237, 507);
            this.radButton_AI_FindDevices.Name = "radButton_AI_FindDevices";
            this.radButton_AI_FindDevices.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radButton_AI_FindDevices.Size = new System.Drawing.Size(100, 27);
            this.radButton_AI_FindDevices.TabIndex = 6;
            this.radButton_AI_FindDevices.Text = "Find Devices";
            this.radButton_AI_FindDevices.ThemeName = "Telerik_NDW";
            this.radButton_AI_FindDevices.Click += new System.EventHandler(this.radButton_AI_FindDevices_Click);
            // 
            // radLabel28
            // 
            this.radLabel28.Location = new System.Drawing.Point(8, 5);
            this.radLabel28.Name = "radLabel28";
            this.radLabel28.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel28.Size = new System.Drawing.Size(42, 16);
            this.radLabel28.TabIndex = 0;
            this.radLabel28.TabStop = false;
            this.radLabel28.Text = "Step 1.";
            // 
            // radGridView_AI
            // 
            this.radGridView_AI.AutoSizeRows = true;
            this.radGridView_AI.BackColor = System.Drawing.Color.Transparent;
            this.radGridView_AI.Controls.Add(this.radLabel_AI_NoData);
            this.radGridView_AI.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView_AI.DataMember = "ControllerView";
            this.radGridView_AI.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radGridView_AI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radGridView_AI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView_AI.Location = new System.Drawing.Point(349, 93);
            this.radGridView_AI.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radGridView_AI.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radGridView_AI.MasterGridViewTemplate.AllowEditRow = false;
            this.radGridView_AI.MasterGridViewTemplate.AutoGenerateColumns = false;
            this.radGridView_AI.MasterGridViewTemplate.Caption = "ControllerView";
        }
    }
}
