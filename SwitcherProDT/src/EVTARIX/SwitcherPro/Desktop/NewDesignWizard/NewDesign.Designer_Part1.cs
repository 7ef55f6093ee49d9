/*
 * Creates the four-tab new-design wizard's controls; InitializeComponentPart2 to Part7 finish the
 * setup.
 */
using System;
using System.ComponentModel;

using System.Collections.Generic;

using Telerik.WinControls.UI;
using Telerik.WinControls.Data;



using EVTARIX.SwitcherPro.DataSets;


using MelviDor.Desktop;

namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    partial class NewDesign
	{

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radTabStrip_NewDesignWizard = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem_SimpleInputs = new Telerik.WinControls.UI.TabItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel_SI = new System.Windows.Forms.Panel();
            this.radLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_SI_DesignName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_SI_VinMin = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_SI_VinMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel_SI_IoutMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_SI_Vout = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_SI_VinMax = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_SI_Vout = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel_SI_VinMin = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_SI_IoutMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radButton_SI_DesignNow = new Telerik.WinControls.UI.RadButton();
            this.radGridView_SI_ChooseDevice = new Telerik.WinControls.UI.RadGridView();
            this.radLabel_SI_NoData = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.label25 = new System.Windows.Forms.Label();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radButton_SI_FindDevices = new Telerik.WinControls.UI.RadButton();
            this.tabItem_AdvancedInputs = new Telerik.WinControls.UI.TabItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radButton_AI_ClearAll = new Telerik.WinControls.UI.RadButton();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_DesignName = new Telerik.WinControls.UI.RadTextBox();
            this.panel_AI = new System.Windows.Forms.Panel();
            this.radLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_DCMThreshold = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_HeightMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_WorstCaseTransientStep = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_TransientStepVoltageMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_PhaseMargin = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_GainMargin = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_SoftStartTime = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_FrequencySwitching = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_ViRipple = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_VoRipple = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_IoutCurrentLimit = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_IoutMin = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_IoutMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_Vout = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_VinMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_AI_VinMin = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_HeightMax = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBox_AI_UseShieldedInductorOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBox_AI_DCMThreshold = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBox_AI_SurfaceMountOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel110 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel109 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel111 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel108 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_WorstCaseTransientStep = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel107 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_TransientStepVoltageMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel106 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_PhaseMargin = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox_AI_GainMargin = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel99 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel98 = new Telerik.WinControls.UI.RadLabel();
            this.radCheckBox_AI_InternalUVLOonly = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBox_AI_SoftStartTime = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel97 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel96 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel95 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel94 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel93 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel92 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel91 = new Telerik.WinControls.UI.RadLabel();
            this.radCheckBox_AI_InternalSoftStartOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel90 = new Telerik.WinControls.UI.RadLabel();
            this.radComboBox_AI_DesignPriority = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem3 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radLabel89 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_FrequencySwitching = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel88 = new Telerik.WinControls.UI.RadLabel();
            this.radCheckBox_AI_SynchronousSwitchingOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel75 = new Telerik.WinControls.UI.RadLabel();
            this.radComboBox_AI_ApplicationType = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem13 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem14 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem15 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem16 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem17 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem18 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem19 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem8 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem9 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBox_AI_OutputCapacitorType = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem7 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem10 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem11 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem12 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radLabel74 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel73 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_ViRipple = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox_AI_VoRipple = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel58 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel56 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_IoutCurrentLimit = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel55 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_IoutMin = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox_AI_IoutMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel54 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_Vout = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel38 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_AI_VinMax = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox_AI_VinMin = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel32 = new Telerik.WinControls.UI.RadLabel();
            this.radButton_AI_DesignNow = new Telerik.WinControls.UI.RadButton();
            this.radLabel112 = new Telerik.WinControls.UI.RadLabel();
            this.radButton_AI_ClearGridFilters = new Telerik.WinControls.UI.RadButton();
            this.radLabel36 = new Telerik.WinControls.UI.RadLabel();
            this.radButton_AI_FindDevices = new Telerik.WinControls.UI.RadButton();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.radGridView_AI = new Telerik.WinControls.UI.RadGridView();
            this.radLabel_AI_NoData = new Telerik.WinControls.UI.RadLabel();
            this.tabItem_PartNumber = new Telerik.WinControls.UI.TabItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel_PN_Output2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMode = new System.Windows.Forms.Panel();
            this.radLabel_PN_Mode = new Telerik.WinControls.UI.RadLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radRadioButton_PN_DualPhase = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_PN_DualOutPut = new Telerik.WinControls.UI.RadRadioButton();
            this.panel_PN_Input = new System.Windows.Forms.Panel();
            this.radButton_PN_TM = new System.Windows.Forms.Button();
            this.radLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_PN_TM = new System.Windows.Forms.TextBox();
            this.radLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_VinMaxRange = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_VinMinRange = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_VinMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_VinMin = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_PN_VinMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel62 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_PN_VinMin = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel100 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_Input = new Telerik.WinControls.UI.RadLabel();
            this.panel_PN_Output = new System.Windows.Forms.Panel();
            this.radLabel59 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel57 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_IoutRange = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_VoutRange = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_IoutMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_Vout = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_PN_IoutMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel103 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_PN_Vout = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel102 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_Output = new Telerik.WinControls.UI.RadLabel();
            this.panel_PN_Output2b = new System.Windows.Forms.Panel();
            this.radLabel61 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel60 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_IoutMax2 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_PN_IoutMax2 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel_PN_Iout2Range = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_IoutMax2b = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_Vout2 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_PN_Vout2 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel_PN_Vout2Range = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_Vout2b = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_PN_Output2a = new Telerik.WinControls.UI.RadLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radLabel_PN_SwitchingType = new Telerik.WinControls.UI.RadLabel();
            this.panel_PN_Sync = new System.Windows.Forms.Panel();
            this.radRadioButton_PN_Synchronous = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_PN_NonSynchronous = new Telerik.WinControls.UI.RadRadioButton();
            this.lbl_PN_SyncInfo = new System.Windows.Forms.Label();
            this.radTextBox_PN_DesignName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.radButton_PN_DesignNow = new Telerik.WinControls.UI.RadButton();
            this.radGridView_PN_ChooseDevice = new Telerik.WinControls.UI.RadGridView();
            this.radLabel_PN_NoData = new Telerik.WinControls.UI.RadLabel();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.tabItem_EVMDesign = new Telerik.WinControls.UI.TabItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel_ED_Input = new System.Windows.Forms.Panel();
            this.radLabel_ED_VinMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_ED_VinMin = new Telerik.WinControls.UI.RadLabel();
            this.radLabel64 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel65 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel66 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel67 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel68 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel69 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox16 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel70 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel71 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox17 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel72 = new Telerik.WinControls.UI.RadLabel();
            this.panel_ED_Output2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_ED_Output2b = new System.Windows.Forms.Panel();
            this.radLabel_ED_IoutMax2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_ED_IoutMax2b = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_ED_Vout2b = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_ED_Vout2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_ED_Output2a = new Telerik.WinControls.UI.RadLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_ED_Output = new System.Windows.Forms.Panel();
            this.radLabel_ED_IoutMax = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_ED_Vout = new Telerik.WinControls.UI.RadLabel();
            this.radLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel40 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel_ED_Output = new Telerik.WinControls.UI.RadLabel();
            this.radLabel48 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel49 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel50 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox10 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel51 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel52 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox11 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel53 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_ED_DesignName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel77 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.radButton_ED_CopyDesign = new Telerik.WinControls.UI.RadButton();
            this.radGridView_ED_ChooseDesign = new Telerik.WinControls.UI.RadGridView();
            this.radLabel83 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel84 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel85 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel86 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel87 = new Telerik.WinControls.UI.RadLabel();
            this.linkLabel_AI = new System.Windows.Forms.LinkLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.radTextBox3 = new Telerik.WinControls.UI.RadTextBox();
            this.radThemeManagerGrid = new Telerik.WinControls.RadThemeManager();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.radLabel_PN_DevicePartNumber = new Telerik.WinControls.UI.RadLabel();
            this.controllerDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.designDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip_NewDesignWizard)).BeginInit();
            this.radTabStrip_NewDesignWizard.SuspendLayout();
            this.tabItem_SimpleInputs.ContentPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel_SI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_SI_DesignName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_SI_VinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_SI_VinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_SI_IoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_SI_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_SI_VinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_SI_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_SI_VinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_SI_IoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_SI_DesignNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_SI_ChooseDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_SI_ChooseDevice.MasterGridViewTemplate)).BeginInit();
            this.radGridView_SI_ChooseDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_SI_NoData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_SI_FindDevices)).BeginInit();
            this.tabItem_AdvancedInputs.ContentPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_AI_ClearAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_DesignName)).BeginInit();
            this.panel_AI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_DCMThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_HeightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_WorstCaseTransientStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_TransientStepVoltageMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_PhaseMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_GainMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_SoftStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_FrequencySwitching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_ViRipple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_VoRipple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_IoutCurrentLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_IoutMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_IoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_VinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_VinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_HeightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_AI_UseShieldedInductorOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_DCMThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_AI_SurfaceMountOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_WorstCaseTransientStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_TransientStepVoltageMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_PhaseMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_GainMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_AI_InternalUVLOonly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_SoftStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_AI_InternalSoftStartOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox_AI_DesignPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_FrequencySwitching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_AI_SynchronousSwitchingOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox_AI_ApplicationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox_AI_OutputCapacitorType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_ViRipple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_VoRipple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_IoutCurrentLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_IoutMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_IoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_VinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_AI_VinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_AI_DesignNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_AI_ClearGridFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_AI_FindDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_AI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_AI.MasterGridViewTemplate)).BeginInit();
            this.radGridView_AI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_AI_NoData)).BeginInit();
            this.tabItem_PartNumber.ContentPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_PN_Output2.SuspendLayout();
            this.panelMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Mode)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_PN_DualPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_PN_DualOutPut)).BeginInit();
            this.panel_PN_Input.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_VinMaxRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_VinMinRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_VinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_VinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_PN_VinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_PN_VinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Input)).BeginInit();
            this.panel_PN_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_IoutRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_VoutRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_IoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_PN_IoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_PN_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Output)).BeginInit();
            this.panel_PN_Output2b.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_IoutMax2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_PN_IoutMax2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Iout2Range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_IoutMax2b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Vout2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_PN_Vout2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Vout2Range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Vout2b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_Output2a)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_SwitchingType)).BeginInit();
            this.panel_PN_Sync.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_PN_Synchronous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_PN_NonSynchronous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_PN_DesignName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_PN_DesignNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_PN_ChooseDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_PN_ChooseDevice.MasterGridViewTemplate)).BeginInit();
            this.radGridView_PN_ChooseDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_NoData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            this.tabItem_EVMDesign.ContentPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_ED_Input.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_VinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_VinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel66)).BeginInit();
            this.radLabel66.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel72)).BeginInit();
            this.panel_ED_Output2.SuspendLayout();
            this.panel_ED_Output2b.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_IoutMax2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_IoutMax2b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_Vout2b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_Vout2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_Output2a)).BeginInit();
            this.panel_ED_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_IoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_ED_Output)).BeginInit();
            this.radLabel_ED_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_ED_DesignName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_ED_CopyDesign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_ED_ChooseDesign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView_ED_ChooseDesign.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_PN_DevicePartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controllerDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.designDataSetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip_NewDesignWizard
            // 
            this.radTabStrip_NewDesignWizard.BackColor = System.Drawing.Color.Transparent;
            this.radTabStrip_NewDesignWizard.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem_SimpleInputs,
            this.tabItem_AdvancedInputs,
            this.tabItem_PartNumber,
            this.tabItem_EVMDesign});
            this.radTabStrip_NewDesignWizard.ItemsOffset = 5;
            this.radTabStrip_NewDesignWizard.Location = new System.Drawing.Point(10, 12);
            this.radTabStrip_NewDesignWizard.Name = "radTabStrip_NewDesignWizard";
            this.radTabStrip_NewDesignWizard.ScrollOffsetStep = 5;
            this.radTabStrip_NewDesignWizard.Size = new System.Drawing.Size(921, 573);
            this.radTabStrip_NewDesignWizard.TabIndex = 0;
            this.radTabStrip_NewDesignWizard.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightFar;
            this.radTabStrip_NewDesignWizard.Text = "radTabStrip1";
            this.radTabStrip_NewDesignWizard.ThemeName = "Telerik_NDW";

            this.tabItem_SimpleInputs.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem_SimpleInputs.BackColor = System.Drawing.Color.Empty;
            this.tabItem_SimpleInputs.CanFocus = true;
            this.tabItem_SimpleInputs.Class = "TabItem";
            // 
            // tabItem_SimpleInputs.ContentPanel
            // 
            this.tabItem_SimpleInputs.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem_SimpleInputs.ContentPanel.CausesValidation = true;
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.groupBox3);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.radButton_SI_DesignNow);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.radGridView_SI_ChooseDevice);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.radLabel14);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.radLabel13);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.label25);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.radLabel4);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.radLabel1);
            this.tabItem_SimpleInputs.ContentPanel.Controls.Add(this.radButton_SI_FindDevices);
            this.tabItem_SimpleInputs.ContentPanel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabItem_SimpleInputs.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem_SimpleInputs.ForeColor = System.Drawing.Color.Empty;
            this.tabItem_SimpleInputs.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_toolbar_new_design_simple;
            this.tabItem_SimpleInputs.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem_SimpleInputs.Name = "tabItem_SimpleInputs";
            this.tabItem_SimpleInputs.StretchHorizontally = false;
            this.tabItem_SimpleInputs.Text = "Simple Inputs";
            this.tabItem_SimpleInputs.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem_SimpleInputs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem_SimpleInputs.Click += new System.EventHandler(this.tabItem_SimpleInputs_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.groupBox3.Controls.Add(this.panel_SI);
            this.groupBox3.Location = new System.Drawing.Point(8, 45);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(247, 456);
            this.groupBox3.TabIndex = 83;
            this.groupBox3.TabStop = false;
            // 
            // panel_SI
            // 
            this.panel_SI.Controls.Add(this.radLabel26);
            this.panel_SI.Controls.Add(this.radTextBox_SI_DesignName);
            this.panel_SI.Controls.Add(this.radLabel27);
            this.panel_SI.Controls.Add(this.radLabel2);
            this.panel_SI.Controls.Add(this.radLabel3);
            this.panel_SI.Controls.Add(this.radLabel5);
            this.panel_SI.Controls.Add(this.radTextBox_SI_VinMin);
            this.panel_SI.Controls.Add(this.radLabel6);
            this.panel_SI.Controls.Add(this.radLabel8);
            this.panel_SI.Controls.Add(this.radTextBox_SI_VinMax);
            this.panel_SI.Controls.Add(this.radLabel_SI_IoutMax);
            this.panel_SI.Controls.Add(this.radLabel7);
            this.panel_SI.Controls.Add(this.radLabel_SI_Vout);
            this.panel_SI.Controls.Add(this.radLabel10);
            this.panel_SI.Controls.Add(this.radLabel_SI_VinMax);
            this.panel_SI.Controls.Add(this.radTextBox_SI_Vout);
            this.panel_SI.Controls.Add(this.radLabel_SI_VinMin);
            this.panel_SI.Controls.Add(this.radLabel9);
            this.panel_SI.Controls.Add(this.radLabel12);
            this.panel_SI.Controls.Add(this.radTextBox_SI_IoutMax);
            this.panel_SI.Controls.Add(this.radLabel11);
            this.panel_SI.Location = new System.Drawing.Point(6, 25);
            this.panel_SI.Name = "panel_SI";
            this.panel_SI.Size = new System.Drawing.Size(235, 321);
            this.panel_SI.TabIndex = 0;
            // 
            // radLabel26
            // 
            this.radLabel26.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radLabel26.ForeColor = System.Drawing.Color.Red;
            this.radLabel26.Location = new System.Drawing.Point(3, 255);
            this.radLabel26.Name = "radLabel26";
            this.radLabel26.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel26.Size = new System.Drawing.Size(142, 20);
            this.radLabel26.TabIndex = 83;
            this.radLabel26.TabStop = false;
            this.radLabel26.Text = "* indicates required field";
            // 
            // radTextBox_SI_DesignName
            // 
            this.radTextBox_SI_DesignName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radTextBox_SI_DesignName.Location = new System.Drawing.Point(3, 30);
            this.radTextBox_SI_DesignName.Name = "radTextBox_SI_DesignName";
            this.radTextBox_SI_DesignName.Size = new System.Drawing.Size(220, 23);
            this.radTextBox_SI_DesignName.TabIndex = 1;
            // 
            // radLabel27
            // 
            this.radLabel27.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radLabel27.Location = new System.Drawing.Point(3, 6);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(82, 20);
            this.radLabel27.TabIndex = 30;
            this.radLabel27.TabStop = false;
            this.radLabel27.Text = "Design Name: ";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(3, 60);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(31, 16);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.TabStop = false;
            this.radLabel2.Text = "Input ";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(3, 165);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(40, 16);
            this.radLabel3.TabIndex = 11;
            this.radLabel3.TabStop = false;
            this.radLabel3.Text = "Output ";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radLabel5.Location = new System.Drawing.Point(3, 92);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(71, 20);
            this.radLabel5.TabIndex = 3;
            this.radLabel5.TabStop = false;
            this.radLabel5.Text = "Vin Min (V):";
            // 
            // radTextBox_SI_VinMin
            // 
            this.radTextBox_SI_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radTextBox_SI_VinMin.Location = new System.Drawing.Point(90, 90);
            this.radTextBox_SI_VinMin.Name = "radTextBox_SI_VinMin";
            this.radTextBox_SI_VinMin.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_SI_VinMin.TabIndex = 4;
            this.radTextBox_SI_VinMin.TextChanged += new System.EventHandler(this.EntryChanged_SI);
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radLabel6.ForeColor = System.Drawing.Color.Red;
            this.radLabel6.Location = new System.Drawing.Point(152, 94);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel6.Size = new System.Drawing.Size(14, 20);
            this.radLabel6.TabIndex = 5;
            this.radLabel6.TabStop = false;
            this.radLabel6.Text = "*";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radLabel8.Location = new System.Drawing.Point(3, 122);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(74, 20);
            this.radLabel8.TabIndex = 7;
            this.radLabel8.TabStop = false;
            this.radLabel8.Text = "Vin Max (V):";
            // 
            // radTextBox_SI_VinMax
            // 
            this.radTextBox_SI_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radTextBox_SI_VinMax.Location = new System.Drawing.Point(90, 120);
            this.radTextBox_SI_VinMax.Name = "radTextBox_SI_VinMax";
            this.radTextBox_SI_VinMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_SI_VinMax.TabIndex = 8;
            this.radTextBox_SI_VinMax.TextChanged += new System.EventHandler(this.EntryChanged_SI);
            // 
            // radLabel_SI_IoutMax
            // 
            this.radLabel_SI_IoutMax.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_SI_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radLabel_SI_IoutMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_IoutMax.Location = new System.Drawing.Point(170, 224);
            this.radLabel_SI_IoutMax.Name = "radLabel_SI_IoutMax";
            this.radLabel_SI_IoutMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_IoutMax.Size = new System.Drawing.Size(62, 20);
            this.radLabel_SI_IoutMax.TabIndex = 19;
            this.radLabel_SI_IoutMax.TabStop = false;
            this.radLabel_SI_IoutMax.Text = "Required!";
            this.radLabel_SI_IoutMax.Visible = false;
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radLabel7.ForeColor = System.Drawing.Color.Red;
            this.radLabel7.Location = new System.Drawing.Point(152, 124);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel7.Size = new System.Drawing.Size(14, 20);
            this.radLabel7.TabIndex = 9;
            this.radLabel7.TabStop = false;
            this.radLabel7.Text = "*";
            // 
            // radLabel_SI_Vout
            // 
            this.radLabel_SI_Vout.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_SI_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radLabel_SI_Vout.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_Vout.Location = new System.Drawing.Point(170, 194);
            this.radLabel_SI_Vout.Name = "radLabel_SI_Vout";
            this.radLabel_SI_Vout.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_Vout.Size = new System.Drawing.Size(62, 20);
            this.radLabel_SI_Vout.TabIndex = 15;
            this.radLabel_SI_Vout.TabStop = false;
            this.radLabel_SI_Vout.Text = "Required!";
            this.radLabel_SI_Vout.Visible = false;
            // 
            // radLabel10
            // 
            this.radLabel10.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radLabel10.Location = new System.Drawing.Point(3, 192);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(55, 20);
            this.radLabel10.TabIndex = 12;
            this.radLabel10.TabStop = false;
            this.radLabel10.Text = "Vout (V):";
            // 
            // radLabel_SI_VinMax
            // 
            this.radLabel_SI_VinMax.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_SI_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radLabel_SI_VinMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_VinMax.Location = new System.Drawing.Point(170, 124);
            this.radLabel_SI_VinMax.Name = "radLabel_SI_VinMax";
            this.radLabel_SI_VinMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_VinMax.Size = new System.Drawing.Size(62, 20);
            this.radLabel_SI_VinMax.TabIndex = 10;
            this.radLabel_SI_VinMax.TabStop = false;
            this.radLabel_SI_VinMax.Text = "Required!";
            this.radLabel_SI_VinMax.Visible = false;
            // 
            // radTextBox_SI_Vout
            // 
            this.radTextBox_SI_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radTextBox_SI_Vout.Location = new System.Drawing.Point(90, 190);
            this.radTextBox_SI_Vout.Name = "radTextBox_SI_Vout";
            this.radTextBox_SI_Vout.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_SI_Vout.TabIndex = 13;
            this.radTextBox_SI_Vout.TextChanged += new System.EventHandler(this.EntryChanged_SI);
            // 
            // radLabel_SI_VinMin
            // 
            this.radLabel_SI_VinMin.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_SI_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.radLabel_SI_VinMin.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_VinMin.Location = new System.Drawing.Point(170, 94);
            this.radLabel_SI_VinMin.Name = "radLabel_SI_VinMin";
            this.radLabel_SI_VinMin.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_SI_VinMin.Size = new System.Drawing.Size(62, 20);
            this.radLabel_SI_VinMin.TabIndex = 6;
            this.radLabel_SI_VinMin.TabStop = false;
            this.radLabel_SI_VinMin.Text = "Required!";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();

        }
    }
}
