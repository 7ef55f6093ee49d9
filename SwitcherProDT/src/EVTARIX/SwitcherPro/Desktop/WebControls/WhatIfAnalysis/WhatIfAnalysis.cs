/*
 * Runs one output channel's what-if case: Calculate sends the edited conditions, components and
 * frequencies to DesignEngine, stores what it returns, rebinds the three grids and fills
 * WhatIfLoop's labels and chart. The four buttons choose the calculation mode, reload the saved
 * design (ReDraw), or save the components (ApplyToDesign). Each successful Calculate replaces
 * WhatIfConditions, ComponentTable, FrequencyTable and the curves, and the next call starts from
 * them. _isComponentsLocked comes back from the engine and goes into the save. ReDraw must run
 * once before Apply does anything, because ApplyToDesign needs a ComponentTable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis
{
    /// <summary>
    /// What-if case of one output channel: the loop chart (WhatIfLoop) above the editable
    /// compensation components, compensation frequencies and operating conditions. The case is
    /// recalculated from the components or from the frequencies; Apply saves the components
    /// into the design.
    /// </summary>
    public class WhatIfAnalysis : UserControl
    {
        /// <summary>
        /// Raised only after ApplyToDesign saves successfully.
        /// </summary>
        public event onWhatIfAnalysisUpdate WhatIfAnalysisUpdated;

        private WhatIfLoop whatIfLoop1 = new WhatIfLoop();
        private DataGridView gridComponents = new DataGridView();
        private DataGridView gridFrequencies = new DataGridView();
        private DataGridView gridConditions = new DataGridView();
        /// <summary>
        /// Updated by reference in each engine call and passed unchanged into
        /// SaveChangesToCompensationComponents.
        /// </summary>
        private bool _isComponentsLocked;

        public WhatIfAnalysis()
        {
            Global.InputValidation.SetEnglishOnly();
            // Stays None until an Apply succeeds.
            DialogResult = DialogResult.None;
            whatIfLoop1.Location = new Point(0, 0);
            Controls.Add(whatIfLoop1);
            // The x offsets plus 17 place the three 235-wide grids at 17, 262 and 507, which
            // leaves 10 pixels between them.
            AddGrid(gridComponents, "Compensation Components", 0);
            AddGrid(gridFrequencies, "Compensation Frequencies", 245);
            AddGrid(gridConditions, "Operating Conditions", 490);
            // The buttons land at x 17, 197, 377 and 557, each 170 wide.
            AddButton("Calculate from Components", 0, delegate { Calculate(DesignEngine.WhatIfMode.GetDataBasedOnNewComponents); });
            AddButton("Calculate from Frequencies", 180, delegate { Calculate(DesignEngine.WhatIfMode.GetDataBasedOnNewFrequencies); });
            AddButton("Reset", 360, delegate { ReDraw(); });
            AddButton("Apply to Design", 540, delegate { ApplyToDesign(); });
        }

        private void AddGrid(DataGridView grid, string title, int x)
        {
            Label lbl = new Label();
            lbl.Text = title;
            lbl.AutoSize = true;
            lbl.Location = new Point(x + 17, 408);
            grid.Location = new Point(x + 17, 426);
            grid.Size = new Size(235, 200);
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(lbl);
            Controls.Add(grid);
        }

        private void AddButton(string text, int x, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Location = new Point(x + 17, 636);
            btn.Size = new Size(170, 25);
            btn.Click += click;
            Controls.Add(btn);
        }

        public int ChannelNum { get; set; }

        public DialogResult DialogResult { get; private set; }

        public DesignEngine.ComponentTable ComponentTable { get; set; }

        public DesignEngine.FrequencyTable FrequencyTable { get; set; }

        public DesignEngine.WhatIfTestCase WhatIfConditions { get; set; }

        public LoopResponseCurve[] LoopResponseCurves { get; set; }

        public LoopDetails LoopResponseDetails { get; set; }

        /// <summary>
        /// These flags read and write WhatIfLoop's check boxes directly and are not stored here, so
        /// RefreshGraphs always draws what the boxes show.
        /// </summary>
        public bool PowerStageGain { get { return whatIfLoop1.chkPowerStageGain.Checked; } set { whatIfLoop1.chkPowerStageGain.Checked = value; } }

        public bool PowerStagePhase { get { return whatIfLoop1.chkPowerStagePhase.Checked; } set { whatIfLoop1.chkPowerStagePhase.Checked = value; } }

        public bool ErrorAmpGain { get { return whatIfLoop1.chkErrorAmpGain.Checked; } set { whatIfLoop1.chkErrorAmpGain.Checked = value; } }

        public bool CompensationGain { get { return whatIfLoop1.chkCompensationGain.Checked; } set { whatIfLoop1.chkCompensationGain.Checked = value; } }

        public bool CompensationPhase { get { return whatIfLoop1.chkCompensationPhase.Checked; } set { whatIfLoop1.chkCompensationPhase.Checked = value; } }

        public bool TotalGain { get { return whatIfLoop1.chkTotalGain.Checked; } set { whatIfLoop1.chkTotalGain.Checked = value; } }

        public bool TotalPhase { get { return whatIfLoop1.chkTotalPhase.Checked; } set { whatIfLoop1.chkTotalPhase.Checked = value; } }

        /// <summary>
        /// Reloads the case from the saved design, dropping any unsaved what-if edits.
        /// </summary>
        public void ReDraw()
        {
            // Only the conditions are dropped; the component and frequency tables are still passed
            // in and are replaced by whatever the engine returns.
            WhatIfConditions = null;
            Calculate(DesignEngine.WhatIfMode.GetDataFromRealDesign);
        }

        /// <summary>
        /// Called by WhatIfLoop when one of its series check boxes changes.
        /// </summary>
        public void RefreshGraphs()
        {
            whatIfLoop1.LoadLoopResponseGraph(LoopResponseCurves, PowerStageGain, PowerStagePhase, ErrorAmpGain, CompensationGain, CompensationPhase, TotalGain, TotalPhase);
        }

        private void Calculate(DesignEngine.WhatIfMode mode)
        {
            int designID = Program.MainWindow.UserProfile.DesignIDSelected;
            // Without a selected design nothing is calculated and the grids keep their old
            // contents.
            if (designID < 1)
                return;
            // EndEdit commits any cell still being edited, so a typed value that has not been
            // committed yet reaches the tables and the conditions grid before they are read.
            gridComponents.EndEdit();
            gridFrequencies.EndEdit();
            gridConditions.EndEdit();
            // On the first call nothing is stored yet, so empty objects go to the engine.
            DesignEngine.WhatIfTestCase testCase = WhatIfConditions ?? new DesignEngine.WhatIfTestCase();
            DesignEngine.ComponentTable components = ComponentTable ?? new DesignEngine.ComponentTable();
            DesignEngine.FrequencyTable frequencies = FrequencyTable ?? new DesignEngine.FrequencyTable();
            foreach (DataGridViewRow row in gridConditions.Rows)
            {
                // Column 0 holds the condition name used as the key; a name that is not in
                // Conditions gives null and that row is skipped.
                DesignEngine.WhatIfCondition condition = testCase.Conditions[row.Cells[0].Value] as DesignEngine.WhatIfCondition;
                double value;
                // Parsing is invariant-culture, to match how the values are written below; "1.5"
                // is read, but "1,5" fails and the condition keeps its previous value without a
                // message.
                if (condition != null && double.TryParse(Convert.ToString(row.Cells[1].Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    condition.Value = value;
            }
            LoopResponseCurve[] curves;
            LoopDetails details;
            double ilpp, dutyCycle, minL;
            // The engine may replace the ref tables and test case; the properties are set from
            // them only after Success, so a failed call leaves the last good case in place.
            OperationResult result = new DesignEngine().GetDesignWhatIfAnalysis(designID, mode, ref testCase, ref components, ref frequencies, ref _isComponentsLocked, out curves, out ilpp, out dutyCycle, out minL, out details, ChannelNum);
            if (!result.Success)
            {
                MessageBox.Show(result.UserMessage, "What If Analysis");
                return;
            }
            WhatIfConditions = testCase;
            ComponentTable = components;
            FrequencyTable = frequencies;
            LoopResponseCurves = curves;
            LoopResponseDetails = details;

            // Hidden columns are left out of the bound grids, but they stay in the tables that go
            // back to the engine and the save.
            components.Columns["SocketID"].ColumnMapping = MappingType.Hidden;
            frequencies.Columns["FrequencyType"].ColumnMapping = MappingType.Hidden;
            gridComponents.DataSource = components;
            gridFrequencies.DataSource = frequencies;
            // The rows are rebuilt on every calculation, while the columns are created only on the
            // first one.
            gridConditions.Rows.Clear();
            if (gridConditions.Columns.Count == 0)
            {
                gridConditions.Columns.Add("Name", "Name");
                gridConditions.Columns.Add("Value", "Value");
                // The name column is read-only, so column 0 always stays a valid key for the
                // lookup in the loop above.
                gridConditions.Columns[0].ReadOnly = true;
            }
            // Only these four conditions are shown or can be edited; each value is written in
            // invariant culture, so 3.3 appears as "3.3".
            foreach (string name in new string[] { "Vin", "Vout", "Load", "SwitchingFreq" })
                gridConditions.Rows.Add(name, ((DesignEngine.WhatIfCondition)testCase.Conditions[name]).Value.ToString(CultureInfo.InvariantCulture));

            whatIfLoop1.LabelDutyCycle.Text = dutyCycle.ToString(CultureInfo.InvariantCulture);
            whatIfLoop1.LabelILpp.Text = Formatter.ConvertToUserFriendlyValue(ilpp, ElectricalUnitTypes.Amps);
            whatIfLoop1.LabelSwFreq.Text = Formatter.ConvertToUserFriendlyValue(details.FreqSwitching, ElectricalUnitTypes.Hertz);
            whatIfLoop1.LabelCrossOverFreq.Text = Formatter.ConvertToUserFriendlyValue(details.CrossOverFreq, ElectricalUnitTypes.Hertz);
            // In current mode the dominant pole takes the place of the LC corner, and both the
            // caption and the value change together.
            whatIfLoop1.lblTitleLCCornerFreqq.Text = details.CurrentMode ? "Dominant Pole Freq" : "LC Corner Freq";
            whatIfLoop1.LabelLCFreq.Text = Formatter.ConvertToUserFriendlyValue(details.CurrentMode ? details.DominantPoleFreq : details.LCcornerFreq, ElectricalUnitTypes.Hertz);
            whatIfLoop1.LabelESRZeroFreq.Text = Formatter.ConvertToUserFriendlyValue(details.ESRzeroFreq, ElectricalUnitTypes.Hertz);
            // "{0:0}" rounds to whole numbers, so a phase margin of 45.6 shows as "46 Deg.".
            whatIfLoop1.LabelPhaseMargin.Text = string.Format("{0:0}", details.PhaseMargin) + " Deg.";
            whatIfLoop1.LabelGainMargin.Text = string.Format("{0:0}", details.GainMargin) + " dB";
            RefreshGraphs();
        }

        /// <summary>
        /// Saves the compensation components of the table into the design and tells the owner
        /// that the design changed.
        /// </summary>
        private void ApplyToDesign()
        {
            // Does nothing until a Calculate has succeeded.
            if (ComponentTable == null)
                return;
            gridComponents.EndEdit();
            OperationResult result = new DesignEngine().SaveChangesToCompensationComponents(ChannelNum, Program.MainWindow.UserProfile.DesignIDSelected, ComponentTable, _isComponentsLocked);
            // The engine's message is shown whether the save succeeded or failed.
            MessageBox.Show(result.UserMessage, "What If Analysis");
            if (!result.Success)
                return;
            DialogResult = DialogResult.OK;
            if (WhatIfAnalysisUpdated != null)
                WhatIfAnalysisUpdated(this, EventArgs.Empty);
            // Reloads from the saved design, so the grids show the values that were stored rather
            // than the edited ones.
            ReDraw();
        }
    }
}
