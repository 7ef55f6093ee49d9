namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
	public partial class AddComponentsForm : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddComponentsForm));
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.lblCategoryType = new System.Windows.Forms.Label();
			this.wizard_AddComponents = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.Wizard();
			this.wizardPage_MosFETExtended = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
			this.label49 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_DeadTime = new EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControl();
			this.label37 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_FallTime = new EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControl();
			this.label46 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_125To25 = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label45 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_GM = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label44 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_RRQ = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label52 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_GateQ = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label51 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_Cap = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label50 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_BuitInGateR = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label55 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_MaxPower = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label54 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_SwitchCharge = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.WizardPage_Diode = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.grpBoxAddDiode = new System.Windows.Forms.GroupBox();
			this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.txtBoxDiode_Count = new EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControl();
			this.txtBoxDiode_SwitchTime = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxDiode_BreakDownVoltage = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxDiode_LkgCurrent = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxDiode_FwdCurrent = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxDiode_FVatFullCurrent = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxDiode_FVat0Current = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label75 = new System.Windows.Forms.Label();
			this.lblReqFieldDiode = new System.Windows.Forms.Label();
			this.lblDiode_Type = new System.Windows.Forms.Label();
			this.cboBoxDiode_Types = new System.Windows.Forms.ComboBox();
			this.label68 = new System.Windows.Forms.Label();
			this.txtBoxDiode__Description = new System.Windows.Forms.TextBox();
			this.lblDiode_NumOfCh = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.txtBoxDiode_Name = new System.Windows.Forms.TextBox();
			this.label62 = new System.Windows.Forms.Label();
			this.lblDiode_BrkDownVoltage = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.lblDiode_CRating = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.WizardPage_MosFet = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.grpBoxAddMosFET = new System.Windows.Forms.GroupBox();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.txtBoxMosFET_NumChannel = new EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControl();
			this.lblMosFET_Type = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdoBtnMosFETPtype = new System.Windows.Forms.RadioButton();
			this.rdoBtnMosFETNtype = new System.Windows.Forms.RadioButton();
			this.txtBoxMosFET_VRating = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxMosFET_IRating = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxMosFET_Rat10 = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxMosFET_Rat4Point5 = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxMosFET_Rat2Point5 = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxMosFET_ThresholdVolt = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxMosFET_JuncAmbi = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxMosFET_JuncCase = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label74 = new System.Windows.Forms.Label();
			this.lblReqFieldMosFET = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.lblMosFET_NumOfCh = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_Description = new System.Windows.Forms.TextBox();
			this.lblMosFET_CRating = new System.Windows.Forms.Label();
			this.lblMosFET_VRating = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.txtBoxMosFET_Name = new System.Windows.Forms.TextBox();
			this.WizardPage_Inductor = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.grpBoxAddInductor = new System.Windows.Forms.GroupBox();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.txtBoxInductor_DCR = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxInductor_SAT = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxInductor_RMS = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxInductor_Value = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label73 = new System.Windows.Forms.Label();
			this.lblReqFieldInductor = new System.Windows.Forms.Label();
			this.lblInductor_RMS = new System.Windows.Forms.Label();
			this.lblInductor_SAT = new System.Windows.Forms.Label();
			this.lblInductor_DCR = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.txtBoxInductor_Description = new System.Windows.Forms.TextBox();
			this.lblInductor_Value = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.txtBoxInductor_Name = new System.Windows.Forms.TextBox();
			this.WizardPage_Capacitor = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.grpBoxAddCap = new System.Windows.Forms.GroupBox();
			this.cboBoxCap_Tolerance = new EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControl();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.txtBoxCap_CurrentRating = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxCap_VoltRating = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxCap_MaxESR = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxCap_ESL = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxCap_Value = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label72 = new System.Windows.Forms.Label();
			this.lblReqFieldCapacitor = new System.Windows.Forms.Label();
			this.txtBoxCap_Description = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.lblCap_VoltageRating = new System.Windows.Forms.Label();
			this.lblCap_ESR = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.lblCap_Type = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lblCap_Value = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.cboBoxCap_Type = new System.Windows.Forms.ComboBox();
			this.txtBoxCap_Name = new System.Windows.Forms.TextBox();
			this.WizardPage_Package = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rdoBtnSelectPkg = new System.Windows.Forms.RadioButton();
			this.rdoBtnAddPkg = new System.Windows.Forms.RadioButton();
			this.panelSelectPkg = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.lblSelectPkgerror = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cboBoxSelectPackage_Package = new System.Windows.Forms.ComboBox();
			this.label76 = new System.Windows.Forms.Label();
			this.panelAddPkg = new System.Windows.Forms.Panel();
			this.txtBoxAddPackage_Height = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxAddPackage_Area = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.radLabel32 = new Telerik.WinControls.UI.RadLabel();
			this.txtBoxAddPackage_PinCount = new EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControl();
			this.txtBoxAddPackage_Name = new System.Windows.Forms.TextBox();
			this.label77 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtBoxAddPackage_Width = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label9 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtBoxAddPackage_Length = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label11 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.cboBoxSelectPackage_Region = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblReqFieldPackage = new System.Windows.Forms.Label();
			this.cboBoxSelectPackage_MountType = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.txtBoxAddPackage_TemperatureMin = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxAddPackage_Loss = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.txtBoxAddPackage_TemperatureMax = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.wizardPage_Manufacturer = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panelAddMfr = new System.Windows.Forms.Panel();
			this.txtBoxAddManufacturer_url = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblReqFieldManufacturer = new System.Windows.Forms.Label();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.txtBoxAddManufacturer_Email = new System.Windows.Forms.TextBox();
			this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtBoxAddManufacturer_Name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panelSelectMfr = new System.Windows.Forms.Panel();
			this.label18 = new System.Windows.Forms.Label();
			this.lblAddManufacturerError = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.cboBoxSelectManufacturer = new System.Windows.Forms.ComboBox();
			this.rdoBtnAddMfr = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.rdoBtnSelectMfr = new System.Windows.Forms.RadioButton();
			this.wizardPage_Finish = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblFinish_Property4 = new System.Windows.Forms.Label();
			this.lblProperties = new System.Windows.Forms.Label();
			this.lblProperty4 = new System.Windows.Forms.Label();
			this.label79 = new System.Windows.Forms.Label();
			this.lblFinish_Property3 = new System.Windows.Forms.Label();
			this.lblFinish_PartName = new System.Windows.Forms.Label();
			this.lblProperty3 = new System.Windows.Forms.Label();
			this.lblProperty1 = new System.Windows.Forms.Label();
			this.lblFinish_Property2 = new System.Windows.Forms.Label();
			this.lblFinish_Property1 = new System.Windows.Forms.Label();
			this.lblProperty2 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblFinishPkg_PinCount = new System.Windows.Forms.Label();
			this.label88 = new System.Windows.Forms.Label();
			this.label84 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.lblFinishPkg_Height = new System.Windows.Forms.Label();
			this.lblFinish_PkgName = new System.Windows.Forms.Label();
			this.label82 = new System.Windows.Forms.Label();
			this.lblFinishPkg_Area = new System.Windows.Forms.Label();
			this.label81 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label53 = new System.Windows.Forms.Label();
			this.label89 = new System.Windows.Forms.Label();
			this.lblFinish_MfrName = new System.Windows.Forms.Label();
			this.lblFinishSummary = new System.Windows.Forms.Label();
			this.wizardPageDiodeExtended = new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
			this.label58 = new System.Windows.Forms.Label();
			this.txtBoxDiode_JunctCap = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label61 = new System.Windows.Forms.Label();
			this.txtBoxDiode_RRQ = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label60 = new System.Windows.Forms.Label();
			this.txtBoxDiode_PwrLossMax = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label59 = new System.Windows.Forms.Label();
			this.txtBoxDiode_Rjc = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.label57 = new System.Windows.Forms.Label();
			this.txtBoxDiode_Rja = new EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControl();
			this.panel2.SuspendLayout();
			this.wizard_AddComponents.SuspendLayout();
			this.wizardPage_MosFETExtended.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
			this.WizardPage_Diode.SuspendLayout();
			this.grpBoxAddDiode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
			this.WizardPage_MosFet.SuspendLayout();
			this.grpBoxAddMosFET.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			this.panel1.SuspendLayout();
			this.WizardPage_Inductor.SuspendLayout();
			this.grpBoxAddInductor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			this.WizardPage_Capacitor.SuspendLayout();
			this.grpBoxAddCap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			this.WizardPage_Package.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panelSelectPkg.SuspendLayout();
			this.panelAddPkg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel32)).BeginInit();
			this.wizardPage_Manufacturer.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panelAddMfr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
			this.panelSelectMfr.SuspendLayout();
			this.wizardPage_Finish.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.wizardPageDiodeExtended.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblNavigation);
			this.panel2.Controls.Add(this.lblCategoryType);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(740, 39);
			this.panel2.TabIndex = 3;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(130, 20);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(546, 13);
			this.lblNavigation.TabIndex = 4;
			this.lblNavigation.Text = "label80";
			// 
			// lblCategoryType
			// 
			this.lblCategoryType.AutoSize = true;
			this.lblCategoryType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCategoryType.Location = new System.Drawing.Point(28, 17);
			this.lblCategoryType.Name = "lblCategoryType";
			this.lblCategoryType.Size = new System.Drawing.Size(71, 17);
			this.lblCategoryType.TabIndex = 3;
			this.lblCategoryType.Text = "Add Part";
			// 
			// wizard_AddComponents
			// 
			this.wizard_AddComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
			this.wizard_AddComponents.Controls.Add(this.WizardPage_Diode);
			this.wizard_AddComponents.Controls.Add(this.WizardPage_MosFet);
			this.wizard_AddComponents.Controls.Add(this.WizardPage_Inductor);
			this.wizard_AddComponents.Controls.Add(this.WizardPage_Capacitor);
			this.wizard_AddComponents.Controls.Add(this.WizardPage_Package);
			this.wizard_AddComponents.Controls.Add(this.wizardPage_Manufacturer);
			this.wizard_AddComponents.Controls.Add(this.wizardPage_Finish);
			this.wizard_AddComponents.Controls.Add(this.wizardPageDiodeExtended);
			this.wizard_AddComponents.Controls.Add(this.wizardPage_MosFETExtended);
			this.wizard_AddComponents.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizard_AddComponents.Location = new System.Drawing.Point(2, 39);
			this.wizard_AddComponents.Name = "wizard_AddComponents";
			this.wizard_AddComponents.Pages.AddRange(new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.WizardPage[] {
			this.wizardPage_Manufacturer,
			this.WizardPage_Package,
			this.WizardPage_Capacitor,
			this.WizardPage_Inductor,
			this.WizardPage_MosFet,
			this.WizardPage_Diode,
			this.wizardPage_MosFETExtended,
			this.wizardPageDiodeExtended,
			this.wizardPage_Finish});
			this.wizard_AddComponents.Size = new System.Drawing.Size(725, 434);
			this.wizard_AddComponents.TabIndex = 2;
			// 
			// wizardPage_MosFETExtended
			// 
			this.wizardPage_MosFETExtended.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.wizardPage_MosFETExtended.Controls.Add(this.groupBox1);
			this.wizardPage_MosFETExtended.CustomTextForNextButton = null;
			this.wizardPage_MosFETExtended.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage_MosFETExtended.IsFinishPage = false;
			this.wizardPage_MosFETExtended.Location = new System.Drawing.Point(0, 0);
			this.wizardPage_MosFETExtended.Name = "wizardPage_MosFETExtended";
			this.wizardPage_MosFETExtended.Size = new System.Drawing.Size(725, 386);
			this.wizardPage_MosFETExtended.TabIndex = 7;
			this.wizardPage_MosFETExtended.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.WizardPageNext_MosFETExt);
			this.wizardPage_MosFETExtended.Enter += new System.EventHandler(this.wizardPage_MosFETExtended_Enter);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.groupBox1.Controls.Add(this.radLabel6);
			this.groupBox1.Controls.Add(this.label49);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_DeadTime);
			this.groupBox1.Controls.Add(this.label37);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_FallTime);
			this.groupBox1.Controls.Add(this.label46);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_125To25);
			this.groupBox1.Controls.Add(this.label45);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_GM);
			this.groupBox1.Controls.Add(this.label44);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_RRQ);
			this.groupBox1.Controls.Add(this.label52);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_GateQ);
			this.groupBox1.Controls.Add(this.label51);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_Cap);
			this.groupBox1.Controls.Add(this.label50);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_BuitInGateR);
			this.groupBox1.Controls.Add(this.label55);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_MaxPower);
			this.groupBox1.Controls.Add(this.label54);
			this.groupBox1.Controls.Add(this.txtBoxMosFET_SwitchCharge);
			this.groupBox1.Location = new System.Drawing.Point(12, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(709, 377);
			this.groupBox1.TabIndex = 70;
			this.groupBox1.TabStop = false;
			// 
			// radLabel6
			// 
			this.radLabel6.AutoSize = false;
			this.radLabel6.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel6.Location = new System.Drawing.Point(6, 12);
			this.radLabel6.Name = "radLabel6";
			this.radLabel6.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			this.radLabel6.Size = new System.Drawing.Size(153, 20);
			this.radLabel6.TabIndex = 70;
			this.radLabel6.TabStop = false;
			this.radLabel6.Text = "Add More Properties:";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label49.Location = new System.Drawing.Point(23, 66);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(104, 15);
			this.label49.TabIndex = 64;
			this.label49.Text = "Gate Charge( nC ):";
			// 
			// txtBoxMosFET_DeadTime
			// 
			this.txtBoxMosFET_DeadTime.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_DeadTime.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControlErroMessageOrientation.Below;
			this.txtBoxMosFET_DeadTime.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_DeadTime.IntegerErrorMessage = "Input value should be integer";
			this.txtBoxMosFET_DeadTime.IsRequiredField = true;
			this.txtBoxMosFET_DeadTime.Location = new System.Drawing.Point(511, 192);
			this.txtBoxMosFET_DeadTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.txtBoxMosFET_DeadTime.MaxValue = 1000;
			this.txtBoxMosFET_DeadTime.MinValue = 1;
			this.txtBoxMosFET_DeadTime.Name = "txtBoxMosFET_DeadTime";
			this.txtBoxMosFET_DeadTime.RangeErrorMessage = "Value between 1ns - 1µs";
			this.txtBoxMosFET_DeadTime.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_DeadTime.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_DeadTime.TabIndex = 8;
			this.txtBoxMosFET_DeadTime.TextBoxIntegerType = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerType.PositiveNegative;
			this.txtBoxMosFET_DeadTime.TextBoxWidth = 70;
			this.txtBoxMosFET_DeadTime.ValidationError = true;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label37.Location = new System.Drawing.Point(394, 69);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(115, 15);
			this.label37.TabIndex = 51;
			this.label37.Text = "Switch Charge( nC ):";
			// 
			// txtBoxMosFET_FallTime
			// 
			this.txtBoxMosFET_FallTime.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_FallTime.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControlErroMessageOrientation.Below;
			this.txtBoxMosFET_FallTime.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_FallTime.IntegerErrorMessage = "Input value should be integer";
			this.txtBoxMosFET_FallTime.IsRequiredField = true;
			this.txtBoxMosFET_FallTime.Location = new System.Drawing.Point(131, 187);
			this.txtBoxMosFET_FallTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.txtBoxMosFET_FallTime.MaxValue = 1000;
			this.txtBoxMosFET_FallTime.MinValue = 1;
			this.txtBoxMosFET_FallTime.Name = "txtBoxMosFET_FallTime";
			this.txtBoxMosFET_FallTime.RangeErrorMessage = "Value between 1ns - 1µs";
			this.txtBoxMosFET_FallTime.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_FallTime.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_FallTime.TabIndex = 7;
			this.txtBoxMosFET_FallTime.TextBoxIntegerType = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerType.PositiveNegative;
			this.txtBoxMosFET_FallTime.TextBoxWidth = 70;
			this.txtBoxMosFET_FallTime.ValidationError = true;
			// 
			// label46
			// 
			this.label46.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label46.Location = new System.Drawing.Point(383, 235);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(126, 21);
			this.label46.TabIndex = 61;
			this.label46.Text = "Max Power Loss( W ):";
			// 
			// txtBoxMosFET_125To25
			// 
			this.txtBoxMosFET_125To25.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_125To25.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_125To25.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_125To25.IsRequiredField = true;
			this.txtBoxMosFET_125To25.Location = new System.Drawing.Point(131, 229);
			this.txtBoxMosFET_125To25.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_125To25.MaxValue = new decimal(new int[] { 3, 0, 0, 0 });
			this.txtBoxMosFET_125To25.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_125To25.Name = "txtBoxMosFET_125To25";
			this.txtBoxMosFET_125To25.RangeErrorMessage = "Value between 1 - 3";
			this.txtBoxMosFET_125To25.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_125To25.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_125To25.TabIndex = 9;
			this.txtBoxMosFET_125To25.TextBoxWidth = 70;
			this.txtBoxMosFET_125To25.ValidationError = true;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label45.Location = new System.Drawing.Point(7, 106);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(120, 15);
			this.label45.TabIndex = 62;
			this.label45.Text = "Gate Resistance( Ω ):";
			// 
			// txtBoxMosFET_GM
			// 
			this.txtBoxMosFET_GM.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_GM.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_GM.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_GM.IsRequiredField = false;
			this.txtBoxMosFET_GM.Location = new System.Drawing.Point(511, 150);
			this.txtBoxMosFET_GM.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_GM.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.txtBoxMosFET_GM.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxMosFET_GM.Name = "txtBoxMosFET_GM";
			this.txtBoxMosFET_GM.RangeErrorMessage = "Value between 1mS - 1000S";
			this.txtBoxMosFET_GM.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_GM.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_GM.TabIndex = 6;
			this.txtBoxMosFET_GM.TextBoxWidth = 70;
			this.txtBoxMosFET_GM.ValidationError = false;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label44.Location = new System.Drawing.Point(363, 111);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(146, 15);
			this.label44.TabIndex = 63;
			this.label44.Text = "Output Capacitance( pF ):";
			// 
			// txtBoxMosFET_RRQ
			// 
			this.txtBoxMosFET_RRQ.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_RRQ.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_RRQ.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_RRQ.IsRequiredField = true;
			this.txtBoxMosFET_RRQ.Location = new System.Drawing.Point(131, 145);
			this.txtBoxMosFET_RRQ.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_RRQ.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxMosFET_RRQ.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_RRQ.Name = "txtBoxMosFET_RRQ";
			this.txtBoxMosFET_RRQ.RangeErrorMessage = "Value between 1nC - 1mC";
			this.txtBoxMosFET_RRQ.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_RRQ.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_RRQ.TabIndex = 5;
			this.txtBoxMosFET_RRQ.TextBoxWidth = 70;
			this.txtBoxMosFET_RRQ.ValidationError = true;
			// 
			// label52
			// 
			this.label52.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label52.Location = new System.Drawing.Point(23, 148);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(104, 30);
			this.label52.TabIndex = 65;
			this.label52.Text = "Reverse Recovery Charge( nC ):";
			// 
			// txtBoxMosFET_GateQ
			// 
			this.txtBoxMosFET_GateQ.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_GateQ.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_GateQ.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_GateQ.IsRequiredField = true;
			this.txtBoxMosFET_GateQ.Location = new System.Drawing.Point(131, 63);
			this.txtBoxMosFET_GateQ.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_GateQ.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxMosFET_GateQ.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_GateQ.Name = "txtBoxMosFET_GateQ";
			this.txtBoxMosFET_GateQ.RangeErrorMessage = "Value between 1nC - 1mC";
			this.txtBoxMosFET_GateQ.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_GateQ.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_GateQ.TabIndex = 1;
			this.txtBoxMosFET_GateQ.TextBoxWidth = 70;
			this.txtBoxMosFET_GateQ.ValidationError = true;
			// 
			// label51
			// 
			this.label51.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label51.Location = new System.Drawing.Point(352, 154);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(157, 30);
			this.label51.TabIndex = 66;
			this.label51.Text = "Forward Transconductance (GM)( S ):";
			// 
			// txtBoxMosFET_Cap
			// 
			this.txtBoxMosFET_Cap.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_Cap.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_Cap.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_Cap.IsRequiredField = true;
			this.txtBoxMosFET_Cap.Location = new System.Drawing.Point(511, 107);
			this.txtBoxMosFET_Cap.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_Cap.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxMosFET_Cap.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_Cap.Name = "txtBoxMosFET_Cap";
			this.txtBoxMosFET_Cap.RangeErrorMessage = "Value between 1pF - 1µF";
			this.txtBoxMosFET_Cap.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_Cap.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_Cap.TabIndex = 4;
			this.txtBoxMosFET_Cap.TextBoxWidth = 70;
			this.txtBoxMosFET_Cap.ValidationError = true;
			// 
			// label50
			// 
			this.label50.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label50.Location = new System.Drawing.Point(41, 230);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(86, 35);
			this.label50.TabIndex = 67;
			this.label50.Text = "Rds(on) ratio 125 to 25°C:";
			// 
			// txtBoxMosFET_BuitInGateR
			// 
			this.txtBoxMosFET_BuitInGateR.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_BuitInGateR.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_BuitInGateR.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_BuitInGateR.IsRequiredField = true;
			this.txtBoxMosFET_BuitInGateR.Location = new System.Drawing.Point(131, 104);
			this.txtBoxMosFET_BuitInGateR.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_BuitInGateR.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.txtBoxMosFET_BuitInGateR.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxMosFET_BuitInGateR.Name = "txtBoxMosFET_BuitInGateR";
			this.txtBoxMosFET_BuitInGateR.RangeErrorMessage = "Value between 1mΩ - 10Ω";
			this.txtBoxMosFET_BuitInGateR.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_BuitInGateR.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_BuitInGateR.TabIndex = 3;
			this.txtBoxMosFET_BuitInGateR.TextBoxWidth = 70;
			this.txtBoxMosFET_BuitInGateR.ValidationError = true;
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label55.Location = new System.Drawing.Point(35, 190);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(90, 15);
			this.label55.TabIndex = 68;
			this.label55.Text = "Fall Time ( ns ):";
			// 
			// txtBoxMosFET_MaxPower
			// 
			this.txtBoxMosFET_MaxPower.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_MaxPower.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_MaxPower.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_MaxPower.IsRequiredField = false;
			this.txtBoxMosFET_MaxPower.Location = new System.Drawing.Point(511, 232);
			this.txtBoxMosFET_MaxPower.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_MaxPower.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxMosFET_MaxPower.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxMosFET_MaxPower.Name = "txtBoxMosFET_MaxPower";
			this.txtBoxMosFET_MaxPower.RangeErrorMessage = "Value between 1mW - 100W";
			this.txtBoxMosFET_MaxPower.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_MaxPower.Size = new System.Drawing.Size(163, 39);
			this.txtBoxMosFET_MaxPower.TabIndex = 10;
			this.txtBoxMosFET_MaxPower.TextBoxWidth = 70;
			this.txtBoxMosFET_MaxPower.ValidationError = false;
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label54.Location = new System.Drawing.Point(412, 196);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(94, 15);
			this.label54.TabIndex = 69;
			this.label54.Text = "Dead Time( ns ):";
			// 
			// txtBoxMosFET_SwitchCharge
			// 
			this.txtBoxMosFET_SwitchCharge.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_SwitchCharge.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_SwitchCharge.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_SwitchCharge.IsRequiredField = true;
			this.txtBoxMosFET_SwitchCharge.Location = new System.Drawing.Point(511, 65);
			this.txtBoxMosFET_SwitchCharge.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_SwitchCharge.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxMosFET_SwitchCharge.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_SwitchCharge.Name = "txtBoxMosFET_SwitchCharge";
			this.txtBoxMosFET_SwitchCharge.RangeErrorMessage = "Value between 1nC - 1mC";
			this.txtBoxMosFET_SwitchCharge.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_SwitchCharge.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_SwitchCharge.TabIndex = 2;
			this.txtBoxMosFET_SwitchCharge.TextBoxWidth = 70;
			this.txtBoxMosFET_SwitchCharge.ValidationError = true;
			// 
			// WizardPage_Diode
			// 
			this.WizardPage_Diode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.WizardPage_Diode.Controls.Add(this.grpBoxAddDiode);
			this.WizardPage_Diode.CustomTextForNextButton = null;
			this.WizardPage_Diode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WizardPage_Diode.IsFinishPage = false;
			this.WizardPage_Diode.Location = new System.Drawing.Point(0, 0);
			this.WizardPage_Diode.Name = "WizardPage_Diode";
			this.WizardPage_Diode.Size = new System.Drawing.Size(725, 386);
			this.WizardPage_Diode.TabIndex = 6;
			this.WizardPage_Diode.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.DiodeNext_Validate);
			this.WizardPage_Diode.Enter += new System.EventHandler(this.WizardPageDiode_Enter);
			// 
			// grpBoxAddDiode
			// 
			this.grpBoxAddDiode.Controls.Add(this.radLabel5);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_Count);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_SwitchTime);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_BreakDownVoltage);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_LkgCurrent);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_FwdCurrent);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_FVatFullCurrent);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_FVat0Current);
			this.grpBoxAddDiode.Controls.Add(this.label75);
			this.grpBoxAddDiode.Controls.Add(this.lblReqFieldDiode);
			this.grpBoxAddDiode.Controls.Add(this.lblDiode_Type);
			this.grpBoxAddDiode.Controls.Add(this.cboBoxDiode_Types);
			this.grpBoxAddDiode.Controls.Add(this.label68);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode__Description);
			this.grpBoxAddDiode.Controls.Add(this.lblDiode_NumOfCh);
			this.grpBoxAddDiode.Controls.Add(this.label71);
			this.grpBoxAddDiode.Controls.Add(this.txtBoxDiode_Name);
			this.grpBoxAddDiode.Controls.Add(this.label62);
			this.grpBoxAddDiode.Controls.Add(this.lblDiode_BrkDownVoltage);
			this.grpBoxAddDiode.Controls.Add(this.label64);
			this.grpBoxAddDiode.Controls.Add(this.lblDiode_CRating);
			this.grpBoxAddDiode.Controls.Add(this.label66);
			this.grpBoxAddDiode.Controls.Add(this.label67);
			this.grpBoxAddDiode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpBoxAddDiode.Location = new System.Drawing.Point(12, 0);
			this.grpBoxAddDiode.Name = "grpBoxAddDiode";
			this.grpBoxAddDiode.Size = new System.Drawing.Size(709, 377);
			this.grpBoxAddDiode.TabIndex = 1;
			this.grpBoxAddDiode.TabStop = false;
			// 
			// radLabel5
			// 
			this.radLabel5.AutoSize = false;
			this.radLabel5.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel5.Location = new System.Drawing.Point(6, 12);
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.Size = new System.Drawing.Size(98, 20);
			this.radLabel5.TabIndex = 90;
			this.radLabel5.TabStop = false;
			this.radLabel5.Text = "Add Properties:";
			// 
			// txtBoxDiode_Count
			// 
			this.txtBoxDiode_Count.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_Count.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControlErroMessageOrientation.Below;
			this.txtBoxDiode_Count.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_Count.IntegerErrorMessage = "Input value should be integer";
			this.txtBoxDiode_Count.IsRequiredField = true;
			this.txtBoxDiode_Count.Location = new System.Drawing.Point(516, 155);
			this.txtBoxDiode_Count.MaxValue = 10;
			this.txtBoxDiode_Count.MinValue = 1;
			this.txtBoxDiode_Count.Name = "txtBoxDiode_Count";
			this.txtBoxDiode_Count.RangeErrorMessage = "Value between 1 - 10";
			this.txtBoxDiode_Count.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_Count.Size = new System.Drawing.Size(187, 39);
			this.txtBoxDiode_Count.TabIndex = 4;
			this.txtBoxDiode_Count.TextBoxIntegerType = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerType.PositiveNegative;
			this.txtBoxDiode_Count.TextBoxWidth = 86;
			this.txtBoxDiode_Count.ValidationError = true;
			// 
			// txtBoxDiode_SwitchTime
			// 
			this.txtBoxDiode_SwitchTime.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_SwitchTime.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_SwitchTime.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_SwitchTime.IsRequiredField = true;
			this.txtBoxDiode_SwitchTime.Location = new System.Drawing.Point(516, 293);
			this.txtBoxDiode_SwitchTime.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_SwitchTime.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxDiode_SwitchTime.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxDiode_SwitchTime.Name = "txtBoxDiode_SwitchTime";
			this.txtBoxDiode_SwitchTime.RangeErrorMessage = "Value between 1ns - 1s";
			this.txtBoxDiode_SwitchTime.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_SwitchTime.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_SwitchTime.TabIndex = 10;
			this.txtBoxDiode_SwitchTime.TextBoxWidth = 86;
			this.txtBoxDiode_SwitchTime.ValidationError = true;
			// 
			// txtBoxDiode_BreakDownVoltage
			// 
			this.txtBoxDiode_BreakDownVoltage.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_BreakDownVoltage.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_BreakDownVoltage.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_BreakDownVoltage.IsRequiredField = true;
			this.txtBoxDiode_BreakDownVoltage.Location = new System.Drawing.Point(149, 290);
			this.txtBoxDiode_BreakDownVoltage.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_BreakDownVoltage.MaxValue = new decimal(new int[] { 250, 0, 0, 0 });
			this.txtBoxDiode_BreakDownVoltage.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxDiode_BreakDownVoltage.Name = "txtBoxDiode_BreakDownVoltage";
			this.txtBoxDiode_BreakDownVoltage.RangeErrorMessage = "Value between 1mV to 150V";
			this.txtBoxDiode_BreakDownVoltage.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_BreakDownVoltage.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_BreakDownVoltage.TabIndex = 9;
			this.txtBoxDiode_BreakDownVoltage.TextBoxWidth = 86;
			this.txtBoxDiode_BreakDownVoltage.ValidationError = true;
			// 
			// txtBoxDiode_LkgCurrent
			// 
			this.txtBoxDiode_LkgCurrent.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_LkgCurrent.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_LkgCurrent.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_LkgCurrent.IsRequiredField = true;
			this.txtBoxDiode_LkgCurrent.Location = new System.Drawing.Point(516, 241);
			this.txtBoxDiode_LkgCurrent.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_LkgCurrent.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.txtBoxDiode_LkgCurrent.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxDiode_LkgCurrent.Name = "txtBoxDiode_LkgCurrent";
			this.txtBoxDiode_LkgCurrent.RangeErrorMessage = "Value between 1µA - 1A";
			this.txtBoxDiode_LkgCurrent.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_LkgCurrent.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_LkgCurrent.TabIndex = 8;
			this.txtBoxDiode_LkgCurrent.TextBoxWidth = 86;
			this.txtBoxDiode_LkgCurrent.ValidationError = true;
			// 
			// txtBoxDiode_FwdCurrent
			// 
			this.txtBoxDiode_FwdCurrent.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_FwdCurrent.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_FwdCurrent.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_FwdCurrent.IsRequiredField = true;
			this.txtBoxDiode_FwdCurrent.Location = new System.Drawing.Point(149, 241);
			this.txtBoxDiode_FwdCurrent.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_FwdCurrent.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxDiode_FwdCurrent.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxDiode_FwdCurrent.Name = "txtBoxDiode_FwdCurrent";
			this.txtBoxDiode_FwdCurrent.RangeErrorMessage = "Value between 1mA - 100A";
			this.txtBoxDiode_FwdCurrent.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_FwdCurrent.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_FwdCurrent.TabIndex = 7;
			this.txtBoxDiode_FwdCurrent.TextBoxWidth = 86;
			this.txtBoxDiode_FwdCurrent.ValidationError = true;
			// 
			// txtBoxDiode_FVatFullCurrent
			// 
			this.txtBoxDiode_FVatFullCurrent.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_FVatFullCurrent.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_FVatFullCurrent.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_FVatFullCurrent.IsRequiredField = true;
			this.txtBoxDiode_FVatFullCurrent.Location = new System.Drawing.Point(516, 196);
			this.txtBoxDiode_FVatFullCurrent.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_FVatFullCurrent.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.txtBoxDiode_FVatFullCurrent.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxDiode_FVatFullCurrent.Name = "txtBoxDiode_FVatFullCurrent";
			this.txtBoxDiode_FVatFullCurrent.RangeErrorMessage = "Value between 1mV - 10V";
			this.txtBoxDiode_FVatFullCurrent.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_FVatFullCurrent.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_FVatFullCurrent.TabIndex = 6;
			this.txtBoxDiode_FVatFullCurrent.TextBoxWidth = 86;
			this.txtBoxDiode_FVatFullCurrent.ValidationError = true;
			// 
			// txtBoxDiode_FVat0Current
			// 
			this.txtBoxDiode_FVat0Current.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_FVat0Current.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_FVat0Current.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_FVat0Current.IsRequiredField = true;
			this.txtBoxDiode_FVat0Current.Location = new System.Drawing.Point(149, 196);
			this.txtBoxDiode_FVat0Current.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_FVat0Current.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.txtBoxDiode_FVat0Current.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxDiode_FVat0Current.Name = "txtBoxDiode_FVat0Current";
			this.txtBoxDiode_FVat0Current.RangeErrorMessage = "Value between 1mV - 10V";
			this.txtBoxDiode_FVat0Current.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_FVat0Current.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_FVat0Current.TabIndex = 5;
			this.txtBoxDiode_FVat0Current.TextBoxWidth = 86;
			this.txtBoxDiode_FVat0Current.ValidationError = true;
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.ForeColor = System.Drawing.Color.Red;
			this.label75.Location = new System.Drawing.Point(468, 55);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(12, 13);
			this.label75.TabIndex = 89;
			this.label75.Text = "*";
			// 
			// lblReqFieldDiode
			// 
			this.lblReqFieldDiode.AutoSize = true;
			this.lblReqFieldDiode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReqFieldDiode.ForeColor = System.Drawing.Color.Red;
			this.lblReqFieldDiode.Location = new System.Drawing.Point(486, 52);
			this.lblReqFieldDiode.Name = "lblReqFieldDiode";
			this.lblReqFieldDiode.Size = new System.Drawing.Size(109, 13);
			this.lblReqFieldDiode.TabIndex = 88;
			this.lblReqFieldDiode.Text = "This is a required field";
			this.lblReqFieldDiode.Visible = false;
			// 
			// lblDiode_Type
			// 
			this.lblDiode_Type.AutoSize = true;
			this.lblDiode_Type.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDiode_Type.Location = new System.Drawing.Point(105, 155);
			this.lblDiode_Type.Name = "lblDiode_Type";
			this.lblDiode_Type.Size = new System.Drawing.Size(35, 15);
			this.lblDiode_Type.TabIndex = 85;
			this.lblDiode_Type.Text = "Type:";
			// 
			// cboBoxDiode_Types
			// 
			this.cboBoxDiode_Types.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxDiode_Types.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBoxDiode_Types.FormattingEnabled = true;
			this.cboBoxDiode_Types.Location = new System.Drawing.Point(149, 151);
			this.cboBoxDiode_Types.Name = "cboBoxDiode_Types";
			this.cboBoxDiode_Types.Size = new System.Drawing.Size(121, 23);
			this.cboBoxDiode_Types.TabIndex = 3;
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label68.Location = new System.Drawing.Point(70, 102);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(74, 15);
			this.label68.TabIndex = 83;
			this.label68.Text = "Description:";
			// 
			// txtBoxDiode__Description
			// 
			this.txtBoxDiode__Description.Location = new System.Drawing.Point(149, 93);
			this.txtBoxDiode__Description.Multiline = true;
			this.txtBoxDiode__Description.Name = "txtBoxDiode__Description";
			this.txtBoxDiode__Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBoxDiode__Description.Size = new System.Drawing.Size(315, 32);
			this.txtBoxDiode__Description.TabIndex = 2;
			// 
			// lblDiode_NumOfCh
			// 
			this.lblDiode_NumOfCh.AutoSize = true;
			this.lblDiode_NumOfCh.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDiode_NumOfCh.Location = new System.Drawing.Point(418, 158);
			this.lblDiode_NumOfCh.Name = "lblDiode_NumOfCh";
			this.lblDiode_NumOfCh.Size = new System.Drawing.Size(96, 15);
			this.lblDiode_NumOfCh.TabIndex = 79;
			this.lblDiode_NumOfCh.Text = "No. of Channels:";
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label71.Location = new System.Drawing.Point(65, 54);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(79, 15);
			this.label71.TabIndex = 77;
			this.label71.Text = "Part Number:";
			// 
			// txtBoxDiode_Name
			// 
			this.txtBoxDiode_Name.Location = new System.Drawing.Point(149, 50);
			this.txtBoxDiode_Name.Name = "txtBoxDiode_Name";
			this.txtBoxDiode_Name.Size = new System.Drawing.Size(315, 20);
			this.txtBoxDiode_Name.TabIndex = 1;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label62.Location = new System.Drawing.Point(388, 297);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(122, 15);
			this.label62.TabIndex = 63;
			this.label62.Text = "Switching Time ( µs ):";
			// 
			// lblDiode_BrkDownVoltage
			// 
			this.lblDiode_BrkDownVoltage.AutoSize = true;
			this.lblDiode_BrkDownVoltage.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDiode_BrkDownVoltage.Location = new System.Drawing.Point(5, 293);
			this.lblDiode_BrkDownVoltage.Name = "lblDiode_BrkDownVoltage";
			this.lblDiode_BrkDownVoltage.Size = new System.Drawing.Size(139, 15);
			this.lblDiode_BrkDownVoltage.TabIndex = 61;
			this.lblDiode_BrkDownVoltage.Text = "Breakdown Voltage ( V ):";
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label64.Location = new System.Drawing.Point(386, 245);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(131, 15);
			this.label64.TabIndex = 59;
			this.label64.Text = "Leakage Current ( mA ):";
			// 
			// lblDiode_CRating
			// 
			this.lblDiode_CRating.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDiode_CRating.Location = new System.Drawing.Point(47, 243);
			this.lblDiode_CRating.Name = "lblDiode_CRating";
			this.lblDiode_CRating.Size = new System.Drawing.Size(99, 30);
			this.lblDiode_CRating.TabIndex = 57;
			this.lblDiode_CRating.Text = "Forward Current Rating ( A ):";
			// 
			// label66
			// 
			this.label66.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label66.Location = new System.Drawing.Point(377, 198);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(136, 30);
			this.label66.TabIndex = 55;
			this.label66.Text = "Forward Voltage at Full Rated Current ( V ):";
			// 
			// label67
			// 
			this.label67.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label67.Location = new System.Drawing.Point(39, 196);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(108, 30);
			this.label67.TabIndex = 53;
			this.label67.Text = "Forward Voltage at 0 Current ( V ):";
			// 
			// WizardPage_MosFet
			// 
			this.WizardPage_MosFet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.WizardPage_MosFet.Controls.Add(this.grpBoxAddMosFET);
			this.WizardPage_MosFet.CustomTextForNextButton = null;
			this.WizardPage_MosFet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WizardPage_MosFet.IsFinishPage = false;
			this.WizardPage_MosFet.Location = new System.Drawing.Point(0, 0);
			this.WizardPage_MosFet.Name = "WizardPage_MosFet";
			this.WizardPage_MosFet.Size = new System.Drawing.Size(725, 386);
			this.WizardPage_MosFet.TabIndex = 5;
			this.WizardPage_MosFet.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.MosFETNext_Validate);
			this.WizardPage_MosFet.Enter += new System.EventHandler(this.WizardPageMosFet_Enter);
			// 
			// grpBoxAddMosFET
			// 
			this.grpBoxAddMosFET.Controls.Add(this.radLabel4);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_NumChannel);
			this.grpBoxAddMosFET.Controls.Add(this.lblMosFET_Type);
			this.grpBoxAddMosFET.Controls.Add(this.panel1);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_VRating);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_IRating);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_Rat10);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_Rat4Point5);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_Rat2Point5);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_ThresholdVolt);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_JuncAmbi);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_JuncCase);
			this.grpBoxAddMosFET.Controls.Add(this.label74);
			this.grpBoxAddMosFET.Controls.Add(this.lblReqFieldMosFET);
			this.grpBoxAddMosFET.Controls.Add(this.label41);
			this.grpBoxAddMosFET.Controls.Add(this.label42);
			this.grpBoxAddMosFET.Controls.Add(this.label43);
			this.grpBoxAddMosFET.Controls.Add(this.label38);
			this.grpBoxAddMosFET.Controls.Add(this.label39);
			this.grpBoxAddMosFET.Controls.Add(this.label40);
			this.grpBoxAddMosFET.Controls.Add(this.lblMosFET_NumOfCh);
			this.grpBoxAddMosFET.Controls.Add(this.label35);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_Description);
			this.grpBoxAddMosFET.Controls.Add(this.lblMosFET_CRating);
			this.grpBoxAddMosFET.Controls.Add(this.lblMosFET_VRating);
			this.grpBoxAddMosFET.Controls.Add(this.label32);
			this.grpBoxAddMosFET.Controls.Add(this.txtBoxMosFET_Name);
			this.grpBoxAddMosFET.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpBoxAddMosFET.Location = new System.Drawing.Point(12, 0);
			this.grpBoxAddMosFET.Name = "grpBoxAddMosFET";
			this.grpBoxAddMosFET.Size = new System.Drawing.Size(709, 377);
			this.grpBoxAddMosFET.TabIndex = 1;
			this.grpBoxAddMosFET.TabStop = false;
			// 
			// radLabel4
			// 
			this.radLabel4.AutoSize = false;
			this.radLabel4.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel4.Location = new System.Drawing.Point(6, 12);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Size = new System.Drawing.Size(98, 20);
			this.radLabel4.TabIndex = 60;
			this.radLabel4.TabStop = false;
			this.radLabel4.Text = "Add Properties:";
			// 
			// txtBoxMosFET_NumChannel
			// 
			this.txtBoxMosFET_NumChannel.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_NumChannel.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControlErroMessageOrientation.Below;
			this.txtBoxMosFET_NumChannel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_NumChannel.IntegerErrorMessage = "Input value should be integer";
			this.txtBoxMosFET_NumChannel.IsRequiredField = true;
			this.txtBoxMosFET_NumChannel.Location = new System.Drawing.Point(536, 126);
			this.txtBoxMosFET_NumChannel.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_NumChannel.MaxValue = 20;
			this.txtBoxMosFET_NumChannel.MinValue = 1;
			this.txtBoxMosFET_NumChannel.Name = "txtBoxMosFET_NumChannel";
			this.txtBoxMosFET_NumChannel.RangeErrorMessage = "Value between 1 - 20";
			this.txtBoxMosFET_NumChannel.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_NumChannel.Size = new System.Drawing.Size(166, 39);
			this.txtBoxMosFET_NumChannel.TabIndex = 5;
			this.txtBoxMosFET_NumChannel.TextBoxIntegerType = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerType.PositiveNegative;
			this.txtBoxMosFET_NumChannel.TextBoxWidth = 70;
			this.txtBoxMosFET_NumChannel.ValidationError = true;
			// 
			// lblMosFET_Type
			// 
			this.lblMosFET_Type.AutoSize = true;
			this.lblMosFET_Type.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMosFET_Type.Location = new System.Drawing.Point(107, 132);
			this.lblMosFET_Type.Name = "lblMosFET_Type";
			this.lblMosFET_Type.Size = new System.Drawing.Size(35, 15);
			this.lblMosFET_Type.TabIndex = 57;
			this.lblMosFET_Type.Text = "Type:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rdoBtnMosFETPtype);
			this.panel1.Controls.Add(this.rdoBtnMosFETNtype);
			this.panel1.Location = new System.Drawing.Point(148, 128);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(129, 27);
			this.panel1.TabIndex = 56;
			// 
			// rdoBtnMosFETPtype
			// 
			this.rdoBtnMosFETPtype.AutoSize = true;
			this.rdoBtnMosFETPtype.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rdoBtnMosFETPtype.Location = new System.Drawing.Point(67, 4);
			this.rdoBtnMosFETPtype.Name = "rdoBtnMosFETPtype";
			this.rdoBtnMosFETPtype.Size = new System.Drawing.Size(61, 19);
			this.rdoBtnMosFETPtype.TabIndex = 4;
			this.rdoBtnMosFETPtype.Text = "P-Type";
			this.rdoBtnMosFETPtype.UseVisualStyleBackColor = true;
			// 
			// rdoBtnMosFETNtype
			// 
			this.rdoBtnMosFETNtype.AutoSize = true;
			this.rdoBtnMosFETNtype.Checked = true;
			this.rdoBtnMosFETNtype.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rdoBtnMosFETNtype.Location = new System.Drawing.Point(4, 5);
			this.rdoBtnMosFETNtype.Name = "rdoBtnMosFETNtype";
			this.rdoBtnMosFETNtype.Size = new System.Drawing.Size(62, 19);
			this.rdoBtnMosFETNtype.TabIndex = 3;
			this.rdoBtnMosFETNtype.TabStop = true;
			this.rdoBtnMosFETNtype.Text = "N-Type";
			this.rdoBtnMosFETNtype.UseVisualStyleBackColor = true;
			// 
			// txtBoxMosFET_VRating
			// 
			this.txtBoxMosFET_VRating.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_VRating.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_VRating.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_VRating.IsRequiredField = true;
			this.txtBoxMosFET_VRating.Location = new System.Drawing.Point(148, 168);
			this.txtBoxMosFET_VRating.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_VRating.MaxValue = new decimal(new int[] { 250, 0, 0, 0 });
			this.txtBoxMosFET_VRating.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_VRating.Name = "txtBoxMosFET_VRating";
			this.txtBoxMosFET_VRating.RangeErrorMessage = "Value between 1V - 250V";
			this.txtBoxMosFET_VRating.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_VRating.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_VRating.TabIndex = 6;
			this.txtBoxMosFET_VRating.TextBoxWidth = 70;
			this.txtBoxMosFET_VRating.ValidationError = true;
			// 
			// txtBoxMosFET_IRating
			// 
			this.txtBoxMosFET_IRating.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_IRating.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_IRating.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_IRating.IsRequiredField = true;
			this.txtBoxMosFET_IRating.Location = new System.Drawing.Point(536, 170);
			this.txtBoxMosFET_IRating.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_IRating.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxMosFET_IRating.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxMosFET_IRating.Name = "txtBoxMosFET_IRating";
			this.txtBoxMosFET_IRating.RangeErrorMessage = "Value between 1mA - 100A";
			this.txtBoxMosFET_IRating.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_IRating.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_IRating.TabIndex = 7;
			this.txtBoxMosFET_IRating.TextBoxWidth = 70;
			this.txtBoxMosFET_IRating.ValidationError = true;
			// 
			// txtBoxMosFET_Rat10
			// 
			this.txtBoxMosFET_Rat10.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_Rat10.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_Rat10.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_Rat10.IsRequiredField = true;
			this.txtBoxMosFET_Rat10.Location = new System.Drawing.Point(148, 252);
			this.txtBoxMosFET_Rat10.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_Rat10.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
			this.txtBoxMosFET_Rat10.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_Rat10.Name = "txtBoxMosFET_Rat10";
			this.txtBoxMosFET_Rat10.RangeErrorMessage = "Value between 1mΩ - 10Ω";
			this.txtBoxMosFET_Rat10.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_Rat10.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_Rat10.TabIndex = 10;
			this.txtBoxMosFET_Rat10.TextBoxWidth = 70;
			this.txtBoxMosFET_Rat10.ValidationError = true;
			// 
			// txtBoxMosFET_Rat4Point5
			// 
			this.txtBoxMosFET_Rat4Point5.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_Rat4Point5.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_Rat4Point5.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_Rat4Point5.IsRequiredField = true;
			this.txtBoxMosFET_Rat4Point5.Location = new System.Drawing.Point(536, 212);
			this.txtBoxMosFET_Rat4Point5.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_Rat4Point5.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
			this.txtBoxMosFET_Rat4Point5.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_Rat4Point5.Name = "txtBoxMosFET_Rat4Point5";
			this.txtBoxMosFET_Rat4Point5.RangeErrorMessage = "Value between 1mΩ - 10Ω";
			this.txtBoxMosFET_Rat4Point5.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_Rat4Point5.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_Rat4Point5.TabIndex = 9;
			this.txtBoxMosFET_Rat4Point5.TextBoxWidth = 70;
			this.txtBoxMosFET_Rat4Point5.ValidationError = true;
			// 
			// txtBoxMosFET_Rat2Point5
			// 
			this.txtBoxMosFET_Rat2Point5.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_Rat2Point5.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_Rat2Point5.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_Rat2Point5.IsRequiredField = true;
			this.txtBoxMosFET_Rat2Point5.Location = new System.Drawing.Point(148, 210);
			this.txtBoxMosFET_Rat2Point5.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_Rat2Point5.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
			this.txtBoxMosFET_Rat2Point5.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_Rat2Point5.Name = "txtBoxMosFET_Rat2Point5";
			this.txtBoxMosFET_Rat2Point5.RangeErrorMessage = "Value between 1mΩ - 10Ω";
			this.txtBoxMosFET_Rat2Point5.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_Rat2Point5.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_Rat2Point5.TabIndex = 8;
			this.txtBoxMosFET_Rat2Point5.TextBoxWidth = 70;
			this.txtBoxMosFET_Rat2Point5.ValidationError = true;
			// 
			// txtBoxMosFET_ThresholdVolt
			// 
			this.txtBoxMosFET_ThresholdVolt.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_ThresholdVolt.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_ThresholdVolt.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_ThresholdVolt.IsRequiredField = true;
			this.txtBoxMosFET_ThresholdVolt.Location = new System.Drawing.Point(536, 254);
			this.txtBoxMosFET_ThresholdVolt.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_ThresholdVolt.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.txtBoxMosFET_ThresholdVolt.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxMosFET_ThresholdVolt.Name = "txtBoxMosFET_ThresholdVolt";
			this.txtBoxMosFET_ThresholdVolt.RangeErrorMessage = "Value between 1mV - 10V";
			this.txtBoxMosFET_ThresholdVolt.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_ThresholdVolt.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_ThresholdVolt.TabIndex = 11;
			this.txtBoxMosFET_ThresholdVolt.TextBoxWidth = 70;
			this.txtBoxMosFET_ThresholdVolt.ValidationError = true;
			// 
			// txtBoxMosFET_JuncAmbi
			// 
			this.txtBoxMosFET_JuncAmbi.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_JuncAmbi.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_JuncAmbi.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_JuncAmbi.IsRequiredField = true;
			this.txtBoxMosFET_JuncAmbi.Location = new System.Drawing.Point(148, 294);
			this.txtBoxMosFET_JuncAmbi.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_JuncAmbi.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
			this.txtBoxMosFET_JuncAmbi.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_JuncAmbi.Name = "txtBoxMosFET_JuncAmbi";
			this.txtBoxMosFET_JuncAmbi.RangeErrorMessage = "Value between 1 - 500";
			this.txtBoxMosFET_JuncAmbi.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_JuncAmbi.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_JuncAmbi.TabIndex = 12;
			this.txtBoxMosFET_JuncAmbi.TextBoxWidth = 70;
			this.txtBoxMosFET_JuncAmbi.ValidationError = true;
			// 
			// txtBoxMosFET_JuncCase
			// 
			this.txtBoxMosFET_JuncCase.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxMosFET_JuncCase.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxMosFET_JuncCase.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_JuncCase.IsRequiredField = false;
			this.txtBoxMosFET_JuncCase.Location = new System.Drawing.Point(536, 295);
			this.txtBoxMosFET_JuncCase.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxMosFET_JuncCase.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
			this.txtBoxMosFET_JuncCase.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxMosFET_JuncCase.Name = "txtBoxMosFET_JuncCase";
			this.txtBoxMosFET_JuncCase.RangeErrorMessage = "Value between 1 - 500";
			this.txtBoxMosFET_JuncCase.RequiredFieldMessage = "This is a required field.";
			this.txtBoxMosFET_JuncCase.Size = new System.Drawing.Size(155, 39);
			this.txtBoxMosFET_JuncCase.TabIndex = 13;
			this.txtBoxMosFET_JuncCase.TextBoxWidth = 70;
			this.txtBoxMosFET_JuncCase.ValidationError = false;
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.ForeColor = System.Drawing.Color.Red;
			this.label74.Location = new System.Drawing.Point(472, 53);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(13, 15);
			this.label74.TabIndex = 55;
			this.label74.Text = "*";
			// 
			// lblReqFieldMosFET
			// 
			this.lblReqFieldMosFET.AutoSize = true;
			this.lblReqFieldMosFET.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReqFieldMosFET.ForeColor = System.Drawing.Color.Red;
			this.lblReqFieldMosFET.Location = new System.Drawing.Point(490, 54);
			this.lblReqFieldMosFET.Name = "lblReqFieldMosFET";
			this.lblReqFieldMosFET.Size = new System.Drawing.Size(109, 13);
			this.lblReqFieldMosFET.TabIndex = 54;
			this.lblReqFieldMosFET.Text = "This is a required field";
			this.lblReqFieldMosFET.Visible = false;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label41.Location = new System.Drawing.Point(1, 255);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(143, 15);
			this.label41.TabIndex = 27;
			this.label41.Text = "Resistance at 10V( mΩ  ):";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label42.Location = new System.Drawing.Point(385, 216);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(149, 15);
			this.label42.TabIndex = 25;
			this.label42.Text = "Resistance at 4.5V ( mΩ  ):";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label43.Location = new System.Drawing.Point(1, 214);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(143, 15);
			this.label43.TabIndex = 23;
			this.label43.Text = "Resistance at 2.5V( mΩ ):";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label38.Location = new System.Drawing.Point(401, 258);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(133, 15);
			this.label38.TabIndex = 21;
			this.label38.Text = "Threshold Voltage ( V ):";
			// 
			// label39
			// 
			this.label39.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label39.Location = new System.Drawing.Point(405, 297);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(129, 30);
			this.label39.TabIndex = 19;
			this.label39.Text = "Resistance Junction to Case ( °C/W ):";
			// 
			// label40
			// 
			this.label40.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label40.Location = new System.Drawing.Point(13, 295);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(132, 30);
			this.label40.TabIndex = 17;
			this.label40.Text = "Resistance Junction to Ambient( °C/W ):";
			// 
			// lblMosFET_NumOfCh
			// 
			this.lblMosFET_NumOfCh.AutoSize = true;
			this.lblMosFET_NumOfCh.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMosFET_NumOfCh.Location = new System.Drawing.Point(439, 131);
			this.lblMosFET_NumOfCh.Name = "lblMosFET_NumOfCh";
			this.lblMosFET_NumOfCh.Size = new System.Drawing.Size(96, 15);
			this.lblMosFET_NumOfCh.TabIndex = 12;
			this.lblMosFET_NumOfCh.Text = "No. of Channels:";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.Location = new System.Drawing.Point(74, 88);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(74, 15);
			this.label35.TabIndex = 9;
			this.label35.Text = "Description:";
			// 
			// txtBoxMosFET_Description
			// 
			this.txtBoxMosFET_Description.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_Description.Location = new System.Drawing.Point(152, 80);
			this.txtBoxMosFET_Description.Multiline = true;
			this.txtBoxMosFET_Description.Name = "txtBoxMosFET_Description";
			this.txtBoxMosFET_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBoxMosFET_Description.Size = new System.Drawing.Size(315, 32);
			this.txtBoxMosFET_Description.TabIndex = 2;
			// 
			// lblMosFET_CRating
			// 
			this.lblMosFET_CRating.AutoSize = true;
			this.lblMosFET_CRating.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMosFET_CRating.Location = new System.Drawing.Point(424, 174);
			this.lblMosFET_CRating.Name = "lblMosFET_CRating";
			this.lblMosFET_CRating.Size = new System.Drawing.Size(110, 15);
			this.lblMosFET_CRating.TabIndex = 5;
			this.lblMosFET_CRating.Text = "Current Rating( A ):";
			// 
			// lblMosFET_VRating
			// 
			this.lblMosFET_VRating.AutoSize = true;
			this.lblMosFET_VRating.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMosFET_VRating.Location = new System.Drawing.Point(34, 172);
			this.lblMosFET_VRating.Name = "lblMosFET_VRating";
			this.lblMosFET_VRating.Size = new System.Drawing.Size(110, 15);
			this.lblMosFET_VRating.TabIndex = 3;
			this.lblMosFET_VRating.Text = "Voltage Rating( V ):";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label32.Location = new System.Drawing.Point(69, 52);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(79, 15);
			this.label32.TabIndex = 1;
			this.label32.Text = "Part Number:";
			// 
			// txtBoxMosFET_Name
			// 
			this.txtBoxMosFET_Name.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxMosFET_Name.Location = new System.Drawing.Point(152, 49);
			this.txtBoxMosFET_Name.Name = "txtBoxMosFET_Name";
			this.txtBoxMosFET_Name.Size = new System.Drawing.Size(315, 23);
			this.txtBoxMosFET_Name.TabIndex = 1;
			// 
			// WizardPage_Inductor
			// 
			this.WizardPage_Inductor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.WizardPage_Inductor.Controls.Add(this.grpBoxAddInductor);
			this.WizardPage_Inductor.CustomTextForNextButton = null;
			this.WizardPage_Inductor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WizardPage_Inductor.IsFinishPage = false;
			this.WizardPage_Inductor.Location = new System.Drawing.Point(0, 0);
			this.WizardPage_Inductor.Name = "WizardPage_Inductor";
			this.WizardPage_Inductor.Size = new System.Drawing.Size(725, 386);
			this.WizardPage_Inductor.TabIndex = 4;
			this.WizardPage_Inductor.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.InductorNext_ValidateAndSave);
			this.WizardPage_Inductor.Enter += new System.EventHandler(this.WizardPageInductor_Enter);
			// 
			// grpBoxAddInductor
			// 
			this.grpBoxAddInductor.Controls.Add(this.radLabel2);
			this.grpBoxAddInductor.Controls.Add(this.txtBoxInductor_DCR);
			this.grpBoxAddInductor.Controls.Add(this.txtBoxInductor_SAT);
			this.grpBoxAddInductor.Controls.Add(this.txtBoxInductor_RMS);
			this.grpBoxAddInductor.Controls.Add(this.txtBoxInductor_Value);
			this.grpBoxAddInductor.Controls.Add(this.label73);
			this.grpBoxAddInductor.Controls.Add(this.lblReqFieldInductor);
			this.grpBoxAddInductor.Controls.Add(this.lblInductor_RMS);
			this.grpBoxAddInductor.Controls.Add(this.lblInductor_SAT);
			this.grpBoxAddInductor.Controls.Add(this.lblInductor_DCR);
			this.grpBoxAddInductor.Controls.Add(this.label28);
			this.grpBoxAddInductor.Controls.Add(this.txtBoxInductor_Description);
			this.grpBoxAddInductor.Controls.Add(this.lblInductor_Value);
			this.grpBoxAddInductor.Controls.Add(this.label26);
			this.grpBoxAddInductor.Controls.Add(this.txtBoxInductor_Name);
			this.grpBoxAddInductor.Location = new System.Drawing.Point(12, 0);
			this.grpBoxAddInductor.Name = "grpBoxAddInductor";
			this.grpBoxAddInductor.Size = new System.Drawing.Size(709, 377);
			this.grpBoxAddInductor.TabIndex = 1;
			this.grpBoxAddInductor.TabStop = false;
			// 
			// radLabel2
			// 
			this.radLabel2.AutoSize = false;
			this.radLabel2.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel2.Location = new System.Drawing.Point(6, 11);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(98, 20);
			this.radLabel2.TabIndex = 40;
			this.radLabel2.TabStop = false;
			this.radLabel2.Text = "Add Properties:";
			// 
			// txtBoxInductor_DCR
			// 
			this.txtBoxInductor_DCR.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxInductor_DCR.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxInductor_DCR.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxInductor_DCR.IsRequiredField = true;
			this.txtBoxInductor_DCR.Location = new System.Drawing.Point(491, 162);
			this.txtBoxInductor_DCR.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxInductor_DCR.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxInductor_DCR.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
			this.txtBoxInductor_DCR.Name = "txtBoxInductor_DCR";
			this.txtBoxInductor_DCR.RangeErrorMessage = "Value between 0.1mΩ - 100Ω";
			this.txtBoxInductor_DCR.RequiredFieldMessage = "This is a required field.";
			this.txtBoxInductor_DCR.Size = new System.Drawing.Size(171, 39);
			this.txtBoxInductor_DCR.TabIndex = 4;
			this.txtBoxInductor_DCR.TextBoxWidth = 70;
			this.txtBoxInductor_DCR.ValidationError = true;
			// 
			// txtBoxInductor_SAT
			// 
			this.txtBoxInductor_SAT.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxInductor_SAT.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxInductor_SAT.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxInductor_SAT.IsRequiredField = true;
			this.txtBoxInductor_SAT.Location = new System.Drawing.Point(135, 215);
			this.txtBoxInductor_SAT.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxInductor_SAT.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxInductor_SAT.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxInductor_SAT.Name = "txtBoxInductor_SAT";
			this.txtBoxInductor_SAT.RangeErrorMessage = "Value between 1mA - 100A";
			this.txtBoxInductor_SAT.RequiredFieldMessage = "This is a required field.";
			this.txtBoxInductor_SAT.Size = new System.Drawing.Size(155, 39);
			this.txtBoxInductor_SAT.TabIndex = 5;
			this.txtBoxInductor_SAT.TextBoxWidth = 70;
			this.txtBoxInductor_SAT.ValidationError = true;
			// 
			// txtBoxInductor_RMS
			// 
			this.txtBoxInductor_RMS.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxInductor_RMS.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxInductor_RMS.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxInductor_RMS.IsRequiredField = true;
			this.txtBoxInductor_RMS.Location = new System.Drawing.Point(491, 215);
			this.txtBoxInductor_RMS.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxInductor_RMS.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxInductor_RMS.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxInductor_RMS.Name = "txtBoxInductor_RMS";
			this.txtBoxInductor_RMS.RangeErrorMessage = "Value between 1mA - 100A";
			this.txtBoxInductor_RMS.RequiredFieldMessage = "This is a required field.";
			this.txtBoxInductor_RMS.Size = new System.Drawing.Size(155, 39);
			this.txtBoxInductor_RMS.TabIndex = 6;
			this.txtBoxInductor_RMS.TextBoxWidth = 70;
			this.txtBoxInductor_RMS.ValidationError = true;
			// 
			// txtBoxInductor_Value
			// 
			this.txtBoxInductor_Value.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxInductor_Value.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxInductor_Value.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxInductor_Value.IsRequiredField = true;
			this.txtBoxInductor_Value.Location = new System.Drawing.Point(135, 162);
			this.txtBoxInductor_Value.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxInductor_Value.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxInductor_Value.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxInductor_Value.Name = "txtBoxInductor_Value";
			this.txtBoxInductor_Value.RangeErrorMessage = "Value between 1nH - 1H";
			this.txtBoxInductor_Value.RequiredFieldMessage = "This is a required field.";
			this.txtBoxInductor_Value.Size = new System.Drawing.Size(155, 39);
			this.txtBoxInductor_Value.TabIndex = 3;
			this.txtBoxInductor_Value.TextBoxWidth = 70;
			this.txtBoxInductor_Value.ValidationError = true;
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.ForeColor = System.Drawing.Color.Red;
			this.label73.Location = new System.Drawing.Point(455, 79);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(13, 13);
			this.label73.TabIndex = 32;
			this.label73.Text = "*";
			// 
			// lblReqFieldInductor
			// 
			this.lblReqFieldInductor.AutoSize = true;
			this.lblReqFieldInductor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReqFieldInductor.ForeColor = System.Drawing.Color.Red;
			this.lblReqFieldInductor.Location = new System.Drawing.Point(476, 80);
			this.lblReqFieldInductor.Name = "lblReqFieldInductor";
			this.lblReqFieldInductor.Size = new System.Drawing.Size(109, 13);
			this.lblReqFieldInductor.TabIndex = 31;
			this.lblReqFieldInductor.Text = "This is a required field";
			this.lblReqFieldInductor.Visible = false;
			// 
			// lblInductor_RMS
			// 
			this.lblInductor_RMS.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblInductor_RMS.Location = new System.Drawing.Point(410, 212);
			this.lblInductor_RMS.Name = "lblInductor_RMS";
			this.lblInductor_RMS.Size = new System.Drawing.Size(77, 30);
			this.lblInductor_RMS.TabIndex = 13;
			this.lblInductor_RMS.Text = "RMS Current Rating( A ):";
			// 
			// lblInductor_SAT
			// 
			this.lblInductor_SAT.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblInductor_SAT.Location = new System.Drawing.Point(17, 213);
			this.lblInductor_SAT.Name = "lblInductor_SAT";
			this.lblInductor_SAT.Size = new System.Drawing.Size(111, 31);
			this.lblInductor_SAT.TabIndex = 10;
			this.lblInductor_SAT.Text = "Saturation Current Rating( A ):";
			// 
			// lblInductor_DCR
			// 
			this.lblInductor_DCR.AutoSize = true;
			this.lblInductor_DCR.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblInductor_DCR.Location = new System.Drawing.Point(377, 166);
			this.lblInductor_DCR.Name = "lblInductor_DCR";
			this.lblInductor_DCR.Size = new System.Drawing.Size(110, 15);
			this.lblInductor_DCR.TabIndex = 8;
			this.lblInductor_DCR.Text = "DC Resistance( Ω ):";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label28.Location = new System.Drawing.Point(54, 121);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(74, 15);
			this.label28.TabIndex = 7;
			this.label28.Text = "Description:";
			// 
			// txtBoxInductor_Description
			// 
			this.txtBoxInductor_Description.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxInductor_Description.Location = new System.Drawing.Point(135, 112);
			this.txtBoxInductor_Description.Multiline = true;
			this.txtBoxInductor_Description.Name = "txtBoxInductor_Description";
			this.txtBoxInductor_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBoxInductor_Description.Size = new System.Drawing.Size(315, 32);
			this.txtBoxInductor_Description.TabIndex = 2;
			// 
			// lblInductor_Value
			// 
			this.lblInductor_Value.AutoSize = true;
			this.lblInductor_Value.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblInductor_Value.Location = new System.Drawing.Point(55, 166);
			this.lblInductor_Value.Name = "lblInductor_Value";
			this.lblInductor_Value.Size = new System.Drawing.Size(73, 15);
			this.lblInductor_Value.TabIndex = 5;
			this.lblInductor_Value.Text = "Value ( μH ):";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label26.Location = new System.Drawing.Point(49, 76);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(79, 15);
			this.label26.TabIndex = 4;
			this.label26.Text = "Part Number:";
			// 
			// txtBoxInductor_Name
			// 
			this.txtBoxInductor_Name.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
			this.txtBoxInductor_Name.Location = new System.Drawing.Point(135, 73);
			this.txtBoxInductor_Name.Name = "txtBoxInductor_Name";
			this.txtBoxInductor_Name.Size = new System.Drawing.Size(315, 23);
			this.txtBoxInductor_Name.TabIndex = 1;
			// 
			// WizardPage_Capacitor
			// 
			this.WizardPage_Capacitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.WizardPage_Capacitor.Controls.Add(this.grpBoxAddCap);
			this.WizardPage_Capacitor.CustomTextForNextButton = null;
			this.WizardPage_Capacitor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WizardPage_Capacitor.IsFinishPage = false;
			this.WizardPage_Capacitor.Location = new System.Drawing.Point(0, 0);
			this.WizardPage_Capacitor.Name = "WizardPage_Capacitor";
			this.WizardPage_Capacitor.Size = new System.Drawing.Size(725, 386);
			this.WizardPage_Capacitor.TabIndex = 3;
			this.WizardPage_Capacitor.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.CapacitorNext_ValidateAndSave);
			this.WizardPage_Capacitor.Enter += new System.EventHandler(this.WizardPageCapacitor_Enter);
			// 
			// grpBoxAddCap
			// 
			this.grpBoxAddCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.grpBoxAddCap.Controls.Add(this.cboBoxCap_Tolerance);
			this.grpBoxAddCap.Controls.Add(this.radLabel1);
			this.grpBoxAddCap.Controls.Add(this.txtBoxCap_CurrentRating);
			this.grpBoxAddCap.Controls.Add(this.txtBoxCap_VoltRating);
			this.grpBoxAddCap.Controls.Add(this.txtBoxCap_MaxESR);
			this.grpBoxAddCap.Controls.Add(this.txtBoxCap_ESL);
			this.grpBoxAddCap.Controls.Add(this.txtBoxCap_Value);
			this.grpBoxAddCap.Controls.Add(this.label72);
			this.grpBoxAddCap.Controls.Add(this.lblReqFieldCapacitor);
			this.grpBoxAddCap.Controls.Add(this.txtBoxCap_Description);
			this.grpBoxAddCap.Controls.Add(this.label24);
			this.grpBoxAddCap.Controls.Add(this.label23);
			this.grpBoxAddCap.Controls.Add(this.lblCap_VoltageRating);
			this.grpBoxAddCap.Controls.Add(this.lblCap_ESR);
			this.grpBoxAddCap.Controls.Add(this.label19);
			this.grpBoxAddCap.Controls.Add(this.lblCap_Type);
			this.grpBoxAddCap.Controls.Add(this.label17);
			this.grpBoxAddCap.Controls.Add(this.lblCap_Value);
			this.grpBoxAddCap.Controls.Add(this.label15);
			this.grpBoxAddCap.Controls.Add(this.cboBoxCap_Type);
			this.grpBoxAddCap.Controls.Add(this.txtBoxCap_Name);
			this.grpBoxAddCap.Location = new System.Drawing.Point(12, 0);
			this.grpBoxAddCap.Name = "grpBoxAddCap";
			this.grpBoxAddCap.Size = new System.Drawing.Size(709, 377);
			this.grpBoxAddCap.TabIndex = 1;
			this.grpBoxAddCap.TabStop = false;
			// 
			// cboBoxCap_Tolerance
			// 
			this.cboBoxCap_Tolerance.BackColor = System.Drawing.Color.Transparent;
			this.cboBoxCap_Tolerance.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControlErroMessageOrientation.Below;
			this.cboBoxCap_Tolerance.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.cboBoxCap_Tolerance.IntegerErrorMessage = "Input value should be integer";
			this.cboBoxCap_Tolerance.IsRequiredField = true;
			this.cboBoxCap_Tolerance.Location = new System.Drawing.Point(480, 213);
			this.cboBoxCap_Tolerance.MaxValue = 80;
			this.cboBoxCap_Tolerance.MinValue = 1;
			this.cboBoxCap_Tolerance.Name = "cboBoxCap_Tolerance";
			this.cboBoxCap_Tolerance.RangeErrorMessage = "value must be between {0} and {1}";
			this.cboBoxCap_Tolerance.RequiredFieldMessage = "This is a required field.";
			this.cboBoxCap_Tolerance.Size = new System.Drawing.Size(184, 37);
			this.cboBoxCap_Tolerance.TabIndex = 41;
			this.cboBoxCap_Tolerance.TextBoxIntegerType = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerType.PositiveNegative;
			this.cboBoxCap_Tolerance.TextBoxWidth = 70;
			this.cboBoxCap_Tolerance.ValidationError = true;
			// 
			// radLabel1
			// 
			this.radLabel1.AutoSize = false;
			this.radLabel1.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel1.Location = new System.Drawing.Point(7, 12);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(98, 20);
			this.radLabel1.TabIndex = 39;
			this.radLabel1.TabStop = false;
			this.radLabel1.Text = "Add Properties:";
			// 
			// txtBoxCap_CurrentRating
			// 
			this.txtBoxCap_CurrentRating.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxCap_CurrentRating.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxCap_CurrentRating.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxCap_CurrentRating.IsRequiredField = true;
			this.txtBoxCap_CurrentRating.Location = new System.Drawing.Point(480, 170);
			this.txtBoxCap_CurrentRating.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxCap_CurrentRating.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxCap_CurrentRating.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxCap_CurrentRating.Name = "txtBoxCap_CurrentRating";
			this.txtBoxCap_CurrentRating.RangeErrorMessage = "Value between 1mA - 100A";
			this.txtBoxCap_CurrentRating.RequiredFieldMessage = "This is a required field.";
			this.txtBoxCap_CurrentRating.Size = new System.Drawing.Size(155, 39);
			this.txtBoxCap_CurrentRating.TabIndex = 6;
			this.txtBoxCap_CurrentRating.TextBoxWidth = 70;
			this.txtBoxCap_CurrentRating.ValidationError = true;
			// 
			// txtBoxCap_VoltRating
			// 
			this.txtBoxCap_VoltRating.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxCap_VoltRating.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxCap_VoltRating.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxCap_VoltRating.IsRequiredField = true;
			this.txtBoxCap_VoltRating.Location = new System.Drawing.Point(152, 171);
			this.txtBoxCap_VoltRating.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxCap_VoltRating.MaxValue = new decimal(new int[] { 250, 0, 0, 0 });
			this.txtBoxCap_VoltRating.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxCap_VoltRating.Name = "txtBoxCap_VoltRating";
			this.txtBoxCap_VoltRating.RangeErrorMessage = "Value between 1mV - 250V";
			this.txtBoxCap_VoltRating.RequiredFieldMessage = "This is a required field.";
			this.txtBoxCap_VoltRating.Size = new System.Drawing.Size(155, 39);
			this.txtBoxCap_VoltRating.TabIndex = 5;
			this.txtBoxCap_VoltRating.TextBoxWidth = 70;
			this.txtBoxCap_VoltRating.ValidationError = true;
			// 
			// txtBoxCap_MaxESR
			// 
			this.txtBoxCap_MaxESR.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxCap_MaxESR.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxCap_MaxESR.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxCap_MaxESR.IsRequiredField = true;
			this.txtBoxCap_MaxESR.Location = new System.Drawing.Point(152, 214);
			this.txtBoxCap_MaxESR.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxCap_MaxESR.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
			this.txtBoxCap_MaxESR.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxCap_MaxESR.Name = "txtBoxCap_MaxESR";
			this.txtBoxCap_MaxESR.RangeErrorMessage = "Value between 1µΩ - 10Ω";
			this.txtBoxCap_MaxESR.RequiredFieldMessage = "This is a required field.";
			this.txtBoxCap_MaxESR.Size = new System.Drawing.Size(155, 39);
			this.txtBoxCap_MaxESR.TabIndex = 7;
			this.txtBoxCap_MaxESR.TextBoxWidth = 70;
			this.txtBoxCap_MaxESR.ValidationError = true;
			// 
			// txtBoxCap_ESL
			// 
			this.txtBoxCap_ESL.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxCap_ESL.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxCap_ESL.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxCap_ESL.IsRequiredField = false;
			this.txtBoxCap_ESL.Location = new System.Drawing.Point(152, 257);
			this.txtBoxCap_ESL.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxCap_ESL.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.txtBoxCap_ESL.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxCap_ESL.Name = "txtBoxCap_ESL";
			this.txtBoxCap_ESL.RangeErrorMessage = "Value between 1nH -10µH";
			this.txtBoxCap_ESL.RequiredFieldMessage = "This is a required field.";
			this.txtBoxCap_ESL.Size = new System.Drawing.Size(155, 39);
			this.txtBoxCap_ESL.TabIndex = 9;
			this.txtBoxCap_ESL.TextBoxWidth = 70;
			this.txtBoxCap_ESL.ValidationError = false;
			// 
			// txtBoxCap_Value
			// 
			this.txtBoxCap_Value.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxCap_Value.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxCap_Value.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxCap_Value.IsRequiredField = true;
			this.txtBoxCap_Value.Location = new System.Drawing.Point(152, 128);
			this.txtBoxCap_Value.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxCap_Value.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxCap_Value.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxCap_Value.Name = "txtBoxCap_Value";
			this.txtBoxCap_Value.RangeErrorMessage = "Value between 1uF-1F";
			this.txtBoxCap_Value.RequiredFieldMessage = "This is a required field.";
			this.txtBoxCap_Value.Size = new System.Drawing.Size(155, 39);
			this.txtBoxCap_Value.TabIndex = 3;
			this.txtBoxCap_Value.TextBoxWidth = 70;
			this.txtBoxCap_Value.ValidationError = true;
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.ForeColor = System.Drawing.Color.Red;
			this.label72.Location = new System.Drawing.Point(482, 43);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(13, 13);
			this.label72.TabIndex = 30;
			this.label72.Text = "*";
			// 
			// lblReqFieldCapacitor
			// 
			this.lblReqFieldCapacitor.AutoSize = true;
			this.lblReqFieldCapacitor.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblReqFieldCapacitor.ForeColor = System.Drawing.Color.Red;
			this.lblReqFieldCapacitor.Location = new System.Drawing.Point(499, 46);
			this.lblReqFieldCapacitor.Name = "lblReqFieldCapacitor";
			this.lblReqFieldCapacitor.Size = new System.Drawing.Size(131, 15);
			this.lblReqFieldCapacitor.TabIndex = 29;
			this.lblReqFieldCapacitor.Text = "This is a required field";
			this.lblReqFieldCapacitor.Visible = false;
			// 
			// txtBoxCap_Description
			// 
			this.txtBoxCap_Description.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxCap_Description.Location = new System.Drawing.Point(152, 80);
			this.txtBoxCap_Description.Multiline = true;
			this.txtBoxCap_Description.Name = "txtBoxCap_Description";
			this.txtBoxCap_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBoxCap_Description.Size = new System.Drawing.Size(315, 32);
			this.txtBoxCap_Description.TabIndex = 2;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label24.Location = new System.Drawing.Point(390, 218);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(87, 15);
			this.label24.TabIndex = 22;
			this.label24.Text = "Tolerance( % ):";
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label23.Location = new System.Drawing.Point(399, 169);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(78, 32);
			this.label23.TabIndex = 21;
			this.label23.Text = "AC Current Rating( A ):";
			// 
			// lblCap_VoltageRating
			// 
			this.lblCap_VoltageRating.AutoSize = true;
			this.lblCap_VoltageRating.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblCap_VoltageRating.Location = new System.Drawing.Point(36, 175);
			this.lblCap_VoltageRating.Name = "lblCap_VoltageRating";
			this.lblCap_VoltageRating.Size = new System.Drawing.Size(110, 15);
			this.lblCap_VoltageRating.TabIndex = 20;
			this.lblCap_VoltageRating.Text = "Voltage Rating( V ):";
			// 
			// lblCap_ESR
			// 
			this.lblCap_ESR.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblCap_ESR.Location = new System.Drawing.Point(17, 213);
			this.lblCap_ESR.Name = "lblCap_ESR";
			this.lblCap_ESR.Size = new System.Drawing.Size(129, 30);
			this.lblCap_ESR.TabIndex = 19;
			this.lblCap_ESR.Text = "Equivalent Series Resistance(ESR)( mΩ ):";
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label19.Location = new System.Drawing.Point(20, 260);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(126, 32);
			this.label19.TabIndex = 17;
			this.label19.Text = "Eqivalent Series Inductance(ESL)( µH):";
			// 
			// lblCap_Type
			// 
			this.lblCap_Type.AutoSize = true;
			this.lblCap_Type.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblCap_Type.Location = new System.Drawing.Point(425, 132);
			this.lblCap_Type.Name = "lblCap_Type";
			this.lblCap_Type.Size = new System.Drawing.Size(35, 15);
			this.lblCap_Type.TabIndex = 16;
			this.lblCap_Type.Text = "Type:";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label17.Location = new System.Drawing.Point(72, 90);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(74, 15);
			this.label17.TabIndex = 15;
			this.label17.Text = "Description:";
			// 
			// lblCap_Value
			// 
			this.lblCap_Value.AutoSize = true;
			this.lblCap_Value.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.lblCap_Value.Location = new System.Drawing.Point(78, 132);
			this.lblCap_Value.Name = "lblCap_Value";
			this.lblCap_Value.Size = new System.Drawing.Size(68, 15);
			this.lblCap_Value.TabIndex = 14;
			this.lblCap_Value.Text = "Value( μF ):";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label15.Location = new System.Drawing.Point(68, 46);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(79, 15);
			this.label15.TabIndex = 13;
			this.label15.Text = "Part Number:";
			// 
			// cboBoxCap_Type
			// 
			this.cboBoxCap_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxCap_Type.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.cboBoxCap_Type.FormattingEnabled = true;
			this.cboBoxCap_Type.Location = new System.Drawing.Point(480, 128);
			this.cboBoxCap_Type.Name = "cboBoxCap_Type";
			this.cboBoxCap_Type.Size = new System.Drawing.Size(155, 23);
			this.cboBoxCap_Type.TabIndex = 4;
			// 
			// txtBoxCap_Name
			// 
			this.txtBoxCap_Name.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.txtBoxCap_Name.Location = new System.Drawing.Point(152, 42);
			this.txtBoxCap_Name.Name = "txtBoxCap_Name";
			this.txtBoxCap_Name.Size = new System.Drawing.Size(315, 23);
			this.txtBoxCap_Name.TabIndex = 1;
			// 
			// WizardPage_Package
			// 
			this.WizardPage_Package.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.WizardPage_Package.Controls.Add(this.groupBox4);
			this.WizardPage_Package.CustomTextForNextButton = null;
			this.WizardPage_Package.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WizardPage_Package.IsFinishPage = false;
			this.WizardPage_Package.Location = new System.Drawing.Point(0, 0);
			this.WizardPage_Package.Name = "WizardPage_Package";
			this.WizardPage_Package.Size = new System.Drawing.Size(725, 386);
			this.WizardPage_Package.TabIndex = 2;
			this.WizardPage_Package.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.PackageNext_Validate);
			this.WizardPage_Package.Enter += new System.EventHandler(this.WizardPagePackage_Enter);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.rdoBtnSelectPkg);
			this.groupBox4.Controls.Add(this.rdoBtnAddPkg);
			this.groupBox4.Controls.Add(this.panelSelectPkg);
			this.groupBox4.Controls.Add(this.label76);
			this.groupBox4.Controls.Add(this.panelAddPkg);
			this.groupBox4.Location = new System.Drawing.Point(12, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(709, 378);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			// 
			// rdoBtnSelectPkg
			// 
			this.rdoBtnSelectPkg.AutoSize = true;
			this.rdoBtnSelectPkg.Checked = true;
			this.rdoBtnSelectPkg.Location = new System.Drawing.Point(12, 20);
			this.rdoBtnSelectPkg.Name = "rdoBtnSelectPkg";
			this.rdoBtnSelectPkg.Size = new System.Drawing.Size(14, 13);
			this.rdoBtnSelectPkg.TabIndex = 5;
			this.rdoBtnSelectPkg.TabStop = true;
			this.rdoBtnSelectPkg.UseVisualStyleBackColor = true;
			this.rdoBtnSelectPkg.CheckedChanged += new System.EventHandler(this.rdoBtnSelectPkg_CheckedChanged);
			// 
			// rdoBtnAddPkg
			// 
			this.rdoBtnAddPkg.AutoSize = true;
			this.rdoBtnAddPkg.Location = new System.Drawing.Point(12, 91);
			this.rdoBtnAddPkg.Name = "rdoBtnAddPkg";
			this.rdoBtnAddPkg.Size = new System.Drawing.Size(14, 13);
			this.rdoBtnAddPkg.TabIndex = 6;
			this.rdoBtnAddPkg.UseVisualStyleBackColor = true;
			this.rdoBtnAddPkg.CheckedChanged += new System.EventHandler(this.rdoBtnAddPkg_CheckedChanged);
			// 
			// panelSelectPkg
			// 
			this.panelSelectPkg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSelectPkg.Controls.Add(this.label16);
			this.panelSelectPkg.Controls.Add(this.lblSelectPkgerror);
			this.panelSelectPkg.Controls.Add(this.label8);
			this.panelSelectPkg.Controls.Add(this.cboBoxSelectPackage_Package);
			this.panelSelectPkg.Location = new System.Drawing.Point(32, 13);
			this.panelSelectPkg.Name = "panelSelectPkg";
			this.panelSelectPkg.Size = new System.Drawing.Size(667, 50);
			this.panelSelectPkg.TabIndex = 8;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(636, 12);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(13, 13);
			this.label16.TabIndex = 22;
			this.label16.Text = "*";
			// 
			// lblSelectPkgerror
			// 
			this.lblSelectPkgerror.AutoSize = true;
			this.lblSelectPkgerror.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSelectPkgerror.ForeColor = System.Drawing.Color.Red;
			this.lblSelectPkgerror.Location = new System.Drawing.Point(100, 32);
			this.lblSelectPkgerror.Name = "lblSelectPkgerror";
			this.lblSelectPkgerror.Size = new System.Drawing.Size(265, 14);
			this.lblSelectPkgerror.TabIndex = 21;
			this.lblSelectPkgerror.Text = "Select a package or add using the fields below.";
			this.lblSelectPkgerror.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label8.Location = new System.Drawing.Point(4, 10);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(90, 15);
			this.label8.TabIndex = 6;
			this.label8.Text = "Select Package:";
			// 
			// cboBoxSelectPackage_Package
			// 
			this.cboBoxSelectPackage_Package.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxSelectPackage_Package.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.cboBoxSelectPackage_Package.FormattingEnabled = true;
			this.cboBoxSelectPackage_Package.Location = new System.Drawing.Point(96, 6);
			this.cboBoxSelectPackage_Package.Name = "cboBoxSelectPackage_Package";
			this.cboBoxSelectPackage_Package.Size = new System.Drawing.Size(533, 23);
			this.cboBoxSelectPackage_Package.TabIndex = 4;
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label76.Location = new System.Drawing.Point(35, 68);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(23, 13);
			this.label76.TabIndex = 4;
			this.label76.Text = "OR";
			// 
			// panelAddPkg
			// 
			this.panelAddPkg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_Height);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_Area);
			this.panelAddPkg.Controls.Add(this.radLabel32);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_PinCount);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_Name);
			this.panelAddPkg.Controls.Add(this.label77);
			this.panelAddPkg.Controls.Add(this.label6);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_Width);
			this.panelAddPkg.Controls.Add(this.label9);
			this.panelAddPkg.Controls.Add(this.label56);
			this.panelAddPkg.Controls.Add(this.label10);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_Length);
			this.panelAddPkg.Controls.Add(this.label11);
			this.panelAddPkg.Controls.Add(this.label5);
			this.panelAddPkg.Controls.Add(this.label12);
			this.panelAddPkg.Controls.Add(this.label13);
			this.panelAddPkg.Controls.Add(this.cboBoxSelectPackage_Region);
			this.panelAddPkg.Controls.Add(this.label14);
			this.panelAddPkg.Controls.Add(this.label7);
			this.panelAddPkg.Controls.Add(this.lblReqFieldPackage);
			this.panelAddPkg.Controls.Add(this.cboBoxSelectPackage_MountType);
			this.panelAddPkg.Controls.Add(this.label25);
			this.panelAddPkg.Controls.Add(this.label47);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_TemperatureMin);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_Loss);
			this.panelAddPkg.Controls.Add(this.txtBoxAddPackage_TemperatureMax);
			this.panelAddPkg.Location = new System.Drawing.Point(32, 87);
			this.panelAddPkg.Name = "panelAddPkg";
			this.panelAddPkg.Size = new System.Drawing.Size(667, 285);
			this.panelAddPkg.TabIndex = 7;
			// 
			// txtBoxAddPackage_Height
			// 
			this.txtBoxAddPackage_Height.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_Height.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_Height.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_Height.IsRequiredField = true;
			this.txtBoxAddPackage_Height.Location = new System.Drawing.Point(487, 128);
			this.txtBoxAddPackage_Height.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_Height.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxAddPackage_Height.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxAddPackage_Height.Name = "txtBoxAddPackage_Height";
			this.txtBoxAddPackage_Height.RangeErrorMessage = "Value between 1 - 100";
			this.txtBoxAddPackage_Height.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_Height.Size = new System.Drawing.Size(155, 39);
			this.txtBoxAddPackage_Height.TabIndex = 7;
			this.txtBoxAddPackage_Height.TextBoxWidth = 70;
			this.txtBoxAddPackage_Height.ValidationError = true;
			// 
			// txtBoxAddPackage_Area
			// 
			this.txtBoxAddPackage_Area.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_Area.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_Area.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_Area.IsRequiredField = true;
			this.txtBoxAddPackage_Area.Location = new System.Drawing.Point(129, 128);
			this.txtBoxAddPackage_Area.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_Area.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.txtBoxAddPackage_Area.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
			this.txtBoxAddPackage_Area.Name = "txtBoxAddPackage_Area";
			this.txtBoxAddPackage_Area.RangeErrorMessage = "Value between 0.0001 - 1000";
			this.txtBoxAddPackage_Area.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_Area.Size = new System.Drawing.Size(155, 39);
			this.txtBoxAddPackage_Area.TabIndex = 6;
			this.txtBoxAddPackage_Area.TextBoxWidth = 70;
			this.txtBoxAddPackage_Area.ValidationError = true;
			// 
			// radLabel32
			// 
			this.radLabel32.AutoSize = false;
			this.radLabel32.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel32.Location = new System.Drawing.Point(3, 3);
			this.radLabel32.Name = "radLabel32";
			this.radLabel32.Size = new System.Drawing.Size(91, 20);
			this.radLabel32.TabIndex = 38;
			this.radLabel32.TabStop = false;
			this.radLabel32.Text = "Add Package:";
			// 
			// txtBoxAddPackage_PinCount
			// 
			this.txtBoxAddPackage_PinCount.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_PinCount.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_PinCount.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_PinCount.IntegerErrorMessage = "Input value should be integer";
			this.txtBoxAddPackage_PinCount.IsRequiredField = true;
			this.txtBoxAddPackage_PinCount.Location = new System.Drawing.Point(487, 175);
			this.txtBoxAddPackage_PinCount.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_PinCount.MaxValue = 50;
			this.txtBoxAddPackage_PinCount.MinValue = 2;
			this.txtBoxAddPackage_PinCount.Name = "txtBoxAddPackage_PinCount";
			this.txtBoxAddPackage_PinCount.RangeErrorMessage = "Value between 2 - 50";
			this.txtBoxAddPackage_PinCount.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_PinCount.Size = new System.Drawing.Size(174, 39);
			this.txtBoxAddPackage_PinCount.TabIndex = 9;
			this.txtBoxAddPackage_PinCount.TextBoxIntegerType = EVTARIX.SwitcherPro.Desktop.CustomControls.IntegerType.PositiveNegative;
			this.txtBoxAddPackage_PinCount.TextBoxWidth = 70;
			this.txtBoxAddPackage_PinCount.ValidationError = true;
			// 
			// txtBoxAddPackage_Name
			// 
			this.txtBoxAddPackage_Name.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_Name.Location = new System.Drawing.Point(129, 20);
			this.txtBoxAddPackage_Name.Name = "txtBoxAddPackage_Name";
			this.txtBoxAddPackage_Name.Size = new System.Drawing.Size(296, 23);
			this.txtBoxAddPackage_Name.TabIndex = 1;
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label77.Location = new System.Drawing.Point(405, 90);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(78, 15);
			this.label77.TabIndex = 41;
			this.label77.Text = "Width( mm ):";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label6.Location = new System.Drawing.Point(85, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 15);
			this.label6.TabIndex = 7;
			this.label6.Text = "Name:";
			// 
			// txtBoxAddPackage_Width
			// 
			this.txtBoxAddPackage_Width.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_Width.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_Width.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_Width.IsRequiredField = false;
			this.txtBoxAddPackage_Width.Location = new System.Drawing.Point(487, 85);
			this.txtBoxAddPackage_Width.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_Width.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxAddPackage_Width.MinValue = new decimal(new int[] { 1, 0, 0, 131072 });
			this.txtBoxAddPackage_Width.Name = "txtBoxAddPackage_Width";
			this.txtBoxAddPackage_Width.RangeErrorMessage = "Value between 0.01 - 100";
			this.txtBoxAddPackage_Width.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_Width.Size = new System.Drawing.Size(155, 39);
			this.txtBoxAddPackage_Width.TabIndex = 5;
			this.txtBoxAddPackage_Width.TextBoxWidth = 70;
			this.txtBoxAddPackage_Width.ValidationError = false;
			this.txtBoxAddPackage_Width.Leave += new System.EventHandler(this.txtBoxAddPackage_Width_Leave);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label9.Location = new System.Drawing.Point(53, 132);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(73, 15);
			this.label9.TabIndex = 14;
			this.label9.Text = "Area( mm² ):";
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label56.Location = new System.Drawing.Point(47, 89);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(79, 15);
			this.label56.TabIndex = 39;
			this.label56.Text = "Length( mm ):";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label10.Location = new System.Drawing.Point(410, 133);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(73, 15);
			this.label10.TabIndex = 15;
			this.label10.Text = "Height(mm):";
			// 
			// txtBoxAddPackage_Length
			// 
			this.txtBoxAddPackage_Length.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_Length.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_Length.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_Length.IsRequiredField = false;
			this.txtBoxAddPackage_Length.Location = new System.Drawing.Point(129, 85);
			this.txtBoxAddPackage_Length.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_Length.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxAddPackage_Length.MinValue = new decimal(new int[] { 1, 0, 0, 131072 });
			this.txtBoxAddPackage_Length.Name = "txtBoxAddPackage_Length";
			this.txtBoxAddPackage_Length.RangeErrorMessage = "Value between 0.01 - 100";
			this.txtBoxAddPackage_Length.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_Length.Size = new System.Drawing.Size(155, 39);
			this.txtBoxAddPackage_Length.TabIndex = 4;
			this.txtBoxAddPackage_Length.TextBoxWidth = 70;
			this.txtBoxAddPackage_Length.ValidationError = false;
			this.txtBoxAddPackage_Length.Leave += new System.EventHandler(this.txtBoxAddPackage_Length_Leave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label11.Location = new System.Drawing.Point(2, 178);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(124, 15);
			this.label11.TabIndex = 16;
			this.label11.Text = "Max Power Loss( W ):";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label5.Location = new System.Drawing.Point(79, 58);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 15);
			this.label5.TabIndex = 3;
			this.label5.Text = "Region:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label12.Location = new System.Drawing.Point(420, 179);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(63, 15);
			this.label12.TabIndex = 17;
			this.label12.Text = "Pin Count:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label13.Location = new System.Drawing.Point(94, 242);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(32, 15);
			this.label13.TabIndex = 18;
			this.label13.Text = "Min:";
			// 
			// cboBoxSelectPackage_Region
			// 
			this.cboBoxSelectPackage_Region.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.cboBoxSelectPackage_Region.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxSelectPackage_Region.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.cboBoxSelectPackage_Region.FormattingEnabled = true;
			this.cboBoxSelectPackage_Region.Location = new System.Drawing.Point(129, 53);
			this.cboBoxSelectPackage_Region.Name = "cboBoxSelectPackage_Region";
			this.cboBoxSelectPackage_Region.Size = new System.Drawing.Size(172, 23);
			this.cboBoxSelectPackage_Region.TabIndex = 2;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label14.Location = new System.Drawing.Point(450, 242);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(34, 15);
			this.label14.TabIndex = 19;
			this.label14.Text = "Max:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label7.Location = new System.Drawing.Point(409, 61);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(74, 15);
			this.label7.TabIndex = 5;
			this.label7.Text = "Mount Type:";
			// 
			// lblReqFieldPackage
			// 
			this.lblReqFieldPackage.AutoSize = true;
			this.lblReqFieldPackage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReqFieldPackage.ForeColor = System.Drawing.Color.Red;
			this.lblReqFieldPackage.Location = new System.Drawing.Point(460, 25);
			this.lblReqFieldPackage.Name = "lblReqFieldPackage";
			this.lblReqFieldPackage.Size = new System.Drawing.Size(86, 14);
			this.lblReqFieldPackage.TabIndex = 20;
			this.lblReqFieldPackage.Text = "Required field";
			this.lblReqFieldPackage.Visible = false;
			// 
			// cboBoxSelectPackage_MountType
			// 
			this.cboBoxSelectPackage_MountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxSelectPackage_MountType.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.cboBoxSelectPackage_MountType.FormattingEnabled = true;
			this.cboBoxSelectPackage_MountType.Location = new System.Drawing.Point(487, 53);
			this.cboBoxSelectPackage_MountType.Name = "cboBoxSelectPackage_MountType";
			this.cboBoxSelectPackage_MountType.Size = new System.Drawing.Size(155, 23);
			this.cboBoxSelectPackage_MountType.TabIndex = 3;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.ForeColor = System.Drawing.Color.Red;
			this.label25.Location = new System.Drawing.Point(439, 23);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(13, 13);
			this.label25.TabIndex = 21;
			this.label25.Text = "*";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label47.Location = new System.Drawing.Point(17, 217);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(152, 15);
			this.label47.TabIndex = 24;
			this.label47.Text = "Ambient Temperature( °C ):";
			// 
			// txtBoxAddPackage_TemperatureMin
			// 
			this.txtBoxAddPackage_TemperatureMin.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_TemperatureMin.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_TemperatureMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_TemperatureMin.IsRequiredField = false;
			this.txtBoxAddPackage_TemperatureMin.Location = new System.Drawing.Point(129, 239);
			this.txtBoxAddPackage_TemperatureMin.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_TemperatureMin.MaxValue = new decimal(new int[] { 25, 0, 0, 0 });
			this.txtBoxAddPackage_TemperatureMin.MinValue = new decimal(new int[] { 80, 0, 0, -2147483648 });
			this.txtBoxAddPackage_TemperatureMin.Name = "txtBoxAddPackage_TemperatureMin";
			this.txtBoxAddPackage_TemperatureMin.RangeErrorMessage = "Value between (-80) - (+25)";
			this.txtBoxAddPackage_TemperatureMin.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_TemperatureMin.Size = new System.Drawing.Size(155, 39);
			this.txtBoxAddPackage_TemperatureMin.TabIndex = 10;
			this.txtBoxAddPackage_TemperatureMin.TextBoxWidth = 70;
			this.txtBoxAddPackage_TemperatureMin.ValidationError = false;
			// 
			// txtBoxAddPackage_Loss
			// 
			this.txtBoxAddPackage_Loss.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_Loss.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_Loss.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_Loss.IsRequiredField = false;
			this.txtBoxAddPackage_Loss.Location = new System.Drawing.Point(129, 175);
			this.txtBoxAddPackage_Loss.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_Loss.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxAddPackage_Loss.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxAddPackage_Loss.Name = "txtBoxAddPackage_Loss";
			this.txtBoxAddPackage_Loss.RangeErrorMessage = "Value between 1mW - 100W";
			this.txtBoxAddPackage_Loss.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_Loss.Size = new System.Drawing.Size(172, 39);
			this.txtBoxAddPackage_Loss.TabIndex = 8;
			this.txtBoxAddPackage_Loss.TextBoxWidth = 70;
			this.txtBoxAddPackage_Loss.ValidationError = false;
			// 
			// txtBoxAddPackage_TemperatureMax
			// 
			this.txtBoxAddPackage_TemperatureMax.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxAddPackage_TemperatureMax.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxAddPackage_TemperatureMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddPackage_TemperatureMax.IsRequiredField = false;
			this.txtBoxAddPackage_TemperatureMax.Location = new System.Drawing.Point(487, 239);
			this.txtBoxAddPackage_TemperatureMax.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxAddPackage_TemperatureMax.MaxValue = new decimal(new int[] { 200, 0, 0, 0 });
			this.txtBoxAddPackage_TemperatureMax.MinValue = new decimal(new int[] { 25, 0, 0, 0 });
			this.txtBoxAddPackage_TemperatureMax.Name = "txtBoxAddPackage_TemperatureMax";
			this.txtBoxAddPackage_TemperatureMax.RangeErrorMessage = "Value between 25 - 200";
			this.txtBoxAddPackage_TemperatureMax.RequiredFieldMessage = "This is a required field.";
			this.txtBoxAddPackage_TemperatureMax.Size = new System.Drawing.Size(155, 39);
			this.txtBoxAddPackage_TemperatureMax.TabIndex = 11;
			this.txtBoxAddPackage_TemperatureMax.TextBoxWidth = 70;
			this.txtBoxAddPackage_TemperatureMax.ValidationError = false;
			// 
			// wizardPage_Manufacturer
			// 
			this.wizardPage_Manufacturer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.wizardPage_Manufacturer.Controls.Add(this.groupBox3);
			this.wizardPage_Manufacturer.CustomTextForNextButton = null;
			this.wizardPage_Manufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage_Manufacturer.IsFinishPage = false;
			this.wizardPage_Manufacturer.Location = new System.Drawing.Point(0, 0);
			this.wizardPage_Manufacturer.Name = "wizardPage_Manufacturer";
			this.wizardPage_Manufacturer.Size = new System.Drawing.Size(725, 386);
			this.wizardPage_Manufacturer.TabIndex = 1;
			this.wizardPage_Manufacturer.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.ManufacturerNext_Validate);
			this.wizardPage_Manufacturer.Enter += new System.EventHandler(this.wizardPageManufacturer_Enter);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.groupBox3.Controls.Add(this.panelAddMfr);
			this.groupBox3.Controls.Add(this.panelSelectMfr);
			this.groupBox3.Controls.Add(this.rdoBtnAddMfr);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.rdoBtnSelectMfr);
			this.groupBox3.Location = new System.Drawing.Point(12, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(709, 377);
			this.groupBox3.TabIndex = 43;
			this.groupBox3.TabStop = false;
			// 
			// panelAddMfr
			// 
			this.panelAddMfr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.panelAddMfr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelAddMfr.Controls.Add(this.txtBoxAddManufacturer_url);
			this.panelAddMfr.Controls.Add(this.label3);
			this.panelAddMfr.Controls.Add(this.lblReqFieldManufacturer);
			this.panelAddMfr.Controls.Add(this.radLabel3);
			this.panelAddMfr.Controls.Add(this.txtBoxAddManufacturer_Email);
			this.panelAddMfr.Controls.Add(this.radLabel19);
			this.panelAddMfr.Controls.Add(this.label1);
			this.panelAddMfr.Controls.Add(this.txtBoxAddManufacturer_Name);
			this.panelAddMfr.Controls.Add(this.label2);
			this.panelAddMfr.Location = new System.Drawing.Point(37, 147);
			this.panelAddMfr.Name = "panelAddMfr";
			this.panelAddMfr.Size = new System.Drawing.Size(658, 194);
			this.panelAddMfr.TabIndex = 43;
			// 
			// txtBoxAddManufacturer_url
			// 
			this.txtBoxAddManufacturer_url.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddManufacturer_url.Location = new System.Drawing.Point(89, 137);
			this.txtBoxAddManufacturer_url.Name = "txtBoxAddManufacturer_url";
			this.txtBoxAddManufacturer_url.Size = new System.Drawing.Size(268, 23);
			this.txtBoxAddManufacturer_url.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label3.Location = new System.Drawing.Point(15, 140);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 15);
			this.label3.TabIndex = 74;
			this.label3.Text = "Web Page:";
			// 
			// lblReqFieldManufacturer
			// 
			this.lblReqFieldManufacturer.AutoSize = true;
			this.lblReqFieldManufacturer.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReqFieldManufacturer.ForeColor = System.Drawing.Color.Red;
			this.lblReqFieldManufacturer.Location = new System.Drawing.Point(382, 46);
			this.lblReqFieldManufacturer.Name = "lblReqFieldManufacturer";
			this.lblReqFieldManufacturer.Size = new System.Drawing.Size(86, 14);
			this.lblReqFieldManufacturer.TabIndex = 21;
			this.lblReqFieldManufacturer.Text = "Required field";
			this.lblReqFieldManufacturer.Visible = false;
			// 
			// radLabel3
			// 
			this.radLabel3.AutoSize = false;
			this.radLabel3.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel3.Location = new System.Drawing.Point(3, 3);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size(116, 20);
			this.radLabel3.TabIndex = 39;
			this.radLabel3.TabStop = false;
			this.radLabel3.Text = "Add Manufacturer:";
			// 
			// txtBoxAddManufacturer_Email
			// 
			this.txtBoxAddManufacturer_Email.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddManufacturer_Email.Location = new System.Drawing.Point(89, 89);
			this.txtBoxAddManufacturer_Email.Name = "txtBoxAddManufacturer_Email";
			this.txtBoxAddManufacturer_Email.Size = new System.Drawing.Size(268, 23);
			this.txtBoxAddManufacturer_Email.TabIndex = 4;
			// 
			// radLabel19
			// 
			this.radLabel19.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel19.ForeColor = System.Drawing.Color.Red;
			this.radLabel19.Location = new System.Drawing.Point(362, 45);
			this.radLabel19.Name = "radLabel19";
			this.radLabel19.RootElement.ForeColor = System.Drawing.Color.Red;
			this.radLabel19.Size = new System.Drawing.Size(14, 20);
			this.radLabel19.TabIndex = 72;
			this.radLabel19.TabStop = false;
			this.radLabel19.Text = "*";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label1.Location = new System.Drawing.Point(38, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 15);
			this.label1.TabIndex = 5;
			this.label1.Text = "Name:";
			// 
			// txtBoxAddManufacturer_Name
			// 
			this.txtBoxAddManufacturer_Name.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxAddManufacturer_Name.Location = new System.Drawing.Point(89, 42);
			this.txtBoxAddManufacturer_Name.Name = "txtBoxAddManufacturer_Name";
			this.txtBoxAddManufacturer_Name.Size = new System.Drawing.Size(268, 23);
			this.txtBoxAddManufacturer_Name.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label2.Location = new System.Drawing.Point(38, 92);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 15);
			this.label2.TabIndex = 6;
			this.label2.Text = "Email:";
			// 
			// panelSelectMfr
			// 
			this.panelSelectMfr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.panelSelectMfr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSelectMfr.Controls.Add(this.label18);
			this.panelSelectMfr.Controls.Add(this.lblAddManufacturerError);
			this.panelSelectMfr.Controls.Add(this.label20);
			this.panelSelectMfr.Controls.Add(this.cboBoxSelectManufacturer);
			this.panelSelectMfr.Location = new System.Drawing.Point(37, 31);
			this.panelSelectMfr.Name = "panelSelectMfr";
			this.panelSelectMfr.Size = new System.Drawing.Size(658, 68);
			this.panelSelectMfr.TabIndex = 42;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.Color.Red;
			this.label18.Location = new System.Drawing.Point(410, 26);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(13, 13);
			this.label18.TabIndex = 23;
			this.label18.Text = "*";
			// 
			// lblAddManufacturerError
			// 
			this.lblAddManufacturerError.AutoSize = true;
			this.lblAddManufacturerError.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddManufacturerError.ForeColor = System.Drawing.Color.Red;
			this.lblAddManufacturerError.Location = new System.Drawing.Point(137, 47);
			this.lblAddManufacturerError.Name = "lblAddManufacturerError";
			this.lblAddManufacturerError.Size = new System.Drawing.Size(293, 14);
			this.lblAddManufacturerError.TabIndex = 22;
			this.lblAddManufacturerError.Text = "Select a manufacturer or add using the fields below.";
			this.lblAddManufacturerError.Visible = false;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.label20.Location = new System.Drawing.Point(11, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(121, 15);
			this.label20.TabIndex = 2;
			this.label20.Text = "Select Manufacturer:";
			// 
			// cboBoxSelectManufacturer
			// 
			this.cboBoxSelectManufacturer.BackColor = System.Drawing.SystemColors.Window;
			this.cboBoxSelectManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxSelectManufacturer.Font = new System.Drawing.Font("Calibri", 9.95F);
			this.cboBoxSelectManufacturer.FormattingEnabled = true;
			this.cboBoxSelectManufacturer.Location = new System.Drawing.Point(136, 21);
			this.cboBoxSelectManufacturer.Name = "cboBoxSelectManufacturer";
			this.cboBoxSelectManufacturer.Size = new System.Drawing.Size(268, 23);
			this.cboBoxSelectManufacturer.TabIndex = 1;
			// 
			// rdoBtnAddMfr
			// 
			this.rdoBtnAddMfr.AutoSize = true;
			this.rdoBtnAddMfr.Location = new System.Drawing.Point(18, 147);
			this.rdoBtnAddMfr.Name = "rdoBtnAddMfr";
			this.rdoBtnAddMfr.Size = new System.Drawing.Size(14, 13);
			this.rdoBtnAddMfr.TabIndex = 41;
			this.rdoBtnAddMfr.UseVisualStyleBackColor = true;
			this.rdoBtnAddMfr.CheckedChanged += new System.EventHandler(this.rdoBtnAddMfr_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(38, 115);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 17);
			this.label4.TabIndex = 2;
			this.label4.Text = "OR";
			// 
			// rdoBtnSelectMfr
			// 
			this.rdoBtnSelectMfr.AutoSize = true;
			this.rdoBtnSelectMfr.Checked = true;
			this.rdoBtnSelectMfr.Location = new System.Drawing.Point(18, 31);
			this.rdoBtnSelectMfr.Name = "rdoBtnSelectMfr";
			this.rdoBtnSelectMfr.Size = new System.Drawing.Size(14, 13);
			this.rdoBtnSelectMfr.TabIndex = 40;
			this.rdoBtnSelectMfr.TabStop = true;
			this.rdoBtnSelectMfr.UseVisualStyleBackColor = true;
			this.rdoBtnSelectMfr.CheckedChanged += new System.EventHandler(this.rdoBtnSelectMfr_CheckedChanged);
			// 
			// wizardPage_Finish
			// 
			this.wizardPage_Finish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.wizardPage_Finish.Controls.Add(this.groupBox5);
			this.wizardPage_Finish.CustomTextForNextButton = null;
			this.wizardPage_Finish.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage_Finish.IsFinishPage = true;
			this.wizardPage_Finish.Location = new System.Drawing.Point(0, 0);
			this.wizardPage_Finish.Name = "wizardPage_Finish";
			this.wizardPage_Finish.Size = new System.Drawing.Size(725, 386);
			this.wizardPage_Finish.TabIndex = 9;
			this.wizardPage_Finish.Enter += new System.EventHandler(this.wizardPageFinish_Enter);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.panel5);
			this.groupBox5.Controls.Add(this.panel4);
			this.groupBox5.Controls.Add(this.panel3);
			this.groupBox5.Controls.Add(this.lblFinishSummary);
			this.groupBox5.Location = new System.Drawing.Point(12, 0);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(709, 377);
			this.groupBox5.TabIndex = 14;
			this.groupBox5.TabStop = false;
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.lblFinish_Property4);
			this.panel5.Controls.Add(this.lblProperties);
			this.panel5.Controls.Add(this.lblProperty4);
			this.panel5.Controls.Add(this.label79);
			this.panel5.Controls.Add(this.lblFinish_Property3);
			this.panel5.Controls.Add(this.lblFinish_PartName);
			this.panel5.Controls.Add(this.lblProperty3);
			this.panel5.Controls.Add(this.lblProperty1);
			this.panel5.Controls.Add(this.lblFinish_Property2);
			this.panel5.Controls.Add(this.lblFinish_Property1);
			this.panel5.Controls.Add(this.lblProperty2);
			this.panel5.Location = new System.Drawing.Point(70, 236);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(520, 135);
			this.panel5.TabIndex = 22;
			this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
			// 
			// lblFinish_Property4
			// 
			this.lblFinish_Property4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinish_Property4.Location = new System.Drawing.Point(354, 85);
			this.lblFinish_Property4.Name = "lblFinish_Property4";
			this.lblFinish_Property4.Size = new System.Drawing.Size(129, 33);
			this.lblFinish_Property4.TabIndex = 22;
			this.lblFinish_Property4.Text = "label95";
			this.lblFinish_Property4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProperties
			// 
			this.lblProperties.AutoSize = true;
			this.lblProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProperties.Location = new System.Drawing.Point(4, 4);
			this.lblProperties.Name = "lblProperties";
			this.lblProperties.Size = new System.Drawing.Size(77, 15);
			this.lblProperties.TabIndex = 19;
			this.lblProperties.Text = "Properties:";
			// 
			// lblProperty4
			// 
			this.lblProperty4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProperty4.Location = new System.Drawing.Point(234, 85);
			this.lblProperty4.Name = "lblProperty4";
			this.lblProperty4.Size = new System.Drawing.Size(112, 33);
			this.lblProperty4.TabIndex = 21;
			this.lblProperty4.Text = "prop4";
			this.lblProperty4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label79
			// 
			this.label79.AutoSize = true;
			this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label79.Location = new System.Drawing.Point(69, 30);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(80, 15);
			this.label79.TabIndex = 10;
			this.label79.Text = "Part Number:";
			// 
			// lblFinish_Property3
			// 
			this.lblFinish_Property3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinish_Property3.Location = new System.Drawing.Point(148, 85);
			this.lblFinish_Property3.Name = "lblFinish_Property3";
			this.lblFinish_Property3.Size = new System.Drawing.Size(67, 33);
			this.lblFinish_Property3.TabIndex = 20;
			this.lblFinish_Property3.Text = "label93";
			this.lblFinish_Property3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFinish_PartName
			// 
			this.lblFinish_PartName.AutoSize = true;
			this.lblFinish_PartName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinish_PartName.Location = new System.Drawing.Point(146, 30);
			this.lblFinish_PartName.Name = "lblFinish_PartName";
			this.lblFinish_PartName.Size = new System.Drawing.Size(55, 15);
			this.lblFinish_PartName.TabIndex = 13;
			this.lblFinish_PartName.Text = "label82";
			// 
			// lblProperty3
			// 
			this.lblProperty3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProperty3.Location = new System.Drawing.Point(4, 85);
			this.lblProperty3.Name = "lblProperty3";
			this.lblProperty3.Size = new System.Drawing.Size(141, 33);
			this.lblProperty3.TabIndex = 19;
			this.lblProperty3.Text = "prop3";
			this.lblProperty3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProperty1
			// 
			this.lblProperty1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProperty1.Location = new System.Drawing.Point(4, 51);
			this.lblProperty1.Name = "lblProperty1";
			this.lblProperty1.Size = new System.Drawing.Size(141, 34);
			this.lblProperty1.TabIndex = 15;
			this.lblProperty1.Text = "prop1";
			this.lblProperty1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFinish_Property2
			// 
			this.lblFinish_Property2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinish_Property2.Location = new System.Drawing.Point(354, 51);
			this.lblFinish_Property2.Name = "lblFinish_Property2";
			this.lblFinish_Property2.Size = new System.Drawing.Size(129, 34);
			this.lblFinish_Property2.TabIndex = 18;
			this.lblFinish_Property2.Text = "label87";
			this.lblFinish_Property2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFinish_Property1
			// 
			this.lblFinish_Property1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinish_Property1.Location = new System.Drawing.Point(148, 51);
			this.lblFinish_Property1.Name = "lblFinish_Property1";
			this.lblFinish_Property1.Size = new System.Drawing.Size(67, 34);
			this.lblFinish_Property1.TabIndex = 16;
			this.lblFinish_Property1.Text = "label91";
			this.lblFinish_Property1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProperty2
			// 
			this.lblProperty2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProperty2.Location = new System.Drawing.Point(221, 51);
			this.lblProperty2.Name = "lblProperty2";
			this.lblProperty2.Size = new System.Drawing.Size(125, 34);
			this.lblProperty2.TabIndex = 17;
			this.lblProperty2.Text = "prop2";
			this.lblProperty2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.lblFinishPkg_PinCount);
			this.panel4.Controls.Add(this.label88);
			this.panel4.Controls.Add(this.label84);
			this.panel4.Controls.Add(this.label78);
			this.panel4.Controls.Add(this.lblFinishPkg_Height);
			this.panel4.Controls.Add(this.lblFinish_PkgName);
			this.panel4.Controls.Add(this.label82);
			this.panel4.Controls.Add(this.lblFinishPkg_Area);
			this.panel4.Controls.Add(this.label81);
			this.panel4.Location = new System.Drawing.Point(70, 129);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(520, 87);
			this.panel4.TabIndex = 21;
			// 
			// lblFinishPkg_PinCount
			// 
			this.lblFinishPkg_PinCount.AutoSize = true;
			this.lblFinishPkg_PinCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinishPkg_PinCount.Location = new System.Drawing.Point(352, 27);
			this.lblFinishPkg_PinCount.Name = "lblFinishPkg_PinCount";
			this.lblFinishPkg_PinCount.Size = new System.Drawing.Size(55, 15);
			this.lblFinishPkg_PinCount.TabIndex = 18;
			this.lblFinishPkg_PinCount.Text = "label85";
			// 
			// label88
			// 
			this.label88.AutoSize = true;
			this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label88.Location = new System.Drawing.Point(4, 5);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(62, 15);
			this.label88.TabIndex = 17;
			this.label88.Text = "Package";
			// 
			// label84
			// 
			this.label84.AutoSize = true;
			this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label84.Location = new System.Drawing.Point(289, 27);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(63, 15);
			this.label84.TabIndex = 17;
			this.label84.Text = "Pin Count:";
			// 
			// label78
			// 
			this.label78.AutoSize = true;
			this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label78.Location = new System.Drawing.Point(94, 27);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(44, 15);
			this.label78.TabIndex = 9;
			this.label78.Text = "Name:";
			// 
			// lblFinishPkg_Height
			// 
			this.lblFinishPkg_Height.AutoSize = true;
			this.lblFinishPkg_Height.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinishPkg_Height.Location = new System.Drawing.Point(352, 55);
			this.lblFinishPkg_Height.Name = "lblFinishPkg_Height";
			this.lblFinishPkg_Height.Size = new System.Drawing.Size(55, 15);
			this.lblFinishPkg_Height.TabIndex = 16;
			this.lblFinishPkg_Height.Text = "label83";
			// 
			// lblFinish_PkgName
			// 
			this.lblFinish_PkgName.AutoSize = true;
			this.lblFinish_PkgName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinish_PkgName.Location = new System.Drawing.Point(138, 27);
			this.lblFinish_PkgName.Name = "lblFinish_PkgName";
			this.lblFinish_PkgName.Size = new System.Drawing.Size(55, 15);
			this.lblFinish_PkgName.TabIndex = 12;
			this.lblFinish_PkgName.Text = "label81";
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label82.Location = new System.Drawing.Point(277, 55);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(76, 15);
			this.label82.TabIndex = 15;
			this.label82.Text = "Height(mm):";
			// 
			// lblFinishPkg_Area
			// 
			this.lblFinishPkg_Area.AutoSize = true;
			this.lblFinishPkg_Area.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinishPkg_Area.Location = new System.Drawing.Point(138, 55);
			this.lblFinishPkg_Area.Name = "lblFinishPkg_Area";
			this.lblFinishPkg_Area.Size = new System.Drawing.Size(55, 15);
			this.lblFinishPkg_Area.TabIndex = 13;
			this.lblFinishPkg_Area.Text = "label80";
			// 
			// label81
			// 
			this.label81.AutoSize = true;
			this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label81.Location = new System.Drawing.Point(69, 55);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(69, 15);
			this.label81.TabIndex = 14;
			this.label81.Text = "Area(mm²):";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.label53);
			this.panel3.Controls.Add(this.label89);
			this.panel3.Controls.Add(this.lblFinish_MfrName);
			this.panel3.Location = new System.Drawing.Point(70, 46);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(520, 63);
			this.panel3.TabIndex = 20;
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label53.Location = new System.Drawing.Point(93, 32);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(44, 15);
			this.label53.TabIndex = 8;
			this.label53.Text = "Name:";
			// 
			// label89
			// 
			this.label89.AutoSize = true;
			this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label89.Location = new System.Drawing.Point(4, 4);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(92, 15);
			this.label89.TabIndex = 18;
			this.label89.Text = "Manufacturer";
			// 
			// lblFinish_MfrName
			// 
			this.lblFinish_MfrName.AutoSize = true;
			this.lblFinish_MfrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinish_MfrName.Location = new System.Drawing.Point(140, 32);
			this.lblFinish_MfrName.Name = "lblFinish_MfrName";
			this.lblFinish_MfrName.Size = new System.Drawing.Size(55, 15);
			this.lblFinish_MfrName.TabIndex = 11;
			this.lblFinish_MfrName.Text = "label80";
			// 
			// lblFinishSummary
			// 
			this.lblFinishSummary.AutoSize = true;
			this.lblFinishSummary.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinishSummary.Location = new System.Drawing.Point(74, 17);
			this.lblFinishSummary.Name = "lblFinishSummary";
			this.lblFinishSummary.Size = new System.Drawing.Size(262, 18);
			this.lblFinishSummary.TabIndex = 7;
			this.lblFinishSummary.Text = "Your part is added to your library:";
			// 
			// wizardPageDiodeExtended
			// 
			this.wizardPageDiodeExtended.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.wizardPageDiodeExtended.Controls.Add(this.groupBox2);
			this.wizardPageDiodeExtended.CustomTextForNextButton = null;
			this.wizardPageDiodeExtended.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPageDiodeExtended.IsFinishPage = false;
			this.wizardPageDiodeExtended.Location = new System.Drawing.Point(0, 0);
			this.wizardPageDiodeExtended.Name = "wizardPageDiodeExtended";
			this.wizardPageDiodeExtended.Size = new System.Drawing.Size(725, 386);
			this.wizardPageDiodeExtended.TabIndex = 8;
			this.wizardPageDiodeExtended.CloseFromNext += new EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventHandler(this.WizardPageNext_DiodeExtended);
			this.wizardPageDiodeExtended.Enter += new System.EventHandler(this.wizardPageDiodeExtended_Enter);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radLabel7);
			this.groupBox2.Controls.Add(this.label58);
			this.groupBox2.Controls.Add(this.txtBoxDiode_JunctCap);
			this.groupBox2.Controls.Add(this.label61);
			this.groupBox2.Controls.Add(this.txtBoxDiode_RRQ);
			this.groupBox2.Controls.Add(this.label60);
			this.groupBox2.Controls.Add(this.txtBoxDiode_PwrLossMax);
			this.groupBox2.Controls.Add(this.label59);
			this.groupBox2.Controls.Add(this.txtBoxDiode_Rjc);
			this.groupBox2.Controls.Add(this.label57);
			this.groupBox2.Controls.Add(this.txtBoxDiode_Rja);
			this.groupBox2.Location = new System.Drawing.Point(12, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(709, 377);
			this.groupBox2.TabIndex = 84;
			this.groupBox2.TabStop = false;
			// 
			// radLabel7
			// 
			this.radLabel7.AutoSize = false;
			this.radLabel7.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel7.Location = new System.Drawing.Point(6, 13);
			this.radLabel7.Name = "radLabel7";
			this.radLabel7.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			this.radLabel7.Size = new System.Drawing.Size(153, 20);
			this.radLabel7.TabIndex = 84;
			this.radLabel7.TabStop = false;
			this.radLabel7.Text = "Add More Properties:";
			// 
			// label58
			// 
			this.label58.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label58.Location = new System.Drawing.Point(26, 96);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(120, 30);
			this.label58.TabIndex = 82;
			this.label58.Text = "Reverse Recovery Charge ( nC ):";
			// 
			// txtBoxDiode_JunctCap
			// 
			this.txtBoxDiode_JunctCap.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_JunctCap.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_JunctCap.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_JunctCap.IsRequiredField = true;
			this.txtBoxDiode_JunctCap.Location = new System.Drawing.Point(506, 96);
			this.txtBoxDiode_JunctCap.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_JunctCap.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxDiode_JunctCap.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxDiode_JunctCap.Name = "txtBoxDiode_JunctCap";
			this.txtBoxDiode_JunctCap.RangeErrorMessage = "Value between 1pF - 1µF";
			this.txtBoxDiode_JunctCap.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_JunctCap.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_JunctCap.TabIndex = 2;
			this.txtBoxDiode_JunctCap.TextBoxWidth = 86;
			this.txtBoxDiode_JunctCap.ValidationError = true;
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label61.Location = new System.Drawing.Point(26, 143);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(120, 30);
			this.label61.TabIndex = 79;
			this.label61.Text = "Resistance Junction to Ambient ( °C/W ):";
			// 
			// txtBoxDiode_RRQ
			// 
			this.txtBoxDiode_RRQ.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_RRQ.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_RRQ.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_RRQ.IsRequiredField = true;
			this.txtBoxDiode_RRQ.Location = new System.Drawing.Point(149, 96);
			this.txtBoxDiode_RRQ.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_RRQ.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.txtBoxDiode_RRQ.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxDiode_RRQ.Name = "txtBoxDiode_RRQ";
			this.txtBoxDiode_RRQ.RangeErrorMessage = "Value between 1nC - 1mC";
			this.txtBoxDiode_RRQ.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_RRQ.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_RRQ.TabIndex = 1;
			this.txtBoxDiode_RRQ.TextBoxWidth = 86;
			this.txtBoxDiode_RRQ.ValidationError = true;
			// 
			// label60
			// 
			this.label60.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label60.Location = new System.Drawing.Point(374, 143);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(129, 39);
			this.label60.TabIndex = 80;
			this.label60.Text = "Resistance Junction to Case ( °C/W ):";
			// 
			// txtBoxDiode_PwrLossMax
			// 
			this.txtBoxDiode_PwrLossMax.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_PwrLossMax.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_PwrLossMax.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_PwrLossMax.IsRequiredField = false;
			this.txtBoxDiode_PwrLossMax.Location = new System.Drawing.Point(149, 190);
			this.txtBoxDiode_PwrLossMax.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_PwrLossMax.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtBoxDiode_PwrLossMax.MinValue = new decimal(new int[] { 1, 0, 0, 196608 });
			this.txtBoxDiode_PwrLossMax.Name = "txtBoxDiode_PwrLossMax";
			this.txtBoxDiode_PwrLossMax.RangeErrorMessage = "Value between 1mW - 100W";
			this.txtBoxDiode_PwrLossMax.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_PwrLossMax.Size = new System.Drawing.Size(164, 39);
			this.txtBoxDiode_PwrLossMax.TabIndex = 5;
			this.txtBoxDiode_PwrLossMax.TextBoxWidth = 86;
			this.txtBoxDiode_PwrLossMax.ValidationError = false;
			// 
			// label59
			// 
			this.label59.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label59.Location = new System.Drawing.Point(10, 190);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(136, 24);
			this.label59.TabIndex = 81;
			this.label59.Text = "Max Power Loss ( W ):";
			// 
			// txtBoxDiode_Rjc
			// 
			this.txtBoxDiode_Rjc.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_Rjc.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_Rjc.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_Rjc.IsRequiredField = false;
			this.txtBoxDiode_Rjc.Location = new System.Drawing.Point(506, 143);
			this.txtBoxDiode_Rjc.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_Rjc.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
			this.txtBoxDiode_Rjc.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxDiode_Rjc.Name = "txtBoxDiode_Rjc";
			this.txtBoxDiode_Rjc.RangeErrorMessage = "Value between 1 - 500";
			this.txtBoxDiode_Rjc.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_Rjc.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_Rjc.TabIndex = 4;
			this.txtBoxDiode_Rjc.TextBoxWidth = 86;
			this.txtBoxDiode_Rjc.ValidationError = false;
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label57.Location = new System.Drawing.Point(346, 100);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(157, 15);
			this.label57.TabIndex = 83;
			this.label57.Text = "Junction Capacitance ( pF ):";
			// 
			// txtBoxDiode_Rja
			// 
			this.txtBoxDiode_Rja.BackColor = System.Drawing.Color.Transparent;
			this.txtBoxDiode_Rja.ErrorMessageOrientation = EVTARIX.SwitcherPro.Desktop.CustomControls.DecimalControlErroMessageOrientation.Below;
			this.txtBoxDiode_Rja.Font = new System.Drawing.Font("Calibri", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBoxDiode_Rja.IsRequiredField = true;
			this.txtBoxDiode_Rja.Location = new System.Drawing.Point(149, 143);
			this.txtBoxDiode_Rja.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDiode_Rja.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
			this.txtBoxDiode_Rja.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtBoxDiode_Rja.Name = "txtBoxDiode_Rja";
			this.txtBoxDiode_Rja.RangeErrorMessage = "Value between 1 - 500";
			this.txtBoxDiode_Rja.RequiredFieldMessage = "This is a required field.";
			this.txtBoxDiode_Rja.Size = new System.Drawing.Size(155, 39);
			this.txtBoxDiode_Rja.TabIndex = 3;
			this.txtBoxDiode_Rja.TextBoxWidth = 86;
			this.txtBoxDiode_Rja.ValidationError = true;
			// 
			// AddComponentsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.ClientSize = new System.Drawing.Size(740, 473);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.wizard_AddComponents);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddComponentsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Part";
			this.Load += new System.EventHandler(this.AddComponentsForm_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.wizard_AddComponents.ResumeLayout(false);
			this.wizardPage_MosFETExtended.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
			this.WizardPage_Diode.ResumeLayout(false);
			this.grpBoxAddDiode.ResumeLayout(false);
			this.grpBoxAddDiode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
			this.WizardPage_MosFet.ResumeLayout(false);
			this.grpBoxAddMosFET.ResumeLayout(false);
			this.grpBoxAddMosFET.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.WizardPage_Inductor.ResumeLayout(false);
			this.grpBoxAddInductor.ResumeLayout(false);
			this.grpBoxAddInductor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			this.WizardPage_Capacitor.ResumeLayout(false);
			this.grpBoxAddCap.ResumeLayout(false);
			this.grpBoxAddCap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			this.WizardPage_Package.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.panelSelectPkg.ResumeLayout(false);
			this.panelSelectPkg.PerformLayout();
			this.panelAddPkg.ResumeLayout(false);
			this.panelAddPkg.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel32)).EndInit();
			this.wizardPage_Manufacturer.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panelAddMfr.ResumeLayout(false);
			this.panelAddMfr.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
			this.panelSelectMfr.ResumeLayout(false);
			this.panelSelectMfr.PerformLayout();
			this.wizardPage_Finish.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.wizardPageDiodeExtended.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
