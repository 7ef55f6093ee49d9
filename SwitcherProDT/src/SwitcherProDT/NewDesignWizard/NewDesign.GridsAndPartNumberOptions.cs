/*
 * Narrows a Telerik RadGridView of controller parts by turning the wizard's text and checkbox
 * inputs into per-column filter expressions. It also reports when the filtered grid has no rows,
 * resets the grid and the form's selection fields, and hands a finished design back to the main
 * window before closing. ApplyFiltersToGrid sets a column filter only when a text input parses as
 * a decimal or a flag is true, so blank or unparsable inputs leave their columns unfiltered.
 * ClearGrid_SI and ClearGrid_AI both set IsDirty and clear ControllerGUID, PartNumber and
 * DesignName. The part-number search selects the first row whose second cell matches the typed
 * text and then runs the cell-click handler for that row.
 */
namespace SwitcherProDT.NewDesignWizard
{
    using System;
    using System.Windows.Forms;
    using SwitcherPro.BusinessLayer;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI;
    using Properties;

    public partial class NewDesign : Form
    {
        /// <summary>
        /// Each text input is overwritten with "" when decimal.TryParse fails, so the IsNullOrEmpty
        /// checks below also act as parse checks. Most range inputs add two filters: the part's Max
        /// column must be &gt;= the value and its Min column &lt;= the value, so a row passes only
        /// when the value lies inside the part's range. For example, Vout "3.3" keeps rows with
        /// VoutMax &gt;= 3.3 and VoutMin &lt;= 3.3.
        /// </summary>
        private static void ApplyFiltersToGrid(RadGridView currentGrid, int NumberOfOutputs, string Vout, string VinMin, string VinMax, string IoutMax, string IoutMin, string VoRipple, string VinRipple, string ApplicationTypeName, bool SynchronousSwitchingOnly, string FrequencySwitching, bool InternalSoftStart, string SoftStartTime, bool InternalUVLO,  string GainMargin, string PhaseMargin, string PackageHeight)
        {
            // Empties the template's filter expression collection before any column filter below
            // is assigned for this call.
            currentGrid.MasterGridViewTemplate.FilterExpressions.Clear();

            // Zero or a negative count adds no NumberOfOutputs filter; ClearGrid_AI passes 3.
            if (NumberOfOutputs > 0)
            {
                FilterExpression filter = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.EqualTo, GridFilterCellElement.ParameterName);
                filter.Parameters.Add(GridFilterCellElement.ParameterName, NumberOfOutputs);
                currentGrid.Columns["NumberOfOutputs"].Filter = filter;
            }

            decimal voutDecimal;

            // voutDecimal holds the parsed Vout here but is reused later as scratch for the
            // TopologyID value and several other inputs. That reuse is why the Vout comparison
            // further down converts the Vout string again.
            Vout = decimal.TryParse(Vout, out voutDecimal) ? Vout : "";
            if (!string.IsNullOrEmpty(Vout))
            {
                FilterExpression filterVoutMax = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterVoutMax.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["VoutMax"].Filter = filterVoutMax;

                FilterExpression filterVoutMin = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterVoutMin.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["VoutMin"].Filter = filterVoutMin;
            }

            decimal vinDecimal;

            // vinDecimal is reused for VinMax. Each filter is given the decimal value when its
            // parameter is added, and because decimal is a value type it is boxed as a copy. The
            // second TryParse therefore does not change the VinMin filter.
            VinMin = decimal.TryParse(VinMin, out vinDecimal) ? VinMin : "";
            if (!string.IsNullOrEmpty(VinMin))
            {
                // The part's VinMin must be at or below the requested minimum, and its VinMax at
                // or above the requested maximum. The part's input range must therefore cover the
                // requested one: for VinMin "4.5" and VinMax "14", rows need VinMin <= 4.5 and
                // VinMax >= 14.
                FilterExpression filterVinMin = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterVinMin.Parameters.Add(GridFilterCellElement.ParameterName, vinDecimal);
                currentGrid.Columns["VinMin"].Filter = filterVinMin;
            }

            VinMax = decimal.TryParse(VinMax, out vinDecimal) ? VinMax : "";
            if (!string.IsNullOrEmpty(VinMax))
            {
                FilterExpression filterVinMax = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterVinMax.Parameters.Add(GridFilterCellElement.ParameterName, vinDecimal);
                currentGrid.Columns["VinMax"].Filter = filterVinMax;
            }

            decimal ioutDecimal;

