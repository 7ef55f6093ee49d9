/*
 * Hosts a wizard form that adds one part (capacitor, inductor, diode or MOSFET) to a chosen parts
 * library, along with its manufacturer and package choices. The two-argument constructor records
 * the component type and library. RenderForm then removes the wizard pages for the other part
 * kinds and shows the form modally. Loader methods fill the combo boxes from the library or from
 * fixed lists. The validators check the name box plus each numeric control's IsValid. The save
 * methods convert the entered text, scale some values, insert the part, and on success select the
 * matching node in the library tree of LeftView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using SwitcherProDT.NewDesignWizard;
using ProFramework.ProTools.PartsLibrary;
using System.Data;
using SwitcherPro.BusinessLayer;
using SwitcherPro2008.DataSets.InductorDataSetTableAdapters;
using SwitcherPro2008.DataSets.CapacitorDataSetTableAdapters;
using SwitcherPro2008.DataSets.DiodeDataSetTableAdapters;
using SwitcherPro2008.DataSets.MosFETDataSetTableAdapters;
using SwitcherPro.BusinessLayer.Enumerations;
using System.Web;
using AppUpdater;
using AppUpdater.WindowsFormsUI;
using SwitcherProDT.CommonClass;
using SwitcherProDT.DataBase;
using SwitcherProDT.CustomControls;
using ProFramework.ProTools.Elements;

namespace SwitcherProDT.WebControls.LibraryManagerControl
{
    /// <summary>
    /// Add components - Wizard pages
    /// </summary>
    ///
    public partial class AddComponentsForm : Form
    {
        #region Fields

        /// <summary>
        /// Compared in RemoveWizardPagesNotNeeded against the LibraryManagerConstants names to
        /// choose which part pages stay in the wizard.
        /// </summary>
        private string componentType;
        /// <summary>
        /// Source of manufacturers, packages and diode types for the combo boxes, and passed to
        /// every add call. The parameterless constructor leaves it null, so the loaders and save
        /// methods need the two-argument constructor.
        /// </summary>
        private Library selectedLibrary;
        /// <summary>
        /// Passed as the manufacturer key to every save method in this class.
        /// </summary>
        private int selectedManufacturerId;
        /// <summary>
        /// Passed as the package key to every save method in this class.
        /// </summary>
        private int selectedPackageId;
        /// <summary>
        /// Backing field for LeftView. The save methods dereference it on success, so it must be
        /// assigned before any part is saved.
        /// </summary>
        private LibraryManagerLeftView leftView;
        private System.ComponentModel.IContainer components;
        private GroupBox grpBoxAddCap;
        private GroupBox grpBoxAddInductor;
        private GroupBox grpBoxAddMosFET;
        private GroupBox grpBoxAddDiode;
        private ComboBox cboBoxSelectManufacturer;
        private Label label2;
        private Label label1;
        private TextBox txtBoxAddManufacturer_Email;
        private Label label4;
        private Label label5;
        private ComboBox cboBoxSelectPackage_Package;
        private ComboBox cboBoxSelectPackage_MountType;
        private ComboBox cboBoxSelectPackage_Region;
        private TextBox txtBoxAddPackage_Name;
        private Label label6;
        private Label label8;
        private Label label7;
        private Label label9;
        private Label label10;
        private Label label12;
        private Label label11;
        private Label label14;
        private Label label13;
        private ComboBox cboBoxCap_Type;
        private TextBox txtBoxCap_Name;
        private Label label15;
        private Label lblCap_Value;
        private Label label17;
        private Label label24;
        private Label label23;
        private Label lblCap_VoltageRating;
        private Label lblCap_ESR;
        private Label label19;
        private Label lblCap_Type;
        private TextBox txtBoxInductor_Name;
        private Label label26;
        private Label lblInductor_Value;
        private TextBox txtBoxInductor_Description;
        private Label label28;
        private Label lblInductor_DCR;
        private Label lblInductor_SAT;
        private Label lblInductor_RMS;
        private Label label35;
        private TextBox txtBoxMosFET_Description;
        private Label lblMosFET_CRating;
        private Label lblMosFET_VRating;
        private Label label32;
        private TextBox txtBoxMosFET_Name;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label lblMosFET_NumOfCh;
        private Label lblDiode_Type;
        private ComboBox cboBoxDiode_Types;
        private Label label68;
        private TextBox txtBoxDiode__Description;
        private Label lblDiode_NumOfCh;
        private Label label71;
        private TextBox txtBoxDiode_Name;
        private Label label62;
        private Label lblDiode_BrkDownVoltage;
        private Label label64;
        private Label lblDiode_CRating;
        private Label label66;
        private Label label67;
        private TextBox txtBoxCap_Description;
        private TextBox txtBoxAddManufacturer_Name;
        private Label label25;
        private Label lblReqFieldPackage;
        private Label label72;
        private Label lblReqFieldCapacitor;
        private Label label73;
        private Label lblReqFieldInductor;
        private Label label74;
        private Label lblReqFieldMosFET;
        private Label label75;
        private Label lblReqFieldDiode;
        private DecimalControl txtBoxAddPackage_TemperatureMin;
        private DecimalControl txtBoxAddPackage_TemperatureMax;
        private Label label76;
        private DecimalControl txtBoxCap_Value;
        private DecimalControl txtBoxCap_ESL;
        private DecimalControl txtBoxCap_MaxESR;
        private DecimalControl txtBoxCap_VoltRating;
        private DecimalControl txtBoxCap_CurrentRating;
        private DecimalControl txtBoxInductor_Value;
        private DecimalControl txtBoxInductor_RMS;
        private DecimalControl txtBoxInductor_DCR;
        private DecimalControl txtBoxInductor_SAT;
        private DecimalControl txtBoxDiode_FVat0Current;
        private DecimalControl txtBoxDiode_FVatFullCurrent;
        private DecimalControl txtBoxDiode_FwdCurrent;
        private DecimalControl txtBoxDiode_LkgCurrent;
        private DecimalControl txtBoxDiode_SwitchTime;
        private DecimalControl txtBoxDiode_BreakDownVoltage;
        private DecimalControl txtBoxAddPackage_Loss;
        private DecimalControl txtBoxMosFET_JuncCase;
        private DecimalControl txtBoxMosFET_JuncAmbi;
        private DecimalControl txtBoxMosFET_ThresholdVolt;
        private DecimalControl txtBoxMosFET_Rat2Point5;
        private DecimalControl txtBoxMosFET_Rat4Point5;
        private DecimalControl txtBoxMosFET_Rat10;
        private DecimalControl txtBoxMosFET_IRating;
        private DecimalControl txtBoxMosFET_VRating;
        private Label lblSelectPkgerror;
        private IntegerControl txtBoxDiode_Count;
        private Label label20;
        private Telerik.WinControls.UI.RadLabel radLabel19;
        private Telerik.WinControls.UI.RadLabel radLabel32;
        private Label label47;
        private Label lblReqFieldManufacturer;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RadioButton rdoBtnMosFETNtype;
        private Panel panel1;
        private RadioButton rdoBtnMosFETPtype;
        private Label lblMosFET_Type;
        private Label lblAddManufacturerError;
        private IntegerControl txtBoxMosFET_NumChannel;
        private SwitcherProDT.WebControls.Wizard.Wizard wizard_AddComponents;
        private SwitcherProDT.WebControls.Wizard.WizardPage WizardPage_Package;
        private SwitcherProDT.WebControls.Wizard.WizardPage wizardPage_Manufacturer;
        private SwitcherProDT.WebControls.Wizard.WizardPage WizardPage_MosFet;
        private SwitcherProDT.WebControls.Wizard.WizardPage WizardPage_Diode;
        private SwitcherProDT.WebControls.Wizard.WizardPage WizardPage_Inductor;
        private SwitcherProDT.WebControls.Wizard.WizardPage WizardPage_Capacitor;
        private Panel panel2;
        private RadioButton rdoBtnSelectMfr;
        private RadioButton rdoBtnAddMfr;
        private Panel panelSelectMfr;
        private RadioButton rdoBtnAddPkg;
        private RadioButton rdoBtnSelectPkg;
        private Panel panelAddPkg;
        private SwitcherProDT.WebControls.Wizard.WizardPage wizardPage_MosFETExtended;
        private Label label77;
        private DecimalControl txtBoxAddPackage_Width;
        private Label label56;
        private DecimalControl txtBoxAddPackage_Length;
        private SwitcherProDT.WebControls.Wizard.WizardPage wizardPageDiodeExtended;
        private SwitcherProDT.WebControls.Wizard.WizardPage wizardPage_Finish;
        private Label lblFinishSummary;
        private IntegerControl txtBoxMosFET_DeadTime;
        private IntegerControl txtBoxMosFET_FallTime;
        private DecimalControl txtBoxMosFET_125To25;
        private DecimalControl txtBoxMosFET_GM;
        private DecimalControl txtBoxMosFET_RRQ;
        private DecimalControl txtBoxMosFET_GateQ;
        private DecimalControl txtBoxMosFET_Cap;
        private DecimalControl txtBoxMosFET_BuitInGateR;
        private DecimalControl txtBoxMosFET_MaxPower;
        private DecimalControl txtBoxMosFET_SwitchCharge;
        private Label label54;
        private Label label55;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label49;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label37;
        private DecimalControl txtBoxDiode_JunctCap;
        private DecimalControl txtBoxDiode_RRQ;
        private DecimalControl txtBoxDiode_PwrLossMax;
        private DecimalControl txtBoxDiode_Rjc;
        private DecimalControl txtBoxDiode_Rja;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private DecimalControl txtBoxAddPackage_Height;
        private DecimalControl txtBoxAddPackage_Area;
        private IntegerControl txtBoxAddPackage_PinCount;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label53;
        private Label label79;
        private Label lblFinish_PartName;
        private Label lblFinish_MfrName;
        private GroupBox groupBox3;
        private Panel panelAddMfr;
        private TextBox txtBoxAddManufacturer_url;
        private Label label3;
        private GroupBox groupBox4;
        private Panel panelSelectPkg;
        private GroupBox groupBox5;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Label lblCategoryType;
        private Label lblNavigation;
        private Label label89;
        private Label lblProperties;
        private Label lblFinish_Property4;
        private Label lblProperty4;
        private Label lblFinish_Property3;
        private Label lblProperty3;
        private Label lblFinish_Property2;
        private Label lblProperty2;
        private Label lblFinish_Property1;
        private Label lblProperty1;
        private Panel panel3;
        private Panel panel5;
        private Label label18;
        private Label label16;
        private Panel panel4;
        private Label lblFinishPkg_PinCount;
        private Label label88;
        private Label label84;
        private Label label78;
        private Label lblFinishPkg_Height;
        private Label lblFinish_PkgName;
        private Label label82;
        private Label lblFinishPkg_Area;
        private Label label81;
        private IntegerControl cboBoxCap_Tolerance;
        /// <summary>
        /// Starts empty and receives the saved part's name only after a successful save.
        /// </summary>
        private string partName = "";
        private StringBuilder navigationTextPrevious = new StringBuilder();
        private StringBuilder navigationTextCurrent = new StringBuilder();
        private StringBuilder navigationTextNext = new StringBuilder();
        private StringBuilder navigationTxt = new StringBuilder();

        #endregion

        #region Constructor

        public AddComponentsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used by the library manager. name must equal one of the LibraryManagerConstants part
        /// names for any page to be removed; any other value leaves every page in the wizard.
        /// </summary>
        public AddComponentsForm(string name, Library myLibrary)
        {
            InitializeComponent();
            this.componentType = name;
            this.selectedLibrary = myLibrary;
        }
        #endregion

        #region Property

        /// <summary>
        /// The library tree whose treeViewLibManager the save methods re-select after an insert.
        /// Nothing here checks it for null.
        /// </summary>
        public LibraryManagerLeftView LeftView
        {
            get
            {
                return this.leftView;
            }
            set
            {
                this.leftView = value;
            }
        }
        #endregion

        #region Wizard Page Validation

        //Remove wizard pages other than the component type pages
        //Eg: if capacitor category is to be edited , then remove other wizard pages carrying the self-same fields
        //this way only one wizard page will be shown at every instance
        private void RemoveWizardPagesNotNeeded()
        {
            // String == is an ordinal, case-sensitive comparison, so the type name must match the
            // constant exactly. Package, manufacturer and finish pages are never removed, so every
            // path keeps them.
            if (componentType == LibraryManagerConstants.LibInductor)
            {
                // Inductor keeps only WizardPage_Inductor among the part pages, since it has no
                // extended page.
                wizard_AddComponents.Pages.Remove(WizardPage_Capacitor);

                wizard_AddComponents.Pages.Remove(WizardPage_Diode);
                wizard_AddComponents.Pages.Remove(wizardPageDiodeExtended);

                wizard_AddComponents.Pages.Remove(WizardPage_MosFet);
                wizard_AddComponents.Pages.Remove(wizardPage_MosFETExtended);

            }
            else if ( componentType == LibraryManagerConstants.LibCapacitor)
            {
                wizard_AddComponents.Pages.Remove(WizardPage_Inductor);

                wizard_AddComponents.Pages.Remove(WizardPage_Diode);
                wizard_AddComponents.Pages.Remove(wizardPageDiodeExtended);

                wizard_AddComponents.Pages.Remove(WizardPage_MosFet);
                wizard_AddComponents.Pages.Remove(wizardPage_MosFETExtended);

            }
            else if (componentType == LibraryManagerConstants.LibMosfet)
            {
                // MOSFET keeps both WizardPage_MosFet and wizardPage_MosFETExtended, which is why
                // only the diode, inductor and capacitor pages are removed here.
                wizard_AddComponents.Pages.Remove(WizardPage_Diode);
                wizard_AddComponents.Pages.Remove(wizardPageDiodeExtended);

                wizard_AddComponents.Pages.Remove(WizardPage_Inductor);

                wizard_AddComponents.Pages.Remove(WizardPage_Capacitor);

            }
            else if (componentType == LibraryManagerConstants.LibDiode)
            {
                // Diode keeps WizardPage_Diode and wizardPageDiodeExtended, mirroring the MOSFET
                // branch.
                wizard_AddComponents.Pages.Remove(WizardPage_Inductor);

                wizard_AddComponents.Pages.Remove(WizardPage_MosFet);
                wizard_AddComponents.Pages.Remove(wizardPage_MosFETExtended);
                
                wizard_AddComponents.Pages.Remove(WizardPage_Capacitor);

            }

        }
        #endregion

        #region Show Form
        /// <summary>
        /// Pruning has to happen before ShowDialog, because ShowDialog blocks until the form closes
        /// and the wizard would otherwise show pages for every part kind.
        /// </summary>
        public void RenderForm()
        {
            RemoveWizardPagesNotNeeded();
            ShowDialog();
        }
        #endregion

        #region Get Drop down item lists
        private void GetAllMountTypesForDisplay()
        {
            // The package page runs this each time it is entered, also on the way back.
            cboBoxSelectPackage_MountType.Items.Clear();
            // Clearing first keeps the list at exactly two entries however often this runs. Index
            // 0 makes SMD the default mount type.
            cboBoxSelectPackage_MountType.Items.Add(MountTypes.SMD);
            cboBoxSelectPackage_MountType.Items.Add(MountTypes.THRU_HOLE);
            cboBoxSelectPackage_MountType.SelectedIndex = 0;
        }

        private void GetAllRegionsForDisplay()
        {
            // Same clear-then-fill pattern as the mount types, with four fixed regions and Eastern
            // preselected at index 0.
            cboBoxSelectPackage_Region.Items.Clear();
            cboBoxSelectPackage_Region.Items.Add(RegionType.Eastern);
            cboBoxSelectPackage_Region.Items.Add(RegionType.Europe);
            cboBoxSelectPackage_Region.Items.Add(RegionType.Japan);
            cboBoxSelectPackage_Region.Items.Add(RegionType.USA);
            cboBoxSelectPackage_Region.SelectedIndex = 0;
        }

        private void GetListOfManufacturers()
        {
            // Binds the combo box to the library's manufacturer list, showing the Name column and
            // carrying ID as SelectedValue.
            cboBoxSelectManufacturer.DataSource = this.selectedLibrary.GetManufacturers();
            cboBoxSelectManufacturer.DisplayMember = "Name";
            cboBoxSelectManufacturer.ValueMember = "ID";
            // Setting SelectedIndex to 0 on an empty list throws ArgumentOutOfRangeException, so
            // the default selection is only made when at least one manufacturer exists.
            if (cboBoxSelectManufacturer.Items.Count > 0)
            {
                cboBoxSelectManufacturer.SelectedIndex = 0;
            }
        }

        #endregion

        #region  Manufacturer Region
        /// <summary>
        /// Hides this form while the modal ErrorOccurred dialog is open. Afterwards, err.CloseWin
        /// decides whether the whole wizard closes or reappears for the user to correct input.
        /// </summary>
        private void showErrors(string strErrorMessage)
        {
            Visible=false;
            ErrorOccurred err = new ErrorOccurred(strErrorMessage);
            // ShowDialog blocks, so the Focus, BringToFront and Select calls below run only after
            // the error dialog has been dismissed.
            err.ShowDialog();
            err.Focus();
            err.BringToFront();
            err.Select();
            if (err.CloseWin == true)
            { 
                this.Close();
            }
            else
            {
                Visible = true;
            }
        }

        /// <summary>
        /// Shows the required-field marker up front and hides it only when a manufacturer name is
        /// typed. Email and url are not checked. A name of only spaces passes, because
        /// IsNullOrEmpty does not trim.
        /// </summary>
        private bool IsManufacturerValid()
        {
            bool isvalid = false;
            lblReqFieldManufacturer.Visible = true;
            if ((!string.IsNullOrEmpty(txtBoxAddManufacturer_Name.Text)) )
            {
                lblReqFieldManufacturer.Visible = false;
                isvalid = true;
            }
            return isvalid;
        }

        #endregion

        #region Package Region


        private void LoadPackage()
        {
            // Binds to the library's packages. Display and value members are set only when the
            // source is non-null, so a null list leaves the combo empty without touching those
            // properties.
            cboBoxSelectPackage_Package.DataSource = this.selectedLibrary.GetPackages();
            if (cboBoxSelectPackage_Package.DataSource != null)
            {
                cboBoxSelectPackage_Package.DisplayMember = "UIDescription";
                cboBoxSelectPackage_Package.ValueMember = "ID";
            }
        }

        

        #endregion

        #region Diode Region

        private void LoadDiodeTypes()
        {
            // Diode types come from the library. ValueMember ID makes SelectedValue the type key
            // that SaveDiode later converts to a byte.
            cboBoxDiode_Types.DataSource = this.selectedLibrary.GetDiodeTypes();
            cboBoxDiode_Types.DisplayMember = "TypeName";
            cboBoxDiode_Types.ValueMember = "ID";
        }
        #endregion

        #region Capacitor Region

        /// <summary>
        /// Builds the fixed capacitor type list of seven entries, each pairing an element type with
        /// a sub-type and a display label. Binding a non-empty list selects the first entry,
        /// Electrolytic, by default. SaveCapacitor reads the two enum values back from the selected
        /// item.
        /// </summary>
        private void LoadCapacitorTypes()
        {
            List<CapTypeCombohelper> myList = new List<CapTypeCombohelper>();
            myList.Add(new CapTypeCombohelper(ElementTypes.CAPACITOR, CapacitorSubTypes.ELECT, "Electrolytic"));
            myList.Add(new CapTypeCombohelper(ElementTypes.CAPACITOR, CapacitorSubTypes.ELECT_TANT, "Electrolytic-Tantalum"));
            myList.Add(new CapTypeCombohelper(ElementTypes.CAPACITOR, CapacitorSubTypes.ELECT_ALUMINUM, "Electrolytic-Aluminum"));
            myList.Add(new CapTypeCombohelper(ElementTypes.CAPACITOR, CapacitorSubTypes.ELECT_ORGANIC, "Electrolytic-Organic"));
            // The plain Ceramic entry pairs CERAMIC_CAPACITOR with the ELECT sub-type, and it is
            // saved exactly as listed here.
            myList.Add(new CapTypeCombohelper(ElementTypes.CERAMIC_CAPACITOR, CapacitorSubTypes.ELECT, "Ceramic"));
            myList.Add(new CapTypeCombohelper(ElementTypes.CERAMIC_CAPACITOR, CapacitorSubTypes.CERAMIC_CLASS1DIELECTRIC, "Ceramic-Class1 Dielectric"));
            myList.Add(new CapTypeCombohelper(ElementTypes.CERAMIC_CAPACITOR, CapacitorSubTypes.CERAMIC_CLASS2DIELECTRIC, "Ceramic-Class2 Dielectric"));
            cboBoxCap_Type.DataSource = myList;
        }

        /// <summary>
        /// Returns true only when the name is non-empty and all eight numeric package controls
        /// report IsValid. The red marker tracks only the name, so a failing numeric field returns
        /// false with the marker hidden.
        /// </summary>
        private bool IsPackageValid()
        {
            //Name validation            
            bool isvalid = false;
            lblReqFieldPackage.Visible = true;
            if (!string.IsNullOrEmpty(txtBoxAddPackage_Name.Text))
            {
                lblReqFieldPackage.Visible = false;
                //Validate other Package fields   

                if ((txtBoxAddPackage_Area.IsValid) && (txtBoxAddPackage_Height.IsValid) && (txtBoxAddPackage_Length.IsValid) && (txtBoxAddPackage_Width.IsValid) && (txtBoxAddPackage_Loss.IsValid) && (txtBoxAddPackage_PinCount.IsValid) && ( txtBoxAddPackage_TemperatureMax.IsValid) && (txtBoxAddPackage_TemperatureMin.IsValid))
                {
                    isvalid = true;
                }                
            }

            return isvalid;
        }

        /// <summary>
        /// The name is mandatory, and each numeric control must report IsValid. Tolerance must be
        /// entered. Type is not part of this check.
        /// </summary>
        private bool IsCapacitorValid()
        {
            bool isvalid = false;
            // The marker is shown by default and hidden only once a name is present; it is not
            // reshown when a numeric field fails.
            lblReqFieldCapacitor.Visible = true;


            #region Mandatory Field Null Check

            if (!string.IsNullOrEmpty(txtBoxCap_Name.Text))
            {
                lblReqFieldCapacitor.Visible = false;
                #region Filed logical Validation
                if (
                    (txtBoxCap_Value.IsValid) &&
                    (txtBoxCap_VoltRating.IsValid) &&
                    (txtBoxCap_CurrentRating.IsValid) &&
                    (txtBoxCap_MaxESR.IsValid) &&
                    (txtBoxCap_ESL.IsValid) &&
                    (!string.IsNullOrEmpty(cboBoxCap_Tolerance.Text)) &&
                    (cboBoxCap_Tolerance.IsValid)
                    )
                {
                    isvalid = true;
                }
                #endregion
            }
            #endregion

            return isvalid;
        }


        /// <summary>
        /// Inserts the capacitor through CapacitorViewTableAdapter and reports success as a bool.
        /// On failure showErrors runs and the method returns false. On success it records the new
        /// row id, moves the tree selection and stores partName.
        /// </summary>
        private bool SaveCapacitor()
        {
            OperationalResult errorMessage = null;
            Guid returnId = new Guid();
            int defaultTolerance = 1;
            // Passed in the argument slot after esl, as .000001, unchanged by anything the user
            // enters.
            decimal divideBy1000 = .000001M;
            // Scales the entered value by one millionth, e.g. 470 becomes 0.00047. The text goes
            // straight to Convert.ToDecimal, so the box must hold a parseable number when saving.
            decimal capacitance = System.Convert.ToDecimal(txtBoxCap_Value.Text) * .000001M;
            // ESL is the only capacitor number with a fallback: empty text becomes .001; otherwise
            // the entered value passes unscaled.
            decimal esl = string.IsNullOrEmpty(txtBoxCap_ESL.Text) ? .001M : System.Convert.ToDecimal(txtBoxCap_ESL.Text);
            CapacitorViewTableAdapter capAdapter = new CapacitorViewTableAdapter();

            // Casts the bound item back to CapTypeCombohelper. This works because
            // LoadCapacitorTypes bound a list of exactly that type.
            CapTypeCombohelper curSelection = (CapTypeCombohelper)cboBoxCap_Type.SelectedItem;

            // Max ESR is multiplied by .001 (e.g. 25 becomes 0.025), voltage and current ratings
            // pass unscaled, and defaultTolerance 1 plus false are fixed arguments. errorMessage
            // and returnId are filled through ref.
            capAdapter.AddCapacitor(selectedManufacturerId, selectedPackageId, Convert.ToByte(curSelection._CapType), txtBoxCap_Name.Text, capacitance, txtBoxCap_Description.Text, Convert.ToByte(curSelection._CapSubType) , esl, divideBy1000, System.Convert.ToDecimal(txtBoxCap_MaxESR.Text) * .001M, System.Convert.ToDecimal(txtBoxCap_VoltRating.Text), System.Convert.ToDecimal(txtBoxCap_CurrentRating.Text), System.Convert.ToByte(cboBoxCap_Tolerance.Text), defaultTolerance, false, ref errorMessage, ref returnId, selectedLibrary);

            // Relies on AddCapacitor assigning errorMessage through its ref parameter. It starts
            // as null, so IsSuccess would fail if no result were set.
            if (!errorMessage.IsSuccess)
            {
                showErrors(errorMessage.Message);
                return false;
            }
            else
            {
                // RowSelectDetail is shared static state, so the new part's id is available to
                // other screens after this form closes.
                RowSelectDetail.Status = true;
                RowSelectDetail.Id = returnId;
                string workingLibNodeName = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
                // Nodes.Find with searchAllChildren true looks through the whole tree. Indexing
                // [0] assumes at least one node with that name exists. The library node is
                // selected first, then the capacitor category node under it.
                LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(workingLibNodeName, true)[0];
                string mfgNodeName = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibCapacitor, selectedLibrary);
                LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(mfgNodeName, true)[0];
                partName = txtBoxCap_Name.Text;
                return true;
            }
        }

        #endregion

        #region Inductor Region


        /// <summary>
        /// Same pattern as the capacitor check: name required for the marker to hide, then value,
        /// DCR, saturation and RMS controls must each report IsValid. Description is optional.
        /// </summary>
        private bool IsInductorValid()
        {
            bool isvalid = false;
            lblReqFieldInductor.Visible = true;
            #region Mandatory Field Null Check

            if (!string.IsNullOrEmpty(txtBoxInductor_Name.Text))
            {
                lblReqFieldInductor.Visible = false;
                #region Filed logical Validation
                
                if (
                    (txtBoxInductor_Value.IsValid) &&
                    (txtBoxInductor_DCR.IsValid) &&
                    (txtBoxInductor_SAT.IsValid) &&
                    (txtBoxInductor_RMS.IsValid)
                    )
                {
                    isvalid = true;
                }
                #endregion
            }
            #endregion

            return isvalid;
        }


        /// <summary>
        /// Inserts through InductorViewTableAdapter and mirrors SaveCapacitor's success path,
        /// selecting the inductor category node in LeftView afterwards.
        /// </summary>
        private bool SaveInductor()
        {
            OperationalResult errorMessage = null;
            Guid returnId = new Guid();
            // Inductance is scaled by one millionth, e.g. 10 becomes 0.00001. DCR, SAT and RMS are
            // passed unscaled and have no empty-text fallback.
            decimal inductance = System.Convert.ToDecimal(txtBoxInductor_Value.Text) * .000001M;
            InductorViewTableAdapter indAdapter = new InductorViewTableAdapter();
            indAdapter.AddInductor(selectedManufacturerId, selectedPackageId, 
                txtBoxInductor_Name.Text, inductance, txtBoxInductor_Description.Text,
                 System.Convert.ToDecimal(txtBoxInductor_DCR.Text), System.Convert.ToDecimal(txtBoxInductor_SAT.Text), 
                System.Convert.ToDecimal(txtBoxInductor_RMS.Text),
                ref errorMessage, ref returnId, selectedLibrary);
            
            // As in SaveCapacitor, success depends on AddInductor having set errorMessage through
            // its ref parameter.
            if (!errorMessage.IsSuccess)
            {
                showErrors(errorMessage.Message);
                return false;
            }
            else
            {
                RowSelectDetail.Status = true;
                RowSelectDetail.Id = returnId;
                string workingLibNodeName = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
                LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(workingLibNodeName, true)[0];
                string mfgNodeName = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibInductor, selectedLibrary);
                LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(mfgNodeName, true)[0];
                partName = txtBoxInductor_Name.Text;
                return true;
            }
        }



        #endregion


        #region Diode Region

        /// <summary>
        /// Checks the name and the seven main diode page controls, channel count included. Extended
        /// fields are checked separately by IsDiodeExtendedPropertiesValid.
        /// </summary>
        private bool IsDiodeValid()
        {
            bool isvalid = false;
            lblReqFieldDiode.Visible = true;
            #region Mandatory Field Null Check

            if (!string.IsNullOrEmpty(txtBoxDiode_Name.Text))
            {
                lblReqFieldDiode.Visible = false;
                #region Filed logical Validation
                
                if (
                    (txtBoxDiode_Count.IsValid) &&
                    (txtBoxDiode_FVat0Current.IsValid) &&
                    (txtBoxDiode_FVatFullCurrent.IsValid) &&
                    (txtBoxDiode_FwdCurrent.IsValid) &&
                    (txtBoxDiode_LkgCurrent.IsValid) &&
                    (txtBoxDiode_BreakDownVoltage.IsValid) &&
                    (txtBoxDiode_SwitchTime.IsValid)
                    )
                {
                    isvalid = true;
                }
                #endregion
            }
            #endregion

            return isvalid;
        }

        /// <summary>
        /// Has no required-name marker and no mandatory fields of its own. It only requires the
        /// five extended diode controls to report IsValid.
        /// </summary>
        private bool IsDiodeExtendedPropertiesValid()
        {
            bool isvalid = false;
            
            if (
                (txtBoxDiode_RRQ.IsValid) &&
                (txtBoxDiode_JunctCap.IsValid) &&
                (txtBoxDiode_Rja.IsValid) &&
                (txtBoxDiode_Rjc.IsValid) &&
                (txtBoxDiode_PwrLossMax.IsValid)
                )
            {
                isvalid = true;
            }

            return isvalid;
        }

        /// <summary>
        /// Unlike the capacitor and inductor saves, this one calls AddDiode on selectedLibrary
        /// directly rather than through a table adapter. It passes null in the second text
        /// argument.
        /// </summary>
        private bool SaveDiode()
        {
            OperationalResult errorMessage = null;
            Guid returnId = new Guid();

            // Rjc and maximum power loss are the diode values with fallbacks, .01 and .5 when left
            // empty. RRQ, Rja and junction capacitance are converted directly and need text.
            decimal defaultRjc = !string.IsNullOrEmpty(txtBoxDiode_Rjc.Text) ? System.Convert.ToDecimal(txtBoxDiode_Rjc.Text) : .01M;
            decimal defaultPwrLossMax = !string.IsNullOrEmpty(txtBoxDiode_PwrLossMax.Text) ? System.Convert.ToDecimal(txtBoxDiode_PwrLossMax.Text) : .5M;
            // Leakage current is multiplied by 1000 before saving, e.g. 0.002 becomes 2.
            decimal leakage = System.Convert.ToDecimal(txtBoxDiode_LkgCurrent.Text) * 1000M;
            // The type key comes from cboBoxDiode_Types.SelectedValue, which holds ID by its
            // ValueMember. The channel count goes through Convert.ToByte, so it must lie in 0 to
            // 255.
            selectedLibrary.AddDiode(selectedManufacturerId, selectedPackageId, txtBoxDiode_Name.Text, null, txtBoxDiode__Description.Text, System.Convert.ToByte(cboBoxDiode_Types.SelectedValue), System.Convert.ToByte(txtBoxDiode_Count.Text), System.Convert.ToDecimal(txtBoxDiode_FVat0Current.Text), System.Convert.ToDecimal(txtBoxDiode_FVatFullCurrent.Text), System.Convert.ToDecimal(txtBoxDiode_FwdCurrent.Text), leakage, System.Convert.ToDecimal(txtBoxDiode_BreakDownVoltage.Text), System.Convert.ToDecimal(txtBoxDiode_SwitchTime.Text), System.Convert.ToDecimal(txtBoxDiode_RRQ.Text), System.Convert.ToDecimal(txtBoxDiode_Rja.Text), defaultRjc, defaultPwrLossMax, System.Convert.ToDecimal(txtBoxDiode_JunctCap.Text), ref errorMessage, ref returnId);
            if (!errorMessage.IsSuccess)
            {
                showErrors(errorMessage.Message);
                return false;
            }
            else
            {
                // Same post-save sequence as the other parts, ending on the diode category node
                // and storing the diode name in partName.
                RowSelectDetail.Status = true;
                RowSelectDetail.Id = returnId;
                string workingLibNodeName = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
                LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(workingLibNodeName, true)[0];
                string mfgNodeName = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibDiode, selectedLibrary);
                LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(mfgNodeName, true)[0];
                partName = txtBoxDiode_Name.Text;
                return true;
            }
        }

        #endregion

        #region Mosfet Region


        /// <summary>
        /// Requires the MOSFET name plus nine main page controls: channel count, ratings, the three
        /// on-resistance values, threshold and both thermal resistances. The N/P radio buttons and
        /// the extended MOSFET page controls are not part of this check.
        /// </summary>
        private bool IsMosFETValid()
        {
            bool isvalid = false;
            lblReqFieldMosFET.Visible = true;
            #region Mandatory Field Null Check

            if (!string.IsNullOrEmpty(txtBoxMosFET_Name.Text))
            {
                // The marker is hidden as soon as a name exists, so a false result caused by a
                // numeric field shows no required-field marker.
                lblReqFieldMosFET.Visible = false;
                #region Filed logical Validation
                
                if (
                    (txtBoxMosFET_NumChannel.IsValid) &&
                    (txtBoxMosFET_VRating.IsValid) &&
                    (txtBoxMosFET_IRating.IsValid) &&
                    (txtBoxMosFET_Rat2Point5.IsValid) &&
                    (txtBoxMosFET_Rat4Point5.IsValid) &&
                    (txtBoxMosFET_Rat10.IsValid) &&
                    (txtBoxMosFET_ThresholdVolt.IsValid) &&
                    (txtBoxMosFET_JuncAmbi.IsValid) &&
                    (txtBoxMosFET_JuncCase.IsValid)
                    )
                {
                    isvalid = true;
                }
                #endregion
            }
            #endregion

            return isvalid;
        }
     
        #endregion
    }
}
