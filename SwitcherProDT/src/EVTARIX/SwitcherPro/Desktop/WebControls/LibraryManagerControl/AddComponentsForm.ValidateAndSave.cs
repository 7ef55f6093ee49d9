/*
 * Runs a multi-page wizard that adds one inductor, capacitor, MOSFET or diode to a parts library.
 * RenderForm first removes the pages of the other component types, chosen by the type name given
 * to the constructor, and then shows the form modally. Each page's Enter handler fills its combo
 * boxes and rebuilds the breadcrumb label. Each Validate handler keeps the wizard on its page by
 * setting e.Page when the inputs fail. For capacitors and inductors, the property page's handler
 * validates the fields, calls GetUserManufacturer and GetUserPackage, and then saves the part.
 * Saving passes the shared selectedManufacturerId and selectedPackageId fields to the library,
 * then records the new ID in RowSelectDetail and reselects nodes in LeftView's tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer;
using Telerik.WinControls.UI;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using Ionic.Zip;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    public partial class AddComponentsForm : Form
    {
        /// <summary>
        /// Each Save method sets this to the name of the part it has just stored, and only after
        /// the save has succeeded.
        /// </summary>
        string partName = "";

        public AddComponentsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The name is compared with the LibraryManagerConstants values by
        /// RemoveWizardPagesNotNeeded and ChangeFormLabel. A value that matches none of them leaves
        /// every page in place and keeps the designer's title.
        /// </summary>
        public AddComponentsForm(string name, MelviDor.PartsLibrary.Library myLibrary)
        {
            InitializeComponent();
            this.componentType = name;
            this.selectedLibrary = myLibrary;
        }

       private StringBuilder navigationTextPrevious = new StringBuilder();
       private StringBuilder navigationTextCurrent = new StringBuilder();
       private StringBuilder navigationTextNext = new StringBuilder();
       /// <summary>
       /// UpdateNavigationLabel builds the breadcrumb in this buffer. CleanNavigationText empties
       /// it before each rebuild, so text from earlier pages does not pile up.
       /// </summary>
       private StringBuilder navigationTxt = new StringBuilder();
        /// <summary>
        ///   Gets or sets the left view.
        /// </summary>
        public LibraryManagerLeftView LeftView
        {
            // SaveCapacitor, SaveInductor, SaveDiode and SaveMosFET all read the tree through this
            // property, so it must be set before the user can finish a part.
            get { return leftView; }
            set { leftView = value; }
        }

        /// <summary>
        ///   Removes the pages not needed.
        /// </summary>
        private void RemoveWizardPagesNotNeeded()
        {
            // Inductor and capacitor remove every other type's page, including both extended
            // pages. MOSFET and diode keep their own extended page. The manufacturer, package and
            // finish pages are never removed. With an unknown type nothing is removed.
            if (componentType == LibraryManagerConstants.LibInductor)
            {
                wizard_AddComponents.Pages.Remove(WizardPage_Capacitor);
                wizard_AddComponents.Pages.Remove(WizardPage_Diode);
                wizard_AddComponents.Pages.Remove(wizardPageDiodeExtended);
                wizard_AddComponents.Pages.Remove(WizardPage_MosFet);
                wizard_AddComponents.Pages.Remove(wizardPage_MosFETExtended);
            }
            else if (componentType == LibraryManagerConstants.LibCapacitor)
            {
                wizard_AddComponents.Pages.Remove(WizardPage_Inductor);
                wizard_AddComponents.Pages.Remove(WizardPage_Diode);
                wizard_AddComponents.Pages.Remove(wizardPageDiodeExtended);
                wizard_AddComponents.Pages.Remove(WizardPage_MosFet);
                wizard_AddComponents.Pages.Remove(wizardPage_MosFETExtended);
                 
            }
            else if (componentType == LibraryManagerConstants.LibMosfet)
            {
                wizard_AddComponents.Pages.Remove(WizardPage_Diode);
                wizard_AddComponents.Pages.Remove(wizardPageDiodeExtended);
                wizard_AddComponents.Pages.Remove(WizardPage_Inductor);
                wizard_AddComponents.Pages.Remove(WizardPage_Capacitor);
            }
            else if (componentType == LibraryManagerConstants.LibDiode)
            {
                wizard_AddComponents.Pages.Remove(WizardPage_Inductor);
                wizard_AddComponents.Pages.Remove(WizardPage_MosFet);
                wizard_AddComponents.Pages.Remove(wizardPage_MosFETExtended);
                wizard_AddComponents.Pages.Remove(WizardPage_Capacitor); 
            }
        }

        /// <summary>
        /// Renders the form.
        /// </summary>
        public void RenderForm()
        {
            // The pages must be removed before the dialog is shown, because the Load handler's
            // UpdateNavigationLabel indexes Pages by PageIndex and must see the final page list.
            RemoveWizardPagesNotNeeded();
            // ShowDialog blocks until the wizard closes, whether through the finish path or
            // through showErrors closing it.
            ShowDialog();
          
        }

        /// <summary>
        /// Get all mount types for display
        /// </summary>
        private void GetAllMountTypesForDisplay()
        {
            // The package page runs this each time it is entered, also on the way back.
            cboBoxSelectPackage_MountType.Items.Clear();
            cboBoxSelectPackage_MountType.Items.Add(MountTypes.ThroughHole);
            cboBoxSelectPackage_MountType.Items.Add(MountTypes.SurfaceMount);
            // Index 0 makes ThroughHole the default. Because the list is rebuilt on every entry,
            // an earlier choice is lost when the user comes back to the package page.
            cboBoxSelectPackage_MountType.SelectedIndex = 0;
        }

        /// <summary>
        /// Get all regions for display
        /// </summary>
        private void GetAllRegionsForDisplay()
        {
            // SavePackage stores the index of the chosen item, so the order USA, CHINA, JAPAN,
            // OTHER maps to codes 0 to 3. The page may be entered again, so the old items are removed first.
            cboBoxSelectPackage_Region.Items.Clear();
            cboBoxSelectPackage_Region.Items.Add(RegionType.USA);
            cboBoxSelectPackage_Region.Items.Add(RegionType.CHINA);
            cboBoxSelectPackage_Region.Items.Add(RegionType.JAPAN);
            cboBoxSelectPackage_Region.Items.Add(RegionType.OTHER);
            // USA, which is code 0, is preselected. As with the mount type, a previous choice is
            // reset each time the page is entered.
            cboBoxSelectPackage_Region.SelectedIndex = 0;
        }

        /// <summary>
        /// Get list of manufacturers
        /// </summary>
        private void GetListOfManufacturers()
        {
           
            // Bound once, from the Load handler. ManufacturerNext_Validate reads SelectedValue,
            // which this binding takes from each item's ID.
            cboBoxSelectManufacturer.DataSource = selectedLibrary.GetManufacturers();
            cboBoxSelectManufacturer.DisplayMember = "Name";
            cboBoxSelectManufacturer.ValueMember = "ID";
            // Setting SelectedIndex to 0 on an empty list would throw, so it is only set when
            // there are items. An empty list leaves SelectedValue null, and
            // ManufacturerNext_Validate then shows lblAddManufacturerError and stays on the page.
            if (cboBoxSelectManufacturer.Items.Count > 0)
            {
                cboBoxSelectManufacturer.SelectedIndex = 0;
            }
        }

        private void showErrors(String strErrorMessage)
        {
            // The wizard is hidden while the ErrorOccurred dialog is up. After that dialog closes,
            // its CloseWin flag decides what happens next.
            this.Visible = false;
            ErrorOccurred checkErrors = new ErrorOccurred(strErrorMessage);
            checkErrors.ShowDialog();
            checkErrors.Focus();
            checkErrors.BringToFront();
            checkErrors.Select();
            // With CloseWin set, the whole wizard closes and the part is abandoned. Otherwise the
            // wizard reappears, and the caller's false return keeps the user on the same property
            // page to correct the input.
            if (checkErrors.CloseWin == true)
            {
                this.Close();
            }
            else
            {
                this.Visible = true;
            }
        }


        private bool IsManufacturerValid()
        {
            bool retValue = false;
            // The required-field marker is shown first and hidden only when the name passes. The
            // marker therefore always matches the last check. A name made only of spaces passes,
            // because only null or empty text is rejected.
            lblReqFieldManufacturer.Visible = true;
            if (!string.IsNullOrEmpty(txtBoxAddManufacturer_Name.Text))
            {
                lblReqFieldManufacturer.Visible = false;
                retValue = true;

            }
            return retValue;
        }

        /// <summary>
        /// Load Package
        /// </summary>
        private void LoadPackage()
        {
            // Runs on every entry to the package page, so the list is read from the library again
            // each time. PackageNext_Validate converts the selected ValueMember, the package ID,
            // to an int.
            cboBoxSelectPackage_Package.DataSource = selectedLibrary.GetPackages();
            if(cboBoxSelectPackage_Package.DataSource!=null)
            {
            cboBoxSelectPackage_Package.DisplayMember = "UIDescription";
            cboBoxSelectPackage_Package.ValueMember = "ID";
            }
        }

        /// <summary>
        /// Load  Diode Types
        /// </summary>
        private void LoadDiodeTypes()
        {
            
            // SaveDiode converts SelectedValue, the type ID, to a byte, so the IDs bound here must
            // lie between 0 and 255.
            cboBoxDiode_Types.DataSource = selectedLibrary.GetDiodeTypes();
            cboBoxDiode_Types.DisplayMember = "TypeName";
            cboBoxDiode_Types.ValueMember = "ID";
        }

        /// <summary>
        /// Loads the capacitor types.
        /// </summary>
        private void LoadCapacitorTypes() 
        {
            // Builds seven entries, four under Electrolytic and three under CapCeramic. Each entry
            // pairs an element type with a capacitor subtype, and SaveCapacitor stores both as
            // bytes. The list is rebuilt on each entry to the capacitor page.
            List<CapTypeCombohelper> liCapType= new List<CapTypeCombohelper>();
               liCapType.Add(new CapTypeCombohelper(ElementTypes.Electrolytic,CapacitorSubTypes.Electrolytic,Convert.ToString("Electrolytic")));
                liCapType.Add(new CapTypeCombohelper(ElementTypes.Electrolytic, CapacitorSubTypes.Tantalum, Convert.ToString("Electrolytic-Tantalum")));
                liCapType.Add(new CapTypeCombohelper(ElementTypes.Electrolytic,CapacitorSubTypes.Aluminum ,Convert.ToString("Electrolytic-Aluminum")));
                liCapType.Add(new CapTypeCombohelper(ElementTypes.Electrolytic,CapacitorSubTypes.Organic ,Convert.ToString("Electrolytic-Organic")));
           
               liCapType.Add(new CapTypeCombohelper(ElementTypes.CapCeramic,CapacitorSubTypes.Ceramic ,Convert.ToString("Ceramic")));
                liCapType.Add(new CapTypeCombohelper(ElementTypes.CapCeramic,CapacitorSubTypes.Class1Dielectric  ,Convert.ToString("Ceramic-Class1 Dielectric")));
                liCapType.Add(new CapTypeCombohelper(ElementTypes.CapCeramic,CapacitorSubTypes.Class2Dielectric  ,Convert.ToString("Ceramic-Class2 Dielectric")));
            // SaveCapacitor casts SelectedItem back to CapTypeCombohelper, so only objects of that
            // type may be put in this list.
            cboBoxCap_Type.DataSource = liCapType;
 
        }

        /// <summary>
        /// Is Package Valid
        /// </summary>
        /// <returns></returns>
        private bool IsPackageValid()
        {
            // The name is required, and every numeric box listed must report IsValid.
            bool retValue = false;
            // The name test comes first. With an empty name the result is false and the numeric
            // boxes are not consulted at all.
            lblReqFieldPackage.Visible = true;
            if (!string.IsNullOrEmpty(txtBoxAddPackage_Name.Text))
            {
                lblReqFieldPackage.Visible = false;

                if ((txtBoxAddPackage_Area.IsValid) &&
                    (txtBoxAddPackage_Height.IsValid) &&
                    (txtBoxAddPackage_Length.IsValid) &&
                    (txtBoxAddPackage_Width.IsValid) &&
                    (txtBoxAddPackage_Loss.IsValid) &&
                    (txtBoxAddPackage_PinCount.IsValid) &&
                    (txtBoxAddPackage_TemperatureMax.IsValid) &&
                    (txtBoxAddPackage_TemperatureMin.IsValid)
                    )
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Is Capacitor Valid
        /// </summary>
        /// <returns></returns>
        private bool IsCapacitorValid()
        {
            bool retValue = false; 
            // Only a non-empty name unlocks the check of the five text boxes and the tolerance
            // combo. SaveCapacitor later converts all of them.
            lblReqFieldCapacitor.Visible = true;
            if (!string.IsNullOrEmpty(txtBoxCap_Name.Text))
            {
                lblReqFieldCapacitor.Visible = false;
                if (txtBoxCap_Value.IsValid && txtBoxCap_VoltRating.IsValid && txtBoxCap_CurrentRating.IsValid && txtBoxCap_MaxESR.IsValid && txtBoxCap_ESL.IsValid && cboBoxCap_Tolerance.IsValid)                    
                {
                    retValue = true;
                }
            }
            return retValue;


        }

        /// <summary>
        /// Save Capacitor Details
        /// </summary>
        private bool SaveCapacitor()
        {
            // saveResult and the Guid start as null and Guid.Empty. AddCapacitor fills both
            // through its ref parameters with the outcome and the new part's ID.
            MelviDor.PartsLibrary.OperationalResult saveResult = null;
            Guid SelectedCapcitorID = new Guid() ;
            // Fixed at 1 for every capacitor added here. It is passed in the argument slot after
            // tolerance.
            byte LossPercentage = 1;
            // The Max ESR text is multiplied by this factor, so an entry of 25 is passed as 0.025.
            decimal MaxESRmilli = Convert.ToDecimal(0.001);

            // A fixed value passed in the slot after ESL. It does not depend on which package was
            // chosen.
            decimal SelectedPackageDimension=Convert.ToDecimal(0.000001);
            // The entered capacitance is scaled by 0.000001, so 47 becomes 0.000047.
            // Convert.ToDecimal parses with the current culture and throws FormatException on text
            // it cannot read.
            decimal CapValue=Convert.ToDecimal(txtBoxCap_Value.Text.ToString())* Convert.ToDecimal(0.000001);
            // An empty ESL box gives 0.001. Otherwise the typed value is passed unscaled.
            decimal ESLvalue = (!string.IsNullOrEmpty(txtBoxCap_ESL.Text)) ? Convert.ToDecimal(txtBoxCap_ESL.Text) : Convert.ToDecimal(0.001);
            // Capacitors and inductors are stored through typed table adapters, which receive
            // selectedLibrary as their last argument. Diodes and MOSFETs go through
            // selectedLibrary directly.
            EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter capacitorViewTableAdapter =new EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();
            // The selected entry carries both the element type and the subtype. Each is converted
            // to a byte for the call below.
            CapTypeCombohelper capType = (CapTypeCombohelper)cboBoxCap_Type.SelectedItem;
            
            // Tolerance is converted from the combo's text with Convert.ToByte. Text above 255
            // throws OverflowException, and a fractional number such as 5.5 throws
            // FormatException. The false argument is the same for every capacitor added here.
            capacitorViewTableAdapter.AddCapacitor(selectedManufacturerId,
                                                    selectedPackageId,
                                                    Convert.ToByte(capType._CapType),
                                                    txtBoxCap_Name.Text,
                                                    CapValue,
                                                    txtBoxCap_Description.Text,
                                                    Convert.ToByte(capType._CapSubType),
                                                    ESLvalue,
                                                    SelectedPackageDimension,                       
                                                    Convert.ToDecimal(txtBoxCap_MaxESR.Text)*MaxESRmilli,
                                                    Convert.ToDecimal(txtBoxCap_VoltRating.Text),
                                                    Convert.ToDecimal(txtBoxCap_CurrentRating.Text),
                                                    Convert.ToByte(cboBoxCap_Tolerance.Text) ,
                                                    LossPercentage,
                                                    false,
                                                    ref saveResult,
                                                    ref SelectedCapcitorID
                                                    , selectedLibrary);

            // On failure, showErrors shows the library's message and may close the form. The false
            // return makes CapacitorNext_ValidateAndSave keep the capacitor page.
            if (! saveResult.IsSuccess)
            {
                showErrors(saveResult.Message);
                return false;
            }

            // Records that a part was added and the ID the library assigned, in RowSelectDetail.
            RowSelectDetail.Status = true;
            RowSelectDetail.Id = SelectedCapcitorID;
            // An empty type name gives the library's own node. Selecting it first and then the
            // capacitor node makes the second selection a real change, even if the capacitor node
            // was already selected. That second selection is the refresh the comment below names.
            // Find(...)[0] throws if no node carries the returned name.
            string  parentNodeName = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(parentNodeName, true)[0];
            //Node refresh
            string nodeName = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibCapacitor, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(nodeName, true)[0];
            partName = txtBoxCap_Name.Text;

            return true;
        }

        /// <summary>
        /// Is Inductor Valid
        /// </summary>
        /// <returns></returns>
        private bool IsInductorValid()
        {
            // Name first, then the value, DCR, SAT and RMS boxes. SaveInductor converts each of
            // these boxes without an empty check.
            bool retValue = false;
            lblReqFieldInductor.Visible = true;
            if (!string.IsNullOrEmpty(txtBoxInductor_Name.Text))
            {
                lblReqFieldInductor.Visible = false;


                if ((txtBoxInductor_Value.IsValid) &&
                     (txtBoxInductor_DCR.IsValid) &&
                     (txtBoxInductor_SAT.IsValid) &&
                    (txtBoxInductor_RMS.IsValid)
                    )
                {
                    retValue = true;
                }
            }
            return retValue;


        }

        /// <summary>
        /// Save Inductor Details
        /// </summary>
        private bool SaveInductor()
        {
            MelviDor.PartsLibrary.OperationalResult saveResult = null;
            Guid SelectedInductorID = new Guid();

           // The value is scaled by 0.000001, so 10 becomes 0.00001. DCR, SAT and RMS are passed
           // as typed.
           decimal dblInductorValueToSave = Convert.ToDecimal(txtBoxInductor_Value.Text) * Convert.ToDecimal(0.000001);

            EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter inductorViewTableAdapter = new EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter();
            inductorViewTableAdapter.AddInductor(selectedManufacturerId,
                                                selectedPackageId,
                                                txtBoxInductor_Name.Text,
                                                dblInductorValueToSave,
                                                txtBoxInductor_Description.Text,
                                                Convert.ToDecimal(txtBoxInductor_DCR.Text),
                                                Convert.ToDecimal(txtBoxInductor_SAT.Text),
                                                Convert.ToDecimal(txtBoxInductor_RMS.Text),
                                                ref saveResult,
                                                ref SelectedInductorID
                                                , selectedLibrary);

            // Same failure path as SaveCapacitor: the message is shown and false keeps the wizard
            // on the inductor page.
            if (!saveResult.IsSuccess)
            {
                showErrors(saveResult.Message);
                return false;
            }
            // Same sequence as in SaveCapacitor: the ID is recorded, the library node is selected
            // and then the inductor node, so the list is refreshed.
            RowSelectDetail.Status = true;
            RowSelectDetail.Id = SelectedInductorID;
            string parentNodeName = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(parentNodeName, true)[0];
            //Node refresh
            string nodeName = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibInductor, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(nodeName, true)[0];
            partName = txtBoxInductor_Name.Text;

            return true;
        }

        /// <summary>
        /// Is Diode Valid
        /// </summary>
        /// <returns></returns>
        private bool IsDiodeValid()
        {
            bool retValue = false;
            // Name first, then seven numeric boxes. All of them are converted by SaveDiode, the
            // count to a byte and the others to decimal.
            lblReqFieldDiode.Visible = true;
            if (!string.IsNullOrEmpty(txtBoxDiode_Name.Text))
            {
                lblReqFieldDiode.Visible = false;

                if ((txtBoxDiode_Count.IsValid) && 
                    (txtBoxDiode_FVat0Current.IsValid) && 
                    (txtBoxDiode_FVatFullCurrent.IsValid)&&
                    (txtBoxDiode_FwdCurrent.IsValid)&&
                    (txtBoxDiode_LkgCurrent.IsValid)&&
                    (txtBoxDiode_BreakDownVoltage.IsValid)&&
                    (txtBoxDiode_SwitchTime.IsValid)
                    )
                {
                    retValue = true;
                }
            }
            return retValue;


        }
        private bool IsDiodeExtendedPropertiesValid()
        {
            // Covers the fields of the extended diode page. There is no required name here, so no
            // marker label is touched.
            bool retValue = false;
            if ((txtBoxDiode_RRQ.IsValid) && 
                (txtBoxDiode_JunctCap.IsValid) &&
                (txtBoxDiode_Rja.IsValid) && 
                (txtBoxDiode_Rjc.IsValid) &&
                (txtBoxDiode_PwrLossMax.IsValid))
            {
                retValue=true ;
            }
            return retValue;
        }
        /// <summary>
        /// Save Diode Details
        /// </summary>
        private bool SaveDiode()
        {
            MelviDor.PartsLibrary.OperationalResult saveResult = null;
			// Starts as Guid.Empty. AddDiode replaces it through the ref parameter with the new
			// diode's ID.
			Guid SelectedDiodeID = new Guid() ;

            // Reads the Rjc box, giving 0.01 when it is empty. The value goes in the slot after
            // the Rja value, while the JunctCap box is converted in the last decimal slot.
            decimal junctCapacitance = (!string.IsNullOrEmpty(txtBoxDiode_Rjc.Text)) ? Convert.ToDecimal(txtBoxDiode_Rjc.Text) : Convert.ToDecimal(0.01);
            // An empty maximum power loss box gives 0.5. Otherwise the typed value is used.
            decimal MaxPwrLoss = (!string.IsNullOrEmpty(txtBoxDiode_PwrLossMax.Text)) ? Convert.ToDecimal(txtBoxDiode_PwrLossMax.Text) : Convert.ToDecimal(0.5);
		    // Leakage current is multiplied by 1000, so an entry of 0.5 is passed as 500.
		    decimal lkgCurrent = Convert.ToDecimal(txtBoxDiode_LkgCurrent.Text)*Convert.ToDecimal(1000);
		    // The fourth argument is always null. The diode count must be a whole number from 0 to
		    // 255. The RRQ and Rja boxes are converted without an empty check, so they must hold
		    // numbers.
		    selectedLibrary.AddDiode(selectedManufacturerId,
                                    selectedPackageId,
                                    txtBoxDiode_Name.Text,
                                    null,
                                    txtBoxDiode__Description.Text,
                                    Convert.ToByte(cboBoxDiode_Types.SelectedValue),
                                    Convert.ToByte(txtBoxDiode_Count.Text),
                                  Convert.ToDecimal(txtBoxDiode_FVat0Current.Text),
                                   Convert.ToDecimal(txtBoxDiode_FVatFullCurrent.Text),
                                    Convert.ToDecimal(txtBoxDiode_FwdCurrent.Text),
                                     lkgCurrent,
                                     Convert.ToDecimal(txtBoxDiode_BreakDownVoltage.Text),
                                     Convert.ToDecimal(txtBoxDiode_SwitchTime.Text),
                                    Convert.ToDecimal(txtBoxDiode_RRQ.Text),
                                    Convert.ToDecimal(txtBoxDiode_Rja.Text),
                                    junctCapacitance,
                                    Convert.ToDecimal(MaxPwrLoss),
                                    Convert.ToDecimal(txtBoxDiode_JunctCap.Text),
                                    ref saveResult,
                                    ref SelectedDiodeID
                                    ); 


            // On failure the library's message is shown and false is returned, as in the other
            // Save methods.
            if (!saveResult.IsSuccess)
            {
                showErrors(saveResult.Message);
                return false;
            }
            // Records the ID and refreshes the diode node in the same two-step way as
            // SaveCapacitor.
            RowSelectDetail.Status = true;
            RowSelectDetail.Id = SelectedDiodeID;
            string parentNodeName = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(parentNodeName, true)[0];
            //Node refresh
            string nodeName = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibDiode, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(nodeName, true)[0];
            partName = txtBoxDiode_Name.Text;
            return true;
        }

        
        private bool IsMosFETValid()
        {
            bool retValue = false;
            // Name first, then nine boxes. SaveMosFET converts all of them, with JuncCase the only
            // one that gets a default when empty.
            lblReqFieldMosFET.Visible = true;
            if (!string.IsNullOrEmpty(txtBoxMosFET_Name.Text))
            {
                lblReqFieldMosFET.Visible = false;

                if ((txtBoxMosFET_NumChannel.IsValid) &&
                    (txtBoxMosFET_VRating.IsValid) &&
                    (txtBoxMosFET_IRating.IsValid) &&
                    (txtBoxMosFET_Rat2Point5.IsValid)&&
                    (txtBoxMosFET_Rat4Point5.IsValid)&&
                    (txtBoxMosFET_Rat10.IsValid)&&
                    (txtBoxMosFET_ThresholdVolt.IsValid)&&
                    (txtBoxMosFET_JuncAmbi.IsValid)&&
                    (txtBoxMosFET_JuncCase.IsValid)
                    )
                {
                    retValue = true;
                }
            }
            return retValue;


        }

        public bool IsMosFETExtendedPropertiesValid()
        {
            // Covers the ten fields of the extended MOSFET page. SaveMosFET converts them all,
            // substituting defaults only when GM or MaxPower is empty.
            bool retValue = false;
            if ((txtBoxMosFET_GateQ.IsValid)&&
                (txtBoxMosFET_SwitchCharge.IsValid) &&
                (txtBoxMosFET_BuitInGateR.IsValid) &&
                (txtBoxMosFET_Cap.IsValid) &&
                (txtBoxMosFET_RRQ.IsValid) &&
                (txtBoxMosFET_GM.IsValid) &&
                (txtBoxMosFET_FallTime.IsValid) &&
                (txtBoxMosFET_DeadTime.IsValid) &&
                (txtBoxMosFET_125To25.IsValid) &&
                (txtBoxMosFET_MaxPower.IsValid)
                )
            {
                retValue = true;
            }
            return retValue;

            
        }
        /// <summary>
        /// Save MosFET Details
        /// </summary>
        private bool SaveMosFET()
        {
            // MaxVgs and MinVgs are both fixed at 10, and the temperature argument is always null,
            // whatever the user typed.
            decimal MaxVgs = 10;
            decimal MinVgs = 10;
            decimal? temperture=null;
            MelviDor.PartsLibrary.OperationalResult saveResult = null;
            Guid SelectedMOSFETID = new Guid() ;

            // Each on-resistance rating is multiplied by 0.001, so 45 becomes 0.045.
            decimal dblratingat2point5 = Convert.ToDecimal(txtBoxMosFET_Rat2Point5.Text) *Convert.ToDecimal(0.001);
            decimal dblratingat4point5 = Convert.ToDecimal(txtBoxMosFET_Rat4Point5.Text) * Convert.ToDecimal(0.001);
            decimal dblratingat10 = Convert.ToDecimal(txtBoxMosFET_Rat10.Text) * Convert.ToDecimal(0.001);
            // Defaults for empty boxes: 1.0 for junction-to-case, 0.5 for maximum power and 5 for
            // gm. Non-empty text is used as typed.
            decimal junctCase = (!string.IsNullOrEmpty(txtBoxMosFET_JuncCase.Text)) ? Convert.ToDecimal(txtBoxMosFET_JuncCase.Text) : Convert.ToDecimal(1.0);
            decimal PwrLossMax = (!string.IsNullOrEmpty(txtBoxMosFET_MaxPower.Text)) ? Convert.ToDecimal(txtBoxMosFET_MaxPower.Text) : Convert.ToDecimal(0.5);
            decimal mosGmInMho = (!string.IsNullOrEmpty(txtBoxMosFET_GM.Text)) ? Convert.ToDecimal(txtBoxMosFET_GM.Text) : Convert.ToDecimal(5);
            // True only when the N-type radio button is checked.
            bool IsNTypeMosFET = (rdoBtnMosFETNtype.Checked) ? true : false;
            // Fall time and dead time must be whole numbers, because Convert.ToInt32 rejects text
            // such as 2.5. Each is multiplied by 1000, so 20 becomes 20000.
            int FallTimeTonTimeConvert = Convert.ToInt32(txtBoxMosFET_FallTime.Text) * 1000;
            int DeadTimeConvert = Convert.ToInt32(txtBoxMosFET_DeadTime.Text) * 1000;

            // The voltage rating is parsed as a decimal and then truncated to an int, so 30.7
            // becomes 30. The channel count must fit a byte, from 0 to 255.
            selectedLibrary.AddMosfet(selectedManufacturerId, selectedPackageId, txtBoxMosFET_Name.Text, temperture,
                txtBoxMosFET_Description.Text, IsNTypeMosFET, Convert.ToByte(txtBoxMosFET_NumChannel.Text),
                (int)Convert.ToDecimal(txtBoxMosFET_VRating.Text), Convert.ToDecimal(txtBoxMosFET_IRating.Text),
                dblratingat2point5, dblratingat4point5, dblratingat10,
                Convert.ToDecimal(txtBoxMosFET_JuncAmbi.Text), junctCase,
                PwrLossMax, Convert.ToDecimal(txtBoxMosFET_GateQ.Text),
                MaxVgs, MinVgs, Convert.ToDecimal(txtBoxMosFET_SwitchCharge.Text), Convert.ToDecimal(txtBoxMosFET_ThresholdVolt.Text),
                Convert.ToDecimal(txtBoxMosFET_BuitInGateR.Text), Convert.ToDecimal(txtBoxMosFET_Cap.Text), Convert.ToDecimal(txtBoxMosFET_RRQ.Text),
                mosGmInMho, FallTimeTonTimeConvert, DeadTimeConvert, 
                Convert.ToDecimal(txtBoxMosFET_125To25.Text), ref saveResult, ref SelectedMOSFETID);
           
          
            
            
            // On failure showErrors runs and false is returned. On success the new ID is recorded
            // and the MOSFET node is refreshed as in the other Save methods.
            if (! saveResult.IsSuccess)
            {
                showErrors(saveResult.Message);
                return false;
            }
            RowSelectDetail.Status = true;
            RowSelectDetail.Id = SelectedMOSFETID;
            string parentNodeName = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(parentNodeName, true)[0];
            //Node refresh
            string nodeName = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibMosfet, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(nodeName, true)[0];
            partName = txtBoxMosFET_Name.Text;
            return true;


        }

        private void AddComponentsForm_Load(object sender, EventArgs e)
        {
            ChangeFormLabel();
            // Both add panels start disabled, so the select-existing path is the only editable one
            // until the user picks an add radio button.
            panelAddMfr.Enabled = false;
            panelAddPkg.Enabled = false;

            // Builds the breadcrumb for the first page. GetListOfManufacturers then binds the
            // manufacturer list once for the life of the form.
            UpdateNavigationLabel();
            GetListOfManufacturers();
        }
        private void ChangeFormLabel()
        {
            // The four checks are separate ifs on one value, so at most one matches. With no
            // match, the designer's title and label text remain.
            if (componentType == LibraryManagerConstants.LibInductor)
            {
                this.Text = "Add Inductor";
                this.lblCategoryType.Text = "Add Inductor: ";
            }
            if (componentType == LibraryManagerConstants.LibCapacitor)
            {
                this.Text = "Add Capacitor";
                this.lblCategoryType.Text = "Add Capacitor: ";
            }
            if (componentType == LibraryManagerConstants.LibMosfet)
            {
                this.Text = "Add MosFET";
                this.lblCategoryType.Text = "Add MosFET: ";
            }

            if (componentType == LibraryManagerConstants.LibDiode)
            {
                this.Text = "Add Diode";
                this.lblCategoryType.Text = "Add Diode: ";
            }


        }

        private MelviDor.PartsLibrary.OperationalResult SavePackage(MelviDor.PartsLibrary.OperationalResult packageSaveResult)
        {
            decimal? area = Convert.ToDecimal(txtBoxAddPackage_Area.Text);
            // An empty box becomes null rather than zero, so the library receives no value for
            // that field.
            decimal? height = (string.IsNullOrEmpty(txtBoxAddPackage_Height.Text)) ? null : (decimal?)Convert.ToDecimal(txtBoxAddPackage_Height.Text);
            decimal? length = (string.IsNullOrEmpty(txtBoxAddPackage_Length.Text)) ? null : (decimal?)Convert.ToDecimal(txtBoxAddPackage_Length.Text);
            decimal? width = (string.IsNullOrEmpty(txtBoxAddPackage_Width.Text)) ? null : (decimal?)Convert.ToDecimal(txtBoxAddPackage_Width.Text);
            decimal? loss = (string.IsNullOrEmpty(txtBoxAddPackage_Loss.Text)) ? null : (decimal?)Convert.ToDecimal(txtBoxAddPackage_Loss.Text);
            string name = txtBoxAddPackage_Name.Text;
            // Pin count must fit a byte (0 to 255). The temperature boxes take decimals; they are
            // stored as whole degrees, the fraction cut off.
            byte? pinCount = (string.IsNullOrEmpty(txtBoxAddPackage_PinCount.Text)) ? null : (byte?)Convert.ToByte(txtBoxAddPackage_PinCount.Text);
            short? max_temp = (string.IsNullOrEmpty(txtBoxAddPackage_TemperatureMax.Text)) ? null : (short?)Convert.ToDecimal(txtBoxAddPackage_TemperatureMax.Text);
            short? min_temp = (string.IsNullOrEmpty(txtBoxAddPackage_TemperatureMin.Text)) ? null : (short?)Convert.ToDecimal(txtBoxAddPackage_TemperatureMin.Text);
            // The mount type is stored as its MountTypes code. The region code is the
            // SelectedIndex, so it depends on the order GetAllRegionsForDisplay adds items in.
            byte MountType_ = (byte)(MountTypes)cboBoxSelectPackage_MountType.SelectedItem;
            byte mountRegion = (byte)cboBoxSelectPackage_Region.SelectedIndex;
            decimal? emissivity = null; // This field is not available in the current form.

            // The incoming packageSaveResult is overwritten by the ref argument, and
            // selectedPackageId is set from this call's result.
            selectedLibrary.AddPackage(name, MountType_, mountRegion, area, height, length, width, loss, pinCount, emissivity, null, min_temp, max_temp, ref packageSaveResult, ref selectedPackageId);
            // Returns the result that AddPackage placed in the ref parameter, not the object the
            // caller passed in.
            return packageSaveResult;

        }


        /// <summary>
        /// Handles the CheckedChanged event of the rdoBtnSelectMfr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoBtnSelectMfr_CheckedChanged(object sender, EventArgs e)
        {
            // Only one of the two manufacturer panels is editable at a time. The add radio
            // button's handler reverses this.
            panelAddMfr.Enabled = false;
            panelSelectMfr.Enabled = true;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoBtnAddMfr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoBtnAddMfr_CheckedChanged(object sender, EventArgs e)
        {
            panelSelectMfr.Enabled = false;
            panelAddMfr.Enabled = true;
        }

        /// <summary>
        /// Handles the Validate event of the ManufacturerNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs"/> instance containing the event data.</param>
        private void ManufacturerNext_Validate(object sender, EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs e)
        {
            // Neither radio button being checked leaves retVal false, so the wizard stays on the
            // manufacturer page.
            bool retVal = false;
            if (rdoBtnAddMfr.Checked)
            {
                // For a new manufacturer only the name is checked here. Nothing is stored on this
                // page.
                if (IsManufacturerValid())
                {
                    retVal = true;
                }
            }
            else if (rdoBtnSelectMfr.Checked)
            {
                lblAddManufacturerError.Visible = false;
                // The empty-list error label is shown when nothing can be selected. The page then
                // stays because SelectedValue is null.
                if (cboBoxSelectManufacturer.Items.Count < 1)
                {
                    lblAddManufacturerError.Visible = true;
                }
                if(cboBoxSelectManufacturer.SelectedValue != null)
                {
                    retVal = true;
                }
            }

            if (!retVal)
            {
                // Pointing e.Page at the current page keeps the wizard from moving forward.
                e.Page = wizardPage_Manufacturer;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoBtnSelectPkg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoBtnSelectPkg_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the manufacturer radio handlers for the two package panels.
            panelAddPkg.Enabled = false;
            panelSelectPkg.Enabled = true;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoBtnAddPkg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoBtnAddPkg_CheckedChanged(object sender, EventArgs e)
        {
            panelSelectPkg.Enabled = false;
            panelAddPkg.Enabled = true;
        }

        /// <summary>
        /// Handles the Validate event of the PackageNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs"/> instance containing the event data.</param>
        private void PackageNext_Validate(object sender, EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs e)
        {
            bool retVal = false;
            //validate all fields of textboxes before proceeding
            if (rdoBtnSelectPkg.Checked )
            {
                // Choosing an existing package stores its ID in selectedPackageId at once, where
                // the Save methods read it.
                if (cboBoxSelectPackage_Package.SelectedValue != null)
                {
                    lblSelectPkgerror.Visible = false;
                    selectedPackageId = Convert.ToInt32(cboBoxSelectPackage_Package.SelectedValue);
                    retVal = true;
                }
                else
                {
                    lblSelectPkgerror.Visible = true;
                }
            }
            else if (rdoBtnAddPkg.Checked)
            {
                // For a new package the fields are only validated on this page. SavePackage sets
                // selectedPackageId from the library when it runs.
                if (IsPackageValid())
                {
                    retVal = true;
                }
            }

            if (!retVal)
            {
                e.Page = WizardPage_Package;
            }
            
        }

        /// <summary>
        /// Handles the ValidateAndSave event of the CapacitorNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs"/> instance containing the event data.</param>
        private void CapacitorNext_ValidateAndSave(object sender, EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs e)
        {
            // The checks stop at the first false. The part's fields are checked before
            // GetUserManufacturer and GetUserPackage run, and SaveCapacitor runs only after both
            // return true, because it passes selectedManufacturerId and selectedPackageId to the
            // library.
            bool retVal = false;
            //validate all fields of textboxes
            if (IsCapacitorValid())
            {
                if (GetUserManufacturer())
                {
                    if (GetUserPackage())
                    {

                        //save capacitor details
                        if (SaveCapacitor())
                        {
                            retVal = true;
                        }                        

                    }
                }
            }

            if (!retVal)
            {
                // Any failure, including a failed save, keeps the capacitor page so the user can
                // correct the input and try again.
                e.Page = WizardPage_Capacitor;
            }
        }

        /// <summary>
        /// Handles the ValidateAndSave event of the InductorNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs"/> instance containing the event data.</param>
        private void InductorNext_ValidateAndSave(object sender, EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs e)
        {
            // Same order as for the capacitor: validate the fields, run GetUserManufacturer, then
            // GetUserPackage, then save.
            bool retVal = false;
            //validate all fields of textboxes
            if (IsInductorValid())
            {
                if (GetUserManufacturer())
                {
                    if (GetUserPackage())
                    {

                        //save inductor details
                        if (SaveInductor())
                        {
                            retVal = true;
                        }

                    }
                }
            }

            if (!retVal)
            {
                e.Page = WizardPage_Inductor;
            }
        }

        /// <summary>
        /// Handles the Enter event of the wizPageCapacitor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void WizardPageCapacitor_Enter(object sender, EventArgs e)
        {
            // The type list is rebuilt and the Next button relabelled on each entry to the page,
            // so that button is what triggers CapacitorNext_ValidateAndSave.
            UpdateNavigationLabel();
            LoadCapacitorTypes();
            WizardPage_Capacitor.CustomTextForNextButton = "&Add Capacitor";
        }

        /// <summary>
        /// Handles the Enter event of the wizPagePackage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void WizardPagePackage_Enter(object sender, EventArgs e)
        {
            // All three lists are repopulated on each entry, so an earlier package, region or
            // mount choice is reset to the default.
            UpdateNavigationLabel();
            LoadPackage();
            GetAllRegionsForDisplay();
            GetAllMountTypesForDisplay();
        }

        /// <summary>
        /// Handles the Validate event of the MosFETNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs"/> instance containing the event data.</param>
        private void MosFETNext_Validate(object sender, EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs e)
        {
            // Only the basic MOSFET page is checked here. Nothing is saved in this handler.
            bool retVal = false;
            //validate all fields of textboxes
            if (IsMosFETValid())
            {
                retVal = true;
            }

            if (!retVal)
            {
                e.Page = WizardPage_MosFet;
            }
        }
        private void DiodeNext_Validate(object sender, EVTARIX.SwitcherPro.Desktop.WebControls.Wizard.PageEventArgs e)
        {
            // Checks the basic diode page only. Failure keeps the wizard on the diode page.
            bool retVal = false;
            //validate all fields of textboxes
            if (IsDiodeValid())
            {
                retVal = true;
            }

            if (!retVal)
            {
                e.Page = WizardPage_Diode;
            }
        }
        /// <summary>
        /// Handles the Enter event of the wizpageDiode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void WizardPageDiode_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            // The diode types are re-read from the library on each entry to the page.
            LoadDiodeTypes();
        }

        /// <summary>
        /// Updates the navigation label.
        /// </summary>
        private void UpdateNavigationLabel()
        {

            // The buffer is emptied first, because the loop only appends.
            CleanNavigationText();
            // Walks every page up to and including the current one, so the breadcrumb grows as the
            // user advances. For example, with Manufacturer, Package and Capacitor as the first
            // three pages and the third current, the text is "Manufacturer> Package> Properties".
            // A page that matches none of the cases below adds nothing.
            for (int page = 0; page <= wizard_AddComponents.PageIndex; page++)
            {
                if (ReferenceEquals(wizard_AddComponents.Pages[page], wizardPage_Manufacturer))
                {
                    navigationTxt.Append("Manufacturer");
                    continue;
                }
                if (ReferenceEquals(wizard_AddComponents.Pages[page], WizardPage_Package))
                {
                    navigationTxt.Append("> Package");
                    continue;
                }
                if (ReferenceEquals(wizard_AddComponents.Pages[page], WizardPage_Capacitor))
                {
                    navigationTxt.Append("> Properties");
                    continue;
                }
                if (ReferenceEquals(wizard_AddComponents.Pages[page], WizardPage_Inductor))
                {
                    navigationTxt.Append("> Properties");
                    continue;
                }
                if (ReferenceEquals(wizard_AddComponents.Pages[page], WizardPage_MosFet))
                {
                    navigationTxt.Append("> Properties");
                    continue;
                }

                if (ReferenceEquals(wizard_AddComponents.Pages[page], WizardPage_Diode))
                {
                    navigationTxt.Append("> Properties");
                    continue;
                }
                if (ReferenceEquals(wizard_AddComponents.Pages[page], wizardPage_Finish))
                {
                    navigationTxt.Append("> Summary");
                    continue;
                }
                if (ReferenceEquals(wizard_AddComponents.Pages[page], wizardPage_MosFETExtended))
                {
                    navigationTxt.Append("> More Properties");
                    continue;
                }
                if (ReferenceEquals(wizard_AddComponents.Pages[page], wizardPageDiodeExtended))
                {
                    navigationTxt.Append("> More Properties");
                    continue;
                }

            }
            // The label shows the text built from the pages up to the current one.
            lblNavigation.Text = navigationTxt.ToString();
            // Places the breadcrumb 2 pixels to the right of lblCategoryType. That label's width
            // depends on the text ChangeFormLabel gave it.
            lblNavigation.Location = new System.Drawing.Point(this.lblCategoryType.Location.X + this.lblCategoryType.Size.Width + 2, this.lblNavigation.Location.Y);
        }

        /// <summary>
        /// Cleans the navigation text.
        /// </summary>
        private void CleanNavigationText()
        {
            // Removing from index 0 for the whole length leaves the buffer empty, ready for the
            // next rebuild.
            navigationTxt.Remove(0, navigationTxt.Length);
        }
    }
}