            IoutMax = decimal.TryParse(IoutMax, out ioutDecimal) ? IoutMax : "";
            if (!string.IsNullOrEmpty(IoutMax))
            {
                // As with Vin, the part's current range must cover the request: IoutMax column >=
                // requested maximum, IoutMin column <= requested minimum.
                FilterExpression filterIoutMax = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterIoutMax.Parameters.Add(GridFilterCellElement.ParameterName, ioutDecimal);
                currentGrid.Columns["IoutMax"].Filter = filterIoutMax;
            }

            IoutMin = decimal.TryParse(IoutMin, out ioutDecimal) ? IoutMin : "";
            if (!string.IsNullOrEmpty(IoutMin))
            {
                FilterExpression filterIoutMin = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterIoutMin.Parameters.Add(GridFilterCellElement.ParameterName, ioutDecimal);
                currentGrid.Columns["IoutMin"].Filter = filterIoutMin;
            }

            // Runs only when all three voltages parsed, because each string is blanked above when
            // its parse fails. It places Vout relative to the input range to pick one TopologyID
            // filter.
            if (Vout != "" && VinMin != "" && VinMax != "")
            {
                GridKnownFunction operation_TopologyID_Vin;
                // Convert.ToDecimal and decimal.TryParse both read these strings with the current
                // culture, so this conversion accepts the text that already parsed above. For
                // example, Vout 3.3 with VinMin 5 takes this branch, and rows with TopologyID 2
                // are excluded.
                if (System.Convert.ToDecimal(Vout) < System.Convert.ToDecimal(VinMin))
                {
                    operation_TopologyID_Vin = GridKnownFunction.NotEqualTo;
                    voutDecimal = 2;
                }
                else if (System.Convert.ToDecimal(Vout) > System.Convert.ToDecimal(VinMax))
                {
                    // Vout above VinMax excludes TopologyID 1. For example, Vout 24 with VinMax 12
                    // takes this branch.
                    operation_TopologyID_Vin = GridKnownFunction.NotEqualTo;
                    voutDecimal = 1;
                }
                else
                {
                    // Vout inside the range (VinMin <= Vout <= VinMax) keeps only TopologyID 3.
                    // The boundaries count as inside, because the two comparisons above are
                    // strict.
                    operation_TopologyID_Vin = GridKnownFunction.EqualTo;
                    voutDecimal = 3;
                }

                FilterExpression filter_TopologyID_Vin = new FilterExpression(FilterExpression.BinaryOperation.AND,
                    operation_TopologyID_Vin, GridFilterCellElement.ParameterName);
                filter_TopologyID_Vin.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["TopologyID"].Filter = filter_TopologyID_Vin;
            }

            // The entered ripple is divided by 1000 before comparison, so "50" is compared as 0.05
            // against MaxOutRippleVoltage (>=) and MinOutRippleVoltage (<=).
            VoRipple = decimal.TryParse(VoRipple, out voutDecimal) ? VoRipple : "";
            if (!string.IsNullOrEmpty(VoRipple))
            {
                decimal finalVoutRipplePercentage = voutDecimal / 1000;
                FilterExpression filterMaxOutRippleVoltage = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterMaxOutRippleVoltage.Parameters.Add(GridFilterCellElement.ParameterName, finalVoutRipplePercentage);
                currentGrid.Columns["MaxOutRippleVoltage"].Filter = filterMaxOutRippleVoltage;

                FilterExpression filterMinOutRippleVoltage = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterMinOutRippleVoltage.Parameters.Add(GridFilterCellElement.ParameterName, finalVoutRipplePercentage);
                currentGrid.Columns["MinOutRippleVoltage"].Filter = filterMinOutRippleVoltage;
            }

            // Same scaling as output ripple: "20" becomes 0.02 for the input-ripple Max and Min
            // columns.
            VinRipple = decimal.TryParse(VinRipple, out vinDecimal) ? VinRipple : "";
            if (!string.IsNullOrEmpty(VinRipple))
            {
                decimal finalVinRipplePercentage = vinDecimal / 1000;
                FilterExpression filterMaxInRippleVoltage = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterMaxInRippleVoltage.Parameters.Add(GridFilterCellElement.ParameterName, finalVinRipplePercentage);
                currentGrid.Columns["MaxInRippleVoltage"].Filter = filterMaxInRippleVoltage;

                FilterExpression filterMinInRippleVoltage = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterMinInRippleVoltage.Parameters.Add(GridFilterCellElement.ParameterName, finalVinRipplePercentage);
                currentGrid.Columns["MinInRippleVoltage"].Filter = filterMinInRippleVoltage;
            }

            // Matches ControllerApplicationTypeName exactly. A null or empty name adds no filter.
            if (!string.IsNullOrEmpty(ApplicationTypeName))
            {
                FilterExpression filterApplicationType = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.EqualTo, GridFilterCellElement.ParameterName);
                filterApplicationType.Parameters.Add(GridFilterCellElement.ParameterName, ApplicationTypeName);
                currentGrid.Columns["ControllerApplicationTypeName"].Filter = filterApplicationType;
            }

