/*
 * Plots a power-supply control loop's gain and phase against log10 of frequency on a Telerik
 * chart, for the output chosen in an optional tab strip, and shows the related frequencies and
 * margins as labels. The constructor builds seven named series and the start axes. Load reads the
 * curve flags from the shared user profile into the checkboxes, wires their handlers and wheel
 * zoom. ReDraw, reached from Update, tab changes and every checkbox, writes those flags back,
 * picks the channel and calls the channel loader. That loader shows a no-loop message,
 * board-measured total curves, or calculated curves kept in the process-wide HttpRuntime cache
 * under the design ID and channel. The last curves and details sit in private fields that
 * setLabels and the chart filler read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters;
using System.Web.Caching;
using System.Web;
using System.Linq;
using Telerik.WinControls.UI;
using Telerik.Charting.Styles;
using System.IO;
using EVTARIX.SwitcherPro.Desktop.Utilities;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.WebControls.InputBar;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse
{
    /// <summary>
    /// Shared state lives in three places: the private curve and details fields filled by the
    /// channel loader, the per-curve flags in Program.MainWindow.UserProfile that both the
    /// checkboxes and the chart filler read, and the HttpRuntime cache entries keyed by design ID.
    /// Changing a series name, a flag name or a cache key in one method needs the matching change
    /// in the others.
    /// </summary>
    [Serializable]
    public class LoopResponseControl : UserControl
    {
        /// <summary>
        /// Backing value for IsReadOnly; ReDraw reads it to choose between copying the checkbox
        /// states into the profile and forcing every curve flag to true.
        /// </summary>
        private bool _IsReadOnly;
        /// <summary>
        /// The setter also pushes the flag to the input bar.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
                // Update assigns the same flag to the input bar again right after setting this
                // property, and ReDraw assigns it once more before refreshing the bar, so all
                // three paths leave the bar in step with the control.
                inputBar1.IsReadOnly = _IsReadOnly;
            }
        }
        /// <summary>
        /// Used as the divisor for both Y axis steps after a wheel zoom, so it must stay nonzero.
        /// </summary>
        private int NUMBER_OF_POINTS_ON_YAXIS = 10;
        /// <summary>
        /// A single delegate instance is kept so that Load can add the very same handler object to
        /// the overlay panel, the chart and the control itself.
        /// </summary>
        private MouseEventHandler m_MouseEventHandler_WheelScroll;
        /// <summary>
        /// Used only as exclusive bounds in the wheel handler, which tests ZoomInt plus or minus
        /// one against them, so ZoomInt itself never reaches -3 or 3.
        /// </summary>
        private const int ZoomIntMin = -3;
        private const int ZoomIntMax = 3;

        /// <summary>
        /// Nothing in this file resets ZoomInt or the Y axis limits on a redraw, so a zoom level
        /// survives tab switches and checkbox changes.
        /// </summary>
        private int ZoomInt;
        /// <summary>
        /// Builds the designer controls and chart series only; nothing is loaded from the design
        /// until Load runs InitControl and a later ReDraw calls the channel loader.
        /// </summary>
        public LoopResponseControl()
        {
            // Runs before any control of this class is created.
            InputValidation.SetEnglishOnly();
            // InitializeComponent must come first, because InitializeChart reads and writes
            // radChart, which only exists once the designer code has created it.
            InitializeComponent();
            InitializeChart();
            
            // The handler is only created here. Load attaches it.
            m_MouseEventHandler_WheelScroll = new MouseEventHandler(MouseEventHandler_WheelScroll);
             
        }

        // Occurs when the mouse wheel moves
        private void MouseEventHandler_WheelScroll(object sender, MouseEventArgs e)
        {
            // Set only when a zoom step was actually applied; at a limit the event leaves the
            // ranges and steps as they were and skips the refresh.
            bool bMouseScrooled = false;
            // Differentiate between mouse wheel up or down by the sign of the e.Delta
            if (e.Delta > 0)
            {
                // ZoomInt starts at 0 and the strict comparisons keep it within -2..2, so the
                // wheel allows at most two steps in and two steps out from the initial range. Each
                // step in narrows the gain axis by 10 dB at each end and the phase axis by 30° at
                // each end. Each step out widens them by the same amounts.
                if (ZoomInt + 1 < ZoomIntMax)
                {
                    ZoomInt++;
                    bMouseScrooled = true;
                    // Both ends of each axis move by the same amount, so the centre stays put:
                    // gain -20..40 has centre 10 and after one step in, -10..30 still has centre
                    // 10; phase -120..240 keeps centre 60 at -90..210.
                    radChart.PlotArea.YAxis.MaxValue -= 10;
                    radChart.PlotArea.YAxis.MinValue += 10;
                    radChart.PlotArea.YAxis2.MaxValue -= 30;
                    radChart.PlotArea.YAxis2.MinValue += 30;
                }
            }
            else
            {
                // Mirror of the zoom-in test: from 0 a step out reaches -1, a second reaches -2,
                // and a third is refused because -3 is not greater than -3.
                if (ZoomInt - 1 > ZoomIntMin)
                {
                    ZoomInt--;
                    bMouseScrooled = true;
                    radChart.PlotArea.YAxis.MaxValue += 10;
                    radChart.PlotArea.YAxis.MinValue -= 10;
                    radChart.PlotArea.YAxis2.MaxValue += 30;
                    radChart.PlotArea.YAxis2.MinValue -= 30;

                }


            }

            if (bMouseScrooled)
            {
                // The cast applies to the span, then integer division by NUMBER_OF_POINTS_ON_YAXIS
                // follows. One step in turns gain -20..40 into -10..30 (step 40/10 = 4) and phase
                // -120..240 into -90..210 (step 300/10 = 30). Two steps out give gain -40..60
                // (step 10) and phase -180..300 (step 48).
                this.radChart.PlotArea.YAxis.Step = (int)(this.radChart.PlotArea.YAxis.MaxValue - this.radChart.PlotArea.YAxis.MinValue) / NUMBER_OF_POINTS_ON_YAXIS;
                // Two steps in give gain 0..20 with step 20/10 = 2 and phase -60..180 with step
                // 240/10 = 24; fractional steps cannot occur because the span is cast to int
                // before the division.
                this.radChart.PlotArea.YAxis2.Step = (int)(this.radChart.PlotArea.YAxis2.MaxValue - this.radChart.PlotArea.YAxis2.MinValue) / NUMBER_OF_POINTS_ON_YAXIS;
                // Only repaints with the new limits; the series points are not reloaded, so
                // zooming costs no database or cache access.
                radChart.Refresh();
            }
        }
        /// <summary>
        /// Adds seven named point series, three of them on the secondary phase axis, and sets the
        /// start ranges of both Y axes that the wheel handler later shifts. Each series is added
        /// only if missing, so the names double as the keys the loaders use.
        /// </summary>
        private void InitializeChart()
        {

            // Series are created only when no series of that name exists, so running this again
            // does not duplicate them. The names must match the GetSeries lookups when loading.
            if (null == this.radChart.Series.GetByName("Power Stage Gain"))
            {
                Telerik.Charting.ChartSeries NewSer6 = new Telerik.Charting.ChartSeries();
                NewSer6.Name = "Power Stage Gain";
                // Every series is a point series of width 3 with item labels hidden; gains use a
                // solid pen and phases a dashed one, and only the colour tells the gain curves
                // apart.
                NewSer6.Type = Telerik.Charting.ChartSeriesType.Point;
                NewSer6.Appearance.LineSeriesAppearance.Color = Color.LightSkyBlue;
                NewSer6.Appearance.LineSeriesAppearance.Width = 3;
                NewSer6.Appearance.LineSeriesAppearance.PenStyle = DashStyle.Solid;
                NewSer6.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(NewSer6);
            }

            if (null == this.radChart.Series.GetByName("Power Stage Phase"))
            {
                Telerik.Charting.ChartSeries NewSer8 = new Telerik.Charting.ChartSeries();
                NewSer8.Name = "Power Stage Phase";
                // Phase series plot against YAxis2. Gain series stay on the primary axis.
                NewSer8.YAxisType = Telerik.Charting.ChartYAxisType.Secondary;
                NewSer8.Type = Telerik.Charting.ChartSeriesType.Point;
                NewSer8.Appearance.LineSeriesAppearance.Color = Color.LimeGreen;
                NewSer8.Appearance.LineSeriesAppearance.Width = 3;
                NewSer8.Appearance.LineSeriesAppearance.PenStyle = DashStyle.Dash;
                NewSer8.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(NewSer8);
            }

            if (null == this.radChart.Series.GetByName("Compensation Gain"))
            {
                // Compensation gain and compensation phase are later filled from the same
                // Compensation curve, one with Gain values and one with Phase values.
                Telerik.Charting.ChartSeries NewSer11 = new Telerik.Charting.ChartSeries();
                NewSer11.Name = "Compensation Gain";
                NewSer11.Type = Telerik.Charting.ChartSeriesType.Point;
                NewSer11.Appearance.LineSeriesAppearance.Color = Color.MediumOrchid;
                NewSer11.Appearance.LineSeriesAppearance.Width = 3;
                NewSer11.Appearance.LineSeriesAppearance.PenStyle = DashStyle.Solid;
                NewSer11.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(NewSer11);
            }

            if (null == this.radChart.Series.GetByName("Compensation Phase"))
            {
                Telerik.Charting.ChartSeries NewSer12 = new Telerik.Charting.ChartSeries();
                // Here the axis type is set before the name; order does not matter since the
                // series is added to the chart only after every property is set.
                NewSer12.YAxisType = Telerik.Charting.ChartYAxisType.Secondary;
                NewSer12.Name = "Compensation Phase";
                NewSer12.Type = Telerik.Charting.ChartSeriesType.Point;
                NewSer12.Appearance.LineSeriesAppearance.Color = Color.LightCoral;
                NewSer12.Appearance.LineSeriesAppearance.Width = 3;
                NewSer12.Appearance.LineSeriesAppearance.PenStyle = DashStyle.Dash;
                NewSer12.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(NewSer12);
            }

            if (null == this.radChart.Series.GetByName("Error Amp Gain"))
            {
                // The error amp has a gain series only; the chart filler has no phase block for it
                // and there is no matching phase checkbox.
                Telerik.Charting.ChartSeries NewSer15 = new Telerik.Charting.ChartSeries();
                NewSer15.Name = "Error Amp Gain";
                NewSer15.Type = Telerik.Charting.ChartSeriesType.Point;
                NewSer15.Appearance.LineSeriesAppearance.Color = Color.DarkTurquoise;
                NewSer15.Appearance.LineSeriesAppearance.Width = 3;
                NewSer15.Appearance.LineSeriesAppearance.PenStyle = DashStyle.Solid;
                NewSer15.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(NewSer15);
            }

            if (null == this.radChart.Series.GetByName("Total Gain"))
            {
                // Total Gain and Total Phase are also the two series the measured-data loader
                // fills, so both must exist before that loader runs.
                Telerik.Charting.ChartSeries NewSer18 = new Telerik.Charting.ChartSeries();
                NewSer18.Name = "Total Gain";
                NewSer18.Type = Telerik.Charting.ChartSeriesType.Point;
                NewSer18.Appearance.LineSeriesAppearance.Color = Color.SteelBlue;
                NewSer18.Appearance.LineSeriesAppearance.Width = 3;
                NewSer18.Appearance.LineSeriesAppearance.PenStyle = DashStyle.Solid;
                NewSer18.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(NewSer18);
            }

            if (null == this.radChart.Series.GetByName("Total Phase"))
            {
                Telerik.Charting.ChartSeries NewSer19 = new Telerik.Charting.ChartSeries();
                NewSer19.YAxisType = Telerik.Charting.ChartYAxisType.Secondary;
                NewSer19.Name = "Total Phase";
                NewSer19.Type = Telerik.Charting.ChartSeriesType.Point;
                NewSer19.Appearance.LineSeriesAppearance.Color = Color.YellowGreen;
                NewSer19.Appearance.LineSeriesAppearance.Width = 3;
                NewSer19.Appearance.LineSeriesAppearance.PenStyle = DashStyle.Dash;
                NewSer19.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(NewSer19);
            }

            // Only the appearance of the plot area's data table is set here; nothing in this file
            // turns the table on or off.
            radChart.PlotArea.DataTable.Appearance.RenderType = Telerik.Charting.TableRenderType.Row;
           

            
            radChart.PlotArea.DataTable.Appearance.TextHorizontalAlign = Telerik.Charting.ContentHorizontalAlign.Center;
            radChart.PlotArea.DataTable.Appearance.TextVerticalAlign = Telerik.Charting.ContentVerticalAlign.Middle;

            
            
            // X runs in log10(Hz) units. 1..6 covers 10 Hz to 1 MHz until FormatChartControl sets
            // the fixed 1..7 range.
            this.radChart.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Normal;
            this.radChart.PlotArea.XAxis.MinValue = 1 ;
            this.radChart.PlotArea.XAxis.MaxValue = 6 ;
            // AutoScale stays on until the first graph load, when FormatChartControl turns it off
            // and replaces the axis items with fixed decade labels.
            this.radChart.PlotArea.XAxis.AutoScale =  true;
            
            
            // y-axis
            this.radChart.PlotArea.YAxis.AutoScale =  false;
            // These values override the larger gain maximum set in InitializeComponent, giving the
            // -20..40 dB start from which ZoomInt 0 is counted; with step 10 this is six gridline
            // intervals.
            this.radChart.PlotArea.YAxis.MaxValue = 40;  
            this.radChart.PlotArea.YAxis.MinValue =  -20;
            this.radChart.PlotArea.YAxis.Step = 10; 

            this.radChart.PlotArea.YAxis2.AutoScale =  false;
            // Phase starts at -120..240 degrees with step 30, twelve intervals; a wheel step
            // recomputes this step as span / 10, so the interval count changes to ten after the
            // first zoom.
            this.radChart.PlotArea.YAxis2.MinValue = -120;
            this.radChart.PlotArea.YAxis2.MaxValue = 240;
            this.radChart.PlotArea.YAxis2.Step = 30;

            // LightGray replaces the major gridline colour the designer set for the gain axis.
            this.radChart.PlotArea.YAxis.Appearance.MajorGridLines.Visible = true;
            this.radChart.PlotArea.YAxis.Appearance.MajorGridLines.Color = Color.LightGray;
        }

        /// <summary>
        /// Entry point for callers that toggle read-only display: sets the flag, redraws, then in
        /// read-only mode disables the whole checkbox panel, shrinks the strip and hides the export
        /// button. Called with false, it leaves the panel, strip height and button as they were.
        /// </summary>
        public void Update(bool readOnly)
        {
            IsReadOnly = readOnly;
            inputBar1.IsReadOnly = readOnly;
            ReDraw();
            // Runs after ReDraw, so the 19-pixel tab strip height set here overrides the height
            // ReDraw gives the strip.
            if (readOnly)
            {
                chkBoxPanel.Enabled = false;
                this.RadTabStrip1.Height = 19;
                // With the button hidden, the read-only view offers no CSV export from this
                // control.
                ExcelExportBtn2.Visible = false;
            }
        }

        /// <summary>
        /// Central refresh shared by Update, tab selection and every checkbox handler: syncs the
        /// profile flags, loads the selected channel, refreshes the input bar and fits the tab
        /// strip around the chart. Because the checkbox handlers call it too, anything that changes
        /// a box's Checked after Load causes a nested call.
        /// </summary>
        public void ReDraw()
        {
            // Outside read-only mode the profile follows the checkboxes. In read-only mode every
            // curve flag in the profile is set to true, replacing the saved choices.
            if (!IsReadOnly)
            {
                Program.MainWindow.UserProfile.LoopResponseCheckTotalGain = chkTotalGain.Checked;
                Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase = chkTotalPhase.Checked;
                Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase = chkPowerStagePhase.Checked;
                Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain = chkPowerStageGain.Checked;
                Program.MainWindow.UserProfile.LoopResponseCheckCompPhase = chkCompensationPhase.Checked;
                Program.MainWindow.UserProfile.LoopResponseCheckCompGain = chkCompensationGain.Checked;
                Program.MainWindow.UserProfile.LoopResponseErrAmpGain = chkErrorAmpGain.Checked;
            }
            else
            {
                //make sure graph has all lines
                Program.MainWindow.UserProfile.LoopResponseCheckTotalGain = true;
                Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase = true;
                Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase = true;
                Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain = true;
                Program.MainWindow.UserProfile.LoopResponseCheckCompPhase = true;
                Program.MainWindow.UserProfile.LoopResponseCheckCompGain = true;
                Program.MainWindow.UserProfile.LoopResponseErrAmpGain = true;
            }
            // The wait cursor covers the channel load, which may query the design engine and the
            // database on a cache miss; it is set back to Default at the end of this method.
            this.Cursor = Cursors.WaitCursor;
            // GetSelectedChannel returns 0 or 1; the load may replace the curves, details and
            // labels, or hide the loop panel and show the no-loop message instead.
            loadLoopResponseGraph(GetSelectedChannel());
            radChart.Refresh();



            // The bar gets the current flag again just before it is refreshed, so a change made
            // through the property and one made through Update end in the same state.
            inputBar1.IsReadOnly = IsReadOnly;
            inputBar1.Update();

            // The strip is stretched to end 3 px below the chart and sent behind it. The chart is
            // then brought to the front so it draws over the strip.
            if (this.RadTabStrip1.Visible)
            {
                // At the designer size the control is 806 px wide and the strip starts at X 3, so
                // the strip becomes 806 - 3 - 2 = 801 px wide.
                this.RadTabStrip1.Width = this.Width - this.RadTabStrip1.Location.X - 2;
                // With the chart at Y 62 and 297 px high and the strip at Y 3, the height is 62 +
                // 297 + 3 - 3 = 359 px, so the strip frames the chart.
                this.RadTabStrip1.Height = radChart.Location.Y + radChart.Height + 3 - this.RadTabStrip1.Location.Y;
                this.RadTabStrip1.SendToBack();
            }
            radChart.BringToFront();
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Runs once when the control is first shown. The order matters: the strip is hidden,
        /// InitControl loads the boxes and decides the strip's visibility, and only then are the
        /// tab, checkbox and wheel handlers attached.
        /// </summary>
        private void LoopResponseControl_Load(object sender, EventArgs e)
        {
            // Hidden first so that InitControl alone decides visibility from ChannelCount.
            this.RadTabStrip1.Visible = false;
            InitControl();
            this.RadTabStrip1.TabSelected += new Telerik.WinControls.UI.TabEventHandler(RadTabStrip1_TabSelected);
            // The handlers are attached only after InitControl has loaded the checkboxes from the
            // profile. That way setting Checked there does not call ReDraw once per box.
            // TabSelected is also attached after the strip's visibility is decided.
            this.chkPowerStageGain.CheckedChanged += new System.EventHandler(this.chkPowerStageGain_CheckedChanged);
            this.chkPowerStagePhase.CheckedChanged += new System.EventHandler(this.chkPowerStagePhase_CheckedChanged);
            this.chkErrorAmpGain.CheckedChanged += new System.EventHandler(this.chkErrorAmpGain_CheckedChanged);
            this.chkCompensationGain.CheckedChanged += new System.EventHandler(this.chkCompensationGain_CheckedChanged);

            this.chkTotalGain.CheckedChanged += new System.EventHandler(this.chkTotalGain_CheckedChanged);
            this.chkTotalPhase.CheckedChanged += new System.EventHandler(this.chkTotalPhase_CheckedChanged);



            this.chkCompensationPhase.CheckedChanged += new System.EventHandler(this.chkCompensationPhase_CheckedChanged);

            // A transparent, hidden panel is laid over the chart and attached to the same wheel
            // handler. Its size is taken from the chart once, here.
            Panel panel1 = new Panel();
            
            if (null != panel1)
            {
                panel1.Visible = false;
                // Added to this control's collection and then reparented, so it ends up a child of
                // the chart, anchored at the chart's top-left corner.
                this.Controls.Add(panel1);
                panel1.Parent = radChart;
                panel1.Height = radChart.Size.Height;
                panel1.Width = radChart.Size.Width;
                panel1.Location = new Point(0, 0);
                panel1.BackColor = Color.Transparent;
                panel1.MouseWheel += m_MouseEventHandler_WheelScroll;
                panel1.BringToFront();
            }
            // The same handler runs for wheel events on the chart and on the control itself.
            this.radChart.MouseWheel += m_MouseEventHandler_WheelScroll;
            this.MouseWheel += m_MouseEventHandler_WheelScroll;
           
        }

        private bool _isWhatIfAnalysisLoop;
        public bool IsWhatIfAnalysisLoop
        {
            get
            {
                return _isWhatIfAnalysisLoop;
            }
            set
            {
                _isWhatIfAnalysisLoop = value;
            }
        }

        /// <summary>
        /// Null until the first successful calculated load; the chart filler returns early while it
        /// is null. The measured path never changes it, so it may still hold curves from an earlier
        /// calculated load.
        /// </summary>
        private EVTARIX.SwitcherPro.BusinessLayer.Engine.LoopResponseCurve[] _LoopResponseCurves;
        private EVTARIX.SwitcherPro.BusinessLayer.Engine.LoopResponseCurve[] LoopResponseCurves
        {
            get
            {
                return _LoopResponseCurves;
            }
            set
            {
                _LoopResponseCurves = value;
            }
        }

        /// <summary>
        /// Read by setLabels. The measured path replaces it with a new object that is not cached,
        /// while a calculated load for a cached key reads the cached details back in.
        /// </summary>
        private EVTARIX.SwitcherPro.BusinessLayer.Engine.LoopDetails _LoopResponseDetails;
        public EVTARIX.SwitcherPro.BusinessLayer.Engine.LoopDetails LoopResponseDetails
        {
            get 
            {
                return _LoopResponseDetails;
            }
            set 
            {
                _LoopResponseDetails = value;
            }
        }

        /// <summary>
        /// Public and also called from Load. Each assignment sets a box from the profile; before
        /// Load attaches the handlers this causes no redraw, but after Load every box whose value
        /// changes triggers ReDraw on its own.
        /// </summary>
        public void InitControl()
        {
            
            // load check boxes
            chkPowerStageGain.Checked = Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain;
            chkPowerStagePhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase;
            chkErrorAmpGain.Checked = Program.MainWindow.UserProfile.LoopResponseErrAmpGain;
            chkCompensationGain.Checked = Program.MainWindow.UserProfile.LoopResponseCheckCompGain;
            chkCompensationPhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckCompPhase;
            chkTotalGain.Checked = Program.MainWindow.UserProfile.LoopResponseCheckTotalGain;
            chkTotalPhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase;

            // Example: a design with two input rows shows the Output 1 and Output 2 tabs; one or
            // zero rows hide the strip, and GetSelectedChannel then returns 0.
            if (this.ChannelCount > 1)
            {
                // show the tabs
                this.RadTabStrip1.Visible = true;

            }
            else
            {
                // hide the tabs
                this.RadTabStrip1.Visible = false;
            }

            // Acts only when the strip has no selected tab; the designer already marks TabVout1 as
            // selected.
            loadPanelForTab();
        }

        /// <summary>
        /// Fills the chart from the curve array: clears the points of every series, rebuilds
        /// shading and decade labels, then for each profile flag copies one curve's points into the
        /// matching series. A flag that is off leaves its series empty after the clear.
        /// </summary>
        private void loadLoopResponseGraph(Telerik.WinControls.UI.RadChart radChartObject)
        {
            // With no curves loaded, the chart keeps whatever it showed last.
            if ( null == _LoopResponseCurves)
            {
                return;
            }
                
            // Every series keeps its definition; only its points are cleared before new points are
            // added.
            ClearLoopGraph(radChartObject);
            // Formatting runs on every load, so the marked zones and X axis items are rebuilt each
            // time rather than accumulated.
            FormatChartControl(radChartObject); // Formatting. 

            
             // Example: with curves ordered Total, PowerStage, Compensation, the power stage
             // blocks use index 1, the compensation blocks index 2 and the total blocks index 0.
             int ResponseCurveIndex = 0;
             GainPhaseGraphData[] graphData;
             Telerik.Charting.ChartSeriesItem cSeriesItem;
             Telerik.Charting.ChartSeries series = new Telerik.Charting.ChartSeries(); 

                // show output power stage gain
                if (Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain)
                {
                    // The name must match the one given in InitializeChart; the points are added
                    // to the series object held by the chart, not to a copy.
                    series = radChartObject.Chart.GetSeries("Power Stage Gain");
                    // Each block finds the first curve of its type. When no curve has that type,
                    // the index left by the previous search (initially 0) is used.
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.PowerStage)
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    
                    // Each point carries Freq, Gain and Phase; gain blocks read Gain and phase
                    // blocks read Phase from the same array.
                    graphData = this.LoopResponseCurves[ResponseCurveIndex].GetGraphData();
                    for (int i = 0; i < graphData.Length; i++)
                     {
                        // X values are log10 of frequency in Hz, so 1 kHz plots at 3 and 100 kHz
                        // at 5. Frequencies must be positive: Math.Log10 returns -Infinity for 0
                        // and NaN for negatives.
                        cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[i].Freq), graphData[i].Gain);
                         series.Items.Add(cSeriesItem);
                     }

                }
                
                // show output power stage phase
                if (Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase)
                {

                    // Phase comes from the same curve as the matching gain. Power stage phase
                    // reads the PowerStageGain curve, compensation phase reads CompensationGain,
                    // and total phase reads TotalGain. Each GainPhaseGraphData point carries both
                    // values.
                    series = radChartObject.Chart.GetSeries("Power Stage Phase");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.PowerStage)
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    graphData = _LoopResponseCurves[ResponseCurveIndex].GetGraphData();
                    for (int i = 0; i < graphData.Length; i++)
                    {
                        cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[i].Freq), graphData[i].Phase);
                        series.Items.Add(cSeriesItem);
                    }

                }

                // show error amp gain
                if (Program.MainWindow.UserProfile.LoopResponseErrAmpGain)
                {
                    // Searches for the ErrorAmp curve type, the only block that does; no other
                    // series reads that curve.
                    series = radChartObject.Chart.GetSeries("Error Amp Gain");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.ErrorAmp  )
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    graphData = _LoopResponseCurves[ResponseCurveIndex].GetGraphData();
                    for (int i = 0; i < graphData.Length; i++)
                    {
                        cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[i].Freq), graphData[i].Gain);
                        series.Items.Add(cSeriesItem);
                    }
  
                }



                // show compensation gain
                if (Program.MainWindow.UserProfile.LoopResponseCheckCompGain)
                {
                    // Compensation gain and compensation phase both search for the Compensation
                    // type, so they plot the two values of one curve.
                    series = radChartObject.Chart.GetSeries("Compensation Gain");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.Compensation)
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    graphData = _LoopResponseCurves[ResponseCurveIndex].GetGraphData();
                    for (int i = 0; i < graphData.Length; i++)
                    {
                        cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[i].Freq), graphData[i].Gain);
                        series.Items.Add(cSeriesItem);
                    }

                }

                 // compensation phase
                if (Program.MainWindow.UserProfile.LoopResponseCheckCompPhase)
                {
                    series = radChartObject.Chart.GetSeries("Compensation Phase");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.Compensation)
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    graphData = _LoopResponseCurves[ResponseCurveIndex].GetGraphData();
                    for (int i = 0; i < graphData.Length; i++)
                    {
                        cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[i].Freq), graphData[i].Phase);
                        series.Items.Add(cSeriesItem);
                    }

                }


                // total gain
                if (Program.MainWindow.UserProfile.LoopResponseCheckTotalGain)
                {
                    // Total gain and total phase both search for the Total type, the last two
                    // blocks before the all-off case.
                    series = radChartObject.Chart.GetSeries("Total Gain");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.Total)
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    graphData = _LoopResponseCurves[ResponseCurveIndex].GetGraphData();
                    for (int i = 0; i < graphData.Length; i++)
                    {
                        cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[i].Freq), graphData[i].Gain);
                        series.Items.Add(cSeriesItem);
                    }
  
                }

                // total phase
                if (Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase)
                {

                    series = radChartObject.Chart.GetSeries("Total Phase");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.Total)
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    graphData = _LoopResponseCurves[ResponseCurveIndex].GetGraphData();
                    for (int i = 0; i < graphData.Length; i++)
                    {
                        cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[i].Freq), graphData[i].Phase);
                        series.Items.Add(cSeriesItem);
                    }

                }

                // Reached only when every curve is switched off.
                if (!Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase && !(Program.MainWindow.UserProfile.LoopResponseErrAmpGain) && !(Program.MainWindow.UserProfile.LoopResponseCheckCompGain) && !(Program.MainWindow.UserProfile.LoopResponseCheckCompPhase) && !(Program.MainWindow.UserProfile.LoopResponseCheckTotalGain) && !Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain && !(Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase))
                {
                    // Runs the same PowerStage search as the power stage phase block, so the
                    // single point comes from the curve that series would normally show.
                    series = radChartObject.Chart.GetSeries("Power Stage Phase");

                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {

                        if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.PowerStage)
                        {
                            ResponseCurveIndex = i;
                            break;
                        }
                    }
                    // This indexes graphData[0], so the power stage curve must hold at least one
                    // point here.
                    graphData = _LoopResponseCurves[ResponseCurveIndex].GetGraphData();

                    // only add phase graph data, leaving the gain series blank, so the graph can be centered.
                    cSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(graphData[0].Freq), graphData[0].Phase);
                    series.Items.Add(cSeriesItem);

                }

        }

        /// <summary>
        /// Plots board measurements instead of calculated curves: clears all series, formats the
        /// axes, fills only Total Gain and Total Phase from the MeasuredLoop rows of the first
        /// BoardSpecifications row, and writes the test conditions into the label that
        /// ShowControls(false) shows.
        /// </summary>
        private void loadLoopResponseGraphMeasured(Telerik.WinControls.UI.RadChart radChartObject, BoardMeasurementsDataSet measuredData)
        {
            // Null data or no specification rows leaves the chart unchanged.
            if (measuredData == null || measuredData.BoardSpecifications.Rows.Count == 0)
                return;


            ClearLoopGraph(radChartObject);
            FormatChartControl(radChartObject); // Formatting. 

            // Only the first specification row is used. Its BoardSpecID selects the measured loop
            // rows.
            BoardMeasurementsDataSet.BoardSpecificationsRow specRow = measuredData.BoardSpecifications [0];
            // For a BoardSpecID of 7 the filter text is BoardSpecID = '7', so only that board's
            // measured rows are plotted.
            string filter = "BoardSpecID = '" + specRow.BoardSpecID + "'";

            DataRow[] measuredLoopRows = measuredData.MeasuredLoop.Select(filter);

            // Gains go to Total Gain on the primary axis and phases to Total Phase on the
            // secondary axis, using the series InitializeChart created.
            Telerik.Charting.ChartSeries SeseGains = radChartObject.GetSeries("Total Gain");
            Telerik.Charting.ChartSeries SeseID = radChartObject.GetSeries("Total Phase");
            // Each measured row adds one point to both total series at the same log10 frequency.
            foreach (DataRow row in measuredLoopRows)
            {
                BoardMeasurementsDataSet.MeasuredLoopRow measuredLoopRow = (BoardMeasurementsDataSet.MeasuredLoopRow)row;
                // Frequency, Phase and Gain are cast to double before use; a 10 kHz row plots at X
                // = 4 on both series.
                Telerik.Charting.ChartSeriesItem seriesItemPhase = new Telerik.Charting.ChartSeriesItem(Math.Log10((double)measuredLoopRow.Frequency), (double)measuredLoopRow.Phase);
                seriesItemPhase.Label.Visible = false;
                Telerik.Charting.ChartSeriesItem seriesItemGain = new Telerik.Charting.ChartSeriesItem(Math.Log10((double)measuredLoopRow.Frequency), (double)measuredLoopRow.Gain);
                seriesItemGain.Label.Visible = false;
                SeseID.Items.Add(seriesItemPhase);
                SeseGains.Items.Add(seriesItemGain);
            }
            if (null == radChartObject.Series.GetByName("Total Phase"))
                radChartObject.Series.Add(SeseID);
            if (null == radChartObject.Series.GetByName("Total Gain"))
                radChartObject.Series.Add(SeseGains);
            // Uses the maximum Vout, Vin and Iout of the first spec row, e.g. Vout=3.3V, Vin=12V
            // and Iout=2A; the doubles are turned to text with the current culture.
            lbMeasuredDataConditions.Text = "This graph was generated using the following conditions: Vout=" + (double)specRow.VoutMax + "V, Vin=" + (double)specRow.VinMax + "V and Iout=" + (double)specRow.IoutMax + "A";


        }

        /// <summary>
        /// Decides what the panel shows for one channel: the no-loop message, the measured total
        /// curves, or the calculated curves from the cache or the engine. Each outcome sets
        /// loopPanel and lblNoLoop visibility so that exactly one of them shows.
        /// </summary>
        private void loadLoopResponseGraph(int ChannelNum)
        {

            // Both queries use the selected design ID and run on every redraw; their two results
            // pick the branch below.
            DesignEngine objDesignEngine = new DesignEngine();
            bool loopMeasured = objDesignEngine.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected);
            bool skipLoopCalcs = objDesignEngine.SkipLoopCalculations(Program.MainWindow.UserProfile.DesignIDSelected);
            // Cases: skipped with no measured data shows this message; skipped with measured data
            // takes the measured branch below; not skipped goes to the calculated branch.
            if (skipLoopCalcs && !loopMeasured)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("\n ** No Loop Available ** \n");
                sb.Append("\n Small signal loop analysis is not valid to determine stability for this device. \n");
                sb.Append("\n Please refer to datasheet for stability notes. \n");
                
                
               
                this.loopPanel.Visible = false;
                // Uses the same coordinates the chart has inside its panel.
                this.lblNoLoop.Location = new Point(45,62);
                this.lblNoLoop.Text = sb.ToString();
                this.lblNoLoop.Visible = true;
                return;
            }
            if (skipLoopCalcs)
            {
                if (loopMeasured)
                {

                    double crossOverFreq = 0;
                    double gainMargin = 0;
                    double phaseMargin = 0;
                    // The measured branch replaces the details object. Only the crossover
                    // frequency, the margins and the switching frequency come from the data. The
                    // other fields get placeholder values so setLabels has numbers to format.
                    this._LoopResponseDetails = new LoopDetails();
                    // Returns the data set and the crossover frequency and two margins through out
                    // parameters; the data set may be null, which the check below and the measured
                    // loader both handle.
                    BoardMeasurementsDataSet dataSet = objDesignEngine.GetMeasuredLoopCurve(Program.MainWindow.UserProfile.DesignIDSelected, ChannelNum, out crossOverFreq, out gainMargin, out phaseMargin);
                    LoopResponseDetails.CrossOverFreq = crossOverFreq;
                    LoopResponseDetails.GainMargin = gainMargin;
                    LoopResponseDetails.PhaseMargin = phaseMargin;

                    // With no data set, FreqSwitching keeps the default from the new LoopDetails.
                    if (dataSet != null)
                    {
                        // Taken from the first spec row, the same row whose BoardSpecID selects
                        // the measured points.
                        LoopResponseDetails.FreqSwitching = (double)dataSet.BoardSpecifications[0].SwitchingFrequency;
                    }
                    LoopResponseDetails.DominantPoleFreq = 1; // bogus data because not used
                    LoopResponseDetails.ESRzeroFreq = 10;  // bogus data because not used
                    LoopResponseDetails.GainAtLCcornerFreq = -15; // bogus data because not used
                    LoopResponseDetails.isStable = true; 
                    LoopResponseDetails.IntegratorFreq = 300; // bogus data because not used
                    LoopResponseDetails.LCcornerFreq = 200;  // bogus data because not used
                    
                    // ShowControls must run before setLabels and the graph load, because it moves
                    // the margin labels into the slots of the controls it hides.
                    ShowControls(false);
                    // In measured mode ShowControls has hidden the LC and ESR labels, so the
                    // placeholder values only reach hidden labels, while the switching frequency,
                    // crossover and margins show measured numbers.
                    setLabels(ChannelNum);
                    // Returns without clearing when the set is null or has no spec rows, so the
                    // chart then keeps its previous points.
                    this.loadLoopResponseGraphMeasured(radChart, dataSet);
                    this.loopPanel.Visible = true;
                    this.lblNoLoop.Visible = false;
                    return;

                }
                
            }
            // Calculated curves are shown whenever loop calculations are not skipped, even if
            // measured data exists. Measured data is shown only when calculations are skipped.
            if (!skipLoopCalcs)
            {

                // Curves and details are cached in the process-wide HttpRuntime cache under
                // parallel keys. Design 42, channel 1 uses "LoopResponseCurves42Ch1" and
                // "LoopResponseDetails42Ch1". Both entries use a 20-minute sliding expiration.
                // Only the curves key is checked before both are read.
                if (System.Web.HttpRuntime.Cache["LoopResponseCurves" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum] != null)
                {
                    _LoopResponseCurves = (LoopResponseCurve[])System.Web.HttpRuntime.Cache["LoopResponseCurves" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum];
                    _LoopResponseDetails = (LoopDetails)System.Web.HttpRuntime.Cache["LoopResponseDetails" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum];
                }
                else
                {
                    EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult result = new EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult();
                    // An exception from the engine leaves result as the failed object built
                    // above, with the exception's message. Its Success value then decides whether
                    // to cache or return.
                    try
                    {
                        // Writes straight into the backing fields through out, so the
                        // LoopResponseCurves and LoopResponseDetails properties used in the cache
                        // inserts below read the new values.
                        result = objDesignEngine.GetDesignLoopResponseCurves(Program.MainWindow.UserProfile.DesignIDSelected, ChannelNum, out _LoopResponseCurves, out _LoopResponseDetails);
                    }
                    catch (Exception ex)
                    { //no loop
                        result.UserMessage = ex.Message;
                    }
                    if (result.Success)
                    {
                        // Insert replaces any entry under the same key. Example: after 20 minutes
                        // with no read of a key, its entry expires and the next redraw for that
                        // design and channel asks the engine again.
                        System.Web.HttpRuntime.Cache.Insert("LoopResponseCurves" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, LoopResponseCurves, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                        System.Web.HttpRuntime.Cache.Insert("LoopResponseDetails" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, LoopResponseDetails, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                    }
                    else
                    {
                        // On failure the previous curves are hidden and the reason is shown in
                        // their place.
                        this.loopPanel.Visible = false;
                        this.lblNoLoop.Location = new Point(45, 62);
                        this.lblNoLoop.Text = "\n ** No Loop Available ** \n\n " + result.UserMessage + " \n";
                        this.lblNoLoop.Visible = true;
                        return;
                    }
                }

                // true restores the calculated layout, putting the total checkboxes and margin
                // labels back at fixed positions and reapplying the profile values for the total
                // curves.
                ShowControls(true);
                setLabels(ChannelNum);

                // Calls the chart overload, which returns early if the curve array is still null.
                loadLoopResponseGraph(radChart);
                this.loopPanel.Visible = true;
                this.lblNoLoop.Visible = false;
            }
        }

        /// <summary>
        /// Empties the points of every series but keeps the series with their names and styles, so
        /// later GetSeries lookups still find them.
        /// </summary>
        private void ClearLoopGraph(Telerik.WinControls.UI.RadChart radChartObject)
        {
            for (int i = 0; i < radChartObject.Series.Count; i++)
            {
                radChartObject.Series[i].Items.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the X axis for each load: alternating shaded zones across the decades, then
        /// fixed axis items 1..7 with decade labels from 10 Hz to 10 MHz.
        /// </summary>
        private void FormatChartControl(Telerik.WinControls.UI.RadChart radChartObject)
        {
            // Shading
            bool altColor = true;
            Telerik.Charting.ChartMarkedZone zone;
            // Shading for the log-frequency axis. For each decade from 5 down to 0, ten zones are
            // added, all starting at the decade value and ending at decade + log10(xValue), with
            // xValue = 100, 90, ..., 10. For example, decade 3 gives zones 3→5, 3→4.954, ..., 3→4,
            // each narrower than the one before. Ten zones per decade is an even count, so the
            // colour sequence restarts at WhiteSmoke for every decade.
            radChartObject.PlotArea.MarkedZones.Clear();
            // Exponent 5 gives zones reaching up to 7, the top axis item set below; exponent 0
            // gives zones from 0 to at most 2, starting below the lowest axis item at 1.
            for (int exponent = 5; exponent >= 0; exponent--)
            {
                for (int xValue = 100; xValue > 1; xValue -= 10)
                {
                    zone = new Telerik.Charting.ChartMarkedZone();
                    zone.ValueStartX = exponent;
                    zone.ValueEndX = Math.Log10(xValue) + exponent;

                    zone.Appearance.FillStyle.MainColor = ((altColor == true) ? Color.WhiteSmoke : Color.White);
                    altColor = !altColor;
                    radChartObject.PlotArea.MarkedZones.Add(zone);
                }
            }

            // With autoscale off, the fixed items below define the X axis instead of the data
            // range.
            radChartObject.PlotArea.XAxis.AutoScale = false;
            // Axis items 1..7 stand for decades, since X values are log10(Hz). The seven labels
            // below assume AddRange created exactly those items at indexes 0..6, with value 3
            // shown as "1k".
            radChartObject.PlotArea.XAxis.Items.Clear();
            radChartObject.PlotArea.XAxis.AddRange(1, 7, 1);
            radChartObject.PlotArea.XAxis[0].TextBlock.Text = "10";
            radChartObject.PlotArea.XAxis[1].TextBlock.Text = "100";
            radChartObject.PlotArea.XAxis[2].TextBlock.Text = "1k";
            radChartObject.PlotArea.XAxis[3].TextBlock.Text = "10k";
            radChartObject.PlotArea.XAxis[4].TextBlock.Text = "100k";
            radChartObject.PlotArea.XAxis[5].TextBlock.Text = "1M";
            radChartObject.PlotArea.XAxis[6].TextBlock.Text = "10M";
        }

        /// <summary>
        /// true is the calculated layout: all curve boxes, the LC and ESR labels, and fixed
        /// positions for the total controls. false is the measured layout: only the total curves
        /// and the margins, moved into the freed slots, plus the conditions label.
        /// </summary>
        private void ShowControls(bool visible)
        {
            // Five of the seven legend pictures follow the flag; pictureBox6 and pictureBox7
            // belong to the total curves, stay visible and are only moved.
            this.pictureBox1.Visible = visible;
            this.pictureBox2.Visible = visible;
            this.pictureBox3.Visible = visible;
            this.pictureBox4.Visible = visible;
            this.pictureBox5.Visible = visible;

            this.chkErrorAmpGain.Visible = visible;
            this.chkCompensationGain.Visible = visible;
            this.chkPowerStageGain.Visible = visible;
            this.chkCompensationPhase.Visible = visible;
            this.chkPowerStagePhase.Visible = visible;

            this.lblTitleLCCornerFreqq.Visible = visible;
            this.LabelLCFreq.Visible = visible;
            this.lblTitleESRZero.Visible = visible;
            this.LabelESRZeroFreq.Visible = visible;
            this.lbMeasuredDataConditions.Visible = !visible;
            if (visible)
            {
                // These positions are the same as the designer layout, so a call with true after a
                // call with false puts the total controls and margin labels back where they
                // started.
                this.pictureBox7.Location = new Point(512, 13);
                this.chkTotalGain.Location = new Point(541, 14);
                this.pictureBox6.Location = new Point(512, 36);
                this.chkTotalPhase.Location = new Point(541, 37);

                lblTitleGainMargin.Location = new Point(514, 30);
                LabelGainMargin.Location = new Point(514, 43);

                lblTitlePhaseMargin.Location = new Point(614, 30);
                LabelPhaseMargin.Location = new Point(614, 43);
                // Once Load has attached the handlers, changing Checked here raises
                // CheckedChanged. That handler writes the profile and calls ReDraw again from
                // inside the current redraw. Assigning the value a box already has raises nothing.
                chkTotalGain.Checked = Program.MainWindow.UserProfile.LoopResponseCheckTotalGain;
                chkTotalPhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase;
                chkTotalGain.Enabled = true;
                chkTotalPhase.Enabled = true;
            }
            else
            {
                //move total gain and phase to make room other controls
                this.pictureBox7.Location = this.pictureBox5.Location;
                this.chkTotalGain.Location = this.chkCompensationGain.Location;
                this.pictureBox6.Location = this.pictureBox2.Location;
                this.chkTotalPhase.Location = this.chkPowerStageGain.Location;

                // The gain margin pair takes the LC corner slots at X 283 and the phase margin
                // pair the ESR zero slots at X 400, the labels this branch has just hidden.
                lblTitleGainMargin.Location = lblTitleLCCornerFreqq.Location;
                LabelGainMargin.Location = LabelLCFreq.Location;

                lblTitlePhaseMargin.Location = lblTitleESRZero.Location;
                LabelPhaseMargin.Location = LabelESRZeroFreq.Location;
                // Measured mode always shows both total curves and stops the user from turning
                // them off. Changing Checked raises the same nested ReDraw as in the other branch.
                chkTotalGain.Checked = true;
                chkTotalPhase.Checked = true;
                chkTotalGain.Enabled = false;
                chkTotalPhase.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the value labels from the details object for channel 0 or 1; the details must
        /// already be loaded, because every field is read without a null check.
        /// </summary>
        private void setLabels(int channelNo)
        {
            // Channels 0 and 1 fill the labels the same way. Any other channel number leaves the
            // labels unchanged.
            switch (channelNo)
            {
                case 0: //_LoopResponseCurves0
                    // The raw number is written with the invariant culture, so the formatter
                    // always gets a period as the decimal separator before it converts the value
                    // with the hertz unit.
                    LabelSwFreq.Text = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.FreqSwitching.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    LabelCrossOverFreq.Text = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.CrossOverFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    // Current-mode designs show the dominant pole frequency in the LC corner slot.
                    if (_LoopResponseDetails.CurrentMode)
                    {
                        lblTitleLCCornerFreqq.Text = "Dominant Pole Freq";
                        LabelLCFreq.Text = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.DominantPoleFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    }
                    else
                    {
                        // The title is set in both branches, so switching from a current-mode
                        // design back to another design restores the LC wording.
                        lblTitleLCCornerFreqq.Text = "LC Corner Freq" ;
                        LabelLCFreq.Text = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.LCcornerFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    }


                    LabelESRZeroFreq.Text =EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.ESRzeroFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    // Margins are rounded to whole numbers, so 45.6 shows as "46 Deg." and -3.4 as
                    // "-3 dB".
                    LabelPhaseMargin.Text = string.Format("{0:0}", _LoopResponseDetails.PhaseMargin) + " Deg.";
                    LabelGainMargin.Text = string.Format("{0:0}", _LoopResponseDetails.GainMargin) + " dB";
                    break;

                // Same steps as channel 0; only the channel number that reaches setLabels differs,
                // not the data source.
                case 1: //_LoopResponseCurves1
                   

                    LabelSwFreq.Text =EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.FreqSwitching.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    LabelCrossOverFreq.Text =EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.CrossOverFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);

                    if (_LoopResponseDetails.CurrentMode)
                    {
                        lblTitleLCCornerFreqq.Text ="Dominant Pole Freq" ;
                        LabelLCFreq.Text =EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.DominantPoleFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    }
                    else
                    {
                        lblTitleLCCornerFreqq.Text ="LC Corner Freq" ;
                        LabelLCFreq.Text =EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.LCcornerFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    }

                    LabelESRZeroFreq.Text =EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_LoopResponseDetails.ESRzeroFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz);
                    LabelPhaseMargin.Text = string.Format("{0:0}", _LoopResponseDetails.PhaseMargin) + " Deg.";
                    LabelGainMargin.Text = string.Format("{0:0}", _LoopResponseDetails.GainMargin) + " dB";
                    break;
            }
        }

        /// <summary>
        /// A hidden strip means a single output, so channel 0 is used. Only the second tab maps to
        /// channel 1.
        /// </summary>
        private int GetSelectedChannel()
        {

            if ( !this.RadTabStrip1.Visible)
                return 0;


            // SelectedTab is compared by reference with the TabVout2 field; any other selection,
            // including TabVout1 or none, gives channel 0.
            if ((Telerik.WinControls.UI.TabItem) RadTabStrip1.SelectedTab == this.TabVout2)
                return 1;


            return 0;
        }

        /// <summary>
        /// Left as is when a tab is already selected.
        /// </summary>
        private void loadPanelForTab()
        {

            if (RadTabStrip1.SelectedTab == null)
            {
                RadTabStrip1.TabIndex = 0;
            }

        }

        private void RadTabStrip1_TabIndexChanged(object sender, EventArgs e)
        {
           
        }

       
        /// <summary>
        /// Attached in Load, so selecting Output 2 redraws with channel 1 through
        /// GetSelectedChannel.
        /// </summary>
        private void RadTabStrip1_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs args)
        {
            ReDraw();
        }

        private void radChart_MouseEnter(object sender, EventArgs e)
        {
        }

        private void radChart_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each checkbox handler writes its own flag and calls ReDraw, which outside read-only mode
        /// writes all seven flags again from the boxes.
        /// </summary>
        private void chkTotalGain_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckTotalGain = chkTotalGain.Checked;
            ReDraw();
        }

        private void chkTotalPhase_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase = chkTotalPhase.Checked;
            ReDraw();
        }

        private void chkPowerStagePhase_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase = chkPowerStagePhase.Checked;
            ReDraw();
        }

        private void chkPowerStageGain_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain = chkPowerStageGain.Checked;
            ReDraw();
        }

        private void chkCompensationPhase_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckCompPhase = chkCompensationPhase.Checked;
            ReDraw();
        }

        private void chkCompensationGain_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckCompGain = chkCompensationGain.Checked;
            ReDraw();
        }

        private void chkErrorAmpGain_CheckedChanged(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseErrAmpGain = chkErrorAmpGain.Checked;
            ReDraw();
        }

        private void LoopResponseControl_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lays out the chart from the control's size, the six title and value label pairs in one
        /// row with even gaps, and the checkbox panel near the bottom edge.
        /// </summary>
        private void RePositionControls()
        {
            // Left and right margins of 20 and 30 px, top and bottom of 90 and 80 px; each size
            // subtracts both margins of its pair.
            int xOffSet = 20;
            int xOffBack = 30;

            int yOffSet = 90;
            int yOffBack = 80;

            // The chart gets the control size minus 50 px across and 170 px down.
            radChart.Width = this.Width - (xOffSet + xOffBack);
            // At the designer size 806 by 570 the chart becomes 756 by 400 px.
            radChart.Height = this.Height - (yOffSet + yOffBack);
            int graphControlsWidth = this.Width - (xOffSet + xOffBack);

            // With both flags set the gap count is 8, and at the designer size the gap becomes
            // (756 - 522) / 8 = 29 px.
            int chartControlsCount = 6; // includes switch freq, cross over freq, lc corner freq, esr zero freq, gain margin, phase margin
            if (ShowDutyCycle)
            {
                chartControlsCount++;
            }
            if (ShowInductorPeakToPeak)
            {
                chartControlsCount++;
            }

            int space;

            int totalSpace = lblTitleCrossOverFreq.Width + lblTitleESRZero.Width + lblTitleLCCornerFreqq.Width + lblTitleSwitchingFreq.Width + lblTitlePhaseMargin.Width + lblTitleGainMargin.Width;
      
            // The free width is split evenly into gaps. At the designer size, the width is 806 -
            // 50 = 756, the six title widths sum to 96+86+91+91+83+75 = 522, and the gap is (756 -
            // 522) / 6 = 39. Each optional flag adds one more share, narrowing the gap.
            space = (graphControlsWidth - totalSpace) / chartControlsCount;

            // Running left edge of the next title, starting at 20 px.
            int yStart = xOffSet;

            // switching freq
            RadLabel lblTitle = lblTitleSwitchingFreq;
            RadLabel lblFreq = LabelSwFreq;
            
            // Each title starts where the previous title plus one gap ended. Its value label is
            // indented by a quarter of the title width, e.g. 91 / 4 = 22 px.
            lblTitle.Location = new Point(yStart, lblTitle.Location.Y);
            lblFreq.Location = new Point(yStart + lblTitle.Width / 4, lblFreq.Location.Y);

            // Example at the designer size with a 39 px gap: switching at 20, cross over at 20 +
            // 91 + 39 = 150, LC corner at 285, ESR zero at 415, gain margin at 540 and phase
            // margin at 654.
            yStart += lblTitle.Width + space;

            // cross over freq
            lblTitle = lblTitleCrossOverFreq;
            lblFreq = LabelCrossOverFreq;
            
            lblTitle.Location = new Point(yStart, lblTitle.Location.Y);
            lblFreq.Location = new Point(yStart + lblTitle.Width / 4, lblFreq.Location.Y);

            yStart += lblTitle.Width + space;

            // lc corner freq
            lblTitle = lblTitleLCCornerFreqq;
            lblFreq = LabelLCFreq;

            lblTitle.Location = new Point(yStart, lblTitle.Location.Y);
            lblFreq.Location = new Point(yStart + lblTitle.Width / 4, lblFreq.Location.Y);

            yStart += lblTitle.Width + space;

            //esr zero freq
            lblTitle = lblTitleESRZero;
            lblFreq = LabelESRZeroFreq;

            lblTitle.Location = new Point(yStart, lblTitle.Location.Y);
            lblFreq.Location = new Point(yStart + lblTitle.Width / 4, lblFreq.Location.Y);

            yStart += lblTitle.Width + space;

            // gain m/c
            lblTitle = lblTitleGainMargin;
            lblFreq = LabelGainMargin;

            lblTitle.Location = new Point(yStart, lblTitle.Location.Y);
            lblFreq.Location = new Point(yStart + lblTitle.Width / 4, lblFreq.Location.Y);

            yStart += lblTitle.Width + space;

            // phase m/c
            lblTitle = lblTitlePhaseMargin;
            lblFreq = LabelPhaseMargin;

            lblTitle.Location = new Point(yStart, lblTitle.Location.Y);
            lblFreq.Location = new Point(yStart + lblTitle.Width / 4, lblFreq.Location.Y);

            yStart += lblTitle.Width + space;

         
            // total gain total phase
            chkBoxPanel.Location = new Point(xOffSet, this.Height - yOffBack + 10);
            
               
            
           
        }
        /// <summary>
        /// Read only by RePositionControls, where true adds one gap share to the layout.
        /// </summary>
        private bool _showDutyCycle;
        public bool ShowDutyCycle
        {
            get
            {
                return _showDutyCycle;
            }
            set
            {
                _showDutyCycle = value;
            }
        }
        /// <summary>
        /// Read only by RePositionControls, where true adds one gap share to the layout.
        /// </summary>
        private bool _showIductorPeakToPeak;
        public bool ShowInductorPeakToPeak
        {
            get
            {
                return _showIductorPeakToPeak;
            }
            set
            {
                _showIductorPeakToPeak = value;
            }
        }

        /// <summary>
        /// Every read hits the cache, or the database on a miss, and takes the row count of the
        /// design inputs as the number of outputs. Tabs are shown only when it is above 1.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                DesignInputDataSet.DesignInputsDataTable designInput;
                if (System.Web.HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
                {
                    designInput = (DesignInputDataSet.DesignInputsDataTable)System.Web.HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected];
                }
                else
                {
                    DesignInputsTableAdapter daInputs = new DesignInputsTableAdapter();

                    designInput = daInputs.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                    // Cached for 20 minutes on a sliding basis under "DesignInput" + design ID.
                    System.Web.HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected, designInput, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                }
                // Zero rows give 0, which like 1 keeps the tab strip hidden.
                return designInput.Rows.Count;
            }
        }

        /// <summary>
        /// Both tabs are made visible first, so a tab collapsed by an earlier read-only call
        /// reappears. In read-only mode only the requested tab stays visible. A value other than
        /// OUTPUT1 or OUTPUT2 leaves the selection unchanged.
        /// </summary>
        public void SetActiveTab(LoopResponseTabs tab, bool readOnly)
        {
            if (readOnly)
            {
                // set the height to minimum
                this.RadTabStrip1.Height = 19;
            }
            this.TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            if (tab == LoopResponseTabs.OUTPUT1)
            {
                this.RadTabStrip1.SelectedTab = this.TabVout1;
                
                if (readOnly)
                {
                    this.TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

                    // set the height to minimum
                    this.RadTabStrip1.Height = 19;
                }
            }
            else if (tab == LoopResponseTabs.OUTPUT2)
            {
                this.RadTabStrip1.SelectedTab = this.TabVout2;
                if (readOnly)
                {
                    this.TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

                    // set the height to minimum
                    this.RadTabStrip1.Height = 19;
                }
            }
            // Requests a repaint of this control only; it does not reload the graph or change the
            // channel shown.
            this.Invalidate();
        }

        /// <summary>
        /// Opens a modal help window with a fixed text about the calculation conditions; the call
        /// returns only once that window is closed.
        /// </summary>
        private void InfoBox_Click(object sender, EventArgs e)
        {
            WebControls.SelectElementControl.ComponentSelectionHelp frmHelp = new WebControls.SelectElementControl.ComponentSelectionHelp();
            frmHelp.MessageBox.Text = "This graph was generated using the following conditions: Nominal Switching Freq, Minimum Vin, Minimum Load, Maximum Rdson and Maximum Cap ESR.  To customize conditions use the 'What If Analysis' form.";
            frmHelp.Text = "Stress Helper";
            frmHelp.ShowDialog();
        }

        private void InfoBox_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void InfoBox_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Saves the chart to a CSV file the user picks; nothing is written when the dialog is
        /// cancelled, the name is empty or the extension is not .csv.
        /// </summary>
        private void ExcelExportImageButton_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!this.saveFileDialog1.FileName.Equals(string.Empty))
                {
                    // FileInfo only parses the path here to read its extension; the file itself is
                    // written by the exporter.
                    FileInfo excelFileInfo = new FileInfo(this.saveFileDialog1.FileName);
                    // The extension comparison is case-sensitive, so a name ending in ".CSV" gets
                    // the invalid-type message.
                    if (excelFileInfo.Extension.Equals(".csv"))
                    {
                        // The whole chart object is passed with the chosen path, the text Freq-Hz
                        // and true; which series and points are written is decided by the
                        // exporter.
                        RadChartExcelExporterOneXAxis.ExportToExcel(radChart.Chart, saveFileDialog1.FileName, "Freq-Hz", true);
                    }
                    else
                        MessageBox.Show("Invalid file type");
                }
                else
                    MessageBox.Show("Please enter a file name.");
            }
        }

        /// <summary>
        /// Stays null because InitializeComponent never creates a container, so Dispose goes
        /// straight to base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container when there is one, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The constructor runs InitializeChart right after this, and its
        /// axis and series settings take precedence.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Charting.Styles.Corners corners1 = new Telerik.Charting.Styles.Corners();
            Telerik.Charting.Styles.ChartMargins chartMargins1 = new Telerik.Charting.Styles.ChartMargins();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoopResponseControl));
            Telerik.Charting.ChartAxisItem chartAxisItem1 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem2 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem3 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem4 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem5 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem6 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem7 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem8 = new Telerik.Charting.ChartAxisItem();
            this.RadTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.TabVout1 = new Telerik.WinControls.UI.TabItem();
            this.TabVout2 = new Telerik.WinControls.UI.TabItem();
            this.LabelPhaseMargin = new Telerik.WinControls.UI.RadLabel();
            this.lblTitlePhaseMargin = new Telerik.WinControls.UI.RadLabel();
            this.LabelGainMargin = new Telerik.WinControls.UI.RadLabel();
            this.LabelESRZeroFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleESRZero = new Telerik.WinControls.UI.RadLabel();
            this.LabelLCFreq = new Telerik.WinControls.UI.RadLabel();
            this.LabelCrossOverFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleLCCornerFreqq = new Telerik.WinControls.UI.RadLabel();
            this.LabelSwFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleCrossOverFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleSwitchingFreq = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.chkTotalGain = new System.Windows.Forms.CheckBox();
            this.chkTotalPhase = new System.Windows.Forms.CheckBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.chkCompensationPhase = new System.Windows.Forms.CheckBox();
            this.chkCompensationGain = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.chkErrorAmpGain = new System.Windows.Forms.CheckBox();
            this.chkPowerStagePhase = new System.Windows.Forms.CheckBox();
            this.chkPowerStageGain = new System.Windows.Forms.CheckBox();
            this.lblTitleGainMargin = new Telerik.WinControls.UI.RadLabel();
            this.chkBoxPanel = new System.Windows.Forms.Panel();
            this.lbMeasuredDataConditions = new System.Windows.Forms.Label();
            this.radChart = new Telerik.WinControls.UI.RadChart();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.InfoBox = new System.Windows.Forms.PictureBox();
            this.ExcelExportBtn2 = new Telerik.WinControls.UI.RadButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.loopPanel = new System.Windows.Forms.Panel();
            this.lblNoLoop = new System.Windows.Forms.Label();
            this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();
            ((System.ComponentModel.ISupportInitialize)(this.RadTabStrip1)).BeginInit();
            this.RadTabStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelPhaseMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitlePhaseMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelGainMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelESRZeroFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleESRZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelLCFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelCrossOverFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleLCCornerFreqq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelSwFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleCrossOverFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleSwitchingFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleGainMargin)).BeginInit();
            this.chkBoxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).BeginInit();
            this.loopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadTabStrip1
            // 
            this.RadTabStrip1.BackColor = System.Drawing.Color.Transparent;
            this.RadTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.TabVout1,
            this.TabVout2});
            this.RadTabStrip1.Location = new System.Drawing.Point(3, 3);
            this.RadTabStrip1.Name = "RadTabStrip1";
            this.RadTabStrip1.ScrollOffsetStep = 5;
            this.RadTabStrip1.Size = new System.Drawing.Size(727, 19);
            this.RadTabStrip1.TabIndex = 15;
            this.RadTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.RadTabStrip1.Text = "radTabStrip1";
            this.RadTabStrip1.ThemeName = "Telerik_NDW";
            this.RadTabStrip1.Visible = false;
            // 
            // TabVout1
            // 
            this.TabVout1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabVout1.CanFocus = true;
            this.TabVout1.Class = "TabItem";
            this.TabVout1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabVout1.ContentPanel.CausesValidation = true;
            this.TabVout1.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabVout1.IsSelected = true;
            this.TabVout1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabVout1.Name = "TabVout1";
            this.TabVout1.StretchHorizontally = false;
            this.TabVout1.Text = "Output 1";
            this.TabVout1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabVout1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabVout2
            // 
            this.TabVout2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabVout2.CanFocus = true;
            this.TabVout2.Class = "TabItem";
            this.TabVout2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabVout2.ContentPanel.CausesValidation = true;
            this.TabVout2.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabVout2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabVout2.Name = "TabVout2";
            this.TabVout2.StretchHorizontally = false;
            this.TabVout2.Text = "Output 2";
            this.TabVout2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabVout2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // LabelPhaseMargin
            // 
            this.LabelPhaseMargin.BackColor = System.Drawing.Color.Transparent;
            this.LabelPhaseMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelPhaseMargin.Location = new System.Drawing.Point(614, 43);
            this.LabelPhaseMargin.Name = "LabelPhaseMargin";
            this.LabelPhaseMargin.Size = new System.Drawing.Size(12, 17);
            this.LabelPhaseMargin.TabIndex = 29;
            this.LabelPhaseMargin.Text = "0";
            // 
            // lblTitlePhaseMargin
            // 
            this.lblTitlePhaseMargin.BackColor = System.Drawing.Color.Transparent;
            this.lblTitlePhaseMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitlePhaseMargin.Location = new System.Drawing.Point(614, 30);
            this.lblTitlePhaseMargin.Name = "lblTitlePhaseMargin";
            this.lblTitlePhaseMargin.Size = new System.Drawing.Size(83, 17);
            this.lblTitlePhaseMargin.TabIndex = 23;
            this.lblTitlePhaseMargin.Text = "Phase Margin";
            // 
            // LabelGainMargin
            // 
            this.LabelGainMargin.BackColor = System.Drawing.Color.Transparent;
            this.LabelGainMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelGainMargin.Location = new System.Drawing.Point(514, 43);
            this.LabelGainMargin.Name = "LabelGainMargin";
            this.LabelGainMargin.Size = new System.Drawing.Size(12, 17);
            this.LabelGainMargin.TabIndex = 28;
            this.LabelGainMargin.Text = "0";
            // 
            // LabelESRZeroFreq
            // 
            this.LabelESRZeroFreq.BackColor = System.Drawing.Color.Transparent;
            this.LabelESRZeroFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelESRZeroFreq.Location = new System.Drawing.Point(400, 43);
            this.LabelESRZeroFreq.Name = "LabelESRZeroFreq";
            this.LabelESRZeroFreq.Size = new System.Drawing.Size(12, 17);
            this.LabelESRZeroFreq.TabIndex = 27;
            this.LabelESRZeroFreq.Text = "0";
            // 
            // lblTitleESRZero
            // 
            this.lblTitleESRZero.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleESRZero.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleESRZero.Location = new System.Drawing.Point(400, 30);
            this.lblTitleESRZero.Name = "lblTitleESRZero";
            this.lblTitleESRZero.Size = new System.Drawing.Size(86, 17);
            this.lblTitleESRZero.TabIndex = 21;
            this.lblTitleESRZero.Text = "ESR Zero Freq";
            // 
            // LabelLCFreq
            // 
            this.LabelLCFreq.BackColor = System.Drawing.Color.Transparent;
            this.LabelLCFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelLCFreq.Location = new System.Drawing.Point(283, 43);
            this.LabelLCFreq.Name = "LabelLCFreq";
            this.LabelLCFreq.Size = new System.Drawing.Size(12, 17);
            this.LabelLCFreq.TabIndex = 26;
            this.LabelLCFreq.Text = "0";
            // 
            // LabelCrossOverFreq
            // 
            this.LabelCrossOverFreq.BackColor = System.Drawing.Color.Transparent;
            this.LabelCrossOverFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelCrossOverFreq.Location = new System.Drawing.Point(161, 43);
            this.LabelCrossOverFreq.Name = "LabelCrossOverFreq";
            this.LabelCrossOverFreq.Size = new System.Drawing.Size(12, 17);
            this.LabelCrossOverFreq.TabIndex = 25;
            this.LabelCrossOverFreq.Text = "0";
            // 
            // lblTitleLCCornerFreqq
            // 
            this.lblTitleLCCornerFreqq.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleLCCornerFreqq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleLCCornerFreqq.Location = new System.Drawing.Point(283, 30);
            this.lblTitleLCCornerFreqq.Name = "lblTitleLCCornerFreqq";
            this.lblTitleLCCornerFreqq.Size = new System.Drawing.Size(91, 17);
            this.lblTitleLCCornerFreqq.TabIndex = 20;
            this.lblTitleLCCornerFreqq.Text = "LC Corner Freq";
            // 
            // LabelSwFreq
            // 
            this.LabelSwFreq.BackColor = System.Drawing.Color.Transparent;
            this.LabelSwFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSwFreq.Location = new System.Drawing.Point(48, 43);
            this.LabelSwFreq.Name = "LabelSwFreq";
            this.LabelSwFreq.Size = new System.Drawing.Size(12, 17);
            this.LabelSwFreq.TabIndex = 24;
            this.LabelSwFreq.Text = "0";
            // 
            // lblTitleCrossOverFreq
            // 
            this.lblTitleCrossOverFreq.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleCrossOverFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleCrossOverFreq.Location = new System.Drawing.Point(161, 30);
            this.lblTitleCrossOverFreq.Name = "lblTitleCrossOverFreq";
            this.lblTitleCrossOverFreq.Size = new System.Drawing.Size(96, 17);
            this.lblTitleCrossOverFreq.TabIndex = 19;
            this.lblTitleCrossOverFreq.Text = "Cross Over Freq";
            // 
            // lblTitleSwitchingFreq
            // 
            this.lblTitleSwitchingFreq.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleSwitchingFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleSwitchingFreq.Location = new System.Drawing.Point(48, 30);
            this.lblTitleSwitchingFreq.Name = "lblTitleSwitchingFreq";
            this.lblTitleSwitchingFreq.Size = new System.Drawing.Size(91, 17);
            this.lblTitleSwitchingFreq.TabIndex = 18;
            this.lblTitleSwitchingFreq.Text = "Switching Freq";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.TotalPhase;
            this.pictureBox6.Location = new System.Drawing.Point(512, 36);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(21, 21);
            this.pictureBox6.TabIndex = 29;
            this.pictureBox6.TabStop = false;
            // 
            // chkTotalGain
            // 
            this.chkTotalGain.AutoSize = true;
            this.chkTotalGain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTotalGain.Location = new System.Drawing.Point(541, 14);
            this.chkTotalGain.Name = "chkTotalGain";
            this.chkTotalGain.Size = new System.Drawing.Size(81, 18);
            this.chkTotalGain.TabIndex = 27;
            this.chkTotalGain.Text = "Total Gain";
            this.chkTotalGain.UseVisualStyleBackColor = true;
            // 
            // chkTotalPhase
            // 
            this.chkTotalPhase.AutoSize = true;
            this.chkTotalPhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTotalPhase.Location = new System.Drawing.Point(541, 37);
            this.chkTotalPhase.Name = "chkTotalPhase";
            this.chkTotalPhase.Size = new System.Drawing.Size(90, 18);
            this.chkTotalPhase.TabIndex = 26;
            this.chkTotalPhase.Text = "Total Phase";
            this.chkTotalPhase.UseVisualStyleBackColor = true;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.TotalGain;
            this.pictureBox7.Location = new System.Drawing.Point(512, 13);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(21, 21);
            this.pictureBox7.TabIndex = 28;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.CompensationPhase;
            this.pictureBox4.Location = new System.Drawing.Point(262, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(21, 21);
            this.pictureBox4.TabIndex = 25;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.CompensationGain;
            this.pictureBox5.Location = new System.Drawing.Point(7, 26);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(21, 21);
            this.pictureBox5.TabIndex = 24;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.ErrorAmpGain;
            this.pictureBox1.Location = new System.Drawing.Point(7, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 21);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.PowerStagePhase;
            this.pictureBox3.Location = new System.Drawing.Point(262, 36);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 21);
            this.pictureBox3.TabIndex = 23;
            this.pictureBox3.TabStop = false;
            // 
            // chkCompensationPhase
            // 
            this.chkCompensationPhase.AutoSize = true;
            this.chkCompensationPhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCompensationPhase.Location = new System.Drawing.Point(289, 14);
            this.chkCompensationPhase.Name = "chkCompensationPhase";
            this.chkCompensationPhase.Size = new System.Drawing.Size(217, 18);
            this.chkCompensationPhase.TabIndex = 20;
            this.chkCompensationPhase.Text = "Compensated Error Amplifier Phase";
            this.chkCompensationPhase.UseVisualStyleBackColor = true;
            // 
            // chkCompensationGain
            // 
            this.chkCompensationGain.AutoSize = true;
            this.chkCompensationGain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCompensationGain.Location = new System.Drawing.Point(36, 29);
            this.chkCompensationGain.Name = "chkCompensationGain";
            this.chkCompensationGain.Size = new System.Drawing.Size(208, 18);
            this.chkCompensationGain.TabIndex = 19;
            this.chkCompensationGain.Text = "Compensated Error Amplifier Gain";
            this.chkCompensationGain.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.PowerStageGain;
            this.pictureBox2.Location = new System.Drawing.Point(7, 49);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 21);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // chkErrorAmpGain
            // 
            this.chkErrorAmpGain.AutoSize = true;
            this.chkErrorAmpGain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkErrorAmpGain.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkErrorAmpGain.Location = new System.Drawing.Point(36, 6);
            this.chkErrorAmpGain.Name = "chkErrorAmpGain";
            this.chkErrorAmpGain.Size = new System.Drawing.Size(194, 18);
            this.chkErrorAmpGain.TabIndex = 18;
            this.chkErrorAmpGain.Text = "Open Loop Error Amplifier Gain";
            this.chkErrorAmpGain.UseVisualStyleBackColor = true;
            // 
            // chkPowerStagePhase
            // 
            this.chkPowerStagePhase.AutoSize = true;
            this.chkPowerStagePhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPowerStagePhase.Location = new System.Drawing.Point(289, 37);
            this.chkPowerStagePhase.Name = "chkPowerStagePhase";
            this.chkPowerStagePhase.Size = new System.Drawing.Size(133, 18);
            this.chkPowerStagePhase.TabIndex = 17;
            this.chkPowerStagePhase.Text = "Power Stage Phase";
            this.chkPowerStagePhase.UseVisualStyleBackColor = true;
            // 
            // chkPowerStageGain
            // 
            this.chkPowerStageGain.AutoSize = true;
            this.chkPowerStageGain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPowerStageGain.Location = new System.Drawing.Point(36, 52);
            this.chkPowerStageGain.Name = "chkPowerStageGain";
            this.chkPowerStageGain.Size = new System.Drawing.Size(124, 18);
            this.chkPowerStageGain.TabIndex = 16;
            this.chkPowerStageGain.Text = "Power Stage Gain";
            this.chkPowerStageGain.UseVisualStyleBackColor = true;
            // 
            // lblTitleGainMargin
            // 
            this.lblTitleGainMargin.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleGainMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleGainMargin.Location = new System.Drawing.Point(514, 30);
            this.lblTitleGainMargin.Name = "lblTitleGainMargin";
            this.lblTitleGainMargin.Size = new System.Drawing.Size(75, 17);
            this.lblTitleGainMargin.TabIndex = 22;
            this.lblTitleGainMargin.Text = "Gain Margin";
            // 
            // chkBoxPanel
            // 
            this.chkBoxPanel.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxPanel.Controls.Add(this.lbMeasuredDataConditions);
            this.chkBoxPanel.Controls.Add(this.pictureBox1);
            this.chkBoxPanel.Controls.Add(this.chkPowerStageGain);
            this.chkBoxPanel.Controls.Add(this.chkPowerStagePhase);
            this.chkBoxPanel.Controls.Add(this.chkErrorAmpGain);
            this.chkBoxPanel.Controls.Add(this.chkCompensationGain);
            this.chkBoxPanel.Controls.Add(this.pictureBox2);
            this.chkBoxPanel.Controls.Add(this.chkCompensationPhase);
            this.chkBoxPanel.Controls.Add(this.pictureBox6);
            this.chkBoxPanel.Controls.Add(this.pictureBox3);
            this.chkBoxPanel.Controls.Add(this.pictureBox5);
            this.chkBoxPanel.Controls.Add(this.chkTotalGain);
            this.chkBoxPanel.Controls.Add(this.pictureBox4);
            this.chkBoxPanel.Controls.Add(this.pictureBox7);
            this.chkBoxPanel.Controls.Add(this.chkTotalPhase);
            this.chkBoxPanel.Location = new System.Drawing.Point(45, 363);
            this.chkBoxPanel.Name = "chkBoxPanel";
            this.chkBoxPanel.Size = new System.Drawing.Size(655, 76);
            this.chkBoxPanel.TabIndex = 31;
            // 
            // lbMeasuredDataConditions
            // 
            this.lbMeasuredDataConditions.AutoSize = true;
            this.lbMeasuredDataConditions.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMeasuredDataConditions.Location = new System.Drawing.Point(7, 6);
            this.lbMeasuredDataConditions.Name = "lbMeasuredDataConditions";
            this.lbMeasuredDataConditions.Size = new System.Drawing.Size(38, 14);
            this.lbMeasuredDataConditions.TabIndex = 30;
            this.lbMeasuredDataConditions.Text = "label1";
            // 
            // radChart
            // 
            this.radChart.ChartTitle.Appearance.Visible = false;
            this.radChart.ChartTitle.Visible = false;
            this.radChart.Legend.Appearance.Visible = false;
            this.radChart.Legend.Visible = false;
            this.radChart.Location = new System.Drawing.Point(45, 62);
            this.radChart.Name = "radChart";
            corners1.BottomLeft = Telerik.Charting.Styles.CornerType.Round;
            corners1.BottomRight = Telerik.Charting.Styles.CornerType.Round;
            corners1.RoundSize = 5;
            corners1.TopLeft = Telerik.Charting.Styles.CornerType.Round;
            corners1.TopRight = Telerik.Charting.Styles.CornerType.Round;
            this.radChart.PlotArea.Appearance.Corners = corners1;
            chartMargins1.Bottom = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Bottom")));
            chartMargins1.Left = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Left")));
            chartMargins1.Right = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Right")));
            chartMargins1.Top = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Top")));
            this.radChart.PlotArea.Appearance.Dimensions.Margins = chartMargins1;
            this.radChart.PlotArea.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.TopLeft;
            this.radChart.PlotArea.EmptySeriesMessage.Appearance.Visible = true;
            this.radChart.PlotArea.EmptySeriesMessage.Visible = true;
            this.radChart.PlotArea.XAxis.AxisLabel.Appearance.Visible = true;
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Center;
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Text = "Frequency (Hz)";
            this.radChart.PlotArea.XAxis.AxisLabel.Visible = true;
            this.radChart.PlotArea.XAxis.MinValue = 1D;
            this.radChart.PlotArea.YAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radChart.PlotArea.YAxis.AxisLabel.Appearance.Visible = true;
            this.radChart.PlotArea.YAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
            this.radChart.PlotArea.YAxis.AxisLabel.TextBlock.Text = "Gain (dB)";
            this.radChart.PlotArea.YAxis.AxisLabel.Visible = true;
            this.radChart.PlotArea.YAxis.MaxValue = 90D;
            this.radChart.PlotArea.YAxis.Step = 10D;
            this.radChart.PlotArea.YAxis2.Appearance.Visible = Telerik.Charting.Styles.ChartAxisVisibility.True;
            this.radChart.PlotArea.YAxis2.AutoScale = false;
            this.radChart.PlotArea.YAxis2.AxisLabel.Appearance.Visible = true;
            this.radChart.PlotArea.YAxis2.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
            this.radChart.PlotArea.YAxis2.AxisLabel.TextBlock.Text = "Phase (°)";
            this.radChart.PlotArea.YAxis2.AxisLabel.Visible = true;
            chartAxisItem2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            chartAxisItem3.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            chartAxisItem4.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            chartAxisItem5.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            chartAxisItem6.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            chartAxisItem7.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            chartAxisItem8.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.radChart.PlotArea.YAxis2.Items.AddRange(new Telerik.Charting.ChartAxisItem[] {
            chartAxisItem1,
            chartAxisItem2,
            chartAxisItem3,
            chartAxisItem4,
            chartAxisItem5,
            chartAxisItem6,
            chartAxisItem7,
            chartAxisItem8});
            this.radChart.PlotArea.YAxis2.Visible = Telerik.Charting.Styles.ChartAxisVisibility.True;
            this.radChart.Size = new System.Drawing.Size(657, 297);
            this.radChart.TabIndex = 59;
            // 
            // InfoBox
            // 
            this.InfoBox.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.swpro_wizard_icon_help;
            this.InfoBox.Location = new System.Drawing.Point(765, 11);
            this.InfoBox.Name = "InfoBox";
            this.InfoBox.Size = new System.Drawing.Size(26, 28);
            this.InfoBox.TabIndex = 61;
            this.InfoBox.TabStop = false;
            this.InfoBox.MouseLeave += new System.EventHandler(this.InfoBox_MouseLeave);
            this.InfoBox.Click += new System.EventHandler(this.InfoBox_Click);
            this.InfoBox.MouseEnter += new System.EventHandler(this.InfoBox_MouseEnter);
            // 
            // ExcelExportBtn2
            // 
            this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
            this.ExcelExportBtn2.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.excel;
            this.ExcelExportBtn2.Location = new System.Drawing.Point(45, 441);
            this.ExcelExportBtn2.Name = "ExcelExportBtn2";
            this.ExcelExportBtn2.Size = new System.Drawing.Size(170, 30);
            this.ExcelExportBtn2.TabIndex = 62;
            this.ExcelExportBtn2.Text = "Download to Excel";
            this.ExcelExportBtn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelExportBtn2.ThemeName = "Telerik_NDW";
            this.ExcelExportBtn2.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // loopPanel
            // 
            this.loopPanel.Controls.Add(this.RadTabStrip1);
            this.loopPanel.Controls.Add(this.ExcelExportBtn2);
            this.loopPanel.Controls.Add(this.LabelESRZeroFreq);
            this.loopPanel.Controls.Add(this.lblTitleESRZero);
            this.loopPanel.Controls.Add(this.LabelLCFreq);
            this.loopPanel.Controls.Add(this.radChart);
            this.loopPanel.Controls.Add(this.LabelCrossOverFreq);
            this.loopPanel.Controls.Add(this.chkBoxPanel);
            this.loopPanel.Controls.Add(this.LabelGainMargin);
            this.loopPanel.Controls.Add(this.lblTitleGainMargin);
            this.loopPanel.Controls.Add(this.lblTitleLCCornerFreqq);
            this.loopPanel.Controls.Add(this.LabelPhaseMargin);
            this.loopPanel.Controls.Add(this.LabelSwFreq);
            this.loopPanel.Controls.Add(this.lblTitleSwitchingFreq);
            this.loopPanel.Controls.Add(this.lblTitlePhaseMargin);
            this.loopPanel.Controls.Add(this.lblTitleCrossOverFreq);
            this.loopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loopPanel.Location = new System.Drawing.Point(0, 47);
            this.loopPanel.Name = "loopPanel";
            this.loopPanel.Size = new System.Drawing.Size(806, 523);
            this.loopPanel.TabIndex = 63;
            // 
            // lblNoLoop
            // 
            this.lblNoLoop.AutoSize = true;
            this.lblNoLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoLoop.Location = new System.Drawing.Point(3, 534);
            this.lblNoLoop.Name = "lblNoLoop";
            this.lblNoLoop.Size = new System.Drawing.Size(60, 24);
            this.lblNoLoop.TabIndex = 64;
            this.lblNoLoop.Text = "label1";
            // 
            // inputBar1
            // 
            this.inputBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputBar1.BackColor = System.Drawing.Color.Transparent;
            this.inputBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputBar1.IsReadOnly = false;
            this.inputBar1.Location = new System.Drawing.Point(0, 0);
            this.inputBar1.Name = "inputBar1";
            this.inputBar1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.inputBar1.Size = new System.Drawing.Size(806, 47);
            this.inputBar1.TabIndex = 60;
            // 
            // LoopResponseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblNoLoop);
            this.Controls.Add(this.loopPanel);
            this.Controls.Add(this.InfoBox);
            this.Controls.Add(this.inputBar1);
            this.Name = "LoopResponseControl";
            this.Size = new System.Drawing.Size(806, 570);
            this.Load += new System.EventHandler(this.LoopResponseControl_Load);
            this.Resize += new System.EventHandler(this.LoopResponseControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.RadTabStrip1)).EndInit();
            this.RadTabStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LabelPhaseMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitlePhaseMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelGainMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelESRZeroFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleESRZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelLCFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelCrossOverFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleLCCornerFreqq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelSwFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleCrossOverFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleSwitchingFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleGainMargin)).EndInit();
            this.chkBoxPanel.ResumeLayout(false);
            this.chkBoxPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).EndInit();
            this.loopPanel.ResumeLayout(false);
            this.loopPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds the two output tabs; InitControl shows it only for designs with more than one
        /// input row.
        /// </summary>
        private Telerik.WinControls.UI.RadTabStrip RadTabStrip1;
        /// <summary>
        /// GetSelectedChannel maps TabVout2 to channel 1 and any other selection to channel 0;
        /// SetActiveTab may collapse either tab in read-only mode.
        /// </summary>
        private Telerik.WinControls.UI.TabItem TabVout1;
        private Telerik.WinControls.UI.TabItem TabVout2;
        private Telerik.WinControls.UI.RadLabel lblTitleSwitchingFreq;
        private Telerik.WinControls.UI.RadLabel LabelPhaseMargin;
        private Telerik.WinControls.UI.RadLabel lblTitlePhaseMargin;
        private Telerik.WinControls.UI.RadLabel LabelGainMargin;
        private Telerik.WinControls.UI.RadLabel LabelESRZeroFreq;
        private Telerik.WinControls.UI.RadLabel lblTitleESRZero;
        private Telerik.WinControls.UI.RadLabel LabelLCFreq;
        private Telerik.WinControls.UI.RadLabel LabelCrossOverFreq;
        /// <summary>
        /// setLabels switches its text between the LC corner title and the dominant pole title, and
        /// ShowControls hides it in measured mode.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblTitleLCCornerFreqq;
        private Telerik.WinControls.UI.RadLabel LabelSwFreq;
        private Telerik.WinControls.UI.RadLabel lblTitleCrossOverFreq;
        /// <summary>
        /// Legend pictures for total phase and total gain; ShowControls moves them instead of
        /// hiding them.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox6;
        /// <summary>
        /// The only curve boxes ShowControls keeps visible in measured mode, where it forces them
        /// on and disables them.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTotalGain;
        private System.Windows.Forms.CheckBox chkTotalPhase;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox chkCompensationPhase;
        private System.Windows.Forms.CheckBox chkCompensationGain;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox chkErrorAmpGain;
        private System.Windows.Forms.CheckBox chkPowerStagePhase;
        private System.Windows.Forms.CheckBox chkPowerStageGain;
        private Telerik.WinControls.UI.RadLabel lblTitleGainMargin;
        /// <summary>
        /// Parent of all curve checkboxes, legend pictures and the measured-conditions label;
        /// Update disables it as a whole in read-only mode.
        /// </summary>
        private System.Windows.Forms.Panel chkBoxPanel;
        /// <summary>
        /// Lives inside loopPanel; every load clears and refills its seven series, and the wheel
        /// handler shifts its two Y axes.
        /// </summary>
        private Telerik.WinControls.UI.RadChart radChart;
        /// <summary>
        /// Docked at the top, 47 px high; it receives the read-only flag from IsReadOnly, Update
        /// and ReDraw.
        /// </summary>
        private EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar inputBar1;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        /// <summary>
        /// Sits on this control outside loopPanel at the top right; hovering changes the cursor and
        /// a click opens the help window.
        /// </summary>
        private System.Windows.Forms.PictureBox InfoBox;
        /// <summary>
        /// Hidden by Update in read-only mode; its click starts the CSV export.
        /// </summary>
        private Telerik.WinControls.UI.RadButton ExcelExportBtn2;
        /// <summary>
        /// RestoreDirectory is set in the designer, so the process's current directory is put back
        /// after the dialog closes.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Docked to fill the area below the input bar; hidden whenever lblNoLoop shows a no-loop
        /// message.
        /// </summary>
        private System.Windows.Forms.Panel loopPanel;
        /// <summary>
        /// Sits directly on this control, outside loopPanel, so it stays visible while the panel is
        /// hidden.
        /// </summary>
        private System.Windows.Forms.Label lblNoLoop;
        /// <summary>
        /// Public, unlike the other designer fields; the measured loader sets its text and
        /// ShowControls its visibility.
        /// </summary>
        public System.Windows.Forms.Label lbMeasuredDataConditions;
    }
}
