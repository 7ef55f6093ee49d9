/*
 * Part of the new-design wizard form: it checks the part-number page inputs, composes a design
 * name, narrows a device grid with per-column filter expressions built from the user's
 * requirements, and closes the wizard by handing the new design to the main window. The chosen
 * device is held in ControllerGUID, PartNumber and DesignName; validation reads ControllerGUID,
 * and both grid-clearing methods reset those three and set IsDirty. ApplyFiltersToGrid is static
 * and works only on the grid passed in, so the same requirement logic can serve any grid with
 * matching column names. The search button finds a row by its second cell and then reuses the
 * grid's cell-click handler to load it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.Desktop.Properties;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using Telerik.WinControls;
using System.Globalization;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    public partial class NewDesign : Form
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is non-null
        /// and disposal is explicit.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Public Properties
        /// <summary>
        /// Null means no device is chosen; validatePartNumberEntries rejects the page in that case,
        /// and both clear methods set it back to null.
        /// </summary>
        public Guid? ControllerGUID { get; set; }
        public string PartNumber { get; set; }
        public string DesignName { get; set; }
        public decimal VinMin { get; set; }
        public decimal VinMax { get; set; }
        public decimal VoutMax { get; set; }
        public decimal VoutMin { get; set; }
        public decimal IoutMax { get; set; }
        public decimal IoutMin { get; set; }
        /// <summary>
        /// Set to true by ClearGrid_SI and ClearGrid_AI whenever the device selection is discarded.
        /// </summary>
        public bool IsDirty { get; set; }
        public decimal NumberOfOutputs { get; set; }
        #endregion

        /// <summary>
        /// Returns false at once, after a message box, when no device is chosen or no grid row is
        /// selected; only then are the numeric fields checked.
        /// </summary>
        private bool validatePartNumberEntries()
        {
            // Each check below only lowers this flag and never returns early, so isInputValid is
            // called for every field even after an earlier one fails.
            bool retVal = true;

            if (!this.ControllerGUID.HasValue || this.radGridView_PN_ChooseDevice.SelectedRows.Count <= 0)
            {
                MessageBox.Show("You must select a Device to use for the design.", "Input Required",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return retVal = false;
            }
            // The second output's current and voltage fields are checked only while the
            // second-output panel is visible; when it is hidden they cannot fail the page.
            if (panel_PN_Output2b.Visible == true)
            {
                if (!isInputValid(radTextBox_PN_IoutMax2, radLabel_PN_IoutMax2, true, true, false, true, "Iout2"))
                { retVal = false; }

                if (!isInputValid(radTextBox_PN_Vout2, radLabel_PN_Vout2, true, true, false, true, "Vout"))
                { retVal = false; }
            }

            if (!isInputValid(radTextBox_PN_IoutMax, radLabel_PN_IoutMax, true, true, false, true, "Iout"))
            { retVal = false; }

            if (!isInputValid(radTextBox_PN_Vout, radLabel_PN_Vout, true, true, false, true, "Vout"))
            { retVal = false; }

            if (!isInputValid(radTextBox_PN_VinMax, radLabel_PN_VinMax, true, true, false, true, "Vin"))
            { retVal = false; }

            if (!isInputValid(radTextBox_PN_VinMin, radLabel_PN_VinMin, true, true, false, true, "Vin"))
            { retVal = false; }

            return retVal;
        }

        /// <summary>
        /// Joins the four strings exactly as given, with no parsing or rounding; for example ("P1",
        /// "12", "3.3", "2") gives "P1 12V to 3.3V @ 2A". A null argument adds nothing but its
        /// fixed text.
        /// </summary>
        private static string createDesignNameFromInputs(string partNumber, string vInMax, string vOut, string iOutMax)
        {

            StringBuilder retVal = new StringBuilder();

            retVal.Append(partNumber + " ");
            retVal.Append(vInMax + "V to ");
            retVal.Append(vOut + "V @ ");
            retVal.Append(iOutMax + "A");

            return retVal.ToString();

        }

        /// <summary>
        /// All text inputs are optional: a value that does not parse as a decimal becomes "" and
        /// its filter is skipped, and boolean inputs add a filter only when true, so false means no
        /// constraint rather than "must be false". Most numeric inputs become a range test, keeping
        /// rows whose Max column is at least the value and whose Min column is at most it.
        /// </summary>
        private static void ApplyFiltersToGrid(RadGridView currentGrid, int NumberOfOutputs, string Vout, string VinMin, string VinMax,
            string IoutMax, string IoutMin, string VoRipple, string VinRipple, string ApplicationTypeName, bool SynchronousSwitchingOnly,
            string FrequencySwitching, bool InternalSoftStart, string SoftStartTime, bool InternalUVLO, string GainMargin,
            string PhaseMargin, string PackageHeight)
        {
            //get rid of all our old filters
            currentGrid.MasterGridViewTemplate.FilterExpressions.Clear();

            //number of outputs
            if (NumberOfOutputs > 0)
            {
                // Exact match on the output count; a count of zero or less adds no filter.
                FilterExpression filterExpression_NumberOfOutputs = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.EQUALTO, GridFilterCellElement.ParameterName);
                filterExpression_NumberOfOutputs.Parameters.Add(GridFilterCellElement.ParameterName, NumberOfOutputs);
                currentGrid.Columns["NumberOfOutputs"].Filter = filterExpression_NumberOfOutputs;
            }

            // Shared parse result reused by every block below, so each TryParse must come right
            // before the block that reads it; the topology block overwrites it with a fixed
            // number.
            decimal decSomething;

            //Vout
            //it could be that we're relying on our min max, 
            //in other words min and max will be greater than 0
            Vout = decimal.TryParse(Vout, out decSomething) ? Vout : "";
            // For example, Vout 5 keeps rows with VoutMax ≥ 5 and VoutMin ≤ 5, i.e. devices whose
            // output range contains 5.
            if (!string.IsNullOrEmpty(Vout))
            {
                FilterExpression filterVout_1 = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterVout_1.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["VoutMax"].Filter = filterVout_1;

                FilterExpression filterVout_2 = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterVout_2.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["VoutMin"].Filter = filterVout_2;
            }

            //VinMin
            //This really should be our min value, but with the current device 
            //configuration it's not really a problem
            VinMin = decimal.TryParse(VinMin, out decSomething) ? VinMin : "";
            // Keeps rows whose VinMin column is at most the entered minimum input voltage.
            if (!string.IsNullOrEmpty(VinMin))
            {
                FilterExpression filterVinMin = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterVinMin.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["VinMin"].Filter = filterVinMin;
            }

            //VinMax
            VinMax = decimal.TryParse(VinMax, out decSomething) ? VinMax : "";
            // Keeps rows whose VinMax column is at least the entered maximum, so together with the
            // VinMin test the device's input range must cover the entered one.
            if (!string.IsNullOrEmpty(VinMax))
            {
                FilterExpression filterVinMax = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterVinMax.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["VinMax"].Filter = filterVinMax;
            }

            //Iout Max
            //this should be our max value, but with the current device configuration 
            //it's not really a problem
            IoutMax = decimal.TryParse(IoutMax, out decSomething) ? IoutMax : "";
            // Keeps rows whose IoutMax column is at least the entered current.
            if (!string.IsNullOrEmpty(IoutMax))
            {
                FilterExpression filterIoutMax = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterIoutMax.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["IoutMax"].Filter = filterIoutMax;
            }

            //Iout Min
            //This really should be our min value, but with the current device 
            //configuration it's not really a problem
            IoutMin = decimal.TryParse(IoutMin, out decSomething) ? IoutMin : "";
            // Keeps rows whose IoutMin column is at most the entered minimum current.
            if (!string.IsNullOrEmpty(IoutMin))
            {
                FilterExpression filterIoutMin = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterIoutMin.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["IoutMin"].Filter = filterIoutMin;
            }
            
            //Topology preselection
            if (Vout != "" && VinMin != "" && VinMax != "")
            {
                // Needs all three of Vout, VinMin and VinMax to have parsed, since the earlier
                // blocks set each to "" on failure.
                GridKnownFunction currentFunction;

                // For example, Vout 3.3 with VinMin 5 excludes TopologyID 2; Vout 24 with VinMax
                // 12 excludes 1; Vout 9 with Vin 5 to 12 keeps only TopologyID 3. Only one branch
                // applies.
                if (Convert.ToDecimal(Vout) < Convert.ToDecimal(VinMin))
                {
                    currentFunction = GridKnownFunction.NOTEQUALTO;
                    decSomething = 2;
                }
                else if (Convert.ToDecimal(Vout) > Convert.ToDecimal(VinMax))
                {
                    currentFunction = GridKnownFunction.NOTEQUALTO;
                    decSomething = 1;
                }
                else
                {
                    currentFunction = GridKnownFunction.EQUALTO;
                    decSomething = 3;
                }

                // The topology number set in the branch above is passed as the parameter,
                // replacing the last parsed value in decSomething.
                FilterExpression filter_topologyId = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    currentFunction, GridFilterCellElement.ParameterName);
                filter_topologyId.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["TopologyID"].Filter = filter_topologyId;
            }

            //Vo Ripple
            VoRipple = decimal.TryParse(VoRipple, out decSomething) ? VoRipple : "";
            if (!string.IsNullOrEmpty(VoRipple))
            {
                // The entered ripple is divided by 1000 before comparing, so 50 is tested against
                // the columns as 0.05.
                decimal voRip = decimal.Parse(VoRipple, CultureInfo.InvariantCulture) / 1000;
                FilterExpression filterVoRipplemax = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterVoRipplemax.Parameters.Add(GridFilterCellElement.ParameterName, voRip);
                currentGrid.Columns["MaxOutRippleVoltage"].Filter = filterVoRipplemax;

                FilterExpression filterVoRippleMin = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterVoRippleMin.Parameters.Add(GridFilterCellElement.ParameterName, voRip);
                currentGrid.Columns["MinOutRippleVoltage"].Filter = filterVoRippleMin;
            }

            //Vi Ripple
            VinRipple = decimal.TryParse(VinRipple, out decSomething) ? VinRipple : "";
            if (!string.IsNullOrEmpty(VinRipple))
            {
                // Same division by 1000 as the output ripple; 20 is compared as 0.02.
                decimal viRip = decimal.Parse(VinRipple, CultureInfo.InvariantCulture) / 1000;
                FilterExpression filterViRipplemax = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterViRipplemax.Parameters.Add(GridFilterCellElement.ParameterName, viRip);
                currentGrid.Columns["MaxInRippleVoltage"].Filter = filterViRipplemax;

                FilterExpression filterViRippleMin = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterViRippleMin.Parameters.Add(GridFilterCellElement.ParameterName, viRip);
                currentGrid.Columns["MinInRippleVoltage"].Filter = filterViRippleMin;
            }

            //Application type
            if (!string.IsNullOrEmpty(ApplicationTypeName))
            {
                // String equality on the application type name; an empty or null name adds no
                // filter.
                FilterExpression filterApplicationType = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.EQUALTO, GridFilterCellElement.ParameterName);
                filterApplicationType.Parameters.Add(GridFilterCellElement.ParameterName, ApplicationTypeName);
                currentGrid.Columns["ControllerApplicationTypeName"].Filter = filterApplicationType;
            }

            //synchronous switching
            if (SynchronousSwitchingOnly)
            {
                FilterExpression filterSynchronousSwitchingOnly = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.EQUALTO, GridFilterCellElement.ParameterName);
                filterSynchronousSwitchingOnly.Parameters.Add(GridFilterCellElement.ParameterName, SynchronousSwitchingOnly);
                currentGrid.Columns["SupportSynchronous"].Filter = filterSynchronousSwitchingOnly;
            }

            //frequency switching
            FrequencySwitching = decimal.TryParse(FrequencySwitching, out decSomething) ? FrequencySwitching : "";
            if (!string.IsNullOrEmpty(FrequencySwitching))
            {
                // The entered frequency is multiplied by 1000 before comparing, so 500 is tested
                // as 500000 against the min and max columns.
                decimal switchingFreq = decimal.Parse(FrequencySwitching, CultureInfo.InvariantCulture) * 1000;
                FilterExpression filterSwitchingFreqmax = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterSwitchingFreqmax.Parameters.Add(GridFilterCellElement.ParameterName, switchingFreq);
                currentGrid.Columns["MaxSwitchingFreq"].Filter = filterSwitchingFreqmax;

                FilterExpression filterSwitchingFreqMin = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterSwitchingFreqMin.Parameters.Add(GridFilterCellElement.ParameterName, switchingFreq);
                currentGrid.Columns["MinSwitchingFreq"].Filter = filterSwitchingFreqMin;
            }

            //Internal soft start
            if (InternalSoftStart)
            {
                FilterExpression filterinternalSoftStart = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.EQUALTO, GridFilterCellElement.ParameterName);
                filterinternalSoftStart.Parameters.Add(GridFilterCellElement.ParameterName, InternalSoftStart);
                currentGrid.Columns["SupportInternalSoftStart"].Filter = filterinternalSoftStart;
            }

			//Internal/External soft start time
            SoftStartTime = decimal.TryParse(SoftStartTime, out decSomething) ? SoftStartTime : "";
            if (!string.IsNullOrEmpty(SoftStartTime))
            {
                // The same soft-start time is range-tested against both the internal and the
                // external time columns.
                FilterExpression filtersoftStartTimeMax_1 = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filtersoftStartTimeMax_1.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["InternalSoftStartTimeMax"].Filter = filtersoftStartTimeMax_1;

                FilterExpression filtersoftStartTimeMin_1 = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filtersoftStartTimeMin_1.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["InternalSoftStartTimeMin"].Filter = filtersoftStartTimeMin_1;

                // The two external-column expressions use BINARY_OR, while every other expression
                // in this method uses BINARY_AND.
                FilterExpression filtersoftStartTimeMax_2 = new FilterExpression(FilterExpression.BinaryOperation.BINARY_OR,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filtersoftStartTimeMax_2.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["ExternalSoftStartTimeMax"].Filter = filtersoftStartTimeMax_2;

                FilterExpression filtersoftStartTimeMin_2 = new FilterExpression(FilterExpression.BinaryOperation.BINARY_OR,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filtersoftStartTimeMin_2.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["ExternalSoftStartTimeMin"].Filter = filtersoftStartTimeMin_2;
            }

            //internal UVLO
            if (InternalUVLO)
            {
                FilterExpression filterInternalUVLO = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.EQUALTO, GridFilterCellElement.ParameterName);
                filterInternalUVLO.Parameters.Add(GridFilterCellElement.ParameterName, InternalUVLO);
                currentGrid.Columns["SupportInternalUVLO"].Filter = filterInternalUVLO;
            }

            //gain margin
            GainMargin = decimal.TryParse(GainMargin, out decSomething) ? GainMargin : "";
            if (!string.IsNullOrEmpty(GainMargin))
            {
                FilterExpression filtergainMarginmax = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filtergainMarginmax.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["MaxGainMargin"].Filter = filtergainMarginmax;

                FilterExpression filtergainMarginMin = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filtergainMarginMin.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["MinGainMargin"].Filter = filtergainMarginMin;
            }

            //phase margin
            PhaseMargin = decimal.TryParse(PhaseMargin, out decSomething) ? PhaseMargin : "";
            if (!string.IsNullOrEmpty(PhaseMargin))
            {
                FilterExpression filterphaseMarginmax = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterphaseMarginmax.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["MaxPhaseMargin"].Filter = filterphaseMarginmax;

                FilterExpression filterphaseMarginMin = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.LESSTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterphaseMarginMin.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["MinPhaseMargin"].Filter = filterphaseMarginMin;
            }

            //package height
            PackageHeight = decimal.TryParse(PackageHeight, out decSomething) ? PackageHeight : "";
            if (!string.IsNullOrEmpty(PackageHeight))
            {
                // One-sided test: keeps rows whose PackageHeight is at least the entered value,
                // with no upper limit.
                FilterExpression filterPackageHeightRange = new FilterExpression(FilterExpression.BinaryOperation.BINARY_AND,
                    GridKnownFunction.GREATERTHANOREQUALTO, GridFilterCellElement.ParameterName);
                filterPackageHeightRange.Parameters.Add(GridFilterCellElement.ParameterName, decSomething);
                currentGrid.Columns["PackageHeight"].Filter = filterPackageHeightRange;
            }
        }

        /// <summary>
        /// Reads the master template's row count, so whatever rows that count reflects after
        /// filtering decide the message; with zero rows the label shows the resource text,
        /// otherwise it is emptied and hidden.
        /// </summary>
        private void CheckForEmptyGrid(RadGridView currentGrid, RadLabel msgLabel)
        {

            if (currentGrid.MasterGridViewTemplate.RowCount == 0)
            {
                msgLabel.Text = Resources.NO_DATA_IN_GRID;
                msgLabel.Visible = true;
            }
            else
            {
                msgLabel.Text = string.Empty;
                msgLabel.Visible = false;
            }
        }

        /// <summary>
        /// Unlike ClearGrid_AI, this drops the grid's data source and leaves its filters untouched;
        /// the chosen device, part number and design name are forgotten as well.
        /// </summary>
        private void ClearGrid_SI(RadGridView currentGrid)
        {
            this.IsDirty = true;
            currentGrid.DataSource = null;
            this.ControllerGUID = null;
            this.PartNumber = String.Empty;
            this.DesignName = String.Empty;
        }

        /// <summary>
        /// Keeps the grid's data and only resets the filters to three outputs and the
        /// Simple application type. It also forgets the chosen device and names and clears
        /// the current row.
        /// </summary>
        private void ClearGrid_AI(RadGridView currentGrid)
        {
            this.IsDirty = true;
            this.ControllerGUID = null;
            this.PartNumber = String.Empty;
            this.DesignName = String.Empty;
            // Every optional text argument is "" and every boolean is false, so only the
            // output-count and application-type filters are applied.
            ApplyFiltersToGrid(currentGrid, ApplicationInputGridQuery.NumberOfOutputs, "", "", "", "", "", "", "", ControllerApplicationTypes.Simple.ToString(),
                             false, "", false, "", false, "", "", "");
            currentGrid.CurrentRow = null;
        }

        /// <summary>
        /// Switches the main window to the design list and its Schematic tab, then stores the new
        /// design's name and ID both as the newly created design and as the selected one before
        /// closing the wizard. The cast of Sections[0].Right throws if that section's right pane is
        /// not a DesignListRight.
        /// </summary>
        private void CloseAndUpdate(int DesignID, string DesignName, int SelectedFolderID)
        {

            Program.MainWindow.SetActiveGroupBar(MainWnd.SectionID.DesignList);
            ((DesignListRight)Program.MainWindow.Sections[0].Right).SetActiveTab(DesignListRightTabs.Schematic);
            Program.MainWindow.UserProfile.NewlyCreatedDesignName = DesignName;
            Program.MainWindow.UserProfile.NewlyCreatedDesignID = DesignID;

            Program.MainWindow.UserProfile.DesignName = DesignName;
            Program.MainWindow.UserProfile.DesignIDSelected = DesignID;

            Close();
        }

        #region Event handlers

        #region Extra protected methods
        /// <summary>
        /// Standard form disposal: designer components are released only on explicit disposal, and
        /// the base form is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // Extra protected methods

        #region clickers and filter
        /// <summary>
        /// Searches rows in order for the first whose second cell's text equals the typed text
        /// exactly, case included, and selects only that row. Selected rows are cleared first, so a
        /// search with no match leaves nothing selected and loads nothing.
        /// </summary>
        private void radButton_PN_TM_Click(object sender, EventArgs e)
        {
            string userEnteredText = this.radTextBox_PN_TM.Text;

            GridViewRowInfo foundRow = null;
            int foundRowIndex = 0;

            // Counts rows passed over, so on a match it equals that row's position in the Rows
            // enumeration.
            int count = 0;
            this.radGridView_PN_ChooseDevice.SelectedRows.Clear();
            ///highlight our found result
            foreach (GridViewRowInfo row in radGridView_PN_ChooseDevice.Rows)
            {
                GridViewCellInfo gvMatchField = row.Cells[1];
                if (gvMatchField.Value.ToString() == userEnteredText)
                {
                    this.radGridView_PN_ChooseDevice.SelectedRows.Add(row);
                    foundRow = row;
                    foundRowIndex = count;
                    break;
                }
                count++;
            }

            ///load the device
            if (foundRow != null)
            {
                // Builds cell event arguments from 0 and the matched row's position and calls the
                // cell-click handler directly with a null sender, so loading the device goes
                // through the same path as a mouse click.
                Telerik.WinControls.UI.GridViewCellEventArgs e1 = new GridViewCellEventArgs(0, foundRowIndex);
                this.radGridView_PN_ChooseDevice_CellClick(null, e1);
            }
        }
        /// <summary>
        /// Both radio-button handlers call setCorrectModeOfOperation, so changing either button
        /// re-evaluates the mode.
        /// </summary>
        private void radRadioButton_PN_DualOutPut_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            setCorrectModeOfOperation();
        }

        private void radRadioButton_PN_DualPhase_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            setCorrectModeOfOperation();
        }
        #endregion // clickers and filter

        #endregion Event handlers
    }
}