            // A false flag adds no filter rather than requiring false, so unchecked options leave
            // rows of both kinds visible.
            if (SynchronousSwitchingOnly)
            {
                FilterExpression filterSynchronousSwitchingOnly = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.EqualTo, GridFilterCellElement.ParameterName);
                filterSynchronousSwitchingOnly.Parameters.Add(GridFilterCellElement.ParameterName, SynchronousSwitchingOnly);
                currentGrid.Columns["SupportSynchronous"].Filter = filterSynchronousSwitchingOnly;
            }

            // The entered frequency is multiplied by 1000 before comparison, so "500" is compared
            // as 500000 against MaxSwitchingFreq and MinSwitchingFreq.
            FrequencySwitching = decimal.TryParse(FrequencySwitching, out voutDecimal) ? FrequencySwitching : "";
            if (!string.IsNullOrEmpty(FrequencySwitching))
            {
                decimal convertedFrequencySwitching = voutDecimal * 1000;
                FilterExpression filterMaxSwitching = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterMaxSwitching.Parameters.Add(GridFilterCellElement.ParameterName, convertedFrequencySwitching);
                currentGrid.Columns["MaxSwitchingFreq"].Filter = filterMaxSwitching;

                FilterExpression filterMinSwitching = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterMinSwitching.Parameters.Add(GridFilterCellElement.ParameterName, convertedFrequencySwitching);
                currentGrid.Columns["MinSwitchingFreq"].Filter = filterMinSwitching;
            }

            if (InternalSoftStart)
            {
                FilterExpression filterInternalSoftStart = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.EqualTo, GridFilterCellElement.ParameterName);
                filterInternalSoftStart.Parameters.Add(GridFilterCellElement.ParameterName, InternalSoftStart);
                currentGrid.Columns["SupportInternalSoftStart"].Filter = filterInternalSoftStart;
            }

            // A soft-start time filters four columns: the internal Max/Min pair and the external
            // Max/Min pair.
            SoftStartTime = decimal.TryParse(SoftStartTime, out voutDecimal) ? SoftStartTime : "";
            if (!string.IsNullOrEmpty(SoftStartTime))
            {
                FilterExpression filterInternalSoftStartTimeMax = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterInternalSoftStartTimeMax.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["InternalSoftStartTimeMax"].Filter = filterInternalSoftStartTimeMax;

                FilterExpression filterInternalSoftStartTimeMin = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterInternalSoftStartTimeMin.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["InternalSoftStartTimeMin"].Filter = filterInternalSoftStartTimeMin;

                // The two external soft-start filters are built with BinaryOperation.OR. Every
                // other filter in this method uses AND.
                FilterExpression filterExternalSoftStartTimeMax = new FilterExpression(FilterExpression.BinaryOperation.OR, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterExternalSoftStartTimeMax.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["ExternalSoftStartTimeMax"].Filter = filterExternalSoftStartTimeMax;

                FilterExpression filterExternalSoftStartTimeMin = new FilterExpression(FilterExpression.BinaryOperation.OR, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterExternalSoftStartTimeMin.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["ExternalSoftStartTimeMin"].Filter = filterExternalSoftStartTimeMin;
            }

            // Like the other flags, UVLO adds an EqualTo-true filter only when checked.
            if (InternalUVLO)
            {
                FilterExpression filterInternalUVLO = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.EqualTo, GridFilterCellElement.ParameterName);
                filterInternalUVLO.Parameters.Add(GridFilterCellElement.ParameterName, true);
                currentGrid.Columns["SupportInternalUVLO"].Filter = filterInternalUVLO;
            }

            // Gain and phase margin use the same in-range pattern: the Max column >= the value and
            // the Min column <= the value.
            GainMargin = decimal.TryParse(GainMargin, out voutDecimal) ? GainMargin : "";
            if (!string.IsNullOrEmpty(GainMargin))
            {
                FilterExpression filterGainMarginMax = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterGainMarginMax.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["MaxGainMargin"].Filter = filterGainMarginMax;

                FilterExpression filterGainMarginMin = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterGainMarginMin.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["MinGainMargin"].Filter = filterGainMarginMin;
            }

            PhaseMargin = decimal.TryParse(PhaseMargin, out voutDecimal) ? PhaseMargin : "";
            if (!string.IsNullOrEmpty(PhaseMargin))
            {
                FilterExpression filterPhaseMarginMax = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterPhaseMarginMax.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["MaxPhaseMargin"].Filter = filterPhaseMarginMax;

                FilterExpression filterPhaseMarginMin = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.LessThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterPhaseMarginMin.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["MinPhaseMargin"].Filter = filterPhaseMarginMin;
            }

            // Package height sets a single filter, keeping rows whose PackageHeight is >= the
            // entered value.
            PackageHeight = decimal.TryParse(PackageHeight, out voutDecimal) ? PackageHeight : "";
            if (!string.IsNullOrEmpty(PackageHeight))
            {
                FilterExpression filterPackageHeight = new FilterExpression(FilterExpression.BinaryOperation.AND, GridKnownFunction.GreaterThanOrEqualTo, GridFilterCellElement.ParameterName);
                filterPackageHeight.Parameters.Add(GridFilterCellElement.ParameterName, voutDecimal);
                currentGrid.Columns["PackageHeight"].Filter = filterPackageHeight;
            }
        }

        /// <summary>
        /// Reads RowCount from the master template. Zero rows shows the NO_DATA_IN_GRID resource
        /// text; otherwise the label is emptied and hidden.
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
        /// Unlike ClearGrid_AI, this detaches the grid's DataSource, so the grid has no rows at all
        /// afterwards.
        /// </summary>
        private void ClearGrid_SI(RadGridView currentGrid)
        {
            IsDirty = true;
            currentGrid.DataSource = null;
            ControllerGUID = null;

            PartNumber = string.Empty;

            DesignName = string.Empty;
        }

        /// <summary>
        /// Keeps the grid's data but resets its filters to defaults: three outputs and application
        /// type PointOfLoadVoltageRegulator, with every other input blank or false. It then drops
        /// the current row so no part stays selected.
        /// </summary>
        private void ClearGrid_AI(RadGridView currentGrid)
        {
            IsDirty = true;
            ControllerGUID = null;

            PartNumber = string.Empty;

            DesignName = string.Empty;
            ApplyFiltersToGrid(currentGrid, 3, "", "", "", "", "", "", "",
                Enumerations.ControllerApplicationTypes.PointOfLoadVoltageRegulator.ToString(), false, "", false, "",
                false, "", "", "");
            currentGrid.CurrentRow = null;
        }

        /// <summary>
        /// Switches the main window to the design-list section and shows the schematic tab of the
        /// right panel of its first section. It stores the design ID and name in the user profile
        /// both as the newly created design and as the selected one, then closes this form.
        /// </summary>
        private void CloseAndUpdate(int DesignID, string DesignName, int SelectedFolderID)
        {
            Program.MainWindow.SetActiveGroupBar(MainWnd.SectionID.DesignList);
            DesignListRight DLR = (DesignListRight) Program.MainWindow.Sections[0].Right;
            DLR.SetActiveTab(DesignListRightTabs.Schematic); // Show switching schematic.

            Program.MainWindow.UserProfile.NewlyCreatedDesignName = DesignName;
            Program.MainWindow.UserProfile.NewlyCreatedDesignID = DesignID;
            Program.MainWindow.UserProfile.DesignName = DesignName;
            Program.MainWindow.UserProfile.DesignIDSelected = DesignID;


            Close();
        }

        /// <summary>
        /// Scans the grid rows in order and compares the text of each row's cell at index 1 with
        /// the typed text using exact string equality. Only the first match is selected, and i
        /// counts its position in Rows. When a match is found,
        /// radGridView_PN_ChooseDevice_CellClick is called directly with a null sender and event
        /// args built from 0 and that position.
        /// </summary>
        private void radButton_PN_TM_Click(object sender, EventArgs e)
        {
            var partNumber = radTextBox_PN_TM.Text;
            int index = 0;
            int i = 0;
            GridViewRowInfo matchingRow = null;

            // Clearing the selection first means a search with no match leaves no row selected.
            radGridView_PN_ChooseDevice.SelectedRows.Clear();

            foreach (GridViewRowInfo row in radGridView_PN_ChooseDevice.Rows)
            {
                GridViewCellInfo cell = row.Cells[1];
                if (cell.Value.ToString() == partNumber)
                {
                    radGridView_PN_ChooseDevice.SelectedRows.Add(row);
                    matchingRow = row;
                    index = i;
                    break;
                }
                i++;
            }

            if(matchingRow != null)
            {
                GridViewCellEventArgs clickEventClick = new GridViewCellEventArgs(0, index);
                radGridView_PN_ChooseDevice_CellClick(null, clickEventClick);
            }
        }

        /// <summary>
        /// Both the dual-output and dual-phase radio buttons route to setCorrectModeOfOperation
        /// whenever their toggle state changes.
        /// </summary>
        private void radRadioButton_PN_DualOutPut_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            setCorrectModeOfOperation();
        }

        private void radRadioButton_PN_DualPhase_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            setCorrectModeOfOperation();
        }
    }
}
