/*
 * Drives a wizard that adds one inductor, capacitor, MOSFET or diode to the selected parts
 * library. The pages run from manufacturer to package to properties, with a "More Properties" page
 * for MOSFETs and diodes, and end on a summary. Each Next handler sends the user back to the same
 * page by setting e.Page when its checks fail. Nothing is written to the library until the last
 * properties page. That page validates its fields, then runs GetUserManufacturer, GetUserPackage
 * and the part's save in that order, stopping at the first failure. The steps pass
 * selectedManufacturerId, selectedPackageId and partName through form fields, and the summary page
 * reads them back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using SwitcherProDT.ViewInterfaces;
using SwitcherProDT.WebControls.Wizard;
using ProFramework.ProTools.PartsLibrary;

namespace SwitcherProDT.WebControls.LibraryManagerControl
{
    public partial class AddComponentsForm : Form
    {
        /// <summary>
        /// Check if required fields of MosFETExtended are populated
        /// </summary>
        /// <returns></returns>
        public bool IsMosFETExtendedPropertiesValid()
        {
            // Checks only the ten extended MOSFET text boxes listed below. Every one of their
            // IsValid flags must be true, or the result stays false.
            bool isExtentionValid = false;

            if (txtBoxMosFET_GateQ.IsValid == true && txtBoxMosFET_SwitchCharge.IsValid == true && txtBoxMosFET_BuitInGateR.IsValid == true
                && txtBoxMosFET_Cap.IsValid == true && txtBoxMosFET_RRQ.IsValid == true && txtBoxMosFET_GM.IsValid == true && txtBoxMosFET_FallTime.IsValid == true
                && txtBoxMosFET_DeadTime.IsValid == true && txtBoxMosFET_125To25.IsValid == true && txtBoxMosFET_MaxPower.IsValid == true)
            {
                isExtentionValid = true;
            }
            return isExtentionValid;
        }

        /// <summary>
        /// Save new MosFET part to the local library
        /// </summary>
        /// <returns></returns>
        private bool SaveMosFET()
        {
            // Gate values that the form has no input for are passed to the library as a fixed 10,
            // and the junction capacitance is passed as null.
            decimal gps = 10;
            decimal cgs = 10;
            decimal? cjunction = null;
            OperationalResult result = null;
            Guid partId = new Guid();
			// The three thermal resistance boxes are divided by 1000 before storing, so an entry
			// of 2500 becomes 2.5. Convert.ToDecimal throws on blank or non-numeric text.
			decimal xthjac2Point5 = Convert.ToDecimal(txtBoxMosFET_Rat2Point5.Text) / 1000;
			decimal xthjac4Point5 = Convert.ToDecimal(txtBoxMosFET_Rat4Point5.Text) / 1000;
			decimal xthjac10 = Convert.ToDecimal(txtBoxMosFET_Rat10.Text) / 1000;
            // Blank optional fields fall back to defaults: junction-to-case resistance 1, maximum
            // power 0.5, transconductance 5.
            decimal theatsinkCaseMosFet = string.IsNullOrEmpty(txtBoxMosFET_JuncCase.Text) ? 1 : Convert.ToDecimal(txtBoxMosFET_JuncCase.Text);
            decimal pmosMax = string.IsNullOrEmpty(txtBoxMosFET_MaxPower.Text) ? 0.5m : Convert.ToDecimal(txtBoxMosFET_MaxPower.Text);
            decimal gfs = string.IsNullOrEmpty(txtBoxMosFET_GM.Text) ? 5 : Convert.ToDecimal(txtBoxMosFET_GM.Text); ;
            // The flag is true exactly when the N-type radio button is checked. Any other choice
            // gives false.
            bool isAChannel = rdoBtnMosFETNtype.Checked ? true : false;
            // Fall time and dead time must be whole numbers, because Convert.ToInt32 on text like
            // "1.5" throws. They are multiplied by 1000, so 12 becomes 12000.
            int tr = Convert.ToInt32(txtBoxMosFET_FallTime.Text) * 1000;
            int td = Convert.ToInt32(txtBoxMosFET_DeadTime.Text) * 1000;
            // The channel count goes through Convert.ToByte, so it must be 0 to 255. The voltage
            // rating is parsed as decimal and truncated to int, so 48.9 is stored as 48. The
            // library fills result and the new part's Guid through the out parameters.
            selectedLibrary.AddMosfet(selectedManufacturerId, selectedPackageId, txtBoxMosFET_Name.Text, cjunction, txtBoxMosFET_Description.Text, isAChannel, Convert.ToByte(txtBoxMosFET_NumChannel.Text), (int)Convert.ToDecimal(txtBoxMosFET_VRating.Text), Convert.ToDecimal(txtBoxMosFET_IRating.Text), xthjac2Point5,xthjac4Point5, xthjac10, Convert.ToDecimal(txtBoxMosFET_JuncAmbi.Text), theatsinkCaseMosFet, pmosMax, Convert.ToDecimal(txtBoxMosFET_GateQ.Text), gps, cgs, Convert.ToDecimal(txtBoxMosFET_SwitchCharge.Text), Convert.ToDecimal(txtBoxMosFET_ThresholdVolt.Text), Convert.ToDecimal(txtBoxMosFET_BuitInGateR.Text), Convert.ToDecimal(txtBoxMosFET_Cap.Text), Convert.ToDecimal(txtBoxMosFET_RRQ.Text), gfs, tr, td, Convert.ToDecimal(txtBoxMosFET_125To25.Text), out result, out partId);

            // On failure the error is shown and false is returned. The calling Next handler then
            // keeps the user on the extended MOSFET page.
            if (!result.IsSuccess)
            {
                showErrors(result.Message);
                return false;
            }
            // RowSelectDetail records the new part's id so the new row can be found again after
            // the wizard closes.
            RowSelectDetail.Status = true;
            RowSelectDetail.Id = partId;
            // An empty type asks for the library's own node. It is selected first, and then the
            // MOSFET category node under it, so the category node ends up selected. Find(...)[0]
            // throws if no node with that name exists.
            string selectManufacturerNode = LeftView.GetNodeNameByTypeAndLibrary(string.Empty, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(selectManufacturerNode, true)[0];
            string selectCapacitorNode = LeftView.GetNodeNameByTypeAndLibrary(LibraryManagerConstants.LibMosfet, selectedLibrary);
            LeftView.treeViewLibManager.SelectedNode = LeftView.treeViewLibManager.Nodes.Find(selectCapacitorNode, true)[0];
            // partName is read later by SetSummaryText for the summary page.
            partName = txtBoxMosFET_Name.Text;
            return true;
        }

        #region Event Handlers
        /// <summary>
        /// Load the prerequisites for the form and disable panels as required
        /// </summary>
        private void AddComponentsForm_Load(object sender, EventArgs e)
        {
            // Sets the title for the component type before the navigation label is placed, because
            // UpdateNavigationLabel positions itself from the width of lblCategoryType.
            ChangeFormLabel();
            this.panelAddMfr.Enabled = false; // because by default selected option - Select Mfr.
            this.panelAddPkg.Enabled = false; // because by default selected option - Select Pkg.
            UpdateNavigationLabel();
            GetListOfManufacturers();
        }

        /// <summary>
        /// Change label to component type selected.
        /// </summary>
        private void ChangeFormLabel()
        {
            // The checks are independent ifs. A componentType matching none of the four constants
            // leaves the designer's title and label text unchanged.
            if (componentType == LibraryManagerConstants.LibInductor)
            {
                this.Text = "Add Inductor";
                lblCategoryType.Text = "Add Inductor: ";
            }
            if (componentType == LibraryManagerConstants.LibCapacitor)
            {
                this.Text = "Add Capacitor";
                lblCategoryType.Text = "Add Capacitor: ";
            }
            if (componentType == LibraryManagerConstants.LibMosfet)
            {
                this.Text = "Add MosFET";
                lblCategoryType.Text = "Add MosFET: ";
            }
            if (componentType == LibraryManagerConstants.LibDiode)
            {
                this.Text = "Add Diode";
                lblCategoryType.Text = "Add Diode: ";
            }
        }


        /// <summary>
        /// Store package details in the DB. Returns the save result.
        /// </summary>
        private OperationalResult SavePackage(OperationalResult packageSaveResult)
        {

            // Area is the one required numeric field: blank text makes Convert.ToDecimal throw.
            // The other optional boxes map blank text to null.
            decimal? area = Convert.ToDecimal(txtBoxAddPackage_Area.Text);
            decimal? height = string.IsNullOrEmpty(txtBoxAddPackage_Height.Text) ? (decimal?) null : Convert.ToDecimal(txtBoxAddPackage_Height.Text);
            decimal? length = string.IsNullOrEmpty(txtBoxAddPackage_Length.Text) ? (decimal?)null : Convert.ToDecimal(txtBoxAddPackage_Length.Text);
            decimal? width = string.IsNullOrEmpty(txtBoxAddPackage_Width.Text) ? (decimal?)null : Convert.ToDecimal(txtBoxAddPackage_Width.Text);
            decimal? loss = string.IsNullOrEmpty(txtBoxAddPackage_Loss.Text) ? (decimal?)null : Convert.ToDecimal(txtBoxAddPackage_Loss.Text);
            string packageName = txtBoxAddPackage_Name.Text;
            byte? pinCount = string.IsNullOrEmpty(txtBoxAddPackage_PinCount.Text) ? (byte?)null : Convert.ToByte(txtBoxAddPackage_PinCount.Text);
            // Temperatures are parsed as decimal and then cast to short, which truncates "-40.7"
            // to -40. A value outside the short range throws OverflowException.
            short? temperatureMax = string.IsNullOrEmpty(txtBoxAddPackage_TemperatureMax.Text) ? (short?)null : (short)Convert.ToDecimal(txtBoxAddPackage_TemperatureMax.Text);
            short? temperatureMin = string.IsNullOrEmpty(txtBoxAddPackage_TemperatureMin.Text) ? (short?)null : (short)Convert.ToDecimal(txtBoxAddPackage_TemperatureMin.Text);
            // SelectedIndex is cast unchecked, so no selection (-1) becomes 255. The stored id is
            // the list position of the item, not a value bound to it.
            byte mountTypeId = unchecked((byte)cboBoxSelectPackage_MountType.SelectedIndex);
            byte regionId = unchecked((byte)cboBoxSelectPackage_Region.SelectedIndex);
            decimal? power = null;

            // The package id comes back from the library through an out parameter. It is copied
            // into selectedPackageId even when the save fails.
            int packageId;

            // Save Package to the Database.
            selectedLibrary.AddPackage(packageName, mountTypeId, regionId, area, height, length, width, loss, pinCount, power, null, temperatureMin, temperatureMax, out packageSaveResult, out packageId);

            selectedPackageId = packageId;

            return packageSaveResult;
        }


        /// <summary>
        /// If Manufacturer states existing enable combobox to select manufacturer
        /// </summary>
        private void rdoBtnSelectMfr_CheckedChanged(object sender, EventArgs e)
        {
            // Sets both panels without reading Checked, so the panels follow whichever radio
            // handler ran last.
            panelAddMfr.Enabled = false;
            panelSelectMfr.Enabled = true;
        }
        /// <summary>
        /// If Manufacturer states add  enable text to add new manufacturer
        /// </summary>
        private void rdoBtnAddMfr_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the new-manufacturer text entry and locks the existing-manufacturer combo
            // box.
            panelSelectMfr.Enabled = false;
            panelAddMfr.Enabled = true;
        }

        /// <summary>
        /// Validates if the manufacturer is selected or being added.
        /// </summary>
        private void ManufacturerNext_Validate(object sender, PageEventArgs e)
        {
            // Nothing is saved here. The manufacturer is only added later, by GetUserManufacturer
            // on the final properties page.
            bool isValid = false;
            if (rdoBtnAddMfr.Checked)
            {
                
                if (IsManufacturerValid())
                {
                    isValid = true;
                }
            }
            else if (rdoBtnSelectMfr.Checked)
            {
                // An empty manufacturer list shows the error label. Validity still depends only on
                // whether a value is selected, so an empty list also keeps the user on this page.
                this.lblAddManufacturerError.Visible = false;
                if (cboBoxSelectManufacturer.Items.Count < 1)
                {
                    this.lblAddManufacturerError.Visible = true;
                }
                if (cboBoxSelectManufacturer.SelectedValue != null)
                {
                    isValid = true;
                }
            }
            if (!isValid)
            {
                // Pointing e.Page back at the manufacturer page is how this wizard cancels
                // navigation. If neither radio is checked, isValid stays false and the user stays
                // here.
                e.Page = wizardPage_Manufacturer;
            }
        }

        /// <summary>
        /// If package states existing enable combobox to select package
        /// </summary>
        private void rdoBtnSelectPkg_CheckedChanged(object sender, EventArgs e)
        {
            panelAddPkg.Enabled = false;
            panelSelectPkg.Enabled = true;
        }
        /// <summary>
        /// If package states add  enable text to add new package
        /// </summary>
        private void rdoBtnAddPkg_CheckedChanged(object sender, EventArgs e)
        {
            panelSelectPkg.Enabled = false;
            panelAddPkg.Enabled = true;
        }
     

        /// <summary>
        /// Validates if the package is selected or being added.
        /// </summary>
        private void PackageNext_Validate(object sender, PageEventArgs e)
        {
            // Follows the same pattern as the manufacturer check: when validation fails, e.Page is
            // set back to the package page.
            bool isValid = false;
            if (rdoBtnSelectPkg.Checked)
            {
                if (cboBoxSelectPackage_Package.SelectedValue != null)
                {
                    lblSelectPkgerror.Visible = false;
                    // Records the chosen package id now. GetUserPackage sets it again at save time
                    // from the same combo box.
                    selectedPackageId = Convert.ToInt32(cboBoxSelectPackage_Package.SelectedValue);
                    isValid = true;
                }
                else
                {
                    lblSelectPkgerror.Visible = true;
                }
            }
            else if (rdoBtnAddPkg.Checked)
            {
                // A new package is only validated here. It is written to the library later, by
                // SavePackage through GetUserPackage.
                if (IsPackageValid())
                {
                    isValid = true;
                }
            }
            if (!isValid)
            {
                e.Page = WizardPage_Package;
            }
        }

        /// <summary>
        /// Validates and Saves the capacitor
        /// </summary>
        private void CapacitorNext_ValidateAndSave(object sender, PageEventArgs e)
        {
            // The && chain short-circuits, so each step runs only if every earlier one succeeded.
            // Steps that already ran are not undone by a later failure, and a retry repeats the
            // whole chain, including AddManufacturer when Add is chosen.
            bool isValid = false;
            if (IsCapacitorValid() && GetUserManufacturer() && GetUserPackage() && SaveCapacitor())
            {
                isValid = true;
            }
            if (!isValid)
            {
                e.Page = WizardPage_Capacitor;
            }
        }

        /// <summary>
        /// Validates and Saves the Inductor.
        /// </summary>
        private void InductorNext_ValidateAndSave(object sender, PageEventArgs e)
        {
            // Uses the same validate, manufacturer, package, save chain as the capacitor page,
            // stopping at the first step that returns false.
            bool isValid = false;
            if (IsInductorValid() && GetUserManufacturer() && GetUserPackage() && SaveInductor())
            {
                isValid = true;
            }
            if (!isValid)
            {
                e.Page = WizardPage_Inductor;
            }
        }


        /// <summary>
        /// Get the type of capacitors for dropdown box.
        /// </summary>
        private void WizardPageCapacitor_Enter(object sender, EventArgs e)
        {
            // Refreshes the breadcrumb and fills the capacitor type combo each time the page is
            // shown. The "&" makes Alt+A trigger the Next button.
            UpdateNavigationLabel();
            LoadCapacitorTypes();
            WizardPage_Capacitor.CustomTextForNextButton = "&Add Capacitor";
        }

        /// <summary>
        /// Create package with the values for Region and Mount Type.
        /// </summary>
        private void WizardPagePackage_Enter(object sender, EventArgs e)
        {
            // Region and mount type lists are loaded on every entry to the page. SavePackage later
            // reads their SelectedIndex as ids.
            UpdateNavigationLabel();
            LoadPackage();
            GetAllRegionsForDisplay();
            GetAllMountTypesForDisplay();
        }

        /// <summary>
        /// Validates the MosFET properties.
        /// </summary>
        private void MosFETNext_Validate(object sender, PageEventArgs e)
        {
            // MOSFET data is only checked here. The save happens on the extended page, through
            // WizardPageNext_MosFETExt.
            bool isValid = false;
            if (IsMosFETValid())
            {
                isValid = true;
            }
            if (!isValid)
            {
                e.Page = WizardPage_MosFet;
            }
        }

        /// <summary>
        /// Validates the Diode properties.
        /// </summary>
        private void DiodeNext_Validate(object sender, PageEventArgs e)
        {
            // Diode data is only checked here. The save happens on the extended page, through
            // WizardPageNext_DiodeExtended.
            bool isValid = false;
            if (IsDiodeValid())
            {
                isValid = true;
            }
            if (!isValid)
            {
                e.Page = WizardPage_Diode;
            }
        }
        /// <summary>
        /// Get all the types for digital diodes to add to the Diode combobox.
        /// </summary>
        private void WizardPageDiode_Enter(object sender, EventArgs e)
        {
            // Refreshes the breadcrumb and loads the diode types that SetSummaryText later reads
            // from cboBoxDiode_Types.SelectedItem.
            UpdateNavigationLabel();
            LoadDiodeTypes();
        }


        /// <summary>
        /// Update's the user select labels - Manufacturer > Package > Properties.
        /// </summary>
        private void UpdateNavigationLabel()
        {
            // navigationTxt is a shared builder, so it must be emptied before each rebuild or old
            // segments would pile up.
            CleanNavigationText();
            // Walks every page up to and including the current one and appends a segment for each
            // recognised page. On the third page of Manufacturer, Package, MosFet this gives
            // "Manufacturer> Package> Properties". Pages not listed below add nothing.
            for (int i = 0; i <= wizard_AddComponents.PageIndex; i++)
            {
                if (wizard_AddComponents.Pages[i] == wizardPage_Manufacturer)
                {
                    navigationTxt.Append("Manufacturer");
                }
                if (wizard_AddComponents.Pages[i] == WizardPage_Package)
                {
                    navigationTxt.Append("> Package");
                }
                if (wizard_AddComponents.Pages[i] == WizardPage_Capacitor)
                {
                    navigationTxt.Append("> Properties");
                }
                if (wizard_AddComponents.Pages[i] == WizardPage_Inductor)
                {
                    navigationTxt.Append("> Properties");
                }
                if (wizard_AddComponents.Pages[i] == WizardPage_MosFet)
                {
                    navigationTxt.Append("> Properties");
                }
                if (wizard_AddComponents.Pages[i] == WizardPage_Diode)
                {
                    navigationTxt.Append("> Properties");
                }
                if (wizard_AddComponents.Pages[i] == wizardPage_Finish)
                {
                    navigationTxt.Append("> Summary");
                }
                if (wizard_AddComponents.Pages[i] == wizardPage_MosFETExtended)
                {
                    navigationTxt.Append("> More Properties");
                }
                if (wizard_AddComponents.Pages[i] == wizardPageDiodeExtended)
                {
                    navigationTxt.Append("> More Properties");
                }
            }
            lblNavigation.Text = navigationTxt.ToString();
            // Moves the breadcrumb to sit 2 pixels right of lblCategoryType, whose width depends
            // on the title set by ChangeFormLabel.
            lblNavigation.Location = new System.Drawing.Point(lblCategoryType.Location.X + lblCategoryType.Size.Width + 2, lblNavigation.Location.Y);
        }

        /// <summary>
        /// Cleans navigation text to be displayed.
        /// </summary>
        private void CleanNavigationText()
        {
            // Removing the full length empties the StringBuilder in place, so the same instance
            // can be reused.
            navigationTxt.Remove(0, navigationTxt.Length);
        }

        /// <summary>
        /// Sorts a segment into the previous, current or next builder by comparing its page index i
        /// with the wizard's current PageIndex.
        /// </summary>
        private void FormatWizardNavigation(string s, int i)
        {
            if (i < wizard_AddComponents.PageIndex)
                navigationTextPrevious.Append(s);
            else if (wizard_AddComponents.PageIndex == i)
                navigationTextCurrent.Append(s);
            else
                navigationTextNext.Append(s);
        }

        /// <summary>
        /// Change the button label to inductor.
        /// </summary>
        private void WizardPageInductor_Enter(object sender, EventArgs e)
        {
            // Sets the Next button caption to "&Add Inductor", because this page's Next is the
            // step that saves the part.
            UpdateNavigationLabel();
            WizardPage_Inductor.CustomTextForNextButton = "&Add Inductor";
        }

        private void WizardPageMosFet_Enter(object sender, EventArgs e)
        {
            // Only refreshes the breadcrumb. The MOSFET page changes no button text, because
            // saving happens on the extended page.
            UpdateNavigationLabel();
        }

        private void wizardPageManufacturer_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
        }

        /// <summary>
        /// If new Manufacturer selected then save the manufacturer to DB. If an old manufacturer is saved then the manufacturerId is returned to the control.
        /// </summary>
        /// <returns></returns>
        public bool GetUserManufacturer()
        {
            // When Add is chosen, the new manufacturer is written to the library, and its id goes
            // straight into selectedManufacturerId through the out parameter.
            if (rdoBtnAddMfr.Checked)
            {
                OperationalResult result = null;

                selectedLibrary.AddManufacturer(txtBoxAddManufacturer_Name.Text, txtBoxAddManufacturer_Email.Text, txtBoxAddManufacturer_url.Text, out result, out selectedManufacturerId);
                if (!result.IsSuccess)
                {
                    showErrors(result.Message);
                    return false;
                }

                return true;
            }
            // ManufacturerNext_Validate has already required a non-null selection on this path, so
            // the combo value is taken as the id directly.
            if (rdoBtnSelectMfr.Checked)
            {  
                selectedManufacturerId = Convert.ToInt32(cboBoxSelectManufacturer.SelectedValue);
                return true;
            }
            // Returns false when neither radio button is checked, which stops the save chain.
            return false;
        }

        private bool GetUserPackage()
        {
            // Returns false if no existing package is selected. Otherwise it stores the id for the
            // part save that follows.
            if (rdoBtnSelectPkg.Checked)
            {
                // Get all Existing Packages in the dropdown.
                if (cboBoxSelectPackage_Package.SelectedValue != null)
                {
                    selectedPackageId = Convert.ToInt32(cboBoxSelectPackage_Package.SelectedValue);
                    return true;
                }
            }
            else if (rdoBtnAddPkg.Checked)
            {
                // Save the new package (added by the user) and return the primary key
                OperationalResult OR = null;
                // SavePackage sets selectedPackageId as a side effect. On failure the message is
                // shown and the chain stops before the part is saved.
                OR = SavePackage(OR);
                if (!OR.IsSuccess)
                {
                    showErrors(OR.Message);
                    return false;
                }
                
                return true;
            }
            return false;
        }

        /// <summary>
        /// Display submitted part information.
        /// </summary>
        private void wizardPageFinish_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            // Hides Back and Cancel on the summary page, because by this point the part has
            // already been written to the library.
            wizard_AddComponents.BackVisible = false;
            wizard_AddComponents.CancelVisible = false;
            StringBuilder sbComponents = new StringBuilder();
            sbComponents.Append("Your part has been successfully added to SwitcherPro application.");
            sbComponents.Append("Below are the details of the part");
            // SetSummaryText relies on partName and selectedPackageId having been set by the save
            // chain on the previous page.
            SetSummaryText();
        }

        /// <summary>
        /// Sets Summary Text on the Wizard screens
        /// </summary>
        private void SetSummaryText()
        {
            string manfname = "";
            // The manufacturer name comes from the combo box's display text or the typed name,
            // depending on which radio button is checked.
            if (rdoBtnSelectMfr.Checked)
            {
                manfname = cboBoxSelectManufacturer.Text.ToString();
            }
            else if (rdoBtnAddMfr.Checked)
            {
                manfname = txtBoxAddManufacturer_Name.Text;
            }
            lblFinish_MfrName.Text = manfname;

            // A new package is summarised from the text the user typed. An existing one is looked
            // up in the library by selectedPackageId.
            if (rdoBtnAddPkg.Checked)
            {
                lblFinish_PkgName.Text = txtBoxAddPackage_Name.Text;
                lblFinishPkg_PinCount.Text = txtBoxAddPackage_PinCount.Text;
                lblFinishPkg_Area.Text = txtBoxAddPackage_Area.Text;
                lblFinishPkg_Height.Text = txtBoxAddPackage_Height.Text;
            }
            else
            {
                // get package row to populate super and subclass values
                List<ProFramework.ProTools.Elements.Package> packageList = selectedLibrary.GetPackages();

                // List.Find returns null when no package matches the id, so the lines below expect
                // the id set by GetUserPackage to be present in GetPackages.
                ProFramework.ProTools.Elements.Package package = packageList.Find(p => p.ID == selectedPackageId);
                lblFinish_PkgName.Text = package.Name;
                lblFinishPkg_PinCount.Text = package.PinCount.ToString();
                lblFinishPkg_Area.Text = package.Area.ToString();
                lblFinishPkg_Height.Text = package.Height.ToString();
            }
            lblFinish_PartName.Text = partName;

            // For each type, the four captions are copied from that type's entry page labels and
            // the four values from its inputs. All four summary slots are shared by every
            // component type.
            if (componentType == LibraryManagerConstants.LibInductor)
            {
                lblProperty1.Text = lblInductor_Value.Text;
                lblProperty2.Text = lblInductor_DCR.Text;
                lblProperty3.Text = lblInductor_SAT.Text;
                lblProperty4.Text = lblInductor_RMS.Text;
                lblFinish_Property1.Text = txtBoxInductor_Value.Text;
                lblFinish_Property2.Text = txtBoxInductor_DCR.Text;
                lblFinish_Property3.Text = txtBoxInductor_SAT.Text;
                lblFinish_Property4.Text = txtBoxInductor_RMS.Text;
                lblProperties.Text = "Inductor Properties";
            }
            if (componentType == LibraryManagerConstants.LibCapacitor)
            {
                lblProperty1.Text = lblCap_Value.Text;
                lblProperty2.Text = lblCap_Type.Text;
                lblProperty3.Text = lblCap_ESR.Text;
                lblProperty4.Text = lblCap_VoltageRating.Text;
                lblFinish_Property1.Text = txtBoxCap_Value.Text;
                // Shows the combo box's SelectedValue, which may differ from the text shown in the
                // drop-down.
                lblFinish_Property2.Text = cboBoxCap_Type.SelectedValue.ToString();
                lblFinish_Property3.Text = txtBoxCap_MaxESR.Text;
                lblFinish_Property4.Text = txtBoxCap_VoltRating.Text;
                lblProperties.Text = "Capacitor Properties";
            }
            if (componentType == LibraryManagerConstants.LibMosfet)
            {
                lblProperty1.Text = lblMosFET_Type.Text;
                lblProperty2.Text = lblMosFET_NumOfCh.Text;
                lblProperty3.Text = lblMosFET_VRating.Text;
                lblProperty4.Text = lblMosFET_CRating.Text;
                // Shows "N-Type" when the N-type radio button is checked and "P-Type" otherwise,
                // matching the flag passed to AddMosfet.
                lblFinish_Property1.Text = (rdoBtnMosFETNtype.Checked == true) ? "N-Type" : "P-Type";
                lblFinish_Property2.Text = txtBoxMosFET_NumChannel.Text;
                lblFinish_Property3.Text = txtBoxMosFET_VRating.Text;
                lblFinish_Property4.Text = txtBoxMosFET_IRating.Text;
                lblProperties.Text = "MosFET Properties";
            }
            if (componentType == LibraryManagerConstants.LibDiode)
            {
                lblProperty1.Text = lblDiode_Type.Text;
                lblProperty2.Text = lblDiode_NumOfCh.Text;
                lblProperty4.Text = lblDiode_CRating.Text;
                lblProperty3.Text = lblDiode_BrkDownVoltage.Text;
                // The selected item is cast to DiodeType, so the combo box must be bound to
                // DiodeType objects.
                lblFinish_Property1.Text = ((ProFramework.ProTools.Elements.DiodeType)cboBoxDiode_Types.SelectedItem).TypeName;
                lblFinish_Property2.Text = txtBoxDiode_Count.Text;
                lblFinish_Property4.Text = txtBoxDiode_FwdCurrent.Text;
                lblFinish_Property3.Text = txtBoxDiode_BreakDownVoltage.Text;
                lblProperties.Text = "Diode Properties";
            }
            // Places each value label directly after its caption. Captions differ in width between
            // component types, so this runs after the text is set.
            lblFinish_Property1.Location = new System.Drawing.Point(lblProperty1.Location.X + lblProperty1.Size.Width, lblProperty1.Location.Y);
            lblFinish_Property2.Location = new System.Drawing.Point(lblProperty2.Location.X + lblProperty2.Size.Width, lblProperty2.Location.Y);
            lblFinish_Property3.Location = new System.Drawing.Point(lblProperty3.Location.X + lblProperty3.Size.Width, lblProperty3.Location.Y);
            lblFinish_Property4.Location = new System.Drawing.Point(lblProperty4.Location.X + lblProperty4.Size.Width, lblProperty4.Location.Y);
        }
        #endregion

        private void WizardPageNext_MosFETExt(object sender, PageEventArgs e)
        {
            bool isValid = false;
            // This is where a MOSFET is actually stored. It runs the same short-circuit chain as
            // the capacitor, and a failure keeps the user on the extended page.
            if (IsMosFETExtendedPropertiesValid() && GetUserManufacturer() && GetUserPackage() && SaveMosFET())
            {
                isValid = true;
            }
            if (!isValid)
            {
                e.Page = wizardPage_MosFETExtended;
            }
        }

        private void WizardPageNext_DiodeExtended(object sender, PageEventArgs e)
        {
            bool isValid = false;
            // This is where a diode is actually stored, using the same validate, manufacturer,
            // package, save chain as the other parts.
            if (IsDiodeExtendedPropertiesValid() && GetUserManufacturer() && GetUserPackage() && SaveDiode())
            {
                isValid = true;
            }
            if (!isValid)
            {
                e.Page = wizardPageDiodeExtended;
            }
        }

        /// <summary>
        /// Change next button label to Add MosFet
        /// </summary>
        private void wizardPage_MosFETExtended_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            // Sets the Next button caption to "&Add MosFET", because this page's Next saves the
            // part.
            wizardPage_MosFETExtended.CustomTextForNextButton = "&Add MosFET";
        }
        /// <summary>
        /// Change next button label to Add Diode
        /// </summary>
        private void wizardPageDiodeExtended_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            // Sets the Next button caption to "&Add Diode", because this page's Next saves the
            // part.
            wizardPageDiodeExtended.CustomTextForNextButton = "&Add Diode";
        }

        /// <summary>
        /// calculate area, when focus moves away from the length text box, otherwise auto calculation trigerring each change made by the user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxAddPackage_Length_Leave(object sender, EventArgs e)
        {
            // Area is filled in only when both length and width are non-empty. Entering 2.5 and 4
            // gives "10.0", since decimal multiplication keeps the scale.
            if (txtBoxAddPackage_Length.Text != String.Empty && txtBoxAddPackage_Width.Text != String.Empty)
            {
                try
                {
                    // decimal.Parse uses the current culture. Unparsable text is caught and
                    // ignored, which leaves any earlier area value in place.
                    decimal area = decimal.Parse(txtBoxAddPackage_Length.Text) * decimal.Parse(txtBoxAddPackage_Width.Text);
                    txtBoxAddPackage_Area.Text = area.ToString();
                }
                catch { }
            }
        }

        /// <summary>
        /// calculate area, when focus moves away from the width text box. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxAddPackage_Width_Leave(object sender, EventArgs e)
        {
            // Does the same calculation as the length handler, so the area updates whichever of
            // the two boxes the user leaves last.
            if (txtBoxAddPackage_Length.Text != String.Empty && txtBoxAddPackage_Width.Text != String.Empty)
            {

                try
                {
                    decimal area = decimal.Parse(txtBoxAddPackage_Length.Text) * decimal.Parse(txtBoxAddPackage_Width.Text);
                    txtBoxAddPackage_Area.Text = area.ToString();
                }
                catch { }

            }
        }
        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on an explicit Dispose, not during
            // finalization, and then lets Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
