/*
 * Code-behind for two panels of the new-design wizard: one builds a design from a chosen part
 * number and typed electrical limits, the other copies a stored EVM design. The part-number
 * handler validates the text boxes through isInputValid, packs them into a DesignInputNullable
 * with two channels, and hands it to DesignEngine.CreateNewDesign. The copy handler relies on
 * state that the grid click handler leaves in EVMDesignID and DesignName, then clones the record
 * through a table adapter. Both paths end in CloseAndUpdate on success or showErrors on failure.
 * The two Clear All handlers reset that shared state so the next run starts fresh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Telerik.WinControls.UI;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets.Core;
using System.Net.NetworkInformation;
using System.Globalization;



namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    public partial class NewDesign : Form
    {
        #region Methods (60)

        #region Public Methods (5)

        #region Event Handlers (17)

        //Design Now button on the Part Number Panel
        private void radButton_PN_DesignNow_Click(object sender, EventArgs e)
        {
            // Validation runs before the wait cursor is set, so a rejected entry returns with the
            // cursor and all form state untouched and nothing sent to the engine.
            if (!validatePartNumberEntries()) { return; };


            // Every path below that returns normally resets the cursor at the end, including the
            // one that goes through showErrors.
            this.Cursor = Cursors.WaitCursor;

            //If left side column Design Name is empty
            if (string.IsNullOrEmpty(radTextBox_PN_DesignName.Text))
            {
                //Use system generated design name
                radTextBox_PN_DesignName.Text = createDesignNameFromInputs(PartNumber, radTextBox_PN_VinMax.Text,
                    radTextBox_PN_Vout.Text, radTextBox_PN_IoutMax.Text);

            }
            //Initialize a engineInstance of the switcher design engine
            DesignEngine designEngineInstance = new DesignEngine();
            // A default DesignPreference is passed by ref to the engine; this panel never fills
            // any preference itself.
            DesignPreference designPreferenceInstance = new DesignPreference();


            // Initialize Number of Phases outside to be used in all cases
            byte? designInputNumberOfPhases = panel_PN_Output2b.Visible ? Convert.ToByte(2) : Convert.ToByte(1);

            //Nullable Input Parameters
            DesignInputNullable designInput = new DesignInputNullable((int?)designInputNumberOfPhases);

            //Nullable Input Parameters
            DesignInputChannelNullable designInputChannel = new DesignInputChannelNullable();
            // The second channel is always built and stored at index 1, even when the second
            // output panel is hidden; in that case its output fields come from empty boxes and
            // stay null.
            DesignInputChannelNullable designInputChannel2 = new DesignInputChannelNullable();

            // These values are fixed for this panel; the user cannot change them from the
            // part-number view.
            designInput.ControllerApplicationType = ControllerApplicationTypes.Core;
            designInput.DesignPriority = DesignPriorities.BestEffort;

            // Switching frequency, height, capacitor types and soft-start time are left null
            // because this panel collects none of them.
            designInput.FrequencySwitching = null;
            designInput.HeightMax = null;
            designInput.OutputCapacitorTypes = null;
            designInput.SoftStartTime = null;
            designInput.SurfaceMountOnly = true;

            //SPCOR-520
            //If we are in default mode, dual phase controllers will operate in
            //single phase mode min and max Iout specs.
            //This assures 2 phase is off, and then if a user interacts with the
            //Dual Phase radio button we will take on the new spec.
            //
            designInput.NumberOfPhases = 1;

            //All controllers check for this mode to be entered.
            _isDualPhase = false;

            // The dual-phase radio is read only while the mode panel is visible, so a checked but
            // hidden radio leaves NumberOfPhases at 1 and _isDualPhase false.
            if (panelMode.Visible)
            {
                if (radRadioButton_PN_DualPhase.IsChecked)
                {
                    //I don't trust this will always return 2 from UI
                    designInput.NumberOfPhases = Convert.ToByte(2);
                    // _isDualPhase is form-wide state that is cleared above on every click, so it
                    // reflects only the current run.
                    _isDualPhase = true;
                }
            }


            //Get Converter Mode
            //default
            if (radRadioButton_PN_Synchronous.IsChecked)
            {
                // Only the Synchronous radio sets true; the NonSynchronous radio and the case
                // where neither is checked both give false.
                designInput.SynchronousSwitchingOnly = true;
            }
            else if (radRadioButton_PN_NonSynchronous.IsChecked)
            {
                designInput.SynchronousSwitchingOnly = false;
            }
            else
            {
                // This fallback matches the non-synchronous branch, so an unset converter mode
                // behaves like non-synchronous.
                designInput.SynchronousSwitchingOnly = false;
            }

            //currently not used by sql stored procedures
            designInput.UseSheildedInductorOnly = false;

            //LM5170 uses internal softstart
            designInput.InternalSoftStart = false;

            //Future
            designInput.InternalUVLO = false;


            // Loop and current-limit tolerances are not asked for on this panel and stay null.
            designInputChannel.DCMThreshold = null;
            designInputChannel.GainMarginMin = null;
            designInputChannel.IoutCurrentLimit = null;

#region InputParameters

            // Only a truly empty box maps to null; text holding just spaces is not equal to
            // string.Empty and goes on to Parse.
            if (string.Equals(radTextBox_PN_IoutMax.Text, string.Empty))
            {
                designInputChannel.IoutMax = null;
            }
            else
            {
                // Double.Parse throws on text it cannot read. The only guard on these boxes is the
                // part-number validation at the top of this handler. Parsing uses the current
                // culture, the same one the validation uses.
                designInputChannel.IoutMax = Double.Parse(radTextBox_PN_IoutMax.Text, CultureInfo.CurrentCulture);



                // With two phases and a single output, the typed total current is split evenly
                // across phases: entering 20 A gives IoutMax = 20 / 2 = 10 A per channel. When the
                // second output panel is shown, the value is kept as typed because each output has
                // its own current.
                if ((designInput.NumberOfPhases > 1) && (panel_PN_Output2b.Visible == false))
                {
                    designInputChannel.IoutMax = (designInputChannel.IoutMax / designInput.NumberOfPhases);
                }

            }
            // The minimum load current is not collected here.
            designInputChannel.IoutMin = null;
            designInputChannel.PhaseMarginMin = null;
            designInputChannel.TransientStepVoltageMax = null;

            // The input voltage limits are read from the same boxes for both channels, since the
            // controller has one shared input.
            if (string.Equals(radTextBox_PN_VinMax.Text, string.Empty))
            {
                designInputChannel.VinMax = null;
            }
            else
            {
                designInputChannel.VinMax = Double.Parse(radTextBox_PN_VinMax.Text, CultureInfo.CurrentCulture);
            }

            if (string.Equals(radTextBox_PN_VinMin.Text, string.Empty))
            {
                designInputChannel.VinMin = null;
            }
            else
            {
                designInputChannel.VinMin = Double.Parse(radTextBox_PN_VinMin.Text, CultureInfo.CurrentCulture);
            }

            // Ripple limits are not entered on this panel.
            designInputChannel.VinRipple = null;
            designInputChannel.VoRipple = null;

            // Vout for channel 1 comes from the first output box; channel 2 reads its own box
            // further down.
            if (string.Equals(radTextBox_PN_Vout.Text, string.Empty))
            {
                designInputChannel.Vout = null;
            }
            else
            {
                designInputChannel.Vout = Double.Parse(radTextBox_PN_Vout.Text, CultureInfo.CurrentCulture);
            }
            // Both channels are configured before this call; SetChannel(0, ...) stores the first
            // output.
            designInputChannel.WorstCaseTransientStep = null;

            //Use the Channel property from Input object to set the designInputChannel
            designInput.SetChannel(0, designInputChannel);
#endregion

            //Only if we are designing a dual output part with second output filled in
            //and we are in two output mode (panel_PN_output2b was visible()=true)
            designInputChannel2.DCMThreshold = null;
            // Tolerance and limit fields for the second output mirror channel 1 and are left null.
            designInputChannel2.GainMarginMin = null;
            designInputChannel2.IoutCurrentLimit = null;

            // The second current is taken as typed, with no per-phase split, because this channel
            // is only meaningful in two-output mode.
            if (string.Equals(radTextBox_PN_IoutMax2.Text, string.Empty))
            {
                designInputChannel2.IoutMax = null;
            }
            else
            {
                designInputChannel2.IoutMax = Double.Parse(radTextBox_PN_IoutMax2.Text, CultureInfo.CurrentCulture);
            }
            // As for channel 1, the minimum load current is not collected.
            designInputChannel2.IoutMin = null;
            designInputChannel2.PhaseMarginMin = null;
            designInputChannel2.TransientStepVoltageMax = null;

            // Channel 2 gets the same VinMax as channel 1, read again from the shared box.
            if (string.Equals(radTextBox_PN_VinMax.Text, string.Empty))
            {
                designInputChannel2.VinMax = null;
            }
            else
            {
                designInputChannel2.VinMax = Double.Parse(radTextBox_PN_VinMax.Text, CultureInfo.CurrentCulture);
            }

            // Channel 2 gets the same VinMin as channel 1.
            if (string.Equals(radTextBox_PN_VinMin.Text, string.Empty))
            {
                designInputChannel2.VinMin = null;
            }
            else
            {
                designInputChannel2.VinMin = Double.Parse(radTextBox_PN_VinMin.Text, CultureInfo.CurrentCulture);
            }

            // Ripple limits for the second output are not collected.
            designInputChannel2.VinRipple = null;
            designInputChannel2.VoRipple = null;

            // Only Vout and IoutMax differ between the two channels; they come from the
            // second-output boxes.
            if (string.Equals(radTextBox_PN_Vout2.Text, string.Empty))
            {
                designInputChannel2.Vout = null;
            }
            else
            {
                designInputChannel2.Vout = Double.Parse(radTextBox_PN_Vout2.Text, CultureInfo.CurrentCulture);
            }

            // Transient-step input is not offered for either output here.
            designInputChannel2.WorstCaseTransientStep = null;

            //Use the Channel property from Input object to set the designInputChannel2
            designInput.SetChannel(1, designInputChannel2);

            /*
             * Make the call to store the design inputs and run design engine
             */
            var userProfile = Program.MainWindow.UserProfile;

            // The folder ID is passed by ref below, so the value read after CreateNewDesign
            // returns, not this one, is what CloseAndUpdate receives.
            var selectedFolderID = userProfile.SelectedFolderID;
            // new Guid throws a FormatException if this string is not in a GUID format.
            var userGUIDString = userProfile.GetUser; //this will return the userId for connected user or the guest userId for offline user)

            // ControllerGUID.Value throws if no controller has been chosen, so this call depends
            // on validation having ensured a selection.
            var designOutput = designEngineInstance.CreateNewDesign(
                radTextBox_PN_DesignName.Text, ControllerGUID.Value, ref selectedFolderID,
                new Guid(userGUIDString), ref designInput, ref designPreferenceInstance);

            // A DesignId of -1 signals that the engine created no design; any other value is the
            // new record's ID.
            if (designOutput.DesignId != -1)
            {
                // CloseAndUpdate receives the final design name, which may be the generated name
                // filled in above when the box was empty.
                CloseAndUpdate(designOutput.DesignId, radTextBox_PN_DesignName.Text, selectedFolderID);
            }
            else
            {
                // On failure, the engine's messages are shown with the primary message first;
                // showErrors may close this form.
                showErrors(designOutput.AllMessagesWithPrimaryOnTop);
            }

            // Runs after both outcomes, so the cursor is restored even after the error dialog
            // returns.
            this.Cursor = Cursors.Default;
        }

        //Clear All button on the Part Number Panel
        private void radButton_PN_ClearAll_Click(object sender, EventArgs e)
        {
            // Clearing ControllerGUID means the next Design Now needs a fresh device choice before
            // ControllerGUID.Value can be read.
            ControllerGUID = null;
            PartNumber = string.Empty;
            DesignName = string.Empty;

            // Text boxes are emptied for both outputs so no stale value reaches the Parse calls on
            // the next run.
            radTextBox_PN_DesignName.Text = string.Empty;
            radTextBox_PN_VinMin.Text = string.Empty;
            radTextBox_PN_VinMax.Text = string.Empty;
            radTextBox_PN_IoutMax.Text = string.Empty;
            radTextBox_PN_Vout.Text = string.Empty;
            radTextBox_PN_Vout2.Text = string.Empty;
            radTextBox_PN_IoutMax2.Text = string.Empty;

            // The range labels and their AccessibleName values are cleared together so screen
            // readers do not announce stale limits.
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
            // These labels show validation messages; hiding them removes any error left over from
            // the last attempt.
            radLabel_PN_VinMin.Visible = false;
            radLabel_PN_VinMax.Visible = false;
            radLabel_PN_Vout.Visible = false;
            radLabel_PN_IoutMax.Visible = false;
            radLabel_PN_Vout2.Visible = false;
            radLabel_PN_IoutMax2.Visible = false;

            // Hiding the second output panel returns the form to single-output mode, which also
            // changes how IoutMax is split and range-checked.
            panel_PN_Output2b.Visible = false;

            // Dropping the current row forces the user to pick a device again.
            radGridView_PN_ChooseDevice.CurrentRow = null;

            // Focus goes back to the first input box.
            radTextBox_PN_VinMin.Select();
        }

        //Event handler for clicking the TAB "Copy EVM Design"
        private void tabItem_EVMDesign_Click(object sender, EventArgs e)
        {
            // The grid is filled only when it has no rows, so returning to the tab keeps the
            // loaded list and the current selection.
            if (radGridView_ED_ChooseDesign.RowCount == 0)
            {
                radGridView_ED_ChooseDesign.DataSource = DataSetGateway.GetEVMDesignData();

                // Only column index 1 stays visible, at width 506; the other columns are hidden
                // but remain readable, and the click handler reads ID from one of them.
                for (int i = 0; i < radGridView_ED_ChooseDesign.ColumnCount; i++)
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
            // Pressing Enter on this tab now runs Copy Design instead of any other panel's default
            // button.
            this.AcceptButton = radButton_ED_CopyDesign; //make this the default button
            radTextBox_ED_DesignName.Select();
        }

        /// <summary>
        /// Picks the first selected row, records its ID and name in form-wide fields for the copy
        /// handler, and shows its parameters.
        /// </summary>
        private void radGridView_ED_ChooseDesign_CellClick(object sender, GridViewCellEventArgs e)
        {
            // The loop stops at the first selected row, so only one design is loaded even if
            // several rows are selected.
            foreach (GridViewDataRowInfo row in radGridView_ED_ChooseDesign.Rows)
            {
                if (row.IsSelected)
                {
                    row.EnsureVisible();
                    // EVMDesignID is the value radButton_ED_CopyDesign_Click checks; it stays
                    // nonzero until Clear All resets it.
                    EVMDesignID = Convert.ToInt32(row.Cells["ID"].Value, CultureInfo.InvariantCulture);
                    DesignName = Convert.ToString(row.Cells["Name"].Value, CultureInfo.InvariantCulture);
                    // Layout is suspended while the labels change and resumed with a forced layout
                    // pass, so the panel is arranged once after all updates.
                    panel_ED_Output2.SuspendLayout();
                    radTextBox_ED_DesignName.Text = DesignName.ToString();
                    LoadEVMParametersByDesignID(EVMDesignID);
                    panel_ED_Output2.ResumeLayout(true);
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the stored inputs of a design and writes them into the read-only labels of the
        /// copy panel; row 0 holds the first output and row 1 the second.
        /// </summary>
        private void LoadEVMParametersByDesignID(int DesignID)
        {
            var DesignInputAdapter = new EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
            DesignInputDataSet.DesignInputsDataTable EVMDesignInputsTable = DesignInputAdapter.GetData(DesignID);

            if (EVMDesignInputsTable != null)
            {
                // An empty table shows an error box and leaves the labels as they were.
                if (EVMDesignInputsTable.Rows.Count < 1)
                {

                    MessageBox.Show("Design Information Not Found in the database", "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                else
                {
                    // A null column is shown as the literal text "null" instead of a number, and
                    // numbers use the invariant culture, so the decimal point does not follow the
                    // user's locale.
                    radLabel_ED_Vout.Text = !EVMDesignInputsTable[0].IsVoutNull() ? EVMDesignInputsTable[0].Vout.ToString(CultureInfo.InvariantCulture) : "null";
                    radLabel_ED_IoutMax.Text = !EVMDesignInputsTable[0].IsIoutMaxNull() ? EVMDesignInputsTable[0].IoutMax.ToString(CultureInfo.InvariantCulture) : "null";
                    radLabel_ED_VinMin.Text = !EVMDesignInputsTable[0].IsVinMinNull() ? EVMDesignInputsTable[0].VinMin.ToString(CultureInfo.InvariantCulture) : "null";
                    radLabel_ED_VinMax.Text = !EVMDesignInputsTable[0].IsVinMaxNull() ? EVMDesignInputsTable[0].VinMax.ToString(CultureInfo.InvariantCulture) : "null";

                    // NumberOfOutputs is checked for null first because reading a null typed
                    // column throws.
                    bool isNullNumberOfOutputs = EVMDesignInputsTable[0].IsNumberOfOutputsNull();
                    // With more than one output, the second output's values are read from row 1,
                    // so this branch relies on the table holding a second row.
                    if (!isNullNumberOfOutputs && (EVMDesignInputsTable[0].NumberOfOutputs > 1))
                    {
                        radLabel_ED_Output.Text = "Output 1";
                        panel_ED_Output2b.Visible = true;
                        radLabel_ED_Vout2.Text = EVMDesignInputsTable[1].Vout.ToString(CultureInfo.InvariantCulture);
                        radLabel_ED_IoutMax2.Text = EVMDesignInputsTable[1].IoutMax.ToString(CultureInfo.InvariantCulture);

                    }
                    else
                    {
                        // For a single output, the heading drops the number and the second-output
                        // panel is hidden.
                        radLabel_ED_Output.Text = "Output";
                        panel_ED_Output2b.Visible = false;
                    } 
                }
            }
            else
            {
                // Reached only when the adapter returns no table at all.
                MessageBox.Show("Selection did not correspond to a valid design. Please select another part!", "Error", MessageBoxButtons.OK,
                       MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        //Event handler for double clicking within the radGridView_ED_ChooseDesign
        private void radGridView_ED_ChooseDesign_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            //if this is a data cell
            if (!((sender is GridHeaderCellElement) || (sender is GridFilterCellElement)))
            {
                //Select the cell using the code in cell select
                radGridView_ED_ChooseDesign_CellClick(sender, e);

                //Simulate a click on Copy Design button
                radButton_ED_CopyDesign.PerformClick();
            }
        }

        //Design Now button for Copy EVM Design
        private void radButton_ED_CopyDesign_Click(object sender, EventArgs e)
        {
            // EVMDesignID is 0 until a row is clicked and again after Clear All; both it and an
            // actual grid selection are required.
            if ((EVMDesignID == 0) || (radGridView_ED_ChooseDesign.SelectedRows.Count <= 0))
            {
                MessageBox.Show("You must select a Device to use for the design.", "Input Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // An empty name box falls back to the name of the design picked in the grid.
            if (string.IsNullOrEmpty(radTextBox_ED_DesignName.Text))
            {
                radTextBox_ED_DesignName.Text = DesignName;
            }

            var designsTableAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            var folderTableAdapter = new EVTARIX.SwitcherPro.DataSets.FolderDataSetTableAdapters.FoldersTableAdapter();
            var userGUIDString = Program.MainWindow.UserProfile.GetUser;

            // The clone call returns the newly created design record; the user GUID is parsed
            // again here, and the copy is placed in the user's currently selected folder.
            EVTARIX.SwitcherPro.DataSets.Core.DesignDataSet.DesignsDataTable clonedEVMDesignTable = designsTableAdapter.CloneEVMDesignReturnNewDesignRecord(
                                        new int?(EVMDesignID), new Guid?(new Guid(Program.MainWindow.UserProfile.GetUser)),
                                        new int?(Program.MainWindow.UserProfile.SelectedFolderID));


            if (clonedEVMDesignTable != null)
            {
                if (clonedEVMDesignTable.Rows.Count > 0)
                {
                    // The clone starts out with the source design's name, so it is renamed to the
                    // entered name before the wizard closes.
                    designsTableAdapter.UpdateDesignName(radTextBox_ED_DesignName.Text,
                                                        new int?(clonedEVMDesignTable[0].ID));

                    // The folder ID is read again from the user profile, the same source used for
                    // the clone.
                    CloseAndUpdate(clonedEVMDesignTable[0].ID, radTextBox_ED_DesignName.Text, Program.MainWindow.UserProfile.SelectedFolderID);
                }
                else
                    showErrors("Error making a copy of the EVM design");
            }
            else
                showErrors("Error making a copy of the EVM design");

            // Reached after both success and error, so the wait cursor is always cleared here.
            this.Cursor = Cursors.Default;

        }

        //Clear All button on the Copy EVM Design
        private void radButton_ED_ClearAll_Click(object sender, EventArgs e)
        {
            // Resetting EVMDesignID to 0 makes the copy handler refuse to run until another row is
            // clicked.
            EVMDesignID = 0;
            PartNumber = string.Empty;
            DesignName = string.Empty;

            // The parameter labels are cleared and the second-output panel hidden, matching a form
            // with nothing selected.
            radTextBox_ED_DesignName.Text = string.Empty;
            radLabel_ED_VinMax.Text = string.Empty;
            radLabel_ED_VinMin.Text = string.Empty;
            radLabel_ED_Vout.Text = string.Empty;
            radLabel_ED_IoutMax.Text = string.Empty;
            radLabel_ED_Vout2.Text = string.Empty;
            radLabel_ED_IoutMax2.Text = string.Empty;
            panel_ED_Output2b.Visible = false;

            // Clearing the current row keeps the grid's highlight in step with the reset ID.
            radGridView_ED_ChooseDesign.CurrentRow = null;

            radTextBox_ED_DesignName.Select();

        }

        /// <summary>
        /// Marks the link as visited so it changes color, then starts the system's default handler
        /// for the address.
        /// </summary>
        private static void VisitTILink(LinkLabel lnklblTI)
        {
            // Change the color of the link text by setting LinkVisited
            // to true.
            lnklblTI.LinkVisited = true;
            //Call the Process.Start method to open the default browser
            //with a URL:
            Process.Start("http://power.example");
        }

        #endregion Event Handlers

        /// <summary>
        /// Hides this form while the modal ErrorOccurred dialog is open; ShowDialog blocks until
        /// that dialog closes.
        /// </summary>
        private void showErrors(string strErrorMessage)
        {
            this.Visible = false;
            ErrorOccurred errorOccurred = new ErrorOccurred(strErrorMessage);
            errorOccurred.ShowDialog();
            errorOccurred.Focus();
            errorOccurred.BringToFront();
            errorOccurred.Select();
            //if error window is closed then we need to close the parent screen as well
            if (errorOccurred.CloseWin)
            {
                // When the user closes the error window, the wizard closes with it instead of
                // coming back.
                this.Close();
                return;
            }
            //Error window minimized so restore the parent to see error
            this.Visible = true;
        }

        /// <summary>
        /// Checks one text box in up to three stages (empty, number format, range) and shows the
        /// matching message in its label; it returns false and moves focus to the box at the first
        /// failing stage.
        /// </summary>
        private bool isInputValid(Control RadTextBoxVar, Control RadLabelVar, bool isRequired, bool checkForDecimal, bool checkForInteger, bool checkRange, string parameterName)
        {
            bool isvalidinput = true;
            decimal result = 0;

            // A required empty box fails at once with the required message, while an optional
            // empty box passes with its label hidden and skips every later check.
            if (isRequired)
            {
                if (string.IsNullOrEmpty(RadTextBoxVar.Text))
                {
                    RadLabelVar.Text = Properties.Resources.GENERAL_REQUIRED;
                    RadLabelVar.Visible = true;
                    RadTextBoxVar.Select();
                    return isvalidinput = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(RadTextBoxVar.Text))
                {
                    RadLabelVar.Visible = false;
                    return isvalidinput = true;
                }
            }

            // The decimal check takes precedence: when checkForDecimal is true, checkForInteger is
            // ignored.
            if (checkForDecimal)
            {
                // TryParse uses the current culture, so "1,5" is read as a number in a culture
                // where the comma is the decimal separator.
                bool isValidDecimal = decimal.TryParse(RadTextBoxVar.Text, out result);

                if (isValidDecimal == true)
                {
                    RadLabelVar.Visible = false;
                    isvalidinput = true;
                }
                else
                {
                    RadLabelVar.Text = Properties.Resources.GENERAL_ERROR;
                    RadLabelVar.Visible = true;
                    RadTextBoxVar.Select();
                    isvalidinput = false;
                }
            }
            else
            {
                // The integer branch covers the advanced fields; on failure it shows the label
                // without changing its text.
                if (checkForInteger)
                {
                    int tester;

                    bool isValidInt = int.TryParse(RadTextBoxVar.Text, out tester);

                    if (isValidInt == true)
                    {
                        RadLabelVar.Visible = false;
                        isvalidinput = true;
                    }
                    else
                    {
                        RadLabelVar.Visible = true;
                        RadTextBoxVar.Select();
                        isvalidinput = false;
                    }
                }
                else
                {

                    // With neither format check requested, any non-empty text passes this stage.
                    RadLabelVar.Visible = false;
                    isvalidinput = true;

                }
            }

            // Range checks run only after the format stage passes.
            if (isvalidinput == false)
            {
                return false;
            }

            // Each range case uses the device limits held in form fields, and a limit of 0 on
            // either side skips the check. Example: with VinMin 4.5 and VinMax 60, an entry of 65
            // fails and 12 passes.
            if (checkRange)
            {
                if (!string.IsNullOrEmpty(parameterName))
                {
                    switch (parameterName)
                    {
                        // The "Vin" case is used for both the minimum and maximum input voltage
                        // boxes, checked against the same device range.
                        case ("Vin"):
                            if ((VinMax != 0) && (VinMin != 0))
                            {
                                if ((result > VinMax) || (result < VinMin))
                                {
                                    RadLabelVar.Text = Properties.Resources.OUT_OF_RANGE;
                                    RadLabelVar.Visible = true;
                                    RadTextBoxVar.Select();
                                    isvalidinput = false;
                                }
                                else
                                {
                                    RadLabelVar.Visible = false;
                                    isvalidinput = true;
                                }
                            }
                            break;
                        case ("Vout"):
                            if ((VoutMax != 0) && (VoutMin != 0))
                            {
                                if ((result > VoutMax) || (result < VoutMin))
                                {
                                    RadLabelVar.Text = Properties.Resources.OUT_OF_RANGE;
                                    RadLabelVar.Visible = true;
                                    RadTextBoxVar.Select();
                                    isvalidinput = false;
                                }
                                else
                                {
                                    RadLabelVar.Visible = false;
                                    isvalidinput = true;
                                }
                            }
                            break;
                        case ("Iout"):
                            // Both IoutMax and IoutMin must be nonzero for the current range to be
                            // enforced.
                            if ((IoutMax != 0) && (IoutMin != 0))
                            {
                                //the lower numerical limit for Iout should be used for Iout2 so the user can select a heavier load 
                                //SPCOR-520 - dual phase controllers enter this block, as all dual phase outputs have their own Iout2 file
                                //by that metric the total out for the device is (N * Iout). So if we wre in Iout mode, we would have
                                //accounted for the ncessary out by entering the number of phases and percent to share feature already
                                //
                                //Clock multiple also enters this block as of SPCOR-592 start, but only under single phase mode
                                //to add a similar feature to the clock multiple controllers as SPCOR-508 did for dual phase controllers
                                //
                                if (NumberOfPhases> 1 && !panel_PN_Output2b.Visible)
                                {
                                    // With two phases and one output, the upper bound scales by
                                    // the phase count: IoutMax 10 and NumberOfPhases 2 accept
                                    // entries up to 20, which the design handler later divides
                                    // back to 10 per channel.
                                    if ((result > (IoutMax * NumberOfPhases)) || (result < IoutMin))
                                    {
                                        RadLabelVar.Text = Properties.Resources.OUT_OF_RANGE;
                                        RadLabelVar.Visible = true;
                                        RadTextBoxVar.Select();
                                        isvalidinput = false;
                                    }
                                    else
                                    {
                                        RadLabelVar.Visible = false;
                                        isvalidinput = true;
                                    }
                                }
                                else if ((result > IoutMax) || (result < IoutMin))
                                {
                                    RadLabelVar.Text = Properties.Resources.OUT_OF_RANGE;
                                    RadLabelVar.Visible = true;
                                    RadTextBoxVar.Select();
                                    isvalidinput = false;
                                }
                                else
                                {
                                    RadLabelVar.Visible = false;
                                    isvalidinput = true;
                                }
                            }
                            break;
                        // The second output uses its own upper limit IoutMax2 but shares the lower
                        // limit IoutMin with the first output.
                        case ("Iout2"):
                            if ((IoutMax2 != 0) && (IoutMin != 0))
                            {
                                //the lower numerical limit for Iout should be used for Iout2 so the user can select a heavier load 
                                if ((result > IoutMax2) || (result < IoutMin))
                                {
                                    RadLabelVar.Text = Properties.Resources.OUT_OF_RANGE;
                                    RadLabelVar.Visible = true;
                                    RadTextBoxVar.Select();
                                    isvalidinput = false;
                                }
                                else
                                {
                                    RadLabelVar.Visible = false;
                                    isvalidinput = true;
                                }
                            }
                            break;
                        // Any other parameter name shows a message box and marks the label as an
                        // error.
                        default:
                            MessageBox.Show("Invalid value: " + RadTextBoxVar.Text, "Error", MessageBoxButtons.OK,
                           MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            RadLabelVar.Text = Properties.Resources.GENERAL_ERROR;
                            RadLabelVar.Visible = true;
                            RadTextBoxVar.Select();
                            break;
                    }
                }
            }
            return isvalidinput;
        }

        /// <summary>
        /// Every box is checked instead of stopping at the first failure, so all error labels
        /// update at once; since each failing box calls Select, focus ends on the last failing box
        /// in this order.
        /// </summary>
        private bool validateSimpleInputEntries()
        {
            bool valid = true;

            // All four simple inputs are required decimals without range checks.
            if (!isInputValid(radTextBox_SI_IoutMax, radLabel_SI_IoutMax, true, true, false, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_SI_Vout, radLabel_SI_Vout, true, true, false, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_SI_VinMax, radLabel_SI_VinMax, true, true, false, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_SI_VinMin, radLabel_SI_VinMin, true, true, false, false, string.Empty))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Validates the advanced panel in the same way: each field is checked, and any failure
        /// makes the whole result false.
        /// </summary>
        private bool validateAdvancedInputEntries()
        {
            bool valid = true;

            // Height, margins, soft-start time, switching frequency and the two ripple values are
            // optional whole numbers.
            if (!isInputValid(radTextBox_AI_HeightMax, radLabel_AI_HeightMax, false, false, true, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_PhaseMargin, radLabel_AI_PhaseMargin, false, false, true, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_GainMargin, radLabel_AI_GainMargin, false, false, true, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_SoftStartTime, radLabel_AI_SoftStartTime, false, false, true, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_FrequencySwitching, radLabel_AI_FrequencySwitching, false, false, true, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_ViRipple, radLabel_AI_ViRipple, false, false, true, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_VoRipple, radLabel_AI_VoRipple, false, false, true, false, string.Empty))
            {
                valid = false;
            }
            // Current limit and minimum current are optional but must be decimals if given.
            if (!isInputValid(radTextBox_AI_IoutCurrentLimit, radLabel_AI_IoutCurrentLimit, false, true, false, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_IoutMin, radLabel_AI_IoutMin, false, true, false, false, string.Empty))
            {
                valid = false;
            }
            // The four core limits are required decimals, as on the simple panel.
            if (!isInputValid(radTextBox_AI_IoutMax, radLabel_AI_IoutMax, true, true, false, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_Vout, radLabel_AI_Vout, true, true, false, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_VinMax, radLabel_AI_VinMax, true, true, false, false, string.Empty))
            {
                valid = false;
            }
            if (!isInputValid(radTextBox_AI_VinMin, radLabel_AI_VinMin, true, true, false, false, string.Empty))
            {
                valid = false;
            }
            return valid;
        }
        #endregion Public Methods

        #endregion Methods
    }
}
