/*
 * Turns the advanced-input fields into a row-filter expression for the device grid, and runs the
 * part-number tab of the new-design wizard. On the part-number tab, clicking a device row copies
 * that row's limits into form fields and range labels. When a device has more than one phase, a
 * mode panel lets the user pick dual-phase or dual-output. The Design Now button reads those
 * fields and the part-number text boxes into a design input for the design engine. It then either
 * closes the wizard with the new design id or shows the engine's messages.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Globalization;

// Telerik dll's
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.RichTextBoxUI;

// SwitcherPro dll's
using SwitcherPro;
using SwitcherPro.BusinessLayer;
using SwitcherPro.BusinessLayer.Design;
using SwitcherPro.BusinessLayer.Enumerations;
using SwitcherPro.BackOfficeApps;
using SwitcherPro.Data;

using System.Linq;


using SwitcherPro.ExportReport;

using Telerik.WinControls.Export;
using Telerik.WinControls.UI.Export;

using Telerik.WinControls.Styles;
using Telerik.WinControls.Data;

using SwitcherProDT.Gateways;


namespace SwitcherProDT.NewDesignWizard
{
    public partial class NewDesign : Form
    {
        // Builds the filter expression used to narrow the device rows to those matching the design inputs
        private String ModifyDesignInputFilterExpressionString(String NumberOfOutputs, String Vout, String VinMin, String VinMax, 
            String IoutMax, String IoutMin, String VoRipple, String VinRipple, String ApplicationTypeName, Boolean SynchronousSwitchingOnly,
            String FrequencySwitching, Boolean InternalSoftStart, String SoftStartTime, Boolean InternalUVLO, String GainMargin,
            String PhaseMargin, String PackageHeight, String NumberOfPhases)
        {
            // Each supplied input appends one or more clauses joined by ';'. The return statement
            // turns every ';' into ' AND ', so nested groups such as the soft-start clause can use
            // ';' inside their parentheses too.
            var filterExp = new StringBuilder();
            // Every number in the expression is written with this culture, while TryParse and
            // Convert.ToDecimal read the inputs with the current culture.
            var us = new CultureInfo("en-US");

            // First thing is to see if this is a dual phase design
            filterExp.Append("((NumberOfPhases=2 AND NumberOfOutputs=2) OR (NumberOfOutputs=1))");      

            // initialize the decimal var
            decimal decimalInput;


            // VOUT
            Vout = decimal.TryParse(Vout, out decimalInput) ? Vout : ""; 
            // The value parsed above with the current culture is written in en-US form so the
            // expression always uses '.' as the decimal point; "F" gives two decimals, e.g. 3.3
            // becomes 3.30.
            if (Vout != "") {         
                filterExp.Append(";VoutMax >= " + decimalInput.ToString("F", us) +
                    ";VoutMin <= " + decimalInput.ToString("F", us));
            };

            // VIN MIN
            VinMin = decimal.TryParse(VinMin, out decimalInput) ? VinMin : ""; 
            if (VinMin != "") {
                // "N" in en-US writes two decimals, e.g. 4.5 becomes 4.50; a row passes when its
                // minimum input voltage is at or below the entered value.
                filterExp.Append(";VinMin <= " + decimalInput.ToString("N", us));
            };

            // VIN MAX
            VinMax = decimal.TryParse(VinMax, out decimalInput) ? VinMax : ""; 
            if (VinMax != "") {
                // A row passes when its maximum input voltage reaches the entered VinMax, so the
                // device covers the whole entered input range together with the VinMin clause.
                filterExp.Append(";VinMax >= " + decimalInput.ToString("N", us));
            };

            // IOUT MAX
            IoutMax = decimal.TryParse(IoutMax, out decimalInput) ? IoutMax : ""; 
            if (IoutMax != "") {
                // The per-row division lets multi-phase devices share the load, e.g. an entry of
                // 10 A requires IoutMax >= 5 on a two-phase row and IoutMax >= 10 on a
                // single-phase row.
                filterExp.Append(";IoutMax >= (" + decimalInput.ToString("N", us) + "/NumberOfPhases)");
            };

            // IOUT MIN
            IoutMin = decimal.TryParse(IoutMin, out decimalInput) ? IoutMin : ""; 
            if (IoutMin != "") {
                // A row passes when its minimum output current is at or below the entered minimum.
                filterExp.Append(";IoutMin <= " + decimalInput.ToString("N", us));
            };


/// -----------------------------   TOPOLOGY   --------------------------------------------
            if (Vout != "" && VinMin != "" && VinMax != ""){
                // Runs only when Vout, VinMin and VinMax all parsed. Example: Vout 3.3 with VinMin
                // 5 takes the first branch and adds "(TopologyID=1 OR TopologyID=3)". Vout above
                // VinMax takes the second branch, and anything in between allows only TopologyID
                // 3.
                if (Convert.ToDecimal(Vout) < Convert.ToDecimal(VinMin)) {
                    filterExp.Append(";(TopologyID=1 OR TopologyID=3)");
                } else if (Convert.ToDecimal(Vout) > Convert.ToDecimal(VinMax)) {
                    filterExp.Append(";(TopologyID=2 OR TopologyID=3)");
                } else {
                    filterExp.Append(";(TopologyID=3)"); 
                };
            };


            // VO RIPPLE
            VoRipple = decimal.TryParse(VoRipple, out decimalInput) ? VoRipple : ""; 
            if (VoRipple != "") {
                // The ripple field is in mV; e.g. 20 becomes 0.02 V, written without rounding.
                decimalInput = decimalInput / 1000;        // Converting mV to Volts for Query
                filterExp.Append(";MaxOutRippleVoltage >= " + decimalInput.ToString(us) + ";MinOutRippleVoltage <= " + decimalInput.ToString(us));
            };

            // VIN RIPPLE
            VinRipple = decimal.TryParse(VinRipple, out decimalInput) ? VinRipple : ""; 
            if (VinRipple != "") {
                // Same mV-to-V step as the output ripple, e.g. 50 becomes 0.05, and the value must
                // lie between the row's min and max input ripple.
                decimalInput = decimalInput / 1000;   // Converting mV to Volts for Query
                filterExp.Append(";MaxInRippleVoltage >= " + decimalInput.ToString(us) + ";MinInRippleVoltage <= " + decimalInput.ToString(us));
            };

            // APPLICATION TYPE
            if (ApplicationTypeName != ""){
                // The name is wrapped in single quotes so it is compared as text; an empty name
                // adds no clause.
                filterExp.Append(";ControllerApplicationTypeName='" + ApplicationTypeName + "'");
            };


            // SYNCHRONOUS SWITCHING ONLY
            if (SynchronousSwitchingOnly){
                // A checked box keeps only rows whose SupportSynchronous compares equal to 'True';
                // an unchecked box adds no clause.
                filterExp.Append(";SupportSynchronous='True'");
            };

            // FREQUENCY SWITCHING
            FrequencySwitching = decimal.TryParse(FrequencySwitching, out decimalInput) ? FrequencySwitching : ""; 
            if (FrequencySwitching != "") {
                decimalInput = decimalInput * 1000;   // Converting kHz to Hz for Query
                // The field is in kHz, e.g. 500 becomes 500000.00 after "F", and this Hz value
                // must fall inside the row's switching-frequency range.
                FrequencySwitching = decimalInput.ToString("F", us);
                filterExp.Append(";MaxSwitchingFreq >= " + FrequencySwitching + ";MinSwitchingFreq <= " + FrequencySwitching);
            };

            // INTERNAL SOFT START
            if (InternalSoftStart){
                // Same pattern as synchronous switching: only a checked box adds a clause.
                filterExp.Append(";SupportInternalSoftStart='True'");
            };

            // SOFT START TIME
            SoftStartTime = decimal.TryParse(SoftStartTime, out decimalInput) ? SoftStartTime : ""; 
            if (SoftStartTime != ""){
                // A row passes if the time fits either its internal or its external soft-start
                // range. The inner ';' become AND inside each parenthesised half, e.g.
                // "((InternalSoftStartTimeMax >= 2.00 AND InternalSoftStartTimeMin <= 2.00) OR
                // (...))".
                filterExp.Append(";((InternalSoftStartTimeMax >= " + decimalInput.ToString("F", us) +
                    ";InternalSoftStartTimeMin <= " + decimalInput.ToString("F", us) + 
                    ") OR (ExternalSoftStartTimeMax>= " + decimalInput.ToString("F", us) +
                    ";ExternalSoftStartTimeMin <= " + decimalInput.ToString("F", us)+ "))");
            };

            // INTERNAL UVLO
            if (InternalUVLO){
                // Only a checked box restricts rows to those supporting internal UVLO.
                filterExp.Append(";SupportInternalUVLO='True'");
            };

            // GAIN MARGIN
            GainMargin = decimal.TryParse(GainMargin, out decimalInput) ? GainMargin : ""; 
            if (GainMargin != ""){
                // The entered gain margin must lie within the row's min and max gain margin; phase
                // margin below follows the same rule.
                filterExp.Append(";MaxGainMargin >= " + decimalInput.ToString("F", us) + 
                    ";MinGainMargin <= " + decimalInput.ToString("F", us));
            };

            // PHASE MARGIN
            PhaseMargin = decimal.TryParse(PhaseMargin, out decimalInput) ? PhaseMargin : ""; 
            if (PhaseMargin != ""){
                filterExp.Append(";MaxPhaseMargin >= " + decimalInput.ToString("F", us) + 
                    ";MinPhaseMargin <= " + decimalInput.ToString("F", us));
            };

            // CASE HEIGHT
            PackageHeight = decimal.TryParse(PackageHeight, out decimalInput) ? PackageHeight : ""; 
            if (PackageHeight != ""){
                // Package height is an upper limit only: rows taller than the entry are dropped.
                filterExp.Append(";PackageHeight <= " + decimalInput.ToString("F", us));
            };

            // Example output with only Vout 3.3: "((NumberOfPhases=2 AND NumberOfOutputs=2) OR
            // (NumberOfOutputs=1)) AND VoutMax >= 3.30 AND VoutMin <= 3.30".
            return filterExp.Replace(";", " AND ").ToString();
        }

        /// <summary>
        /// Handler for text and combo edits. The advanced-input results grid is cleared only while
        /// IsDirty is not set, so stale results are not shown against changed inputs.
        /// </summary>
        private void EntryChanged_AI(Object sender, EventArgs e)
        {
            // Reset grid if a filter item has been changed
            if (!this.IsDirty){
                ClearGrid_AI(this.radGridView_AI);
            }
        }


        /// <summary>
        /// Overload with the same behaviour for controls that raise StateChangedEventArgs, such as
        /// the checkboxes.
        /// </summary>
        private void EntryChanged_AI(object sender, StateChangedEventArgs args)
        {
            // Reset grid if a filter item has been changed
            if (!this.IsDirty)
            {
                ClearGrid_AI(this.radGridView_AI);
            }
        }


        private void radButton_AI_ClearGridFilters_Click(System.Object sender, System.EventArgs e)
        {
            // Removes any column filters on the advanced-input grid's master template.
            this.radGridView_AI.MasterGridViewTemplate.FilterExpressions.Clear();

            //the button will trigger the grid to filter... so re-add the filteruisearch
            radButton_AI_ClearGridFilters.Click += new System.EventHandler(this.radButton_AI_FindDevices_Click);
        }

        /// <summary>
        /// Resets the advanced-input tab: the selected controller, part number and design name are
        /// cleared before the grid is refiltered and the current row is dropped.
        /// </summary>
        private void radButton_AI_ClearAll_Click(System.Object sender, System.EventArgs e)
        {
            // Clear all text fields
            ControllerGUID = null;
            this.PartNumber = string.Empty;
            this.DesignName = string.Empty;
            // The filter call reads the Vout, VinMin, VinMax and IoutMax boxes before they are
            // emptied below, and passes defaults for every other input.
            ApplyFiltersToGrid(this.radGridView_AI, 3, this.radTextBox_AI_Vout.Text, this.radTextBox_AI_VinMin.Text, this.radTextBox_AI_VinMax.Text, this.radTextBox_AI_IoutMax.Text, "", "", "", ControllerApplicationTypes.Any.ToString(), false, "", false, "", false, "", "", "");
            this.radGridView_AI.CurrentRow = null;

            this.radTextBox_AI_DesignName.Text = string.Empty;
            this.radTextBox_AI_VinMin.Text = string.Empty;
            this.radTextBox_AI_VinMax.Text = string.Empty;
            this.radTextBox_AI_IoutMax.Text = string.Empty;
            this.radTextBox_AI_Vout.Text = string.Empty;
            this.radTextBox_AI_IoutMin.Text = string.Empty;
            this.radTextBox_AI_IoutCurrentLimit.Text = string.Empty;
            this.radTextBox_AI_VoRipple.Text = string.Empty;
            this.radTextBox_AI_ViRipple.Text = string.Empty;
            this.radComboBox_AI_OutputCapacitorType.SelectedIndex = 0;
            this.radComboBox_AI_ApplicationType.SelectedIndex = 0;
            this.radCheckBox_AI_SynchronousSwitchingOnly.IsChecked = false;
            this.radTextBox_AI_FrequencySwitching.Text = string.Empty;
            this.radComboBox_AI_DesignPriority.SelectedIndex = 0;
            this.radCheckBox_AI_InternalSoftStartOnly.IsChecked = false;
            this.radTextBox_AI_SoftStartTime.Text = string.Empty;
            this.radCheckBox_AI_InternalUVLOonly.IsChecked = false;
            this.radTextBox_AI_GainMargin.Text = string.Empty;
            this.radTextBox_AI_PhaseMargin.Text = string.Empty;
            this.radTextBox_AI_TransientStepVoltageMax.Text = string.Empty;
            this.radTextBox_AI_WorstCaseTransientStep.Text = string.Empty;
            this.radCheckBox_AI_SurfaceMountOnly.IsChecked = false;
            this.radCheckBox_AI_UseShieldedInductorOnly.IsChecked = false;
            this.radTextBox_AI_DCMThreshold.Text = string.Empty;
            this.radTextBox_AI_HeightMax.Text = string.Empty;
            // Hides the per-field labels for the four main inputs and clears and hides the no-data
            // message.
            this.radLabel_AI_VinMin.Visible = false;
            this.radLabel_AI_VinMax.Visible = false;
            this.radLabel_AI_Vout.Visible = false;
            this.radLabel_AI_IoutMax.Visible = false;
            this.radLabel_AI_NoData.Text = string.Empty;
            this.radLabel_AI_NoData.Visible = false;

            // Set cusor to VOUT text box
            this.radTextBox_AI_VinMin.Select();
        }



        /// <summary>
        /// Opens the link through VisitTILink. A Win32Exception from that call is caught and its
        /// message shown in a message box instead of propagating.
        /// </summary>
        private void linkLabel_PN_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VisitTILink(this.linkLabel_AI);
            }
            catch (System.ComponentModel.Win32Exception Err20)
            {
                System.Windows.Forms.MessageBox.Show("Unable to open this link. " + Err20.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// Controller data is loaded only while the grid has no rows; later visits reuse the loaded
        /// source and just reapply the filters.
        /// </summary>
        private void tabItem_PartNumber_Click(System.Object sender, System.EventArgs e)
        {
            // Check if grid is empty.  If empty (not populated) then create tabel and populate grid.  If populated, perform filter search
            if (this.radGridView_PN_ChooseDevice.RowCount == 0) {
                this.radGridView_PN_ChooseDevice.DataSource = DataSetGateway.GetControllerData();
                
            }

            // Empty inputs and defaults are passed, so the default filter is applied; then the
            // no-data label is updated for an empty result.
            ApplyFiltersToGrid(this.radGridView_PN_ChooseDevice, 0, "", "", "", "", "", "", "", ControllerApplicationTypes.Any.ToString(), false, "", false, "", false, "", "", "");
            CheckForEmptyGrid(this.radGridView_PN_ChooseDevice, this.radLabel_PN_NoData);

            // Makes Enter on this tab trigger Design Now.
            this.AcceptButton = this.radButton_PN_DesignNow;

            this.radTextBox_PN_DesignName.Select();
        }

        /// <summary>
        /// Copies the first selected row into the form's state and range labels. The mode panel is
        /// hidden first and shown again only for multi-phase devices.
        /// </summary>
        private void radGridView_PN_ChooseDevice_CellClick(System.Object sender, GridViewCellEventArgs e)
        {
            panelMode.Visible = false;
            foreach (GridViewDataRowInfo R in this.radGridView_PN_ChooseDevice.Rows) {
                if (R.IsSelected) {
                    R.EnsureVisible();
                    // Cell values are converted with the invariant culture, and the ElementGUID
                    // text must be a valid Guid or the constructor throws.
                    ControllerGUID = new Guid(Convert.ToString(R.Cells["ElementGUID"].Value, CultureInfo.InvariantCulture));
                    PartNumber = Convert.ToString(R.Cells["ElementPartNumber"].Value, CultureInfo.InvariantCulture);
                    this.radLabel_PN_DevicePartNumber.Text = PartNumber;
                    this.radLabel_PN_DevicePartNumber.AccessibleName = this.radLabel_PN_DevicePartNumber.Text;

                    // Every limit is rounded to three decimals to match the F3 range labels, e.g.
                    // 0.8 is shown as "(0.800 to 5.500)".
                    VinMin = decimal.Round(Convert.ToDecimal(R.Cells["VinMin"].Value, CultureInfo.InvariantCulture), 3);
                    VinMax = decimal.Round(Convert.ToDecimal(R.Cells["VinMax"].Value, CultureInfo.InvariantCulture), 3);
                    VoutMin = decimal.Round(Convert.ToDecimal(R.Cells["VoutMin"].Value, CultureInfo.InvariantCulture), 3);
                    VoutMax = decimal.Round(Convert.ToDecimal(R.Cells["VoutMax"].Value, CultureInfo.InvariantCulture), 3);
                    IoutMin = decimal.Round(Convert.ToDecimal(R.Cells["IoutMin"].Value, CultureInfo.InvariantCulture), 3);
                    IoutMax = decimal.Round(Convert.ToDecimal(R.Cells["IoutMax"].Value, CultureInfo.InvariantCulture), 3);
                    // IoutMax2 keeps the row's own maximum even when IoutMax is overridden below;
                    // the second output's current range is built from it.
                    IoutMax2 = decimal.Round(Convert.ToDecimal(R.Cells["IoutMax"].Value, CultureInfo.InvariantCulture), 3);
					// if LT8645S, LTC7151S, or LTC7151, limit IoutMax to 1.5 A
                    if (ControllerGUID == new Guid("464D347D-5DC6-422C-B4E8-DC0A12AC8C80")
                        || ControllerGUID == new Guid("78B02623-37A7-4FD2-8D5D-748CBB5502FD")
                        || ControllerGUID == new Guid("581765A9-658C-4945-8309-6C6C8B5B52D9"))
                    {
                        IoutMax = 1.5M;
                    }
                    NumberOfOutputs = decimal.Round(Convert.ToDecimal(R.Cells["NumberOfOutputs"].Value, CultureInfo.InvariantCulture), 3);
                    NumberOfPhases = decimal.Round(Convert.ToDecimal(R.Cells["NumberOfPhases"].Value, CultureInfo.InvariantCulture), 3);

                    // Both the VinMin and VinMax labels show the same full VinMin-to-VinMax range.
                    // Each AccessibleName copies its label text for screen readers.
                    this.radLabel_PN_VoutRange.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VoutMin, VoutMax);
                    this.radLabel_PN_VoutRange.AccessibleName = this.radLabel_PN_VoutRange.Text;
                    this.radLabel_PN_IoutRange.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax);
                    this.radLabel_PN_IoutRange.AccessibleName = this.radLabel_PN_IoutRange.Text;
                    this.radLabel_PN_VinMinRange.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VinMin, VinMax);
                    this.radLabel_PN_VinMinRange.AccessibleName = this.radLabel_PN_VinMinRange.Text;
                    this.radLabel_PN_VinMaxRange.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VinMin, VinMax);
                    this.radLabel_PN_VinMaxRange.AccessibleName = this.radLabel_PN_VinMaxRange.Text;

                    #region SYNCHRONOUS OR NONSYNCHRONOUS OR SYNC ONLY?
                    // Three cases: a device supporting both modes shows the sync panel with
                    // Synchronous checked; non-sync-only and sync-only devices hide the panel,
                    // show a note and leave Synchronous unchecked.
                    if (Convert.ToBoolean(R.Cells["SupportNonSynchronous"].Value, CultureInfo.InvariantCulture) && Convert.ToBoolean(R.Cells["SupportSynchronous"].Value, CultureInfo.InvariantCulture)) {
                        this.lbl_PN_SyncInfo.Text = string.Empty;
                        this.panel_PN_Sync.Visible = true;
                        this.radRadioButton_PN_Synchronous.IsChecked = true;
                    } else if (Convert.ToBoolean(R.Cells["SupportNonSynchronous"].Value, CultureInfo.InvariantCulture)) {
                        this.lbl_PN_SyncInfo.Text = "(Non-Sync Only)";
                        this.panel_PN_Sync.Visible = false;
                        this.radRadioButton_PN_Synchronous.IsChecked = false;
                    } else {
                        this.lbl_PN_SyncInfo.Text = "(Sync Only)";
                        this.panel_PN_Sync.Visible = false;
                        this.radRadioButton_PN_Synchronous.IsChecked = false;
                    }
                    #endregion

                    // The output-2 fields are shown or hidden from NumberOfOutputs first. For more
                    // than one phase, dual-phase is then preselected and applied, which hides
                    // output 2 again.
                    displayOutput2();
                    if (NumberOfPhases > 1) {
                        panelMode.Visible = true;
                        this.radRadioButton_PN_DualPhase.IsChecked = true;
                        setCorrectModeOfOperation();
                    }

                    // Only the first selected row is used.
                    break;

                }
            }

        }

        /// <summary>
        /// Shows the second output's ranges for devices with more than one output; otherwise it
        /// sets placeholder "*" labels and hides the panel. Output 2 uses IoutMax2, while output 1
        /// may use the overridden IoutMax.
        /// </summary>
        private void displayOutput2()
        {
            if (NumberOfOutputs > 1) {
                this.radLabel_PN_Output.Text = "Output 1 ";
                this.panel_PN_Output2b.Visible = true;
                this.radLabel_PN_Vout2Range.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VoutMin, VoutMax);
                this.radLabel_PN_Vout2Range.AccessibleName = this.radLabel_PN_Vout2Range.Text;
                this.radLabel_PN_Iout2Range.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax2);
                this.radLabel_PN_Iout2Range.AccessibleName = this.radLabel_PN_Iout2Range.Text;
            } else {
                this.radLabel_PN_Output.Text = "Output ";
                this.radLabel_PN_Vout2Range.Text = "*";
                this.radLabel_PN_Vout2Range.AccessibleName = this.radLabel_PN_Vout2Range.Text;
                this.radLabel_PN_Iout2Range.Text = "*";
                this.radLabel_PN_Iout2Range.AccessibleName = this.radLabel_PN_Iout2Range.Text;
                this.panel_PN_Output2b.Visible = false;
            }
       }

       /// <summary>
       /// Does nothing while the mode panel is hidden, i.e. for single-phase devices. Otherwise it
       /// sets the _isDualOutput and _isDualPhase flags and the current labels for the checked
       /// mode.
       /// </summary>
       private void setCorrectModeOfOperation()
       {
           if (panelMode.Visible) {
               if (this.radRadioButton_PN_DualPhase.IsChecked) {
                   this.panel_PN_Output2b.Visible = false;
                   _isDualOutput = false;
                   _isDualPhase = true;
                   // In dual-phase mode the phases share the load, so the shown upper limit is
                   // scaled, e.g. IoutMax 10 with 2 phases shows "(0.000 to 20.000)" when IoutMin
                   // is 0.
                   this.radLabel_PN_IoutRange.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax * NumberOfPhases);
                   this.radLabel_PN_IoutRange.AccessibleName = this.radLabel_PN_IoutRange.Text;
               }
               else if (this.radRadioButton_PN_DualOutPut.IsChecked)
               {
                   // Dual-output mode shows output 2 and gives each output its own single-phase
                   // current range.
                   displayOutput2();
                   this.panel_PN_Output2b.Visible = true;
                   _isDualOutput = true;
                   _isDualPhase = false;
                   this.radLabel_PN_IoutRange.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax);
                   this.radLabel_PN_IoutRange.AccessibleName = this.radLabel_PN_IoutRange.Text;
                   this.radLabel_PN_Iout2Range.Text = string.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax2);
                   this.radLabel_PN_Iout2Range.AccessibleName = this.radLabel_PN_Iout2Range.Text;
               }
           } 
       }

       private void radGridView_PN_ChooseDevice_CellDoubleClick(System.Object sender, GridViewCellEventArgs e)
       {
           // Header and filter cells are skipped. Any other double-click selects the row as a
           // single click would and immediately starts Design Now.
           if (!(sender is GridHeaderCellElement) && !(sender is GridFilterCellElement))
           {
               radGridView_PN_ChooseDevice_CellClick(sender, e);
               radButton_PN_DesignNow.PerformClick();
           }
       }


       /// <summary>
       /// Nothing happens unless validatePartNumberEntries returns true.
       /// </summary>
       private void radButton_PN_DesignNow_Click(System.Object sender, System.EventArgs e)
       {
           if (!validatePartNumberEntries())
           {
               return;
           }

            this.Cursor = Cursors.WaitCursor;

            if (string.IsNullOrEmpty(radTextBox_PN_DesignName.Text))
            {
                // When no name is typed, one is built from the part number and the VinMax, Vout
                // and IoutMax texts.
                radTextBox_PN_DesignName.Text = createDesignNameFromInputs(PartNumber, radTextBox_PN_VinMax.Text, radTextBox_PN_Vout.Text, radTextBox_PN_IoutMax.Text);
            }

            DesignEngine designEngine = new DesignEngine();
            
            DesignPreference designPrefs = new DesignPreference();
            
            #region SetupInput

            // The design has two outputs exactly when the output-2 panel is visible, which is how
            // dual-output mode is chosen.
            Nullable<byte> numberOfOutputs = panel_PN_Output2b.Visible ? Convert.ToByte(2) : Convert.ToByte(1);
            DesignInputNullable designInput = new DesignInputNullable(numberOfOutputs);
            DesignInputChannelNullable designInputChannel0 = new DesignInputChannelNullable();
            DesignInputChannelNullable designInputChannel1 = new DesignInputChannelNullable();

            designInput.ControllerApplicationType = ControllerApplicationTypes.Any;
            designInput.DesignPriority = DesignPriorities.BestOverall;
            designInput.FrequencySwitching = null;
            designInput.HeightMax = null;
            designInput.OutputCapacitorTypes = null;
            designInput.SoftStartTime = null;
            designInput.SurfaceMountOnly = true;
            designInput.NumberOfPhases = 1;
            // The flag is reset on every click, so a previous dual-phase run does not carry over
            // into a single-phase design.
            _isDualPhase = false;   // by default!

            // This can set NumberOfPhases to 2, _isDualPhase = true
            if (panelMode.Visible && this.radRadioButton_PN_DualPhase.IsChecked)
            {
                designInput.NumberOfPhases = Convert.ToByte(2);
                _isDualPhase = true;
            }

            if (this.radRadioButton_PN_Synchronous.IsChecked)
            {
                // The sync radio buttons map to SynchronousSwitchingOnly; every case other than
                // Synchronous checked leaves it false.
                designInput.SynchronousSwitchingOnly = true;
            }
            else if (this.radRadioButton_PN_NonSynchronous.IsChecked)
            {
                designInput.SynchronousSwitchingOnly = false;
            }
            else
            {
                designInput.SynchronousSwitchingOnly = false;
            }

            designInput.UseSheildedInductorOnly = false;
            designInput.InternalSoftStart = false;
            designInput.InternalUVLO = false;

            designInputChannel0.DCMThreshold = null;
            designInputChannel0.GainMarginMin = null;
            designInputChannel0.IoutCurrentLimit = null;
            // Text boxes are parsed with the invariant culture, so they must use '.' as the
            // decimal point or double.Parse throws; an empty box becomes null.
            designInputChannel0.IoutMax = string.Equals(this.radTextBox_PN_IoutMax.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_IoutMax.Text, CultureInfo.InvariantCulture);

            // if this is a dual phase design then the load current needs to be divided by the number of phases
            if (designInput.NumberOfPhases > 1 && designInputChannel0.IoutMax != null && !panel_PN_Output2b.Visible)
            {
                // For a dual-phase single-output design each phase gets its share of the load,
                // e.g. 12 A over 2 phases gives 6 A on channel 0.
                designInputChannel0.IoutMax = designInputChannel0.IoutMax / designInput.NumberOfPhases;
            }

            designInputChannel0.IoutMin = null;
            designInputChannel0.PhaseMarginMin = null;
            designInputChannel0.TransientStepVoltageMax = null;
            designInputChannel0.VinMax = string.Equals(this.radTextBox_PN_VinMax.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_VinMax.Text, CultureInfo.InvariantCulture);
            designInputChannel0.VinMin = string.Equals(this.radTextBox_PN_VinMin.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_VinMin.Text, CultureInfo.InvariantCulture);
            designInputChannel0.VinRipple = null;
            designInputChannel0.VoRipple = null;
            designInputChannel0.Vout = string.Equals(this.radTextBox_PN_Vout.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_Vout.Text, CultureInfo.InvariantCulture);
            designInputChannel0.WorstCaseTransientStep = null;

            // Channel 0 is stored before channel 1 is filled; both share the part-number tab's
            // VinMin and VinMax.
            designInput.SetChannel(0, designInputChannel0);

            designInputChannel1.DCMThreshold = null;
            designInputChannel1.GainMarginMin = null;
            designInputChannel1.IoutCurrentLimit = null;
            designInputChannel1.IoutMax = string.Equals(this.radTextBox_PN_IoutMax2.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_IoutMax2.Text, CultureInfo.InvariantCulture);
            designInputChannel1.IoutMin = null;
            designInputChannel1.PhaseMarginMin = null;
            designInputChannel1.TransientStepVoltageMax = null;
            designInputChannel1.VinMax = string.Equals(this.radTextBox_PN_VinMax.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_VinMax.Text, CultureInfo.InvariantCulture);
            designInputChannel1.VinMin = string.Equals(this.radTextBox_PN_VinMin.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_VinMin.Text, CultureInfo.InvariantCulture);
            designInputChannel1.VinRipple = null;
            designInputChannel1.VoRipple = null;
            // Channel 1 takes its Vout and IoutMax from the second-output boxes.
            designInputChannel1.Vout = string.Equals(this.radTextBox_PN_Vout2.Text, string.Empty) ? null : (double?)double.Parse(this.radTextBox_PN_Vout2.Text, CultureInfo.InvariantCulture);
            designInputChannel1.WorstCaseTransientStep = null;

            designInput.SetChannel(1, designInputChannel1);
            #endregion

            int folderId = Program.MainWindow.UserProfile.SelectedFolderID;
            string userGuid = Program.MainWindow.UserProfile.GetUser;

            // ControllerGUID must hold a value by this point, since .Value on an empty Nullable
            // throws InvalidOperationException. folderId is passed by ref and is then handed to
            // CloseAndUpdate.
            DesignOutput createDesignOutput = designEngine.CreateNewDesign(this.radTextBox_PN_DesignName.Text, (ControllerGUID).Value, ref folderId, new Guid(userGuid), ref designInput, ref designPrefs);

            // A DesignId of -1 marks a failed creation; the engine's messages are then shown with
            // the primary one first.
            if (createDesignOutput.DesignId != -1)
            {
                CloseAndUpdate(createDesignOutput.DesignId, this.radTextBox_PN_DesignName.Text, folderId);
            }
            else
            {
                showErrors(createDesignOutput.AllMessagesWithPrimaryOnTop);
            }

            // Restores the cursor once the create call returns, on both the success and the error
            // path.
            this.Cursor = Cursors.Default;
        }
    }
    
}
