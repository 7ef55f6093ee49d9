/*
 * Event handlers for the Simple Inputs and Advanced Inputs tabs of the new-design form. Both
 * Design Now paths do the same steps in order: they require a selected controller, fill in a
 * design name if the box is blank, parse the tab's text boxes into a DesignInputNullable with one
 * channel at index 0, and call DesignEngine.CreateNewDesign. A returned DesignId of -1 shows the
 * engine's messages; any other value goes to CloseAndUpdate. The advanced grid's cell click stores
 * ControllerGUID, PartNumber and _isDualPhase, and the design paths read them back. Find Devices
 * filters the controller data with a filter string and binds the matching rows to the advanced
 * grid.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using MelviDor.Desktop.EventLogger;

using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.Core;
using ControllerDataSet = MelviDor.PartsLibrary.Elements.ControllerDataSet;
using EVTARIX.SwitcherPro.DataSets.Utilities;

using System.Data;
using Telerik.WinControls.UI;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;


namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
	public partial class NewDesign : Form 
	{
		#region Simple Inputs Events

        /// <summary>
		/// This event (to call "design now") should be for the Simple output tab page.
		/// </summary>
		private void radButton_SI_DesignNow_Click(object sender, EventArgs e)
		{
			// Locals are declared together and assigned in order below; designInput and
			// designPreferences are later passed by ref, so they must be assigned first.
			DesignEngine designEngine;
			DesignPreference designPreferences;
			byte? conversionSpace;
            DesignInputNullable designInput;
            DesignInputChannelNullable designInputChannel;
			int guiSelectedFolderID;
			DesignOutput designOutput;
			
            // There needs to be a controller selection before we're ready to design.
            if ((!ControllerGUID.HasValue) || radGridView_SI_ChooseDevice.SelectedRows.Count <= 0)
            {
                // Both a stored ControllerGUID and a selected grid row are required, so a cleared
                // grid blocks designing even when a GUID is still stored.
                MessageBox.Show("You must select a Device to use for the design.",
                    "Input required",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The return comes before the wait cursor is set, so nothing needs restoring here.
                return;  // No need to attempt designing.
            }

			// The wait cursor is reset only at the end of the normal path, so an exception thrown
			// in between leaves it showing.
			this.Cursor = Cursors.WaitCursor;

			if (String.IsNullOrEmpty(radTextBox_SI_DesignName.Text))
			{
				// A blank name is replaced by one built from PartNumber and the VinMax, Vout and
				// IoutMax text. It is written back into the text box, so CreateNewDesign and
				// CloseAndUpdate both receive the same name.
				radTextBox_SI_DesignName.Text = createDesignNameFromInputs(PartNumber, radTextBox_SI_VinMax.Text,
					radTextBox_SI_Vout.Text, radTextBox_SI_IoutMax.Text);
			}

			designEngine = new DesignEngine();
			designPreferences = new DesignPreference();
			// The conversion space of 1 sizes the input passed to the DesignInputNullable
			// constructor, and the single channel built below is stored at index 0.
			conversionSpace = 1;
			designInput = new DesignInputNullable((int)conversionSpace);
			designInputChannel = new DesignInputChannelNullable();

			// The simple tab fixes the application type and the switching, height, capacitor and
			// soft-start constraints. It requires surface mount only and clears the other
			// restriction flags.
			designInput.ControllerApplicationType = ControllerApplicationTypes.Simple;
			// default(DesignPriorities) is the enum member whose underlying value is zero.
			designInput.DesignPriority = default(DesignPriorities);
			// A dual-phase controller gives two phases, which later halves the per-channel
			// IoutMax.
			designInput.NumberOfPhases = _isDualPhase ? Convert.ToByte(2) : Convert.ToByte(1);
			designInput.FrequencySwitching = null;
			designInput.HeightMax = null;
			designInput.OutputCapacitorTypes = null;
			designInput.SoftStartTime = null;
			designInput.SurfaceMountOnly = true;
			designInput.SynchronousSwitchingOnly = false;
			designInput.UseSheildedInductorOnly = false;
			designInput.InternalSoftStart = false;
			designInput.InternalUVLO = false;

			// Channel limits that have no simple-tab field are left null.
			designInputChannel.DCMThreshold = null;
			designInputChannel.GainMarginMin = null;
			designInputChannel.PhaseMarginMin = null;
			designInputChannel.TransientStepVoltageMax = null;
			designInputChannel.VinRipple = null;
			designInputChannel.WorstCaseTransientStep = null;
			designInputChannel.IoutCurrentLimit = null;
			// Only an exactly empty string counts as missing. Text that is not a number makes
			// Double.Parse throw a FormatException, which this handler does not catch.
			if (radTextBox_SI_IoutMax.Text == string.Empty)
			{
				designInputChannel.IoutMax = null;
			}
			else
			{
				// Parsing uses the current culture, the same one the validation uses.
				designInputChannel.IoutMax = Double.Parse(radTextBox_SI_IoutMax.Text, CultureInfo.CurrentCulture);
				// With two phases the entered current is split across them. For example, 10
				// entered becomes 5 for the channel. The ?? fallbacks never apply here because
				// both values were just assigned.
				if ((designInput.NumberOfPhases ?? (byte)0) > 1)
				{
					designInputChannel.IoutMax = (designInputChannel.IoutMax ?? (double)0) / 2;
				}
			}
			designInputChannel.IoutMin = null;
			if (radTextBox_SI_VinMax.Text == string.Empty)
			{
				designInputChannel.VinMax = null;
			}
			else
			{
				designInputChannel.VinMax = Double.Parse(radTextBox_SI_VinMax.Text, CultureInfo.CurrentCulture);
			}
			if (radTextBox_SI_VinMin.Text == string.Empty)
			{
				designInputChannel.VinMin = null;
			}
			else
			{
				designInputChannel.VinMin = Double.Parse(radTextBox_SI_VinMin.Text, CultureInfo.CurrentCulture);
			}
			designInputChannel.VoRipple = null;
			if (radTextBox_SI_Vout.Text == string.Empty)
			{
				designInputChannel.Vout = null;
			}
			else
			{
				designInputChannel.Vout = Double.Parse(radTextBox_SI_Vout.Text, CultureInfo.CurrentCulture);
			}

			// The channel is stored only after all of its fields are filled.
			designInput.SetChannel(0, designInputChannel);

			// The folder ID is copied into a local because CreateNewDesign takes it by ref. The
			// value it leaves there is the one passed to CloseAndUpdate.
			guiSelectedFolderID = Program.MainWindow.UserProfile.SelectedFolderID;

			// The guard at the top ensures ControllerGUID has a value before .Value is read.
			designOutput = designEngine.CreateNewDesign(radTextBox_SI_DesignName.Text, ControllerGUID.Value, ref guiSelectedFolderID,
				new Guid(Program.MainWindow.UserProfile.GetUser), ref designInput, ref designPreferences);
			// -1 marks a failed design. The form stays open and the messages are shown with the
			// primary one first.
			if (designOutput.DesignId != -1)
			{
				CloseAndUpdate(designOutput.DesignId, radTextBox_SI_DesignName.Text, guiSelectedFolderID);
			}
			else
			{
				showErrors(designOutput.AllMessagesWithPrimaryOnTop);
			}

			this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// The shared selection state is reset first, so the Design Now guard rejects until a new
		/// device is chosen.
		/// </summary>
		private void radButton_SI_ClearAll_Click(object sender, EventArgs e)
		{
            // Reset variables first
            ControllerGUID = null;
            PartNumber = string.Empty;
            DesignName = string.Empty;

            // Now clear UI grid and unable design button
            radGridView_SI_ChooseDevice.DataSource = null;

            // Finally clear textboxes and labels
			radTextBox_SI_DesignName.Text = string.Empty;
			radTextBox_SI_VinMin.Text = string.Empty;
			radTextBox_SI_VinMax.Text = string.Empty;
			radTextBox_SI_IoutMax.Text = string.Empty;
			radTextBox_SI_Vout.Text = string.Empty;
			
			// The four field labels are hidden along with the cleared text.
			radLabel_SI_VinMin.Visible = false;
			radLabel_SI_VinMax.Visible = false;
			radLabel_SI_Vout.Visible = false;
			radLabel_SI_IoutMax.Visible = false;
			
			// The no-data label is emptied and hidden, so no stale message from a previous search
			// remains.
			radLabel_SI_NoData.Text = string.Empty;
			radLabel_SI_NoData.Visible = false;
            
            // Final set focus
			radTextBox_SI_VinMin.Select();
		}
		#endregion

        private void linkLabel_AI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Only a Win32Exception from opening the link is caught and shown; any other
                // exception propagates.
                VisitTILink(linkLabel_AI);
            }
            catch (System.ComponentModel.Win32Exception We_ex)
            {
                MessageBox.Show("Unable to open this link. " + We_ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		#region Advanced Inputs Get Input
		/// <summary>
		/// Choosing the tab puts focus on the first field and makes Enter trigger Find Devices.
		/// </summary>
		private void tabItem_AdvancedInputs_Click(object sender, EventArgs e)
		{
			// After the user changes his choice, move to the Advanced Inputs to re-select
			radTextBox_AI_VinMin.Select();
			// This'll cause the invokation of "FIND DEVICES".
			this.AcceptButton = (IButtonControl)radButton_AI_FindDevices;
		}

		private void radGridView_AI_CellClick(object sender, GridViewCellEventArgs e)
		{
			// The loop scans for the first selected row and stops at it. If no row is selected,
			// the stored selection is left unchanged.
			foreach (GridViewDataRowInfo row in radGridView_AI.Rows)
			{
				if (row.IsSelected)
				{
					// Bring grid row in view if it's outside of the grid viewable area.
					row.EnsureVisible();

					// The GUID is read from the cell's string form, and the Guid constructor
					// throws if the text is not a valid GUID.
					this.ControllerGUID = new Guid(Convert.ToString(row.Cells["ElementGUID"].Value, 
						CultureInfo.InvariantCulture));
                    PartNumber = Convert.ToString(row.Cells["ElementPartNumber"].Value,
                        CultureInfo.InvariantCulture);
                    // Any phase count above one counts as dual phase: 2 gives true and 1 gives
                    // false. This flag drives NumberOfPhases and the IoutMax halving.
                    _isDualPhase = Convert.ToInt16(row.Cells["NumberOfPhases"].Value, CultureInfo.InvariantCulture) > 1;
                    break;
				}
			}
		}

		/// <summary>
		/// This handler is shared by the button and by a double click on a grid row.
		/// </summary>
		private void radButton_AI_DesignNow_Click(object sender, EventArgs e)
		{
			// There needs to be a controller selection before we're ready to design.
			if (ControllerGUID == null || radGridView_AI.SelectedRows.Count <= 0)
			{
				MessageBox.Show("You must select a Device to use for the design.",
					"Input required",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;  // No need to attempt designing.
			}

			// The name is filled before the wait cursor is set, following the same rule as the
			// simple tab.
			if (String.IsNullOrEmpty(radTextBox_AI_DesignName.Text))
			{
                radTextBox_AI_DesignName.Text = createDesignNameFromInputs(PartNumber, radTextBox_AI_VinMax.Text,
                    radTextBox_AI_Vout.Text, radTextBox_AI_IoutMax.Text);
			}

			this.Cursor = Cursors.WaitCursor;
			// The cast unwraps the nullable GUID, which the guard ensures is not null.
			designAdvanced((Guid)ControllerGUID);
			this.Cursor = Cursors.Default;
		}

		private void radGridView_AI_CellDoubleClick(object sender, GridViewCellEventArgs e)
		{
			// Header and filter cells are skipped, so sorting or filtering never starts a design.
			if (!(sender is GridHeaderCellElement) && !(sender is GridFilterCellElement))
			{

				// Simulate clicking the row.
				radGridView_AI_CellClick(sender, e);

				// Do additional click event work
				radButton_AI_DesignNow.PerformClick();
			}
		}
		#endregion

		/// <summary>
		/// The parameter has the same name as the form property, so inside this method it hides
		/// that property.
		/// </summary>
		private void designAdvanced(Guid ControllerGUID)
		{
			byte? conversionSpace = 1;
			DesignEngine designEngine = new DesignEngine();
			DesignPreference designPreferences = new DesignPreference();
            DesignInputNullable designInput = new DesignInputNullable((int)conversionSpace);
            DesignInputChannelNullable designInputChannel = new DesignInputChannelNullable();

            // The combo's SelectedIndex is cast directly to the enum, so item order must match the
            // enum values. An index of -1 (no selection) produces a value outside the listed
            // members.
            designInput.ControllerApplicationType = (ControllerApplicationTypes)radComboBox_AI_ApplicationType.SelectedIndex;
            // The same index-to-enum mapping applies to the design priority combo.
            designInput.DesignPriority = (DesignPriorities)radComboBox_AI_DesignPriority.SelectedIndex;
            designInput.NumberOfPhases = _isDualPhase ? Convert.ToByte(2) : Convert.ToByte(1);
            
            if (String.IsNullOrEmpty(radTextBox_AI_FrequencySwitching.Text))
            {
                designInput.FrequencySwitching = null;
            }
            else
            {
                // The box takes kHz as a whole number, which is multiplied by 1000. For example,
                // 500 becomes 500000, while 500.5 makes int.Parse throw.
                designInput.FrequencySwitching = int.Parse(radTextBox_AI_FrequencySwitching.Text, CultureInfo.InvariantCulture) * 1000;
            }                                         

            if (String.IsNullOrEmpty(radTextBox_AI_HeightMax.Text))
            {
                designInput.HeightMax = null;
            }
            else
            {
                designInput.HeightMax = Int32.Parse(radTextBox_AI_HeightMax.Text, CultureInfo.InvariantCulture);
            }
            // Index 0 means no capacitor restriction. Indexes 1, 2 and 3 select aluminum, ceramic
            // or polymer aluminum, and any other index keeps the null set just below.
            if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 0)
            {
                designInput.OutputCapacitorTypes = null;
            }
            else // Again, this is similar to the Enumerations.ElementTypes
            {
                designInput.OutputCapacitorTypes = null;
                if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 1)
                {
                    designInput.OutputCapacitorTypes = ElementTypes.CapAluminum;
                }
                else if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 2)
                {
                    designInput.OutputCapacitorTypes = ElementTypes.CapCeramic;
                }
                else if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 3)
                {
                    designInput.OutputCapacitorTypes = ElementTypes.CapPolymerAluminum;
                }
            }
            if (String.IsNullOrEmpty(radTextBox_AI_SoftStartTime.Text))
            {
                designInput.SoftStartTime = null;
            }
            else
            {
                designInput.SoftStartTime = Int32.Parse(radTextBox_AI_SoftStartTime.Text, CultureInfo.InvariantCulture);
            }
            // The check box states are copied straight into the matching design flags.
            designInput.SurfaceMountOnly = radCheckBox_AI_SurfaceMountOnly.IsChecked;
            designInput.SynchronousSwitchingOnly = radCheckBox_AI_SynchronousSwitchingOnly.IsChecked;
            designInput.UseSheildedInductorOnly = radCheckBox_AI_UseShieldedInductorOnly.IsChecked;

            designInput.InternalSoftStart = radCheckBox_AI_InternalSoftStartOnly.IsChecked;
			designInput.InternalUVLO = radCheckBox_AI_InternalUVLOonly.IsChecked;

			if (String.IsNullOrEmpty(radTextBox_AI_DCMThreshold.Text))
			{
				designInputChannel.DCMThreshold = null;
			}
			else
			{
				// DCMThreshold, the margins, ripples, transient values and switching, height and
				// soft-start fields are parsed with the invariant culture, while currents and
				// voltages use the current culture.
				designInputChannel.DCMThreshold = double.Parse(radTextBox_AI_DCMThreshold.Text, CultureInfo.InvariantCulture);
			}
			if (String.IsNullOrEmpty(radTextBox_AI_GainMargin.Text))
			{
				designInputChannel.GainMarginMin = null;
			}
			else
			{
				designInputChannel.GainMarginMin = Int32.Parse(radTextBox_AI_GainMargin.Text, CultureInfo.InvariantCulture);
			}
			if (String.IsNullOrEmpty(radTextBox_AI_IoutCurrentLimit.Text))
			{
				designInputChannel.IoutCurrentLimit = null;
			}
			else
			{
				designInputChannel.IoutCurrentLimit = Double.Parse(radTextBox_AI_IoutCurrentLimit.Text, CultureInfo.CurrentCulture);
			}
			if (String.IsNullOrEmpty(radTextBox_AI_IoutMax.Text)) 
			{  
				designInputChannel.IoutMax = null; 
			}
			else 
			{  
				designInputChannel.IoutMax = Double.Parse(radTextBox_AI_IoutMax.Text, CultureInfo.CurrentCulture); 
                // The same per-phase split as the simple tab applies: 8 entered with two phases
                // becomes 4.
                if ((designInput.NumberOfPhases ?? (byte)0) > 1)
                {
                    designInputChannel.IoutMax = (designInputChannel.IoutMax ?? (double)0) / 2;
                }
			}
			if (String.IsNullOrEmpty(radTextBox_AI_IoutMin.Text)) 
			{ 
				designInputChannel.IoutMin = null; 
			}
			else 
			{ 
				designInputChannel.IoutMin = Double.Parse(radTextBox_AI_IoutMin.Text, CultureInfo.CurrentCulture);
			}
			if (String.IsNullOrEmpty(radTextBox_AI_PhaseMargin.Text)) 
			{ 
				designInputChannel.PhaseMarginMin = null; 
			}
			else 
			{ 
				designInputChannel.PhaseMarginMin = Int32.Parse(radTextBox_AI_PhaseMargin.Text, CultureInfo.InvariantCulture); 
			}
			if (String.IsNullOrEmpty(radTextBox_AI_TransientStepVoltageMax.Text)) 
			{ 
				designInputChannel.TransientStepVoltageMax = null;
			}
			else 
			{ 
				designInputChannel.TransientStepVoltageMax = Int32.Parse(radTextBox_AI_TransientStepVoltageMax.Text, CultureInfo.InvariantCulture); 
			}
			if (String.IsNullOrEmpty(radTextBox_AI_VinMax.Text)) 
			{ 
				designInputChannel.VinMax = null; 
			}
			else 
			{ 
				designInputChannel.VinMax = Double.Parse(radTextBox_AI_VinMax.Text, CultureInfo.CurrentCulture); 
			}
			if (String.IsNullOrEmpty(radTextBox_AI_VinMin.Text)) 
			{ 
				designInputChannel.VinMin = null; 
			}
			else 
			{ 
				designInputChannel.VinMin = Double.Parse(radTextBox_AI_VinMin.Text, CultureInfo.CurrentCulture); 
			}
			if (String.IsNullOrEmpty(radTextBox_AI_ViRipple.Text))
			{
				designInputChannel.VinRipple = null;
			}
			else // Convert mV to V
			{
				// For example, 20 entered becomes 0.02.
				designInputChannel.VinRipple = Double.Parse(radTextBox_AI_ViRipple.Text, CultureInfo.InvariantCulture) / 1000; 
			}
			if (String.IsNullOrEmpty(radTextBox_AI_VoRipple.Text))
			{
				designInputChannel.VoRipple = null;
			}
			else // Convert mV to V
			{
				designInputChannel.VoRipple = Double.Parse(radTextBox_AI_VoRipple.Text, CultureInfo.InvariantCulture) / 1000; 
			}
			if (String.IsNullOrEmpty(radTextBox_AI_Vout.Text)) 
			{ 
				designInputChannel.Vout = null; 
			}
			else 
			{ 
				designInputChannel.Vout = Double.Parse(radTextBox_AI_Vout.Text, CultureInfo.CurrentCulture); 
			}
			if (String.IsNullOrEmpty(radTextBox_AI_WorstCaseTransientStep.Text))
			{
				designInputChannel.WorstCaseTransientStep = null;
			}
			else
			{
				designInputChannel.WorstCaseTransientStep = Int32.Parse(radTextBox_AI_WorstCaseTransientStep.Text, CultureInfo.InvariantCulture); 
			}
			
            // The single channel goes to index 0, matching the conversion space of 1.
            designInput.SetChannel(0, designInputChannel);

			// The folder ID is passed by ref, and the value it holds afterwards is handed to
			// CloseAndUpdate.
			int guiSelectedFolderID = Program.MainWindow.UserProfile.SelectedFolderID;

			DesignOutput designOutput = designEngine.CreateNewDesign(radTextBox_AI_DesignName.Text, ControllerGUID, ref guiSelectedFolderID,
				new Guid(Program.MainWindow.UserProfile.GetUser), ref designInput, ref designPreferences);
			if (designOutput.DesignId != -1)
			{
				CloseAndUpdate(designOutput.DesignId, radTextBox_AI_DesignName.Text, guiSelectedFolderID);
			}
			else
			{
				showErrors(designOutput.AllMessagesWithPrimaryOnTop);
			}
		}

		// This button is used to find application notes only.  Please note there is no method for putting several of these notes into a design at this junction.
		private void radButton_AI_FindDevices_Click(object sender, EventArgs e)
		{
			// Don't find the devices if the entries are incorrect.
			if (!validateAdvancedInputEntries()) return;

			// Invalid entries return before the cursor changes, and the grid keeps its previous
			// rows.
			this.Cursor = Cursors.WaitCursor;

			//Clear Dataview and filter for unwanted values
			radGridView_AI.DataBindings.Clear();
			radGridView_AI.MasterGridViewTemplate.FilterExpressions.Clear();
			
			//APPNOTE=1 & VOUT=1, removes start of filter string. VIN, then VOUT, then APPTYPE, then IOUTMAX, etc.
			String AdvInputsfilter_str = ModifyDesignInputFilterExpressionString("1", 
                radTextBox_AI_Vout.Text, 
                radTextBox_AI_VinMin.Text, radTextBox_AI_VinMax.Text, 
                radTextBox_AI_IoutMax.Text, radTextBox_AI_IoutMin.Text, 
                radTextBox_AI_VoRipple.Text, radTextBox_AI_ViRipple.Text, 
                radComboBox_AI_ApplicationType.Text,
                radCheckBox_AI_SynchronousSwitchingOnly.IsChecked,
                radTextBox_AI_FrequencySwitching.Text, 
                radCheckBox_AI_InternalSoftStartOnly.IsChecked,
                radTextBox_AI_SoftStartTime.Text,
                radCheckBox_AI_InternalUVLOonly.IsChecked,
                radTextBox_AI_GainMargin.Text, radTextBox_AI_PhaseMargin.Text,
				radTextBox_AI_HeightMax.Text, "2");

            // DataTable.Select applies the filter string to the controller data. The matching rows
            // are copied into a table of the grid's view type, and that table is cast to
            // ControllerViewDataTable.
            ControllerDataSet.ControllerViewDataTable source =
                (ControllerDataSet.ControllerViewDataTable)EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.BuildTableFromRows(
                        DataSetGateway.GetControllerData().Select(AdvInputsfilter_str),
                        DataSets.Utilities.BuildTableType.ControllersUseForDataGridView);

			// Once the grid is available, we set source to be the completed dataset
			radGridView_AI.DataSource = source;
			
			// This runs after binding, so it sees the new rows, and it receives the label used for
			// the no-data message.
			CheckForEmptyGrid(radGridView_AI, radLabel_AI_NoData);
			// The form is marked dirty after every search, including one that finds no rows.
			IsDirty = true;

			this.Cursor = Cursors.Default;
		}
	}
}
