/*
 * Runs the add-component wizard pages: each Enter handler calls UpdateNavigationLabel, and some
 * also set the Next button caption, while the Next handlers for the MosFET and diode extended
 * pages run validation, the manufacturer step, the package step and the save in sequence, sending
 * the wizard back to the same page if any step fails. GetUserManufacturer and GetUserPackage
 * either record an existing choice or create a new entry, leaving the chosen ids in
 * selectedManufacturerId and selectedPackageId. The finish page builds a summary from those
 * choices and from the fields of the component type being added. Leaving the package length or
 * width box fills the area box with their product.
 */
#region

using System;

using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.Desktop.CustomControls;
using EVTARIX.SwitcherPro.Desktop.Properties;
using EVTARIX.SwitcherPro.Desktop.WebControls.Wizard;

using Package = MelviDor.PartsLibrary.Elements.Package;

#endregion

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    /// <summary>
    /// Summary description for AddComponentsForm.
    /// </summary>
    public partial class AddComponentsForm : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// Formats the navigation text.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="i">The i.</param>
        private void FormatWizardNavigation(string s, int i)
        {
            // Routes a caption into one of three buffers by comparing its page index i with the
            // current page: with PageIndex 2, i = 1 goes to previous, i = 2 to current and i = 3
            // to next.
            if (i < wizard_AddComponents.PageIndex)
            {
                navigationTextPrevious.Append(s);
            }
            else if (wizard_AddComponents.PageIndex == i)
            {
                navigationTextCurrent.Append(s);
            }
            else
            {
                navigationTextNext.Append(s);
            }
        }

        /// <summary>
        /// Handles the Enter event of the wizardPage control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void WizardPageInductor_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            // The caption is assigned on every entry, so it is in place however the user reached
            // this page.
            WizardPage_Inductor.CustomTextForNextButton = "&Add Inductor";
        }

        /// <summary>
        /// Handles the Enter event of the wizardPageMosFet control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void WizardPageMosFet_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
        }

        /// <summary>
        /// Handles the Enter event of the wizardPageManufacturer control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void wizardPageManufacturer_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
        }

        /// <summary>
        /// Saves the manufacturer.
        /// </summary>
        /// <returns>true on successful save</returns>
        public bool GetUserManufacturer()
        {
            // With neither radio button checked the method returns false without showing any
            // error, and the Next handlers treat that as a failed step.
            if (rdoBtnAddMfr.Checked)
            {
                OperationalResult result = null;
                // AddManufacturer reports its outcome through the ref result and writes the new
                // manufacturer's id straight into selectedManufacturerId, so the field holds the
                // new id once the call returns.
                this.selectedLibrary.AddManufacturer(txtBoxAddManufacturer_Name.Text,
                                                     txtBoxAddManufacturer_Email.Text,
                                                     txtBoxAddManufacturer_url.Text,
                                                     ref result,
                                                     ref this.selectedManufacturerId);
                if (!result.IsSuccess)
                {
                    showErrors(result.Message);
                    return false;
                }
                return true;
            }
            else if (rdoBtnSelectMfr.Checked)
            {
                // Picking an existing manufacturer needs no save, so this step succeeds as soon as
                // the combo's bound value is converted to the id.
                selectedManufacturerId = Convert.ToInt32(this.cboBoxSelectManufacturer.SelectedValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the users package.
        /// </summary>
        /// <returns></returns>
        private bool GetUserPackage()
        {
            if (rdoBtnSelectPkg.Checked)
            {
                // With the select option chosen but nothing selected in the combo, control falls
                // through to return false, so the calling Next handler sends the wizard back to
                // its page.
                if (this.cboBoxSelectPackage_Package.SelectedValue != null)
                {
                    this.selectedPackageId = Convert.ToInt32(this.cboBoxSelectPackage_Package.SelectedValue);
                    return true;
                }
            }
            else if (rdoBtnAddPkg.Checked)
            {
                OperationalResult result = null;
                // SavePackage receives the still-null result, and the OperationalResult it returns
                // decides the step; on failure its message is shown and false is returned.
                result = SavePackage(result);
                if (!result.IsSuccess)
                {
                    showErrors(result.Message);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the Enter event of the wizardPageFinish control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void wizardPageFinish_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            // Back and Cancel are hidden on the finish page, so the user cannot step back or
            // cancel from the summary.
            this.wizard_AddComponents.BackVisible = false;
            this.wizard_AddComponents.CancelVisible = false;
        
            var finishInformationText = new StringBuilder();
            
            
            finishInformationText.Append("Your part has been successfully added to SwitcherPro application.");
            finishInformationText.Append("Below are the details of the part");

            SetSummaryText();
        }

        /// <summary>
        /// Sets the summary text displayed to the user.
        /// </summary>
        private void SetSummaryText()
        {
            // Stays empty when neither manufacturer option is checked, so the label is cleared
            // rather than left with earlier text.
            var manufacturerName = "";

            if (this.rdoBtnSelectMfr.Checked)
                manufacturerName = cboBoxSelectManufacturer.Text.ToString();
            else if (this.rdoBtnAddMfr.Checked)
                manufacturerName = txtBoxAddManufacturer_Name.Text;

            this.lblFinish_MfrName.Text = manufacturerName;

            if (this.rdoBtnAddPkg.Checked)
            {
                lblFinish_PkgName.Text = txtBoxAddPackage_Name.Text;
                lblFinishPkg_PinCount.Text = this.txtBoxAddPackage_PinCount.Text;
                lblFinishPkg_Area.Text = this.txtBoxAddPackage_Area.Text;
                lblFinishPkg_Height.Text = this.txtBoxAddPackage_Height.Text;
            }
            else
            {
                // An existing package is looked up by selectedPackageId among the library's
                // packages, so this relies on GetUserPackage having stored that id; the add branch
                // above simply echoes the text boxes as typed.
                var packages = this.selectedLibrary.GetPackages();
                var package = packages.Find(p => p.ID == this.selectedPackageId);
                lblFinish_PkgName.Text = package.Name;
                lblFinishPkg_PinCount.Text = package.PinCount.ToString();
                lblFinishPkg_Area.Text = package.Area.ToString();
                lblFinishPkg_Height.Text = package.Height.ToString();
            }

            this.lblFinish_PartName.Text = partName;

            // Each component block copies that type's input captions into the shared lblProperty1
            // to lblProperty4 labels and the entered values into lblFinish_Property1 to
            // lblFinish_Property4, so one summary layout serves all four types; the checks are
            // separate ifs, and a type matching none leaves the property labels unchanged.
            if (componentType == LibraryManagerConstants.LibInductor)
            {
                this.lblProperty1.Text = this.lblInductor_Value.Text;
                this.lblProperty2.Text = this.lblInductor_DCR.Text;
                this.lblProperty3.Text = this.lblInductor_SAT.Text;
                this.lblProperty4.Text = this.lblInductor_RMS.Text;

                this.lblFinish_Property1.Text = this.txtBoxInductor_Value.Text;
                this.lblFinish_Property2.Text = this.txtBoxInductor_DCR.Text;
                this.lblFinish_Property3.Text = this.txtBoxInductor_SAT.Text;
                this.lblFinish_Property4.Text = this.txtBoxInductor_RMS.Text;
                this.lblProperties.Text = "Inductor Properties";
            }
            if (componentType == LibraryManagerConstants.LibCapacitor)
            {
                this.lblProperty1.Text = this.lblCap_Value.Text;
                this.lblProperty2.Text = this.lblCap_Type.Text;
                this.lblProperty3.Text = this.lblCap_ESR.Text;
                this.lblProperty4.Text = this.lblCap_VoltageRating.Text;

                this.lblFinish_Property1.Text = this.txtBoxCap_Value.Text;
                // The capacitor type shows the combo's bound SelectedValue, not its display text.
                this.lblFinish_Property2.Text = this.cboBoxCap_Type.SelectedValue.ToString();
                this.lblFinish_Property3.Text = this.txtBoxCap_MaxESR.Text;
                this.lblFinish_Property4.Text = this.txtBoxCap_VoltRating.Text;
                this.lblProperties.Text = "Capacitor Properties";
            }
            if (componentType == LibraryManagerConstants.LibMosfet)
            {
                this.lblProperty1.Text = this.lblMosFET_Type.Text;
                this.lblProperty2.Text = this.lblMosFET_NumOfCh.Text;
                this.lblProperty3.Text = this.lblMosFET_VRating.Text;
                this.lblProperty4.Text = this.lblMosFET_CRating.Text;

                // The MosFET type comes from the radio buttons rather than a text box: N-Type when
                // the N radio is checked, otherwise P-Type.
                this.lblFinish_Property1.Text = this.rdoBtnMosFETNtype.Checked ? "N-Type" : "P-Type";
                this.lblFinish_Property2.Text = this.txtBoxMosFET_NumChannel.Text;
                this.lblFinish_Property3.Text = this.txtBoxMosFET_VRating.Text;
                this.lblFinish_Property4.Text = this.txtBoxMosFET_IRating.Text;
                this.lblProperties.Text = "MosFET Properties";
            }
            if (componentType == LibraryManagerConstants.LibDiode)
            {

                this.lblProperty1.Text = this.lblDiode_Type.Text;
                this.lblProperty2.Text = this.lblDiode_NumOfCh.Text;
                // Property 4 is set before property 3 here; the order has no effect because each
                // label is written exactly once.
                this.lblProperty4.Text = this.lblDiode_CRating.Text;
                this.lblProperty3.Text = this.lblDiode_BrkDownVoltage.Text;

                // SelectedItem is cast to DiodeType and its TypeName shown, so the diode combo
                // must hold DiodeType items.
                this.lblFinish_Property1.Text = ((DiodeType) this.cboBoxDiode_Types.SelectedItem).TypeName;
                this.lblFinish_Property2.Text = this.txtBoxDiode_Count.Text;
                this.lblFinish_Property4.Text = this.txtBoxDiode_FwdCurrent.Text;
                this.lblFinish_Property3.Text = this.txtBoxDiode_BreakDownVoltage.Text;

                this.lblProperties.Text = "Diode Properties";
            }

            // Each value label is moved to start where its caption ends, on the same row, because
            // caption widths differ by component type; a caption at X 10 that is 80 wide puts its
            // value at X 90.
            this.lblFinish_Property1.Location = new Point(lblProperty1.Location.X + lblProperty1.Size.Width, lblProperty1.Location.Y);
            this.lblFinish_Property2.Location = new Point(lblProperty2.Location.X + lblProperty2.Size.Width, lblProperty2.Location.Y);
            this.lblFinish_Property3.Location = new Point(lblProperty3.Location.X + lblProperty3.Size.Width, lblProperty3.Location.Y);
            this.lblFinish_Property4.Location = new Point(lblProperty4.Location.X + lblProperty4.Size.Width, lblProperty4.Location.Y);
        
        }

        private void WizardPageNext_MosFETExt(object sender, PageEventArgs e)
        {
            bool validation = false;
            // The && chain runs left to right and stops at the first false, so a failed
            // manufacturer save skips the package step and SaveMosFET; steps that already
            // succeeded, such as a newly added manufacturer, have taken effect before a later step
            // fails.
            if (IsMosFETExtendedPropertiesValid() && GetUserManufacturer() && GetUserPackage() && SaveMosFET())
            {
                validation = true;
            }
            if (!validation)
            {
                // Setting e.Page to this same page makes the wizard stay here instead of moving
                // on.
                e.Page = this.wizardPage_MosFETExtended;
            }
        }

        private void WizardPageNext_DiodeExtended(object sender, PageEventArgs e)
        {
            bool validation = false;
            // Same chain and short-circuit order as the MosFET handler, ending with SaveDiode
            // instead of SaveMosFET.
            if (IsDiodeExtendedPropertiesValid() && GetUserManufacturer() && GetUserPackage() && SaveDiode())
            {
                validation = true;
            }
            if (!validation)
            {
                // On any failed step the target page is reset to the diode page, keeping the
                // entered values in place for correction.
                e.Page = this.wizardPageDiodeExtended;
            }
        }

        /// <summary>
        /// Handles the Enter event of the wizardPage_MosFETExtended control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void wizardPage_MosFETExtended_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            this.wizardPage_MosFETExtended.CustomTextForNextButton = "&Add MosFET";
        }

        /// <summary>
        /// Handles the Enter event of the wizardPageDiodeExtended control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void wizardPageDiodeExtended_Enter(object sender, EventArgs e)
        {
            UpdateNavigationLabel();
            this.wizardPageDiodeExtended.CustomTextForNextButton = "&Add Diode";
        }

        /// <summary>
        /// Handles the Leave event of the txtBoxAddPackage_Length control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtBoxAddPackage_Length_Leave(object sender, EventArgs e)
        {
            // Area is computed only when both boxes are non-empty, as length times width in
            // decimal, so 2.5 and 4 give 10.0; a parse failure or overflow is swallowed and the
            // area box keeps its previous text.
            if (txtBoxAddPackage_Length.Text != String.Empty && txtBoxAddPackage_Width.Text != String.Empty)
            {
                try
                {
                    var area = decimal.Parse(txtBoxAddPackage_Length.Text) *
                               decimal.Parse(txtBoxAddPackage_Width.Text);

                    txtBoxAddPackage_Area.Text = area.ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtBoxAddPackage_Width control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtBoxAddPackage_Width_Leave(object sender, EventArgs e)
        {
            // Same calculation as the length handler, so leaving either box updates the area once
            // both hold numbers.
            if (txtBoxAddPackage_Length.Text != String.Empty && txtBoxAddPackage_Width.Text != String.Empty)
            {
                try
                {
                    var area = decimal.Parse(txtBoxAddPackage_Length.Text) *
                               decimal.Parse(txtBoxAddPackage_Width.Text);
                    txtBoxAddPackage_Area.Text = area.ToString();
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Generated code

        /// <summary>
        /// Handles the Paint event of the panel5 control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion
    }
}
