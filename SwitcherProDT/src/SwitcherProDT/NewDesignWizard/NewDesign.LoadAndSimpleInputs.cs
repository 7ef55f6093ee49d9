/*
 * This partial form collects power-supply requirements on a simple-inputs tab and an
 * advanced-inputs tab, lists matching controller devices in a grid, and asks a design engine to
 * create a design for the chosen device. Each Find Devices handler validates its tab, builds a
 * filter string, selects matching rows from the controller data and binds them to that tab's grid.
 * A cell click in either grid stores the chosen device's GUID, part number and phase count in
 * shared fields, which the Design Now handlers then read. Design Now turns the tab's text boxes
 * into a DesignInputNullable with one channel, calls CreateNewDesign with the user's selected
 * folder, and either closes through CloseAndUpdate or shows the engine's messages. Load resets
 * every tab and then opens the tab chosen by DesignTab.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Web;

using SwitcherPro.BusinessLayer.Design;
using SwitcherPro.BusinessLayer.Enumerations;
using SwitcherPro2008.DataSets.Utilities;
using SwitcherPro2008.DataSets.Core;
using SwitcherPro.Global; // TestMode

using System.Globalization;

using Telerik.WinControls.UI;



namespace SwitcherProDT.NewDesignWizard
{
    public partial class NewDesign : Form
    {
        /// <summary>
        /// Stays null until a row is clicked in either device grid; both Design Now handlers refuse
        /// to run while it has no value.
        /// </summary>
        public Guid? ControllerGUID
        {
            get { return _controllerGUID; }
            set { _controllerGUID = value; }
        }

        public int EVMDesignID
        {
            get { return _evmDesignID; }
            set { _evmDesignID = value; }
        }

        public string PartNumber 
        {
            get { return _partNumber; }
            set { _partNumber = value; }
        }

        public string DesignName 
        {
            get { return _designName; }
            set { _designName = value; }
        }

        /// <summary>
        /// The Vin, Vout and Iout backing fields are zeroed by both constructors; the Design Now
        /// handlers in this file parse the text boxes directly instead of reading these properties.
        /// </summary>
        public decimal VinMin
        {
            get { return _vinMin; }
            set { _vinMin = value; }
        }

        public decimal VinMax
        {
            get { return _vinMax; }
            set { _vinMax = value; }
        }
        public decimal VoutMax
        {
            get { return _voutMax; }
            set { _voutMax = value; }
        }
        public decimal VoutMin
        {
            get { return _voutMin; }
            set { _voutMin = value; }
        }
        public decimal IoutMax
        {
            get { return _ioutMax; }
            set { _ioutMax = value; }
        }
        public decimal IoutMin
        {
            get { return _ioutMin; }
            set { _ioutMin = value; }
        }
        public DesignTabSelection DesignTab
        {
            get { return _designTab; }
            set { _designTab = value; }
        }

        /// <summary>
        /// Read by EntryChanged_SI: while it is false, any edit on the simple-inputs tab clears
        /// that tab's grid. The simple Find Devices sets it false, and the advanced Find Devices
        /// sets it true.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        public decimal IoutMax2
        {
            get { return _ioutMax2; }
            set { _ioutMax2 = value; }
        }

        public decimal NumberOfPhases
        {
            get { return _numPhases; }
            set { _numPhases = value; }
        }

        public decimal NumberOfOutputs
        {
            get { return _numOutputs; }
            set { _numOutputs = value; }
        }

        /// <summary>
        /// Default constructor selects the simple-inputs tab up front, but NewDesign_Load later
        /// reselects a tab from DesignTab, so what is shown in the end depends on that value.
        /// </summary>
        public NewDesign()
        {
            _designName = String.Empty;
            _partNumber = String.Empty;
            _vinMin = _vinMax = _voutMin = _voutMax = _ioutMin = _ioutMax = 0;

            InitializeComponent();
            radTabStrip_NewDesignWizard.SelectedTab = tabItem_SimpleInputs;
            toggleTestModeControls();

        }

        /// <summary>
        /// Only stores the requested tab; the tab is actually selected in NewDesign_Load, after the
        /// form is loaded.
        /// </summary>
        public NewDesign(DesignTabSelection designTab)
        {
            _designName = String.Empty;
            _partNumber = String.Empty;
            _vinMin = _vinMax = _voutMin = _voutMax = _ioutMin = _ioutMax = 0;

            InitializeComponent();
            DesignTab = designTab;
            toggleTestModeControls();
        }

        /// <summary>
        /// Clears any selection in the part-number grid, and shows the part-number test text box
        /// and button only while TestMode.IsTestMode is true.
        /// </summary>
        private void toggleTestModeControls()
        {
            radGridView_PN_ChooseDevice.SelectedRows.Clear();
            if (TestMode.IsTestMode)
            {
                radTextBox_PN_TM.Visible = true;
                radButton_PN_TM.Visible = true;
            }
            else
            {
                radTextBox_PN_TM.Visible = false;
                radButton_PN_TM.Visible = false;
            }

        }


        /// <summary>
        /// Resets every tab before choosing one. The clear handlers are called directly with null
        /// sender and args, so they must not use those parameters; the advanced tab is cleared
        /// through PerformClick instead.
        /// </summary>
        private void NewDesign_Load(object sender, EventArgs e)
        {
            radTextBox_PN_TM.Text = "";
            radButton_PN_ClearAll_Click(null, null);

            radButton_SI_ClearAll_Click(null, null);
            radButton_AI_ClearAll.PerformClick();

            radButton_ED_ClearAll_Click(null, null);

            // Phase and output flags are reset here rather than in the clear handlers, so a form
            // shown again starts single-phase until a device row is clicked.
            panelMode.Visible = false;
            _isDualPhase = false;
            _isDualOutput = false;

            // Each case both selects the tab and calls PerformClick on it, so the tab's click
            // handler runs and sets focus and the AcceptButton, which selecting alone would not
            // do.
            switch (DesignTab)
            {
                case DesignTabSelection.SIMPLE_INPUTS:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_SimpleInputs;
                    tabItem_SimpleInputs.PerformClick();
                    break;
                case DesignTabSelection.ADVANCED_INPUTS:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_AdvancedInputs;
                    tabItem_AdvancedInputs.PerformClick();
                    break;
                case DesignTabSelection.PART_NUMBER:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_PartNumber;
                    tabItem_PartNumber.PerformClick();
                    break;
                case DesignTabSelection.EVM_DESIGN:
                    //because the designer's directive to word wrap the header text applies to both grids (and it looks better to have it word wrapped in this one grid), we have to clear the datasource and set the datamember for the grid used in this context in this conditional
                    if (this.radGridView_ED_ChooseDesign.DataSource != null)
                    {
                        this.radGridView_ED_ChooseDesign.DataSource = null;
                    }
                    // The data member is set again after the data source is cleared, so the grid
                    // binds to the Designs table once its data source is assigned.
                    radGridView_ED_ChooseDesign.DataMember = "Designs";
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_EVMDesign;
                    tabItem_EVMDesign.PerformClick();
                    break;
                default:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_SimpleInputs;
                    tabItem_SimpleInputs.PerformClick();
                    break;
            }
        }
        /// <summary>
        /// Closes the form without creating a design.
        /// </summary>
        private void radButton_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any Win32Exception thrown while opening the link is reported in an error dialog instead
        /// of escaping the event handler.
        /// </summary>
        private void linkLabel_SI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VisitTILink(linkLabel_AI);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show("Unable to open this link. " + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// Focuses the design name box and makes Enter trigger Find Devices on this tab.
        /// </summary>
        private void tabItem_SimpleInputs_Click(object sender, EventArgs e)
        {
            radTextBox_SI_DesignName.Select();
            this.AcceptButton = radButton_SI_FindDevices;       
        }

        /// <summary>
        /// Stops without touching the grid when validateSimpleInputEntries fails, so the previous
        /// results remain. Otherwise it filters the controller data and rebinds the grid with the
        /// matches.
        /// </summary>
        private void radButton_SI_FindDevices_Click(object sender, EventArgs e)
        {
            if (!validateSimpleInputEntries())
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            // Old bindings and grid filter expressions are cleared first so a filter left on the
            // previous results cannot hide rows in the new table.
            radGridView_SI_ChooseDevice.DataBindings.Clear();
            radGridView_SI_ChooseDevice.MasterGridViewTemplate.FilterExpressions.Clear();

            //no application type input exposed to user
            string raw_filter;
            // Only Vout, Vin min, Vin max and Iout max come from this tab. The advanced-only
            // criteria are passed as empty strings and false, and the application type is passed
            // as the text of ControllerApplicationTypes.NotSpecified.
            raw_filter = ModifyDesignInputFilterExpressionString("1", radTextBox_SI_Vout.Text, radTextBox_SI_VinMin.Text,
                                            radTextBox_SI_VinMax.Text, radTextBox_SI_IoutMax.Text, "", "", "", ControllerApplicationTypes.NotSpecified.ToString(), false, 
                                            "", false, "", false, "", "", "", "2");

            // DataTable.Select returns the rows that match the filter expression.
            // BuildTableFromRows must give back a ControllerViewDataTable, or the cast throws
            // InvalidCastException.
            ControllerDataSet.ControllerViewDataTable t = (ControllerDataSet.ControllerViewDataTable)Utilities.BuildTableFromRows(DataSetGateway.GetControllerData().Select(raw_filter), BuildTableType.FORTRANSFERTODESIGN);
            radGridView_SI_ChooseDevice.DataSource = t;

            // Shows the no-data label when the filter matched nothing.
            CheckForEmptyGrid(radGridView_SI_ChooseDevice, radLabel_SI_NoData);
            // Resetting IsDirty lets later edits on this tab clear these results through
            // EntryChanged_SI, so the grid never shows devices for inputs it was not searched
            // with.
            IsDirty = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shared change handler for the simple-input boxes; it clears the grid only while IsDirty
        /// is false.
        /// </summary>
        private void EntryChanged_SI(object sender, EventArgs e)
        {
            if (!this.IsDirty)
            {
                ClearGrid_SI(radGridView_SI_ChooseDevice);
            }
        }
        /// <summary>
        /// Takes the first selected row only, scrolls it into view and records its device. For
        /// example, NumberOfPhases 2 sets _isDualPhase true and 1 sets it false. If no row is
        /// selected, the earlier values stay. new Guid throws FormatException when the ElementGUID
        /// cell does not hold a GUID string.
        /// </summary>
        private void radGridView_SI_ChooseDevice_CellClick(object sender, GridViewCellEventArgs e)
        {
            foreach (GridViewRowInfo rowInfo in radGridView_SI_ChooseDevice.Rows)
            {
                if (rowInfo.IsSelected)
                {
                    rowInfo.EnsureVisible();
                    ControllerGUID = new Guid(Convert.ToString(rowInfo.Cells["ElementGUID"].Value, System.Globalization.CultureInfo.InvariantCulture));
                    PartNumber = Convert.ToString(rowInfo.Cells["ElementPartNumber"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    _isDualPhase = Convert.ToInt16(rowInfo.Cells["NumberOfPhases"].Value, System.Globalization.CultureInfo.InvariantCulture) > 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Header and filter cells are skipped so double-clicking them does not start a design;
        /// otherwise the row is recorded first and then Design Now runs.
        /// </summary>
        private void radGridView_SI_ChooseDevice_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (!(sender is GridHeaderCellElement || sender is GridFilterCellElement))
            {
                radGridView_SI_ChooseDevice_CellClick(sender, e);
                radButton_SI_DesignNow.PerformClick();
            }
        }

        /// <summary>
        /// Needs both a stored GUID and a selected row, because a GUID from an earlier click can
        /// remain after the grid has been rebound or cleared.
        /// </summary>
        private void radButton_SI_DesignNow_Click(object sender, EventArgs e)
        {
            if (!ControllerGUID.HasValue || radGridView_SI_ChooseDevice.SelectedRows.Count <= 0)
            {
                MessageBox.Show("You must select a Device to use for the design.", "Input required", 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                return;
            }
            Cursor = Cursors.WaitCursor;

            // An empty name is filled from the part number, Vin max, Vout and Iout max, and the
            // filled name is then used for the design.
            if (string.IsNullOrEmpty(radTextBox_SI_DesignName.Text))
            {
                radTextBox_SI_DesignName.Text = createDesignNameFromInputs(PartNumber, radTextBox_SI_VinMax.Text,
                    radTextBox_SI_Vout.Text, radTextBox_SI_IoutMax.Text);
            }

            DesignEngine designEngine = new DesignEngine();
            DesignPreference dp = new DesignPreference();       //won't use these, but still need something for the method.
            
            // The engine is asked for a single design.
            byte numDesigns = 1;

            //no input beyond basic Vin, Vout, and Io for SI page
            DesignInputNullable designInput = new DesignInputNullable(numDesigns);
            DesignInputChannelNullable designInputChannel = new DesignInputChannelNullable();

            // The simple tab has no controls for these settings, so fixed defaults are used:
            // efficiency priority, surface-mount parts only, and all other options off or left
            // null.
            designInput.ControllerApplicationType = ControllerApplicationTypes.NotSpecified;
            designInput.DesignPriority = DesignPriorities.Efficiency;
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

            designInputChannel.DCMThreshold = null;
            designInputChannel.GainMarginMin = null;
            designInputChannel.PhaseMarginMin = null;
            designInputChannel.TransientStepVoltageMax = null;
            designInputChannel.VinRipple = null;
            designInputChannel.WorstCaseTransientStep = null;
            designInputChannel.IoutCurrentLimit = null;

            // For a two-phase device the entered current is split per channel; for example 10 A
            // becomes 5 A. An empty box leaves IoutMax null.
            if (radTextBox_SI_IoutMax.Text == String.Empty)
            {
                designInputChannel.IoutMax = null;
            }
            else
            {
                // Parsing uses the invariant culture, so the decimal separator is always '.'
                // whatever the user's locale; text that does not parse throws FormatException.
                designInputChannel.IoutMax = double.Parse(radTextBox_SI_IoutMax.Text, System.Globalization.CultureInfo.InvariantCulture);
                if (designInput.NumberOfPhases > 1) { designInputChannel.IoutMax = designInputChannel.IoutMax / 2; }
            }

            designInputChannel.IoutMin = null;

            if (radTextBox_SI_VinMax.Text == String.Empty)
            {
                designInputChannel.VinMax = null;
            }
            else
            {
                designInputChannel.VinMax = double.Parse(radTextBox_SI_VinMax.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (radTextBox_SI_VinMin.Text == String.Empty)
            {
                designInputChannel.VinMin = null;
            }
            else
            {
                designInputChannel.VinMin = double.Parse(radTextBox_SI_VinMin.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            designInputChannel.VoRipple = null;

            if (radTextBox_SI_Vout.Text == String.Empty)
            {
                designInputChannel.Vout = null;
            }
            else
            {
                designInputChannel.Vout = double.Parse(radTextBox_SI_Vout.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            // All per-channel values go into channel 0, the only channel this form fills.
            designInput.SetChannel(0, designInputChannel);

            // folderId is passed by ref, so the value the engine leaves in it is the one handed to
            // CloseAndUpdate.
            int folderId = Program.MainWindow.UserProfile.SelectedFolderID;
            DesignOutput dr =
                designEngine.CreateNewDesign(radTextBox_SI_DesignName.Text,
                            ControllerGUID.Value, ref folderId,
                            new Guid(Program.MainWindow.UserProfile.GetUser), ref designInput, ref dp);

            // A DesignId of -1 marks failure; the engine's messages are then shown with the
            // primary one first and the form stays open.
            if (dr.DesignId != -1)
            {
                CloseAndUpdate(dr.DesignId, radTextBox_SI_DesignName.Text, folderId);
            }
            else
            {
                showErrors(dr.AllMessagesWithPrimaryOnTop);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resets the selection state and the simple tab's inputs, hides the validation labels and
        /// the no-data label, and focuses Vin min. _isDualPhase is not reset here; NewDesign_Load
        /// resets it.
        /// </summary>
        private void radButton_SI_ClearAll_Click(object sender, EventArgs e)
        {
            ControllerGUID = null;
            PartNumber = String.Empty;
            DesignName = String.Empty;
            radGridView_SI_ChooseDevice.DataSource = null;


            radTextBox_SI_DesignName.Text = String.Empty;
            radTextBox_SI_VinMin.Text = String.Empty;
            radTextBox_SI_VinMax.Text = String.Empty;
            radTextBox_SI_IoutMax.Text = String.Empty;
            radTextBox_SI_Vout.Text = String.Empty;

            radLabel_SI_VinMin.Visible = false;
            radLabel_SI_VinMax.Visible = false;
            radLabel_SI_Vout.Visible = false;
            radLabel_SI_IoutMax.Visible = false;

            radLabel_SI_NoData.Text = String.Empty;
            radLabel_SI_NoData.Visible = false;

            radTextBox_SI_VinMin.Select();
        }

        /// <summary>
        /// Same handling as the simple-inputs link: a Win32Exception is shown in an error dialog.
        /// </summary>
        private void linkLabel_AI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VisitTILink(linkLabel_AI);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show("Unable to open this link. " + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// Focuses Vin min and makes Enter trigger Find Devices on this tab.
        /// </summary>
        private void tabItem_AdvancedInputs_Click(object sender, EventArgs e)
        {
            radTextBox_AI_VinMin.Select();
            this.AcceptButton = radButton_AI_FindDevices;
        }

        /// <summary>
        /// Same logic as the simple-grid click, and it writes the same shared fields, so whichever
        /// grid was clicked last decides the device used by either Design Now.
        /// </summary>
        private void radGridView_AI_CellClick(object sender, GridViewCellEventArgs e)
        {
            foreach (GridViewRowInfo rowInfo in radGridView_AI.Rows)
            {
                if (rowInfo.IsSelected)
                {
                    rowInfo.EnsureVisible();
                    ControllerGUID = new Guid(Convert.ToString(rowInfo.Cells["ElementGUID"].Value, System.Globalization.CultureInfo.InvariantCulture));
                    PartNumber = Convert.ToString(rowInfo.Cells["ElementPartNumber"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    _isDualPhase = Convert.ToInt16(rowInfo.Cells["NumberOfPhases"].Value, System.Globalization.CultureInfo.InvariantCulture) > 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks the device selection and fills a blank design name the same way as the simple
        /// tab, then hands off to designAdvanced with the wait cursor shown.
        /// </summary>
        private void radButton_AI_DesignNow_Click(object sender, EventArgs e)
        {
            if (!ControllerGUID.HasValue || radGridView_AI.SelectedRows.Count <= 0)
            {
                MessageBox.Show("You must select a Device to use for the design.", "Input required",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            if (string.IsNullOrEmpty(radTextBox_AI_DesignName.Text))
            {
                radTextBox_AI_DesignName.Text = createDesignNameFromInputs(PartNumber, radTextBox_AI_VinMax.Text,
                    radTextBox_AI_Vout.Text, radTextBox_AI_IoutMax.Text);
            }
            this.Cursor = Cursors.WaitCursor;
            designAdvanced(ControllerGUID.Value);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Skips header and filter cells, records the row, then runs Design Now.
        /// </summary>
        private void radGridView_AI_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (!(sender is GridHeaderCellElement || sender is GridFilterCellElement))
            {
                radGridView_AI_CellClick(sender, e);
                radButton_AI_DesignNow.PerformClick();
            }
        }

        /// <summary>
        /// The parameter has the same name as the ControllerGUID property and hides it here, so
        /// this method uses the value passed in by the caller.
        /// </summary>
        private void designAdvanced(Guid ControllerGUID)
        {
            byte numDesigns = 1;
            DesignEngine designEngine = new DesignEngine();
            DesignPreference dp = new DesignPreference();       //won't use these, but still need something for the method.

            DesignInputNullable designInput = new DesignInputNullable(numDesigns);
            DesignInputChannelNullable designInputChannel = new DesignInputChannelNullable();

            // The combo box index is cast straight to the enum, so the order of the combo items
            // must match the enum's numeric values.
            designInput.ControllerApplicationType = (ControllerApplicationTypes)radComboBox_AI_ApplicationType.SelectedIndex;
            designInput.DesignPriority = (DesignPriorities)radComboBox_AI_DesignPriority.SelectedIndex;
            designInput.NumberOfPhases = _isDualPhase ? Convert.ToByte(2) : Convert.ToByte(1);

            if (string.IsNullOrEmpty(radTextBox_AI_FrequencySwitching.Text))
            {
                designInput.FrequencySwitching = null;
            }
            else
            {
                // Switching frequency is entered in kHz and stored in Hz; for example 500 becomes
                // 500000. int.Parse rejects decimals such as 500.5.
                designInput.FrequencySwitching = (int.Parse(radTextBox_AI_FrequencySwitching.Text, System.Globalization.CultureInfo.InvariantCulture) * 1000);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_HeightMax.Text))
            {
                designInput.HeightMax = null;
            }
            else
            {
                designInput.HeightMax = int.Parse(radTextBox_AI_HeightMax.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            //normalize "any capacitor" case to null
            if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 0)
            {
                designInput.OutputCapacitorTypes = null;
            }
            else
            {
                designInput.OutputCapacitorTypes = null;        //had to split up (ie. no else clause)
                if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 1)
                {
                    designInput.OutputCapacitorTypes = ElementTypes.CeramicCapacitor;
                }
                else if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 2)
                {
                    designInput.OutputCapacitorTypes = ElementTypes.ElectrolyticCapacitor;
                }
                else if (radComboBox_AI_OutputCapacitorType.SelectedIndex == 3)
                {
                    designInput.OutputCapacitorTypes = ElementTypes.TantalumCapacitor;
                }
            }
    
            if (string.IsNullOrEmpty(radTextBox_AI_SoftStartTime.Text))
            {
                designInput.SoftStartTime = null;
            }
            else
            {
                designInput.SoftStartTime = int.Parse(radTextBox_AI_SoftStartTime.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            // Each checkbox option is passed through as its checked state.
            designInput.SurfaceMountOnly = radCheckBox_AI_SurfaceMountOnly.IsChecked;
            designInput.SynchronousSwitchingOnly = radCheckBox_AI_SynchronousSwitchingOnly.IsChecked;
            designInput.UseSheildedInductorOnly = radCheckBox_AI_UseShieldedInductorOnly.IsChecked;
            designInput.InternalSoftStart = radCheckBox_AI_InternalSoftStartOnly.IsChecked;
            designInput.InternalUVLO = radCheckBox_AI_InternalUVLOonly.IsChecked;

            if (string.IsNullOrEmpty(radTextBox_AI_DCMThreshold.Text))
            {
                designInputChannel.DCMThreshold = null;
            }
            else
            {
                designInputChannel.DCMThreshold = double.Parse(radTextBox_AI_DCMThreshold.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_GainMargin.Text))
            {
                designInputChannel.GainMarginMin = null;
            }
            else
            {
                // Gain margin, phase margin, transient step voltage, worst-case step, height and
                // soft-start time are parsed as integers, so a value like 12.5 throws
                // FormatException.
                designInputChannel.GainMarginMin = int.Parse(radTextBox_AI_GainMargin.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_IoutCurrentLimit.Text))
            {
                designInputChannel.IoutCurrentLimit = null;
            }
            else
            {
                designInputChannel.IoutCurrentLimit = double.Parse(radTextBox_AI_IoutCurrentLimit.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_IoutMax.Text))
            {
                designInputChannel.IoutMax = null;
            }
            else
            {
                designInputChannel.IoutMax = double.Parse(radTextBox_AI_IoutMax.Text, System.Globalization.CultureInfo.InvariantCulture);
                // Per-channel current is halved for two-phase devices, as on the simple tab; for
                // example 20 A becomes 10 A.
                if (designInput.NumberOfPhases > 1) { designInputChannel.IoutMax = designInputChannel.IoutMax / 2; }
            }

            if (string.IsNullOrEmpty(radTextBox_AI_IoutMin.Text))
            {
                designInputChannel.IoutMin = null;
            }
            else
            {
                designInputChannel.IoutMin = double.Parse(radTextBox_AI_IoutMin.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_PhaseMargin.Text))
            {
                designInputChannel.PhaseMarginMin = null;
            }
            else
            {
                designInputChannel.PhaseMarginMin = int.Parse(radTextBox_AI_PhaseMargin.Text, System.Globalization.CultureInfo.InvariantCulture);
            }


            if (string.IsNullOrEmpty(radTextBox_AI_TransientStepVoltageMax.Text))
            {
                designInputChannel.TransientStepVoltageMax = null;
            }
            else
            {
                designInputChannel.TransientStepVoltageMax = int.Parse(radTextBox_AI_TransientStepVoltageMax.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_VinMax.Text))
            {
                designInputChannel.VinMax = null;
            }
            else
            {
                designInputChannel.VinMax = double.Parse(radTextBox_AI_VinMax.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_VinMin.Text))
            {
                designInputChannel.VinMin = null;
            }
            else
            {
                designInputChannel.VinMin = double.Parse(radTextBox_AI_VinMin.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_ViRipple.Text))
            {
                designInputChannel.VinRipple = null;
            }
            else
            {
                //vin ripple entered in mV
                designInputChannel.VinRipple = double.Parse(radTextBox_AI_ViRipple.Text, System.Globalization.CultureInfo.InvariantCulture) / 1000;
            }

            if (string.IsNullOrEmpty(radTextBox_AI_VoRipple.Text))
            {
                designInputChannel.VoRipple = null;
            }
            else
            {
                //vout ripple entereed in mV
                designInputChannel.VoRipple = double.Parse(radTextBox_AI_VoRipple.Text, System.Globalization.CultureInfo.InvariantCulture) / 1000;
            }

            if (string.IsNullOrEmpty(radTextBox_AI_Vout.Text))
            {
                designInputChannel.Vout = null;
            }
            else
            {
                designInputChannel.Vout = double.Parse(radTextBox_AI_Vout.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(radTextBox_AI_WorstCaseTransientStep.Text))
            {
                designInputChannel.WorstCaseTransientStep = null;
            }
            else
            {
                designInputChannel.WorstCaseTransientStep = int.Parse(radTextBox_AI_WorstCaseTransientStep.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            // The single filled channel is stored in slot 0.
            designInput.SetChannel(0, designInputChannel);

            // As on the simple tab, the engine may change folderId, and the updated value is
            // passed to CloseAndUpdate.
            int folderId = Program.MainWindow.UserProfile.SelectedFolderID;
            DesignOutput dr =
                designEngine.CreateNewDesign(radTextBox_AI_DesignName.Text, ControllerGUID, ref folderId,
                            new Guid(Program.MainWindow.UserProfile.GetUser), ref designInput, ref dp);

            if (dr.DesignId != -1)
            {
                CloseAndUpdate(dr.DesignId, radTextBox_AI_DesignName.Text, folderId);
            }
            else
            {
                showErrors(dr.AllMessagesWithPrimaryOnTop);
            }

        }

        /// <summary>
        /// Unlike the simple tab, every advanced criterion is passed to the filter builder,
        /// including the application type as the combo box's display text rather than its index.
        /// </summary>
        private void radButton_AI_FindDevices_Click(object sender, EventArgs e)
        {
            if (!validateAdvancedInputEntries())
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            radGridView_AI.DataBindings.Clear();
            radGridView_AI.MasterGridViewTemplate.FilterExpressions.Clear();

            string raw_filter =
                ModifyDesignInputFilterExpressionString("1", radTextBox_AI_Vout.Text, radTextBox_AI_VinMin.Text, radTextBox_AI_VinMax.Text,
                                                        radTextBox_AI_IoutMax.Text, radTextBox_AI_IoutMin.Text, radTextBox_AI_VoRipple.Text,
                                                        radTextBox_AI_ViRipple.Text, radComboBox_AI_ApplicationType.Text, 
                                                        radCheckBox_AI_SynchronousSwitchingOnly.IsChecked, radTextBox_AI_FrequencySwitching.Text, 
                                                        radCheckBox_AI_InternalSoftStartOnly.IsChecked, radTextBox_AI_SoftStartTime.Text, 
                                                        radCheckBox_AI_InternalUVLOonly.IsChecked, 
                                                        radTextBox_AI_GainMargin.Text, radTextBox_AI_PhaseMargin.Text, radTextBox_AI_HeightMax.Text, "2");

            // The matching rows are built into a typed controller table the same way as on the
            // simple tab.
            ControllerDataSet.ControllerViewDataTable t = (ControllerDataSet.ControllerViewDataTable)Utilities.BuildTableFromRows(DataSetGateway.GetControllerData().Select(raw_filter), BuildTableType.FORTRANSFERTODESIGN);
            radGridView_AI.DataSource = t;

            CheckForEmptyGrid(radGridView_AI, radLabel_AI_NoData);
            // Sets IsDirty, which EntryChanged_SI checks, so edits on the simple tab stop clearing
            // its grid until the next simple search resets the flag.
            IsDirty = true;
            Cursor = Cursors.Default;
        }
    }
}
