/*
 * Builds the device-search filters and handles the device-selection screens of the new-design
 * wizard. A string of filter rules is built from the application inputs, one rule per field that
 * parses as a number, and the grid helpers apply it. Shared form state includes the selected
 * controller's GUID, part number, voltage and current ranges, output and phase counts, and the
 * dual-output or dual-phase mode flags. Picking a row in the part-number grid loads that row's
 * values into this state. The labels, the second-output panel and the operating-mode panel are
 * then refreshed from it.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;



using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls;



#endregion

namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    public partial class NewDesign : System.Windows.Forms.Form
    {
        private string ModifyDesignInputFilterExpressionString(string NumberOfOutputs, string Vout, string VinMin, string VinMax, string IoutMax, string IoutMin, string VoRipple, string VinRipple, string ApplicationTypeName, bool SynchronousSwitchingOnly, string FrequencySwitching, bool InternalSoftStart, string SoftStartTime, bool InternalUVLO, string GainMargin, string PhaseMargin, string PackageHeight, string NumberOfPhases)
        {
            StringBuilder fExpressionString = new StringBuilder();
            // A fixed en-US culture is used for formatting, so the decimal separator in the filter
            // text is always "." whatever the user's locale.
            CultureInfo culture = new CultureInfo("en-US");

            // This base clause keeps rows with a single output, or rows with two outputs that also
            // have two phases.
            fExpressionString.Append(@"((NumberOfPhases=2 AND NumberOfOutputs=2) OR (NumberOfOutputs=1))");

            //Output
            decimal tempDecimal;
            // A single Vout value has to fall inside the row's output range, so it is checked
            // against both VoutMax and VoutMin.
            Vout = decimal.TryParse(Vout, out tempDecimal) ? Vout : ""; if (Vout != "")
            { fExpressionString.Append(";" + "VoutMax >= " + decimal.Parse(Vout, CultureInfo.CurrentCulture).ToString("F", culture) + ";" + "VoutMin <= " + decimal.Parse(Vout, CultureInfo.CurrentCulture).ToString("F", culture)); }

            //Vin
            VinMin = decimal.TryParse(VinMin, out tempDecimal) ? VinMin : ""; if (VinMin != "")
            { fExpressionString.Append(";" + "VinMin <= " + decimal.Parse(VinMin, CultureInfo.CurrentCulture).ToString("N", culture)); }
            // VinMax is compared against the row's upper limit, so a device passes only if it can
            // take the highest input the user enters.
            VinMax = decimal.TryParse(VinMax, out tempDecimal) ? VinMax : ""; if (VinMax != "")
            { fExpressionString.Append(";" + "VinMax >= " + decimal.Parse(VinMax, CultureInfo.CurrentCulture).ToString("N", culture)); }

            //Iout
            IoutMax = decimal.TryParse(IoutMax, out tempDecimal) ? IoutMax : ""; if (IoutMax != "")
            { //IoutMax needs to be divided by Numberphases so records with lower IoutMax limit are filtered. 
                // The divisor is the column name NumberOfPhases, not a number, so each row is
                // tested against its own phase count. An entry of 10 gives "IoutMax >=
                // (10.00/NumberOfPhases)", so a two-phase row with IoutMax 5 still passes.
                fExpressionString.Append(";" + "IoutMax >= ("
                    + decimal.Parse(IoutMax, CultureInfo.CurrentCulture).ToString("N", culture) + "/"
                    + "NumberOfPhases" + ")");
            }
            // IoutMin passes when the row's minimum is at or below the entered value.
            IoutMin = decimal.TryParse(IoutMin, out tempDecimal) ? IoutMin : ""; if (IoutMin != "")
            { fExpressionString.Append(";" + "IoutMin <= " + decimal.Parse(IoutMin, CultureInfo.CurrentCulture).ToString("N", culture)); }

            #region Topologies
            //Topology
            if (Vout != "" && VinMin != "" && VinMax != "")
            {
                // The topology is chosen only when Vout and both input limits are present. With
                // Vin 5 to 12, a Vout of 3.3 gives IDs 1 or 3, a Vout of 15 gives 2 or 3, and a
                // Vout of 8, inside the input range, gives 3 only.
                if (System.Convert.ToDecimal(Vout) < System.Convert.ToDecimal(VinMin))
                {
                    //buck or buck boost
                    fExpressionString.Append(";" + "(TopologyID=1 OR TopologyID=3)");
                }
                else if (System.Convert.ToDecimal(Vout) > System.Convert.ToDecimal(VinMax))
                {
                    //boost or buck boost
                    fExpressionString.Append(";" + "(TopologyID=2 OR TopologyID=3)");
                }
                else
                {
                    //buck Boost
                    fExpressionString.Append(";" + "(TopologyID=3)");
                }
            }
            #endregion

            #region Output ripple

            //Output Ripple
            VoRipple = decimal.TryParse(VoRipple, out tempDecimal) ? VoRipple : ""; if (VoRipple != "")
            {
                // Ripple is entered in mV and compared in volts, so 20 becomes 0.02. Full
                // precision is kept, so an entry of 4 is written as 0.004.
                decimal VoRippleInV = (decimal.Parse(VoRipple, CultureInfo.InvariantCulture) / 1000);
                // The same value is tested against both the maximum and minimum ripple columns, so
                // the row's ripple range must contain it.
                fExpressionString.Append(";" + "MaxOutRippleVoltage >= " + VoRippleInV.ToString(culture) + ";" + "MinOutRippleVoltage <= " + VoRippleInV.ToString(culture));
            }
            //Input Ripple
            VinRipple = decimal.TryParse(VinRipple, out tempDecimal) ? VinRipple : ""; if (VinRipple != "")
            {
                // Input ripple uses the same mV to volt conversion as output ripple, so an entry
                // of 50 is compared as 0.05.
                decimal VinRippleInV = (decimal.Parse(VinRipple, CultureInfo.InvariantCulture) / 1000);
                fExpressionString.Append(";" + "MaxInRippleVoltage >= " + VinRippleInV.ToString(culture) + ";" + "MinInRippleVoltage <= " + VinRippleInV.ToString(culture));
            }
            #endregion

            #region Device type
            // The application type name is wrapped in single quotes with no escaping. An empty
            // name adds no clause.
            if (ApplicationTypeName != "")
            {
                fExpressionString.Append(@";ControllerApplicationTypeName='" + ApplicationTypeName + "'");
            }
            #endregion


            // An unchecked box adds no clause, so unchecking widens the search rather than asking
            // for non-synchronous parts.
            if (SynchronousSwitchingOnly == true)
            {
                fExpressionString.Append(@";SupportSynchronous='True'");
            }

            //Frequency
            FrequencySwitching = decimal.TryParse(FrequencySwitching, out tempDecimal) ? FrequencySwitching : ""; if (FrequencySwitching != "")
            {
                // The frequency is entered in kHz and multiplied by 1000, so 500 becomes 500000.00
                // and is checked against both switching-frequency limits.
                decimal FrequencySwitchingInHz = (decimal.Parse(FrequencySwitching, CultureInfo.InvariantCulture) * 1000);
                FrequencySwitching = FrequencySwitchingInHz.ToString("F", culture);
                fExpressionString.Append(";" + "MaxSwitchingFreq >= " + FrequencySwitching + ";" + "MinSwitchingFreq <= " + FrequencySwitching);
            }

            //Soft Start
            if (InternalSoftStart == true)
            {
                // Like the other checkboxes, this filter is only added when the box is checked.
                fExpressionString.Append(@";SupportInternalSoftStart='True'");
            }

            //Soft Start Time
            SoftStartTime = decimal.TryParse(SoftStartTime, out tempDecimal) ? SoftStartTime : ""; if (SoftStartTime != "")
            {
                // This rule holds its own ";" separators inside parentheses. The final replace
                // turns them into AND as well, so a row passes if either its internal or its
                // external soft-start range contains the time.
                fExpressionString.Append(";" + "((InternalSoftStartTimeMax >= " + decimal.Parse(SoftStartTime, CultureInfo.InvariantCulture).ToString("F", culture) + ";" + "InternalSoftStartTimeMin <= " + decimal.Parse(SoftStartTime, CultureInfo.InvariantCulture).ToString("F", culture) +
                ") OR (ExternalSoftStartTimeMax>= " + decimal.Parse(SoftStartTime, CultureInfo.InvariantCulture).ToString("F", culture) + ";" + "ExternalSoftStartTimeMin <= " + decimal.Parse(SoftStartTime, CultureInfo.InvariantCulture).ToString("F", culture) + "))");
            }

            // Only rows that support internal UVLO remain while this box is checked.
            if (InternalUVLO == true)
            {
                fExpressionString.Append(@";SupportInternalUVLO='True'");
            }

            //Gain
            GainMargin = decimal.TryParse(GainMargin, out tempDecimal) ? GainMargin : ""; if (GainMargin != "")
            { fExpressionString.Append(";" + "MaxGainMargin >= " + decimal.Parse(GainMargin, CultureInfo.InvariantCulture).ToString("F", culture) + ";" + "MinGainMargin <= " + decimal.Parse(GainMargin, CultureInfo.InvariantCulture).ToString("F", culture)); }

            //Phase
            PhaseMargin = decimal.TryParse(PhaseMargin, out tempDecimal) ? PhaseMargin : ""; if (PhaseMargin != "")
            { fExpressionString.Append(";" + "MaxPhaseMargin >= " + decimal.Parse(PhaseMargin, CultureInfo.InvariantCulture).ToString("F", culture) + ";" + "MinPhaseMargin <= " + decimal.Parse(PhaseMargin, CultureInfo.InvariantCulture).ToString("F", culture)); }

            #region Package Height
            // Package height is an upper bound only: rows at or below the entered height pass.
            PackageHeight = decimal.TryParse(PackageHeight, out tempDecimal) ? PackageHeight : ""; if (PackageHeight != "")
            { fExpressionString.Append(";" + "PackageHeight <= " + decimal.Parse(PackageHeight, CultureInfo.InvariantCulture).ToString("F", culture)); }

            #endregion
            // All separators are replaced in one step, so no rule may hold a ";" that is meant
            // literally.
            return fExpressionString.Replace(";", " AND ").ToString();
        }

        /// <summary>
        /// Clears the application-input results grid when an input changes, but only while IsDirty
        /// is false. This handler fits events that use the plain EventArgs signature.
        /// </summary>
        private void EntryChanged_AI(object sender, EventArgs e)
        {
            if (IsDirty == false)
            {
                ClearGrid_AI(this.radGridView_AI);
            }
        }


        /// <summary>
        /// The additional event handling is necessary because the textboxes dont actually change until the StateChanged event happens.
        /// </summary>
        private void EntryChanged_AI(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Same rule as the EventArgs overload: the grid is left alone while IsDirty is true.
            if (IsDirty == false)
            {
                ClearGrid_AI(this.radGridView_AI);
            }
        }

        /// <summary>
        /// Clears any column filters set in the grid, then reruns the Find Devices handler so the
        /// results are rebuilt without them.
        /// </summary>
        private void radButton_AI_ClearGridFilters_Click(object sender, EventArgs e)
        {
            radGridView_AI.MasterGridViewTemplate.FilterExpressions.Clear();
            this.radButton_AI_FindDevices_Click(sender, e);
        }
        /// <summary>
        /// Resets the application-input page. The grid filters are applied first, while Vout,
        /// VinMin, VinMax and IoutMax still hold the user's text, with the Simple application type
        /// and every other filter left empty. The inputs are cleared afterwards.
        /// </summary>
        private void radButton_AI_ClearAll_Click(object sender, EventArgs e)
        {
            // Clearing the chosen controller, part number and design name means no earlier
            // selection carries into the next design.
            ControllerGUID = null;
            PartNumber = String.Empty;
            DesignName = String.Empty;
            ApplyFiltersToGrid(radGridView_AI, ApplicationInputGridQuery.NumberOfOutputs,
                    this.radTextBox_AI_Vout.Text,
                    this.radTextBox_AI_VinMin.Text,
                    this.radTextBox_AI_VinMax.Text,
                     this.radTextBox_AI_IoutMax.Text,
                     "",
                     "",
                     "",
                       ControllerApplicationTypes.Simple.ToString(),
                       false,
                       "",
                       false,
                       "",
                       false,
                       "",
                       "",
                       ""
                    );

            // With no current row, no device appears selected after the reset.
            radGridView_AI.CurrentRow = null;
            this.radTextBox_AI_DesignName.Text = String.Empty;
            this.radTextBox_AI_VinMin.Text = String.Empty;
            this.radTextBox_AI_VinMax.Text = String.Empty;
            this.radTextBox_AI_IoutMax.Text = String.Empty;
            this.radTextBox_AI_Vout.Text = String.Empty;
            this.radTextBox_AI_IoutMin.Text = String.Empty;
            this.radTextBox_AI_IoutCurrentLimit.Text = String.Empty;
            this.radTextBox_AI_VoRipple.Text = String.Empty;
            this.radTextBox_AI_ViRipple.Text = String.Empty;
            // Index 0 is taken as the default entry of each combo box, so these lists must not be
            // empty.
            this.radComboBox_AI_OutputCapacitorType.SelectedIndex = 0;
            this.radComboBox_AI_ApplicationType.SelectedIndex = 0;
            this.radCheckBox_AI_SynchronousSwitchingOnly.IsChecked = false;
            this.radTextBox_AI_FrequencySwitching.Text = String.Empty;
            this.radComboBox_AI_DesignPriority.SelectedIndex = 0;
            this.radCheckBox_AI_InternalSoftStartOnly.IsChecked = false;
            this.radTextBox_AI_SoftStartTime.Text = String.Empty;
            this.radCheckBox_AI_InternalUVLOonly.IsChecked = false;
            this.radTextBox_AI_GainMargin.Text = String.Empty;
            this.radTextBox_AI_PhaseMargin.Text = String.Empty;
            this.radTextBox_AI_TransientStepVoltageMax.Text = String.Empty;
            this.radTextBox_AI_WorstCaseTransientStep.Text = String.Empty;
            this.radCheckBox_AI_SurfaceMountOnly.IsChecked = false;
            this.radCheckBox_AI_UseShieldedInductorOnly.IsChecked = false;
            this.radTextBox_AI_DCMThreshold.Text = String.Empty;
            this.radTextBox_AI_HeightMax.Text = String.Empty;

            // Hides the per-field labels and the no-data message, which may still show from an
            // earlier search.
            this.radLabel_AI_VinMin.Visible = false;
            this.radLabel_AI_VinMax.Visible = false;
            this.radLabel_AI_Vout.Visible = false;
            this.radLabel_AI_IoutMax.Visible = false;
            this.radLabel_AI_NoData.Text = string.Empty;
            this.radLabel_AI_NoData.Visible = false;

            // Puts focus back on the first input so the user can start typing again.
            this.radTextBox_AI_VinMin.Select();
        }

        /// <summary>
        /// Opens the link from linkLabel_AI. A Win32Exception from the launch is shown to the user
        /// in an error box instead of being thrown.
        /// </summary>
        private void linkLabel_PN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VisitTILink(this.linkLabel_AI);
            }
            catch (System.ComponentModel.Win32Exception w)
            {
                System.Windows.Forms.MessageBox.Show("Unable to open this link. " + w.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads controller data only while the grid has no rows, so returning to the tab does not
        /// fetch it again. It then applies the base filter with only the Simple application type
        /// and shows the no-data label if nothing is left.
        /// </summary>
        private void tabItem_PartNumber_Click(object sender, EventArgs e)
        {
            if (this.radGridView_PN_ChooseDevice.RowCount == 0)
            {
                this.radGridView_PN_ChooseDevice.DataSource = DataSetGateway.GetControllerData();
            }
            ApplyFiltersToGrid(this.radGridView_PN_ChooseDevice, PartNumberInputGridQuery.NumberOfOutputs,
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                       ControllerApplicationTypes.Simple.ToString(),
                       false,
                       "",
                       false,
                       "",
                       false,
                       "",
                       "",
                       ""
                    );
            CheckForEmptyGrid(radGridView_PN_ChooseDevice, radLabel_PN_NoData);
            // Pressing Enter on this tab now triggers Design Now, and focus goes to the
            // design-name box.
            this.AcceptButton = radButton_PN_DesignNow;
            this.radTextBox_PN_DesignName.Select();
        }
        /// <summary>
        /// Copies the first selected row into the form state and updates the range labels. The mode
        /// panel is hidden first, and only a multi-phase row shows it again.
        /// </summary>
        private void radGridView_PN_ChooseDevice_CellClick(object sender, GridViewCellEventArgs e)
        {
            panelMode.Visible = false;
            foreach (GridViewDataRowInfo row in radGridView_PN_ChooseDevice.Rows)
            {
                if (row.IsSelected == true)
                {
                    row.EnsureVisible();
                    // The ElementGUID cell must hold a valid GUID string, or the Guid constructor
                    // throws.
                    ControllerGUID = new Guid(Convert.ToString(row.Cells["ElementGUID"].Value, CultureInfo.InvariantCulture));
                    PartNumber = Convert.ToString(row.Cells["ElementPartNumber"].Value, CultureInfo.InvariantCulture);
                    radLabel_PN_DevicePartNumber.Text = PartNumber;
                    radLabel_PN_DevicePartNumber.AccessibleName = radLabel_PN_DevicePartNumber.Text;
                    // The ranges are rounded to three decimals, which is the precision the F3
                    // labels show.
                    VinMin = Decimal.Round(Convert.ToDecimal(row.Cells["VinMin"].Value, CultureInfo.InvariantCulture), 3);
                    VinMax = Decimal.Round(Convert.ToDecimal(row.Cells["VinMax"].Value, CultureInfo.InvariantCulture), 3);
                    VoutMin = Decimal.Round(Convert.ToDecimal(row.Cells["VoutMin"].Value, CultureInfo.InvariantCulture), 3);
                    VoutMax = Decimal.Round(Convert.ToDecimal(row.Cells["VoutMax"].Value, CultureInfo.InvariantCulture), 3);
                    IoutMin = Decimal.Round(Convert.ToDecimal(row.Cells["IoutMin"].Value, CultureInfo.InvariantCulture), 3);
                    IoutMax = Decimal.Round(Convert.ToDecimal(row.Cells["IoutMax"].Value, CultureInfo.InvariantCulture), 3);
                    // IoutMax2 keeps the row's real current limit even when IoutMax is lowered
                    // below. The second output's label reads IoutMax2.
                    IoutMax2 = Decimal.Round(Convert.ToDecimal(row.Cells["IoutMax"].Value, CultureInfo.InvariantCulture), 3);

                    // For these three controllers the first output's current limit is set to 1.5,
                    // while the second output keeps the value from the row.
                    if (ControllerGUID == new Guid("464D347D-5DC6-422C-B4E8-DC0A12AC8C80") ||
                        ControllerGUID == new Guid("78B02623-37A7-4FD2-8D5D-748CBB5502FD") ||
                        ControllerGUID == new Guid("581765A9-658C-4945-8309-6C6C8B5B52D9"))
                    {
                        IoutMax = (decimal)1.5;
                    }

                    // These counts must be set before displayOutput2 and the phase check below,
                    // since both read them.
                    NumberOfOutputs = Decimal.Round(Convert.ToDecimal(row.Cells["NumberOfOutputs"].Value, CultureInfo.InvariantCulture), 3);
                    NumberOfPhases = Decimal.Round(Convert.ToDecimal(row.Cells["NumberOfPhases"].Value, CultureInfo.InvariantCulture), 3);

                    //Output 
                    radLabel_PN_VoutRange.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VoutMin, VoutMax);
                    radLabel_PN_VoutRange.AccessibleName = radLabel_PN_VoutRange.Text;

                    //Output Current
                    radLabel_PN_IoutRange.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax);
                    radLabel_PN_IoutRange.AccessibleName = radLabel_PN_IoutRange.Text;


                    //Input Voltage
                    radLabel_PN_VinMinRange.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VinMin, VinMax);
                    radLabel_PN_VinMinRange.AccessibleName = radLabel_PN_VinMinRange.Text;
                    // Both input-voltage labels show the same full device range.
                    radLabel_PN_VinMaxRange.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VinMin, VinMax);
                    radLabel_PN_VinMaxRange.AccessibleName = radLabel_PN_VinMaxRange.Text;

                    //Switching mode capability
                    if (Convert.ToBoolean(row.Cells["SupportNonSynchronous"].Value, CultureInfo.InvariantCulture) == true &&
                        Convert.ToBoolean(row.Cells["SupportSynchronous"].Value, CultureInfo.InvariantCulture) == true)
                    {
                        this.lbl_PN_SyncInfo.Text = String.Empty;
                        this.panel_PN_Sync.Visible = true;
                        this.radRadioButton_PN_Synchronous.IsChecked = true;
                    }
                    else if (Convert.ToBoolean(row.Cells["SupportNonSynchronous"].Value, CultureInfo.InvariantCulture) == true)
                    {
                        this.lbl_PN_SyncInfo.Text = "(Non-Sync Only)";
                        this.panel_PN_Sync.Visible = false;
                        this.radRadioButton_PN_Synchronous.IsChecked = false;
                    }
                    else
                    {
                        this.lbl_PN_SyncInfo.Text = "(Sync Only)";
                        this.panel_PN_Sync.Visible = false;
                        this.radRadioButton_PN_Synchronous.IsChecked = false;
                    }

                    // This runs after NumberOfOutputs is set so the second-output panel matches
                    // the row.
                    displayOutput2();


                    // Only multi-phase rows show the mode panel. It defaults to dual phase, and
                    // panelMode must be visible before setCorrectModeOfOperation runs, because
                    // that method does nothing while the panel is hidden.
                    if (NumberOfPhases > 1)
                    {
                        panelMode.Visible = true;
                        this.radRadioButton_PN_DualPhase.IsChecked = true;
                        setCorrectModeOfOperation();
                    }
                    // The loop stops at the first selected row, so any other selected rows are
                    // ignored.
                    break;
                }
            }
        }

        /// <summary>
        /// Shows or hides the second-output panel from NumberOfOutputs. For two outputs it shows
        /// the same voltage range again and the current range up to IoutMax2. For one output the
        /// hidden labels hold "*".
        /// </summary>
        private void displayOutput2()
        {
            if (NumberOfOutputs > 1)
            {
                radLabel_PN_Output.Text = "Output 1 ";
                panel_PN_Output2b.Visible = true;
                //Output2
                radLabel_PN_Vout2Range.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", VoutMin, VoutMax);
                radLabel_PN_Vout2Range.AccessibleName = radLabel_PN_Vout2Range.Text;

                //Output current
                radLabel_PN_Iout2Range.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax2);
                radLabel_PN_Iout2Range.AccessibleName = radLabel_PN_Iout2Range.Text;
            }
            else
            {
                radLabel_PN_Output.Text = "Output ";
                radLabel_PN_Vout2Range.Text = "*";
                radLabel_PN_Vout2Range.AccessibleName = radLabel_PN_Vout2Range.Text;
                radLabel_PN_Iout2Range.Text = "*";
                radLabel_PN_Iout2Range.AccessibleName = radLabel_PN_Iout2Range.Text;
                panel_PN_Output2b.Visible = false;
            }
        }

        /// <summary>
        /// Applies the chosen mode of a multi-phase device. Dual phase hides output 2 and
        /// multiplies the top of the current range by the phase count: IoutMax 5 with 2 phases
        /// shows "(… to 10.000)". Dual output shows both outputs with their own limits. If neither
        /// radio button is checked, nothing changes.
        /// </summary>
        private void setCorrectModeOfOperation()
        {
            if (panelMode.Visible == true)
            {
                if (this.radRadioButton_PN_DualPhase.IsChecked == true)
                {
                    panel_PN_Output2b.Visible = false;
                    _isDualOutput = false;
                    _isDualPhase = true;
                    radLabel_PN_IoutRange.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, (IoutMax * NumberOfPhases));
                    radLabel_PN_IoutRange.AccessibleName = radLabel_PN_IoutRange.Text;
                }
                else if (this.radRadioButton_PN_DualOutPut.IsChecked == true)
                {
                    // displayOutput2 hides the panel when NumberOfOutputs is 1, so it is made
                    // visible again right after for dual-output mode.
                    displayOutput2();
                    panel_PN_Output2b.Visible = true;
                    _isDualOutput = true;
                    _isDualPhase = false;
                    radLabel_PN_IoutRange.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax);
                    radLabel_PN_IoutRange.AccessibleName = radLabel_PN_IoutRange.Text;
                    radLabel_PN_Iout2Range.Text = String.Format(CultureInfo.InvariantCulture, "({0:F3} to {1:F3})", IoutMin, IoutMax2);
                    radLabel_PN_Iout2Range.AccessibleName = radLabel_PN_Iout2Range.Text;
                }
            }
        }

        /// <summary>
        /// Clicks on the header or filter cells are ignored. Any other double-click first runs the
        /// selection logic, so the state is loaded before Design Now is pressed.
        /// </summary>
        private void radGridView_PN_ChooseDevice_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (!(sender is GridHeaderCellElement) && !(sender is GridFilterCellElement))
            {
                this.radGridView_PN_ChooseDevice_CellClick(sender, e);
                this.radButton_PN_DesignNow.PerformClick();
            }
        }
    }
}
