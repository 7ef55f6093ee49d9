/*
 * Runs the wizard's part-number and EVM-design tabs and checks typed values before a design is
 * made. Selecting a row in the EVM design grid stores its ID and name in form fields and loads
 * that design's stored inputs into read-only labels. The copy button then clones the design into
 * the user's selected folder, renames it and passes the new ID to CloseAndUpdate. The clear
 * handlers reset those shared fields so a fresh selection is needed. isInputValid is the one check
 * behind all three validate methods, which call it for every field so each error label is updated
 * in one pass.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using SwitcherPro2008.DataSets.Core;
using SwitcherProDT.Properties;
using SwitcherPro2008.DataSets;
using SwitcherPro2008.DataSets.Core.DesignDataSetTableAdapters;
using Telerik.WinControls.UI;
using SwitcherPro2008.DataSets.DesignDataSetTableAdapters;
using SwitcherPro2008.DataSets.DesignInputDataSetTableAdapters;
using SwitcherPro2008.DataSets.FolderDataSetTableAdapters;

namespace SwitcherProDT.NewDesignWizard
{
    public partial class NewDesign : Form
    {
        /// <summary>
        /// Resets the part-number tab. Clearing ControllerGUID makes validatePartNumberEntries
        /// reject the design until a device is picked again. Range labels lose both Text and
        /// AccessibleName, and hiding the second-output panel drops its fields out of validation.
        /// </summary>
        private void radButton_PN_ClearAll_Click(object sender, EventArgs e)
        {
            ControllerGUID = null;
            PartNumber = string.Empty;
            DesignName = string.Empty;

            radTextBox_PN_DesignName.Text = string.Empty;
            radTextBox_PN_VinMin.Text = string.Empty;
            radTextBox_PN_VinMax.Text = string.Empty;
            radTextBox_PN_IoutMax.Text = string.Empty;
            radTextBox_PN_Vout.Text = string.Empty;
            radTextBox_PN_Vout2.Text = string.Empty;
            radTextBox_PN_IoutMax2.Text = string.Empty;

            radLabel_PN_DevicePartNumber.Text = string.Empty;
            radLabel_PN_DevicePartNumber.AccessibleName = string.Empty;
            radLabel_PN_VinMaxRange.Text = string.Empty;
            radLabel_PN_VinMaxRange.AccessibleName = string.Empty;
            radLabel_PN_VinMinRange.Text = string.Empty;
            radLabel_PN_VinMinRange.AccessibleName = string.Empty;
            radLabel_PN_VoutRange.Text = string.Empty;
            radLabel_PN_VoutRange.AccessibleName = string.Empty;
            radLabel_PN_IoutRange.Text = string.Empty;
            radLabel_PN_IoutRange.AccessibleName = string.Empty;
            radLabel_PN_Vout2Range.Text = string.Empty;
            radLabel_PN_Vout2Range.AccessibleName = string.Empty;
            radLabel_PN_Iout2Range.Text = string.Empty;
            radLabel_PN_Iout2Range.AccessibleName = string.Empty;

            // Hides the per-field error labels that isInputValid shows on failure.
            radLabel_PN_VinMin.Visible = false;
            radLabel_PN_VinMax.Visible = false;
            radLabel_PN_Vout.Visible = false;
            radLabel_PN_IoutMax.Visible = false;
            radLabel_PN_Vout2.Visible = false;
            radLabel_PN_IoutMax2.Visible = false;

            panel_PN_Output2b.Visible = false;

            // Clears the grid's current row so no device appears chosen, then puts focus back in
            // the first input.
            radGridView_PN_ChooseDevice.CurrentRow = null;

            radTextBox_PN_VinMin.Select();
        }

        /// <summary>
        /// Loads the EVM design list only while the grid is still empty, so later visits to the tab
        /// keep the loaded rows and any selection.
        /// </summary>
        private void tabItem_EVMDesign_Click(object sender, EventArgs e)
        {
            if (radGridView_ED_ChooseDesign.RowCount == 0)
            {
                radGridView_ED_ChooseDesign.DataSource = DataSetGateway.GetEVMDesignData();

                // Only the column at index 1 is shown, widened to 506; the rest stay hidden but
                // still hold values, such as ID, that the cell-click handler reads.
                for (var i = 0; i < radGridView_ED_ChooseDesign.ColumnCount; i++)
                {
                    if (i == 1)
                    {
                        radGridView_ED_ChooseDesign.Columns[i].IsVisible = true;
                        radGridView_ED_ChooseDesign.Columns[i].Width = 506;
                    }
                    else
                    {
                        radGridView_ED_ChooseDesign.Columns[i].IsVisible = false;
                    }
                }
            }

            // While this tab is active, pressing Enter triggers the copy button.
            AcceptButton = radButton_ED_CopyDesign;

            radTextBox_ED_DesignName.Select();
        }

        /// <summary>
        /// Scans the rows for the first selected one instead of using the clicked cell's row, and
        /// the break means only that row's ID and name are taken. Layout on the output panel is
        /// suspended while the labels are refilled and resumed afterwards, so the panel lays out
        /// once.
        /// </summary>
        private void radGridView_ED_ChooseDesign_CellClick(object sender, GridViewCellEventArgs e)
        {
            foreach (GridViewDataRowInfo row in radGridView_ED_ChooseDesign.Rows)
            {
                if (row.IsSelected)
                {
                    row.EnsureVisible();

                    EVMDesignID = Convert.ToInt32(row.Cells["ID"].Value, CultureInfo.InvariantCulture);
                    DesignName = Convert.ToString(row.Cells["Name"].Value, CultureInfo.InvariantCulture);

                    panel_ED_Output2.SuspendLayout();
                    radTextBox_ED_DesignName.Text = DesignName.ToString();

                    LoadEVMParametersByDesignID(EVMDesignID);

                    panel_ED_Output2.ResumeLayout(true);

                    break;
                }
            }
        }

        /// <summary>
        /// Reads the stored inputs for the given design ID. Row 0 holds the first output, and when
        /// NumberOfOutputs is above 1, row 1 supplies the second output's Vout and IoutMax. Null
        /// columns show the literal text "null" rather than a blank. An empty result shows an error
        /// and leaves the labels as they were; a null table gets a different message.
        /// </summary>
        private void LoadEVMParametersByDesignID(int DesignID)
        {
            var designInputsTableAdapter = new DesignInputsTableAdapter();
            var data = designInputsTableAdapter.GetData(DesignID);
            if (data != null)
            {
                if (data.Rows.Count < 1)
                {
                    MessageBox.Show("Design Information Not Found in the database", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                radLabel_ED_Vout.Text = !data[0].IsNull("Vout") ? data[0].Vout.ToString(CultureInfo.InvariantCulture) : "null";
                radLabel_ED_IoutMax.Text = !data[0].IsNull("IoutMax") ? data[0].IoutMax.ToString(CultureInfo.InvariantCulture) : "null";
                radLabel_ED_VinMin.Text = !data[0].IsNull("VinMin") ? data[0].VinMin.ToString(CultureInfo.InvariantCulture) : "null";
                radLabel_ED_VinMax.Text = !data[0].IsNull("VinMax") ? data[0].VinMax.ToString(CultureInfo.InvariantCulture) : "null";

                // A null NumberOfOutputs is treated as a single output. A value of 2 shows the
                // second panel and relabels the first block as "Output 1".
                var isNumberOfOutputsNull = data[0].IsNumberOfOutputsNull();
                if (!isNumberOfOutputsNull && data[0].NumberOfOutputs > 1)
                {
                    radLabel_ED_Output.Text = "Output 1";

                    panel_ED_Output2b.Visible = true;
                    radLabel_ED_Vout2.Text = data[1].Vout.ToString(CultureInfo.InvariantCulture);
                    radLabel_ED_IoutMax2.Text = data[1].IoutMax.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    radLabel_ED_Output.Text = "Output";
                    panel_ED_Output2b.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("Selection did not correspond to a valid design. Please select another part!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Double-clicking a data cell selects that design and runs the copy in one step. Header
        /// and filter cells are excluded, so clicking them does not start a copy.
        /// </summary>
        private void radGridView_ED_ChooseDesign_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (!(sender is GridHeaderCellElement) && !(sender is GridFilterCellElement))
            {
                radGridView_ED_ChooseDesign_CellClick(sender, e);
                radButton_ED_CopyDesign.PerformClick();
            }
        }

        /// <summary>
        /// Clones the selected EVM design for the current user into the selected folder. A zero
        /// EVMDesignID, which the clear handler sets, or an empty selection stops early with a
        /// prompt. The clone comes back as a table whose first row's ID is used to apply the chosen
        /// name and is then passed to CloseAndUpdate.
        /// </summary>
        private void radButton_ED_CopyDesign_Click(object sender, EventArgs e)
        {
            if (EVMDesignID == 0 || radGridView_ED_ChooseDesign.SelectedRows.Count <= 0)
            {
                MessageBox.Show("You must select a Device to use for the design.", "Input Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // The cursor is set back to default after either outcome below.
            Cursor = Cursors.WaitCursor;

            // An empty name box falls back to the selected design's own name.
            if (string.IsNullOrEmpty(radTextBox_ED_DesignName.Text))
                radTextBox_ED_DesignName.Text = DesignName;

            var designsTableAdapter = new SwitcherPro2008.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            var foldersTableAdapter = new FoldersTableAdapter();

            var userGuid = Program.MainWindow.UserProfile.GetUser;

            // The user identifier string is parsed into a Guid here; a value that is not in Guid
            // format throws FormatException.
            var designDataTable = designsTableAdapter.CloneEVMDesignReturnNewDesignRecord(EVMDesignID, new Guid(Program.MainWindow.UserProfile.GetUser),
                                                                     Program.MainWindow.UserProfile.SelectedFolderID);

            // A null table and an empty table both report the same copy failure through
            // showErrors.
            if (designDataTable != null)
            {
                if (designDataTable.Rows.Count > 0)
                {
                    designsTableAdapter.UpdateDesignName(radTextBox_ED_DesignName.Text, designDataTable[0].ID);

                    CloseAndUpdate(designDataTable[0].ID, radTextBox_ED_DesignName.Text, Program.MainWindow.UserProfile.SelectedFolderID);
                }
                else
                {
                    showErrors("Error making a copy of the EVM design");
                }
            }
            else
            {
                showErrors("Error making a copy of the EVM design");
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resets the EVM tab. Setting EVMDesignID to 0 makes the copy button refuse to run until a
        /// new row is clicked.
        /// </summary>
        private void radButton_ED_ClearAll_Click(object sender, EventArgs e)
        {
            EVMDesignID = 0;
            PartNumber = string.Empty;
            DesignName = string.Empty;

            radTextBox_ED_DesignName.Text = string.Empty;
            radLabel_ED_VinMax.Text = string.Empty;
            radLabel_ED_VinMin.Text = string.Empty;
            radLabel_ED_Vout.Text = string.Empty;
            radLabel_ED_IoutMax.Text = string.Empty;
            radLabel_ED_Vout2.Text = string.Empty;
            radLabel_ED_IoutMax2.Text = string.Empty;

            panel_ED_Output2b.Visible = false;

            radGridView_ED_ChooseDesign.CurrentRow = null;

            radTextBox_ED_DesignName.Select();
        }

        /// <summary>
        /// Marks the given link label as visited and opens a fixed web address with the system's
        /// default handler.
        /// </summary>
        private static void VisitTILink(LinkLabel lnklblTI)
        {
            lnklblTI.LinkVisited = true;
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Hides this form while the modal ErrorOccurred dialog is shown. ShowDialog blocks until
        /// that dialog closes, so the Focus, BringToFront and Select calls run afterwards. If the
        /// dialog's CloseWin flag is set the wizard closes; otherwise the wizard is shown again.
        /// </summary>
        private void showErrors(string strErrorMessage)
        {
            Visible = false;

            var errorOccurred = new ErrorOccurred(strErrorMessage);
            errorOccurred.ShowDialog();
            errorOccurred.Focus();
            errorOccurred.BringToFront();
            errorOccurred.Select();
            if (errorOccurred.CloseWin)
            {
                Close();
            }
            else
            {
                Visible = true;
            }
        }

        #region Validation

        /// <summary>
        /// Checks one text box and shows or hides its paired error label. The steps are an empty
        /// check, then a format check, then an optional range check for the named parameter. An
        /// empty optional field passes at once and hides its label. An empty required field shows
        /// GENERAL_REQUIRED. Every failure selects the box so the user lands on it. When both
        /// format flags are set, the decimal check wins.
        /// </summary>
        private bool isInputValid(Control RadTextBoxVar, Control RadLabelVar, bool isRequired, bool checkForDecimal, bool checkForInteger, bool checkRange, string parameterName)
        {
            var bInputValid = true;
            decimal tmpValue = 0;

            if (isRequired)
            {
                if (string.IsNullOrEmpty(RadTextBoxVar.Text))
                {
                    RadLabelVar.Text = Resources.GENERAL_REQUIRED;
                    RadLabelVar.Visible = true;
                    RadTextBoxVar.Select();
                    return bInputValid = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(RadTextBoxVar.Text))
                {
                    RadLabelVar.Visible = false;
                    return bInputValid = true;
                }
            }

            // decimal.TryParse uses the current culture, so the accepted decimal separator follows
            // the user's regional settings. The parsed value is kept in tmpValue for the range
            // check below.
            if (checkForDecimal)
            {
                var bIsDecimal = decimal.TryParse(RadTextBoxVar.Text, out tmpValue);
                if (bIsDecimal)
                {
                    RadLabelVar.Visible = false;
                    bInputValid = true;
                }
                else
                {
                    RadLabelVar.Text = Resources.GENERAL_ERROR;
                    RadLabelVar.Visible = true;
                    RadTextBoxVar.Select();
                    bInputValid = false;
                }
            }
            else if (checkForInteger)
            {
                // Integer fields only need to parse and the value is discarded; for example "12"
                // passes and "12.5" fails.
                var bIsInteger = int.TryParse(RadTextBoxVar.Text, out _);
                if (bIsInteger)
                {
                    RadLabelVar.Visible = false;
                    bInputValid = true;
                }
                else
                {
                    RadLabelVar.Visible = true;
                    RadTextBoxVar.Select();
                    bInputValid = false;
                }
            }
            else
            {
                RadLabelVar.Visible = false;
                bInputValid = true;
            }

            // A format failure returns before the range check, so OUT_OF_RANGE never replaces a
            // format error.
            if (!bInputValid)
                return false;

            // Each case compares tmpValue against limits held in fields. If either bound of a pair
            // is 0, the pair is treated as unknown, the check is skipped and the earlier result
            // stands.
            if (checkRange && !string.IsNullOrEmpty(parameterName))
            {
                switch (parameterName)
                {
                    case "Vin":

                        // For example, with VinMin 4.5 and VinMax 17, an entry of 20 shows
                        // OUT_OF_RANGE. The comparisons are strict, so 4.5 and 17 themselves pass.
                        if (VinMax != 0 && VinMin != 0)
                        {
                            if (tmpValue > VinMax || tmpValue < VinMin)
                            {
                                RadLabelVar.Text = Resources.OUT_OF_RANGE;
                                RadLabelVar.Visible = true;
                                RadTextBoxVar.Select();
                                bInputValid = false;
                            }
                            else
                            {
                                RadLabelVar.Visible = false;
                                bInputValid = true;
                            }
                        }

                        break;

                    case "Vout":

                        if (VoutMax != 0 && VoutMin != 0)
                        {
                            if (tmpValue > VoutMax || tmpValue < VoutMin)
                            {
                                RadLabelVar.Text = Resources.OUT_OF_RANGE;
                                RadLabelVar.Visible = true;
                                RadTextBoxVar.Select();
                                bInputValid = false;
                            }
                            else
                            {
                                RadLabelVar.Visible = false;
                                bInputValid = true;
                            }
                        }

                        break;

                    case "Iout":

                        if (IoutMax != 0 && IoutMin != 0)
                        {
                            // When there is more than one phase and only one output is in use, the
                            // upper limit scales with the phase count. IoutMax 6 with 2 phases
                            // allows up to 12.
                            if (NumberOfPhases > 1 && !panel_PN_Output2b.Visible)
                            {
                                if (tmpValue > IoutMax * NumberOfPhases || tmpValue < IoutMin)
                                {
                                    RadLabelVar.Text = Resources.OUT_OF_RANGE;
                                    RadLabelVar.Visible = true;
                                    RadTextBoxVar.Select();
                                    bInputValid = false;
                                }
                            }
                            else
                            {
                                if (tmpValue > IoutMax || tmpValue < IoutMin)
                                {
                                    RadLabelVar.Text = Resources.OUT_OF_RANGE;
                                    RadLabelVar.Visible = true;
                                    RadTextBoxVar.Select();
                                    bInputValid = false;
                                }
                                else
                                {
                                    RadLabelVar.Visible = false;
                                    bInputValid = true;
                                }
                            }
                        }

                        break;

                    case "Iout2":

                        // The second output has its own upper limit, IoutMax2, but shares the
                        // lower limit IoutMin.
                        if (IoutMax2 != 0 && IoutMin != 0)
                        {
                            if (tmpValue > IoutMax2 || tmpValue < IoutMin)
                            {
                                RadLabelVar.Text = Resources.OUT_OF_RANGE;
                                RadLabelVar.Visible = true;
                                RadTextBoxVar.Select();
                                bInputValid = false;
                            }
                            else
                            {
                                RadLabelVar.Visible = false;
                                bInputValid = true;
                            }
                        }

                        break;

                    // An unrecognised parameter name shows a message box and the error label, but
                    // bInputValid keeps its earlier value.
                    default:
                        MessageBox.Show($"Invalid value: {RadTextBoxVar.Text}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        RadLabelVar.Text = Resources.GENERAL_ERROR;
                        RadLabelVar.Visible = true;
                        RadTextBoxVar.Select();
                        break;
                }
            }

            return bInputValid;
        }

        #endregion Validation

        #region Input validation

        /// <summary>
        /// Checks the simple-input tab: all four fields are required decimals with no range check.
        /// Every failing check selects its own box and the calls run in this order, so focus ends
        /// on the last failing field in the list.
        /// </summary>
        private bool validateSimpleInputEntries()
        {
            var bIsSimpleInputValid = true;
            if (!isInputValid(radTextBox_SI_IoutMax, radLabel_SI_IoutMax, true, true, false, false, string.Empty))
                bIsSimpleInputValid = false;
            if (!isInputValid(radTextBox_SI_Vout, radLabel_SI_Vout, true, true, false, false, string.Empty))
                bIsSimpleInputValid = false;
            if (!isInputValid(radTextBox_SI_VinMax, radLabel_SI_VinMax, true, true, false, false, string.Empty))
                bIsSimpleInputValid = false;
            if (!isInputValid(radTextBox_SI_VinMin, radLabel_SI_VinMin, true, true, false, false, string.Empty))
                bIsSimpleInputValid = false;

            return bIsSimpleInputValid;
        }

        /// <summary>
        /// Advanced inputs have no range checks. The first seven are optional integers, the current
        /// limit and minimum output current are optional decimals, and the last four are required
        /// decimals.
        /// </summary>
        private bool validateAdvancedInputEntries()
        {
            var bIsAdvancedInputValid = true;
            if (!isInputValid(radTextBox_AI_HeightMax, radLabel_AI_HeightMax, false, false, true, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_PhaseMargin, radLabel_AI_PhaseMargin, false, false, true, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_GainMargin, radLabel_AI_GainMargin, false, false, true, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_SoftStartTime, radLabel_AI_SoftStartTime, false, false, true, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_FrequencySwitching, radLabel_AI_FrequencySwitching, false, false, true, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_ViRipple, radLabel_AI_ViRipple, false, false, true, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_VoRipple, radLabel_AI_VoRipple, false, false, true, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_IoutCurrentLimit, radLabel_AI_IoutCurrentLimit, false, true, false, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_IoutMin, radLabel_AI_IoutMin, false, true, false, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_IoutMax, radLabel_AI_IoutMax, true, true, false, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_Vout, radLabel_AI_Vout, true, true, false, false, string.Empty))
                bIsAdvancedInputValid = false;
            if (!isInputValid(radTextBox_AI_VinMax, radLabel_AI_VinMax, true, true, false, false, string.Empty))
                bIsAdvancedInputValid = false;

            if (!isInputValid(radTextBox_AI_VinMin, radLabel_AI_VinMin, true, true, false, false, string.Empty))
                bIsAdvancedInputValid = false;

            return bIsAdvancedInputValid;
        }

        /// <summary>
        /// A device must be picked first, meaning ControllerGUID is set and a grid row is selected,
        /// or nothing else is checked. The second output's fields are validated only while its
        /// panel is visible, and its voltage uses the same Vout limits as the first output. Every
        /// field here is range-checked.
        /// </summary>
        private bool validatePartNumberEntries()
        {
            var bIsPartNumberInputValid = true;

            if (ControllerGUID == null || radGridView_PN_ChooseDevice.SelectedRows.Count <= 0)
            {
                MessageBox.Show("You must select a Device to use for the design.", "Input Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return bIsPartNumberInputValid = false;
            }

            if (panel_PN_Output2b.Visible)
            {
                if (!isInputValid(radTextBox_PN_IoutMax2, radLabel_PN_IoutMax2, true, true, false, true, "Iout2"))
                    bIsPartNumberInputValid = false;
                if (!isInputValid(radTextBox_PN_Vout2, radLabel_PN_Vout2, true, true, false, true, "Vout"))
                    bIsPartNumberInputValid = false;
            }

            if (!isInputValid(radTextBox_PN_IoutMax, radLabel_PN_IoutMax, true, true, false, true, "Iout"))
                bIsPartNumberInputValid = false;
            if (!isInputValid(radTextBox_PN_Vout, radLabel_PN_Vout, true, true, false, true, "Vout"))
                bIsPartNumberInputValid = false;
            if (!isInputValid(radTextBox_PN_VinMax, radLabel_PN_VinMax, true, true, false, true, "Vin"))
                bIsPartNumberInputValid = false;
            if (!isInputValid(radTextBox_PN_VinMin, radLabel_PN_VinMin, true, true, false, true, "Vin"))
                bIsPartNumberInputValid = false;

            return bIsPartNumberInputValid;
        }

        #endregion Input validation

        #region Create Design Name from inputs

        /// <summary>
        /// Builds a default name from the inputs as given. For example, part "X" with 12, 3.3 and 2
        /// gives "X 12V to 3.3V @ 2A". No values are checked, so empty strings leave gaps such as "
        /// V to ".
        /// </summary>
        private static string createDesignNameFromInputs(string partNumber, string vInMax, string vOut, string iOutMax)
        {
            var designName = new StringBuilder();
            designName.Append(partNumber + " ");
            designName.Append(vInMax + "V to ");
            designName.Append(vOut + "V @ ");
            designName.Append(iOutMax + "A");

            return designName.ToString();
        }

        #endregion Create Design Name from inputs
    }
}
