/*
 * Draws a Bode plot of a switching converter's control loop for the currently selected design and
 * output channel, with gain on the primary Y axis and phase on the secondary one. On load, the
 * check boxes are restored from the shared user profile, and the output tabs are shown only when
 * the design has more than one channel. Every redraw first writes the check states into that
 * profile, because the plotting code reads the profile rather than the boxes. It then picks one of
 * three paths: a "no loop" message, measured board data, or calculated curves kept in
 * HttpRuntime.Cache for a 20-minute sliding window. Points are plotted at log10 of the frequency
 * against fixed decade labels. The mouse wheel narrows or widens both Y axes in fixed steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Web;
using SwitcherPro.BusinessLayer;
using SwitcherPro.BusinessLayer.Design;
using SwitcherPro.BusinessLayer.Enumerations;
using Telerik.WinControls.UI;
using Telerik.Charting;
using System.Drawing;

namespace SwitcherProDT.WebControls.LoopResponse
{
    /// <summary>
    /// This Class provides the functionlity for displaying a switching converter's loop response.
    /// It uses the RadChart control to display it. 
    /// </summary>
    [Serializable]
    public partial class LoopResponseControl : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Only the IsWhatIfAnalysisLoop property reads or writes this flag; no drawing path here
        /// looks at it.
        /// </summary>
        private bool _isWhatIfAnalysisLoop;
        /// <summary>
        /// Filled either from the cache or as an out argument of the design engine. The plotting
        /// overload that takes a chart returns at once while this is null.
        /// </summary>
        private LoopResponseCurve[] _LoopResponseCurves;
        /// <summary>
        /// Holds the values shown in the label row above the chart. It is replaced by a fresh
        /// LoopDetails for measured data, or assigned together with the curves for calculated data.
        /// </summary>
        private LoopDetails _LoopResponseDetails;
        /// <summary>
        /// The two flags here only change the spacing count in RePositionControls. They don't add
        /// any column or label themselves.
        /// </summary>
        private Boolean _showDutyCycle;
        private Boolean _showIductorPeakToPeak;

        #endregion

        #region Public Properties

        /// <summary>
        /// This property determines whether this loop response graph
        /// was plotted by the What If Analysis form or by the Power Designer.
        /// Any possible differences in the way the loop is plotted depends
        /// on the value of this field.
        /// </summary>
        public bool IsWhatIfAnalysisLoop
        {
            get { return _isWhatIfAnalysisLoop; }
            set { _isWhatIfAnalysisLoop = value; }
        }

        /// <summary>
        /// Gets or sets the array of loop response curves to be plotted on the control.
        /// </summary>
        private LoopResponseCurve[] LoopResponseCurves
        {
            get { return _LoopResponseCurves; }
            set { _LoopResponseCurves = value; }

        }

        /// <summary>
        /// Gets or sets the details of the loop response
        /// </summary>
        public LoopDetails LoopResponseDetails
        {
            get { return _LoopResponseDetails; }
            set { _LoopResponseDetails = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor. Initializes the UserControl and the chart.
        /// </summary>
        public LoopResponseControl()
        {
            // Set English only
            SwitcherPro.Global.InputValidation.SetEnglishOnly();

            // InitializeChart must run after InitializeComponent because it works on radChart and
            // sets axis ranges. Those ranges, -20..40 dB and -120..240 degrees, replace the
            // designer's YAxis maximum of 90.
            InitializeComponent();
            InitializeChart();
            // Keeping one delegate in a field lets the same handler instance be attached to the
            // chart, the control and the overlay panel in the Load handler.
            m_MouseEventHandler_WheelScroll = new MouseEventHandler(MouseEventHandler_WheelScroll);
        }
        #endregion
        
        #region zoom
        private MouseEventHandler m_MouseEventHandler_WheelScroll;
        /// <summary>
        /// Zoom level counter starting at 0. With the strict comparisons below it can only reach
        /// -2..+2, so the wheel allows two steps in each direction from the initial ranges.
        /// </summary>
        private int ZoomInt = 0;
        private const int ZoomIntMin = -3;
        private const int ZoomIntMax = 3;
        /// <summary>
        /// Both axis steps are recalculated as the visible range divided by this count, so each
        /// axis keeps about ten gridline intervals at every zoom level.
        /// </summary>
        private int NUMBER_OF_POINTS_ON_YAXIS = 10;

        private void MouseEventHandler_WheelScroll(object sender, MouseEventArgs e)
        {
            bool zooming = false;
            // A positive wheel delta zooms in. A delta of zero or less falls to the else branch
            // and zooms out.
            if (e.Delta > 0)
            {
                // Example: at ZoomInt 1, 1+1 is not below 3, so a third zoom-in is ignored and
                // zooming stays false, which skips the refresh.
                if ((ZoomInt + 1) < ZoomIntMax)
                {
                    ZoomInt++;
                    zooming = true;
                    // Zooming in trims 10 dB from each end of the gain axis and 30 degrees from
                    // each end of the phase axis. From the start values -20..40 and -120..240, one
                    // step gives -10..30 and -90..210.
                    radChart.PlotArea.YAxis.MaxValue -= 10;
                    radChart.PlotArea.YAxis.MinValue += 10;
                    radChart.PlotArea.YAxis2.MaxValue -= 30;
                    radChart.PlotArea.YAxis2.MinValue += 30;
                }
            }
            else
            {
                if ((ZoomInt - 1) > ZoomIntMin)
                {
                    ZoomInt--;
                    zooming = true;
                    // Zooming out widens by the same amounts. One step below the start gives
                    // -30..50 dB and -150..270 degrees.
                    radChart.PlotArea.YAxis.MaxValue += 10;
                    radChart.PlotArea.YAxis.MinValue -= 10;
                    radChart.PlotArea.YAxis2.MaxValue += 30;
                    radChart.PlotArea.YAxis2.MinValue -= 30;
                }
            }
            if (zooming)
            {
                // The int cast truncates. At -10..30 the step is 40/10 = 4, at 0..20 it is 2, and
                // the phase step at -60..180 is 240/10 = 24.
                radChart.PlotArea.YAxis.Step = (int)((radChart.PlotArea.YAxis.MaxValue - radChart.PlotArea.YAxis.MinValue) / NUMBER_OF_POINTS_ON_YAXIS);
                radChart.PlotArea.YAxis2.Step = (int)((radChart.PlotArea.YAxis2.MaxValue - radChart.PlotArea.YAxis2.MinValue) / NUMBER_OF_POINTS_ON_YAXIS);
                radChart.Refresh();
            }
        }
        #endregion
        #region Radchart
        private void InitializeChart()
        {
            // Each series is created only if no series of that name exists, so calling this again
            // adds no duplicates. The names are also the keys that the plotting methods pass to
            // GetSeries, so renaming one here breaks its lookup.
            if (radChart.Series.GetByName("Power Stage Gain") == null)
            {
                ChartSeries powerStageGainSeries = new ChartSeries();
                powerStageGainSeries.Name = "Power Stage Gain";
                powerStageGainSeries.Type = ChartSeriesType.Line;
                powerStageGainSeries.Appearance.LineSeriesAppearance.Color = Color.LightSkyBlue;
                powerStageGainSeries.Appearance.LineSeriesAppearance.Width = 3.0F;
                powerStageGainSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                powerStageGainSeries.Appearance.LabelAppearance.Visible = false;
                radChart.Series.Add(powerStageGainSeries);
            }

            if (radChart.Series.GetByName("Power Stage Phase") == null)
            {
                ChartSeries powerStagePhaseSeries = new ChartSeries();
                powerStagePhaseSeries.Name = "Power Stage Phase";
                // Phase series are bound to the secondary Y axis (YAxis2, labelled in degrees) and
                // drawn dashed. Gain series stay on the primary dB axis and are drawn solid.
                powerStagePhaseSeries.YAxisType = ChartYAxisType.Secondary;
                powerStagePhaseSeries.Type = ChartSeriesType.Line;
                powerStagePhaseSeries.Appearance.LineSeriesAppearance.Color = Color.LimeGreen;
                powerStagePhaseSeries.Appearance.LineSeriesAppearance.Width = 3.0F;
                powerStagePhaseSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                powerStagePhaseSeries.Appearance.LabelAppearance.Visible = false;

                radChart.Series.Add(powerStagePhaseSeries);
            }

            if (radChart.Series.GetByName("Compensation Gain") == null)
            {
                ChartSeries Compensation_Gain = new ChartSeries();
                Compensation_Gain.Name = "Compensation Gain";
                Compensation_Gain.Type = ChartSeriesType.Line;
                Compensation_Gain.Appearance.LineSeriesAppearance.Color = Color.MediumOrchid;
                Compensation_Gain.Appearance.LineSeriesAppearance.Width = 3.0F;
                Compensation_Gain.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Compensation_Gain.Appearance.LabelAppearance.Visible = false;
                radChart.Series.Add(Compensation_Gain);
            }

            if (radChart.Series.GetByName("Compensation Phase") == null)
            {
                ChartSeries compensationPhase = new ChartSeries();
                compensationPhase.YAxisType = ChartYAxisType.Secondary;
                compensationPhase.Name = "Compensation Phase";
                compensationPhase.Type = ChartSeriesType.Line;
                compensationPhase.Appearance.LineSeriesAppearance.Color = Color.LightCoral;
                compensationPhase.Appearance.LineSeriesAppearance.Width = 3.0F;
                compensationPhase.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                compensationPhase.Appearance.LabelAppearance.Visible = false;
                radChart.Series.Add(compensationPhase);
            }

            if (radChart.Series.GetByName("Error Amp Gain") == null)
            {
                ChartSeries errorAmpGain = new ChartSeries();
                errorAmpGain.Name = "Error Amp Gain";
                errorAmpGain.Type = ChartSeriesType.Line;
                errorAmpGain.Appearance.LineSeriesAppearance.Color = Color.DarkTurquoise;
                errorAmpGain.Appearance.LineSeriesAppearance.Width = 3.0F;
                errorAmpGain.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                errorAmpGain.Appearance.LabelAppearance.Visible = false;
                radChart.Series.Add(errorAmpGain);
            }

            if (radChart.Series.GetByName("Total Gain") == null)
            {
                ChartSeries totalGain = new ChartSeries();
                totalGain.Name = "Total Gain";
                totalGain.Type = ChartSeriesType.Line;
                totalGain.Appearance.LineSeriesAppearance.Color = Color.SteelBlue;
                totalGain.Appearance.LineSeriesAppearance.Width = 3.0F;
                totalGain.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                totalGain.Appearance.LabelAppearance.Visible = false;
                radChart.Series.Add(totalGain);
            }

            if (radChart.Series.GetByName("Total Phase") == null)
            {
                ChartSeries totalPhase = new ChartSeries();
                totalPhase.YAxisType = ChartYAxisType.Secondary;
                totalPhase.Name = "Total Phase";
                totalPhase.Type = ChartSeriesType.Line;
                totalPhase.Appearance.LineSeriesAppearance.Color = Color.YellowGreen;
                totalPhase.Appearance.LineSeriesAppearance.Width = 3.0F;
                totalPhase.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                totalPhase.Appearance.LabelAppearance.Visible = false;
                radChart.Series.Add(totalPhase);
            }
            radChart.PlotArea.DataTable.Appearance.RenderType = Telerik.Charting.TableRenderType.PlotAreaRelative;
            radChart.PlotArea.DataTable.Appearance.TextHorizontalAlign = Telerik.Charting.ContentHorizontalAlign.Center;
            radChart.PlotArea.DataTable.Appearance.TextVerticalAlign = Telerik.Charting.ContentVerticalAlign.Middle;

            // Set the layout mode for the x axis.
            radChart.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Normal;

            // These X settings are provisional. FormatChartControl switches X auto-scaling off and
            // rebuilds the axis items 1..7 every time a graph is loaded.
            radChart.PlotArea.XAxis.MinValue = 1;
            radChart.PlotArea.XAxis.MaxValue = 6;
            
            // Set Axis to auto scale
            radChart.PlotArea.XAxis.AutoScale = true;
            // The Y axes use fixed ranges rather than auto-scaling, which lets the wheel handler
            // shift MinValue and MaxValue by constant amounts from these start values.
            radChart.PlotArea.YAxis.AutoScale = false;
            radChart.PlotArea.YAxis.MaxValue = 40;
            radChart.PlotArea.YAxis.MinValue = -20;
            radChart.PlotArea.YAxis.Step = 10;
            radChart.PlotArea.YAxis2.AutoScale = false;
            radChart.PlotArea.YAxis2.MinValue = -120;
            radChart.PlotArea.YAxis2.MaxValue = 240;
            radChart.PlotArea.YAxis2.Step = 30;
            radChart.PlotArea.YAxis.Appearance.MajorGridLines.Visible = true;
            radChart.PlotArea.YAxis.Appearance.MajorGridLines.Color = Color.LightGray;
        }
        #endregion

        #region Public and Private Control Methods

        /// <summary>
        /// This method calls the private functions needed to update the loop response 
        /// graph control.
        /// </summary>
        public void Update(Boolean readOnly)
        {
            // The IsReadOnly setter, declared next to the designer fields, already copies the flag
            // to inputBar1 before the redraw.
            IsReadOnly = readOnly;
            inputBar1.IsReadOnly = readOnly;
            ReDraw();

            // This runs after ReDraw on purpose. ReDraw stretches the tab strip down to the
            // chart's bottom, and read-only mode then shrinks it back to the 19-pixel tab row.
            if (readOnly)
            {
                chkBoxPanel.Enabled = false;
                RadTabStrip1.Height = 19;
                ExcelExportBtn2.Visible = false;
            }
        }

        public void ReDraw()
        {
            // The plotting code reads these profile flags, not the check boxes, so the current
            // check states are copied into the shared profile first.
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
                // A read-only view plots every curve regardless of the boxes. This overwrites all
                // seven flags in the shared profile with true.
                Program.MainWindow.UserProfile.LoopResponseCheckTotalGain = true;
                Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase = true;
                Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase = true;
                Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain = true;
                Program.MainWindow.UserProfile.LoopResponseCheckCompPhase = true;
                Program.MainWindow.UserProfile.LoopResponseCheckCompGain = true;
                Program.MainWindow.UserProfile.LoopResponseErrAmpGain = true;
            }            

            Cursor = Cursors.WaitCursor;
            // The channel comes from the selected tab: 0 unless the tab strip is visible and
            // Output 2 is selected. The chosen path, whether message, measured or calculated, is
            // decided inside the call.
            loadLoopResponseGraph(this.GetSelectedChannel());
            radChart.Refresh();
            // Pushed again because IsReadOnly can be set without going through Update; Update then
            // lets the input bar rebuild for that mode.
            inputBar1.IsReadOnly = IsReadOnly;
            inputBar1.Update();

            if (RadTabStrip1.Visible)
            {
                // The Bode Chart object is redrawn so we need to re-set the tab strip's position and size.
                // This is so because the Bode chart shrinks within its own bounderies and unless this is
                // forced, the bode chart will overlap with the tab page strip.
                RadTabStrip1.Width = this.Width - RadTabStrip1.Location.X-2;
                // With the designer layout this is 62 + 297 + 3 - 3 = 359 pixels. The width on an
                // 806-pixel control is 806 - 3 - 2 = 801.
                RadTabStrip1.Height = radChart.Location.Y + radChart.Height + 3 - RadTabStrip1.Location.Y;

                RadTabStrip1.SendToBack();
            }

            // The chart is brought to the front after the strip is sent back, so the enlarged
            // strip sits behind it instead of covering it.
            radChart.BringToFront(); // keep the radchart on top - z order!


            Cursor = Cursors.Default;  
        }

        /// <summary>
        /// Sets the check boxes from the user profile and shows the output tabs
        /// when the design has more than one channel.
        /// </summary>
        public void InitControl()
        {
            // The boxes are set from the profile before Load wires their CheckedChanged handlers.
            // Restoring them here therefore does not trigger a redraw for each box.
            chkPowerStageGain.Checked = Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain;
            chkPowerStagePhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase;
            chkErrorAmpGain.Checked = Program.MainWindow.UserProfile.LoopResponseErrAmpGain;
            chkCompensationGain.Checked = Program.MainWindow.UserProfile.LoopResponseCheckCompGain;
            chkCompensationPhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckCompPhase;
            chkTotalGain.Checked = Program.MainWindow.UserProfile.LoopResponseCheckTotalGain;
            chkTotalPhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase;

            // ChannelCount reads the design-input table from the cache or the database, so each
            // call here may query the database.
            if (ChannelCount > 1)
            {
                RadTabStrip1.Visible = true;
            }
            else
            {
                RadTabStrip1.Visible = false;
            }

            loadPanelForTab();
        }

        #endregion

        #region private methods
        /// <summary>
        /// Event handler for the controls load form event. It initializes al the controls to default values
        /// to start with.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoopResponseControl_Load(object sender, EventArgs e)
        {
            RadTabStrip1.Visible = false;
            // InitControl runs before any handler is attached, so neither the tab selection nor
            // the box states it restores can reach ReDraw yet.
            InitControl();

            // Selecting a tab redraws. ReDraw then reads the new tab through GetSelectedChannel
            // and loads that channel's loop.
            this.RadTabStrip1.TabSelected += new Telerik.WinControls.UI.TabEventHandler(this.RadTabStrip1_TabSelected);

            // From here on, any change to Checked, including one made in code by ShowControls,
            // writes the profile flag and calls ReDraw.
            this.chkPowerStageGain.CheckedChanged += new System.EventHandler(this.chkPowerStageGain_CheckedChanged);
            this.chkPowerStagePhase.CheckedChanged += new System.EventHandler(this.chkPowerStagePhase_CheckedChanged);
            this.chkErrorAmpGain.CheckedChanged += new System.EventHandler(this.chkErrorAmpGain_CheckedChanged);
            this.chkCompensationGain.CheckedChanged += new System.EventHandler(this.chkCompensationGain_CheckedChanged);
            this.chkTotalGain.CheckedChanged += new System.EventHandler(this.chkTotalGain_CheckedChanged);
            this.chkTotalPhase.CheckedChanged += new System.EventHandler(this.chkTotalPhase_CheckedChanged);
            this.chkCompensationPhase.CheckedChanged += new System.EventHandler(this.chkCompensationPhase_CheckedChanged);                        
                                             
            // A hidden panel the size of the chart is made a child of the chart at its top-left
            // corner and given the same wheel handler.
            Panel panel = new Panel();

            if (panel != null)
            {
                panel.Visible = false;
                this.Controls.Add(panel);
                panel.Parent = radChart;

                panel.Height = radChart.Size.Height;
                panel.Width = radChart.Size.Width;
                panel.Location = new System.Drawing.Point(0, 0);
                panel.BackColor = System.Drawing.Color.Transparent;
                panel.MouseWheel += m_MouseEventHandler_WheelScroll;
                panel.BringToFront();
            }

            // The wheel handler is attached to the chart and to the control itself, so wheel
            // events raised on either one zoom the Y axes.
            radChart.MouseWheel += m_MouseEventHandler_WheelScroll;
            this.MouseWheel += m_MouseEventHandler_WheelScroll;
        }
        /// <summary>
        /// This method contains the functionality to updated the loop response curve
        /// based base on the db that the current design is pointing at.
        /// </summary>
        private void loadLoopResponseGraph(Telerik.WinControls.UI.RadChart radChartObject)
        {
            // Returning here leaves whatever points the chart already holds, because clearing only
            // happens on the lines below.
            if (LoopResponseCurves == null) { return; }

            // Clearing empties each series but keeps the series and their styles. Any box left
            // unchecked just leaves its series with no points.
            ClearLoopGraph(radChartObject);
            FormatChartControl(radChartObject);
                
            // index is shared by every block and is not reset between them. A block whose curve
            // type is absent from the array reuses the position found by an earlier block, or 0 if
            // none matched.
            int index = 0;
            GainPhaseGraphData[] curveData;
            ChartSeriesItem dp;

            // Power Stage Gain
            if (Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain)
            {
                // This name must match the one given in InitializeChart.
                ChartSeries cs = radChartObject.Chart.GetSeries("Power Stage Gain");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.POWERSTAGE)
                    {
                        index = i;
                        break;
                    }
                }
                // Power stage gain and phase both come from the same POWERSTAGE curve.
                // GetGraphData supplies gain and phase per frequency, and only the field that
                // matches the series is used.
                curveData = LoopResponseCurves[index].GetGraphData();
                for (int i = 0; i < curveData.Length; i++)
                {
                    // X is log10 of the frequency, so 1 kHz plots at 3 and lines up with the "1k"
                    // axis label. By Math.Log10, a frequency of 0 gives negative infinity.
                    dp = new ChartSeriesItem(Math.Log10(curveData[i].Freq), curveData[i].Gain);
                    cs.Items.Add(dp);
                }
            }
            
            // Power Stage Phase
            if (Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase)
            {
                ChartSeries cs = radChartObject.Chart.GetSeries("Power Stage Phase");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.POWERSTAGE)
                    {
                        index = i;
                        break;
                    }
                }
                curveData = _LoopResponseCurves[index].GetGraphData();
                for (int i = 0; i < curveData.Length; i++)
                {
                    dp = new ChartSeriesItem(Math.Log10(curveData[i].Freq), curveData[i].Phase);
                    cs.Items.Add(dp);
                }                  
            }


            // Error Amp Gain
            if (Program.MainWindow.UserProfile.LoopResponseErrAmpGain)
            {
                ChartSeries cs = radChartObject.Chart.GetSeries("Error Amp Gain");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.ERRORAMP)
                    {
                        index = i;
                        break;
                    }
                }
                // The open-loop error amplifier series uses the ERRORAMP curve and plots only its
                // gain. No phase series exists for it.
                curveData = LoopResponseCurves[index].GetGraphData();
                for (int i = 0; i < curveData.Length; i++)
                {
                    dp = new ChartSeriesItem(Math.Log10(curveData[i].Freq), curveData[i].Gain);
                    cs.Items.Add(dp);
                }
              
            }


            // Compensation Gain
            if (Program.MainWindow.UserProfile.LoopResponseCheckCompGain)
            {
                ChartSeries cs = radChartObject.Chart.GetSeries("Compensation Gain");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.COMPENSATION)
                    {
                        index = i;
                        break;
                    }
                }
                // Compensation gain and phase share the COMPENSATION curve.
                curveData = LoopResponseCurves[index].GetGraphData();
                for (int i = 0; i < curveData.Length; i++)
                {
                    dp = new ChartSeriesItem(Math.Log10(curveData[i].Freq), curveData[i].Gain);
                    cs.Items.Add(dp);
                }
                
            }


            // Compensation Phase
            if (Program.MainWindow.UserProfile.LoopResponseCheckCompPhase)
            {
                ChartSeries cs = radChartObject.Chart.GetSeries("Compensation Phase");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.COMPENSATION)
                    {
                        index = i;
                        break;
                    }
                }
                curveData = _LoopResponseCurves[index].GetGraphData();
                for (int i = 0; i < curveData.Length; i++)
                {
                    dp = new ChartSeriesItem(Math.Log10(curveData[i].Freq), curveData[i].Phase);
                    cs.Items.Add(dp);
                }                
            }


            // Total Gain
            if (Program.MainWindow.UserProfile.LoopResponseCheckTotalGain)
            {
                ChartSeries cs = radChartObject.Chart.GetSeries("Total Gain");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.TOTAL)
                    {
                        index = i;
                        break;
                    }
                }
                // Total gain and phase share the TOTAL curve.
                curveData = LoopResponseCurves[index].GetGraphData();
                for (int i = 0; i < curveData.Length; i++)
                {
                    dp = new ChartSeriesItem(Math.Log10(curveData[i].Freq), curveData[i].Gain);
                    cs.Items.Add(dp);
                }               
            }
            
            // Total Phase
            if (Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase)
            {
                ChartSeries cs = radChartObject.Chart.GetSeries("Total Phase");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.TOTAL)
                    {
                        index = i;
                        break;
                    }
                }
                curveData = _LoopResponseCurves[index].GetGraphData();
                for (int i = 0; i < curveData.Length; i++)
                {
                    dp = new ChartSeriesItem(Math.Log10(curveData[i].Freq), curveData[i].Phase);
                    cs.Items.Add(dp);
                }
            }

            // We need to plot at least one curve, so if no curve is selected, we plot Power Stage Phase, even
            // though it will be hidden, its values are needed to the chart is plotted correctly.
            if (!Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase &&
                !Program.MainWindow.UserProfile.LoopResponseErrAmpGain &&
                !Program.MainWindow.UserProfile.LoopResponseCheckCompGain &&
                !Program.MainWindow.UserProfile.LoopResponseCheckCompPhase &&
                !Program.MainWindow.UserProfile.LoopResponseCheckTotalGain &&
                !Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain &&
                !Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase)
            {
                // When no box is checked, a single power-stage phase point is still added. This
                // can only occur in the editable view, because read-only redraws force every flag
                // to true.
                ChartSeries cs = radChartObject.Chart.GetSeries("Power Stage Phase");

                for (int i = 0; i < _LoopResponseCurves.Length; i++)
                {
                    if (_LoopResponseCurves[i].Type == LoopResponseChartTypes.POWERSTAGE)
                    {
                        index = i;
                        break;
                    }
                }
                curveData = _LoopResponseCurves[index].GetGraphData();
                // Uses only the first data point, which needs at least one point in the curve.
                dp = new ChartSeriesItem(Math.Log10(curveData[0].Freq), curveData[0].Phase);
                cs.Items.Add(dp);
            }
        }

        /// <summary>
        /// This method contains the functionality to updated the loop response curves
        /// based base on the ProTools dataset that a measured loop design is using.
        /// </summary>
        private void loadLoopResponseGraphMeasured(Telerik.WinControls.UI.RadChart radChartObject, 
            ProFramework.ProTools.Elements.BoardMeasurementsDataSet measuredData)
        {
            // With no data set, or no board specification row, the method returns before clearing,
            // so the chart keeps its earlier points.
            if (measuredData == null || measuredData.BoardSpecifications.Rows.Count == 0)
            {
                return; 
            }

            ClearLoopGraph(radChartObject);
            FormatChartControl(radChartObject);

            ProFramework.ProTools.Elements.BoardMeasurementsDataSet.BoardSpecificationsRow board =
                measuredData.BoardSpecifications[0];
            // DataTable.Select filter on the first board's id; for an id of 7 the expression is
            // "BoardSpecID = '7'". Only measured rows for that first board are plotted.
            string o = "BoardSpecID = '" + board.BoardSpecID + "'";

            System.Data.DataRow[] rows = measuredData.MeasuredLoop.Select(o);
            Telerik.Charting.ChartSeries Total_Gain = radChartObject.GetSeries("Total Gain");
            Telerik.Charting.ChartSeries Total_Phase = radChartObject.GetSeries("Total Phase");
            ProFramework.ProTools.Elements.BoardMeasurementsDataSet.MeasuredLoopRow measuredLoopRow;
            
            // Each measured row yields one point in Total Phase and one in Total Gain at the same
            // log10 frequency. Point labels are hidden so they don't crowd the line.
            foreach (System.Data.DataRow row in rows)
            {
                measuredLoopRow = (ProFramework.ProTools.Elements.BoardMeasurementsDataSet.MeasuredLoopRow)row;

                ChartSeriesItem dpPhase = new ChartSeriesItem(Math.Log10(measuredLoopRow.Frequency),
                                                              measuredLoopRow.Phase);
                dpPhase.Label.Visible = false;

                ChartSeriesItem dpGain = new ChartSeriesItem(Math.Log10(measuredLoopRow.Frequency),
                                                             measuredLoopRow.Gain);
                dpGain.Label.Visible = false;

                Total_Phase.Items.Add(dpPhase);
                Total_Gain.Items.Add(dpGain);
            }

            // A series fetched above is added to the chart again only if no series of its name is
            // registered.
            if (radChartObject.Series.GetByName("Total Phase") == null)
            {
                radChartObject.Series.Add(Total_Phase);
            }
            if (radChartObject.Series.GetByName("Total Gain") == null)
            {
                radChartObject.Series.Add(Total_Gain);
            }
            // The conditions shown come from the board's maximum Vout, Vin and Iout columns. The
            // label is shown only in measured mode, through ShowControls(false).
            lbMeasuredDataConditions.Text = "This graph was generated using the following conditions: Vout=" + board.VoutMax + "V, Vin=" + board.VinMax + "V and Iout=" + board.IoutMax+ "A";
        }

        /// <summary>
        /// This method contains the functionality to updated the loop response curve
        /// based base on the db that the current design is pointing at.
        /// </summary>
        private void loadLoopResponseGraph(int ChannelNum)
        {

            DesignEngine designEngine = new DesignEngine();

            // Both checks are made for the selected design only; the channel number plays no part
            // in them.
            Boolean containsLoopMeasuredData = designEngine.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected);
            Boolean noLoopCalculationsNeeded = designEngine.SkipLoopCalculations(Program.MainWindow.UserProfile.DesignIDSelected);

            // Case 1: loop calculations are skipped and no measured data exists. The chart panel
            // is hidden and a fixed message appears in its place.
            if (noLoopCalculationsNeeded && !containsLoopMeasuredData)
            {
                System.Text.StringBuilder noloopMessage = new System.Text.StringBuilder();
                noloopMessage.Append("\n ** No Loop Available ** \n");
                noloopMessage.Append("\n Small signal loop analysis is not valid to determine stability for this device. \n");
                noloopMessage.Append("\n Please refer to datasheet for stability notes. \n");
                loopPanel.Visible = false;
                // Same position as the chart inside the designer layout, so the message appears
                // where the chart would be.
                lblNoLoop.Location = new Point(45, 62);
                lblNoLoop.Text = noloopMessage.ToString();
                lblNoLoop.Visible = true;
                return; 
            }
            else if (noLoopCalculationsNeeded)
            {
                if (containsLoopMeasuredData)
                {
                    // GetMeasuredLoopCurve returns crossover frequency, gain margin and phase
                    // margin through these out variables, and they go straight into a new
                    // LoopDetails.
                    double CrossOverFreq = 0;
                    double GainMargin = 0;
                    double PhaseMargin = 0;
                    LoopResponseDetails = new LoopDetails();
                    ProFramework.ProTools.Elements.BoardMeasurementsDataSet boardDataSet = 
                        designEngine.GetMeasuredLoopCurve(Program.MainWindow.UserProfile.DesignIDSelected,
                                                          ChannelNum,
                                                          out CrossOverFreq,
                                                          out GainMargin,
                                                          out PhaseMargin);
                    LoopResponseDetails.CrossOverFreq = CrossOverFreq;
                    LoopResponseDetails.GainMargin = GainMargin;
                    LoopResponseDetails.PhaseMargin = PhaseMargin;
                    // With a null data set, FreqSwitching keeps the value a new LoopDetails starts
                    // with. loadLoopResponseGraphMeasured then returns early and does not clear
                    // the chart.
                    if (boardDataSet != null)
                    {
                        LoopResponseDetails.FreqSwitching =
                        (double)boardDataSet.BoardSpecifications[0].SwitchingFrequency;
                    }
                    // These are fixed values, not read from the data set. The LC corner and ESR
                    // zero labels they feed are hidden by ShowControls(false) just below.
                    LoopResponseDetails.DominantPoleFreq = 1;
                    LoopResponseDetails.ESRzeroFreq = 10;
                    LoopResponseDetails.GainAtLCcornerFreq = -15;
                    LoopResponseDetails.isStable = true;
                    LoopResponseDetails.IntegratorFreq = 300;
                    LoopResponseDetails.LCcornerFreq = 200;
                    // Hide All power stage and compensation related controls for measured test data
                    ShowControls(false);
                    setLabels(ChannelNum);
                    loadLoopResponseGraphMeasured(radChart, boardDataSet);
                    loopPanel.Visible = true;                    
                    lblNoLoop.Visible = false;
                    return;
                }
            }
            
            // Case 3: calculated curves, taken from the cache when present or else computed by the
            // design engine.
            if (!noLoopCalculationsNeeded)
            {
                // Check whether requested loop curves are in the Cache. If they are not in cache,
                // Request them to the DesignEngine and if successfully created, display them.
                // Otherwise, a graph can not be displayed. 
                if (HttpRuntime.Cache["LoopResponseCurves" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum] != null)
                {
                    _LoopResponseCurves = (LoopResponseCurve[])HttpRuntime.Cache["LoopResponseCurves" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum];
                    _LoopResponseDetails = (LoopDetails)HttpRuntime.Cache["LoopResponseDetails" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum];                    
                }
                else
                {
                    // No loop curves in cache.
                    OperationResult result = new OperationResult();

                    // An exception leaves result as the newly constructed OperationResult, with
                    // the exception's message; its Success then decides whether anything is drawn.
                    try
                    {
                        // The out arguments write straight into the fields, so whatever the engine
                        // assigns there replaces the previous curves before Success is checked.
                        result = designEngine.GetDesignLoopResponseCurves(Program.MainWindow.UserProfile.DesignIDSelected,
                                                                  ChannelNum,
                                                                  out _LoopResponseCurves,
                                                                  out _LoopResponseDetails);
                    }
                    catch (Exception ex)
                    {
                        result.UserMessage = ex.Message;
                    }

                    if (result.Success)
                    {
                        // Both entries use a sliding expiration of 20 minutes with no absolute
                        // expiry, so each read through the keys above keeps them alive.
                        HttpRuntime.Cache.Insert("LoopResponseCurves" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, _LoopResponseCurves, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                        HttpRuntime.Cache.Insert("LoopResponseDetails" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, _LoopResponseDetails, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                    }
                    else
                    {
                        // On failure the previous chart is hidden and the reason is shown in its
                        // place.
                        loopPanel.Visible = false;
                        lblNoLoop.Location = new Point(45, 62);
                        lblNoLoop.Text = "\n ** No Loop Available ** \n\n " + result.UserMessage + " \n";
                        lblNoLoop.Visible = true;
                        return;
                    }
                }
                // Everything inited, plot the curve.
            
                // Enable All power stage and compensation related controls for public loops
                ShowControls(true);

                setLabels(ChannelNum);
                // The chart overload plots from the fields just filled from the cache or the
                // engine, using the profile flags written by ReDraw.
                loadLoopResponseGraph(radChart);
                loopPanel.Visible = true;                
                lblNoLoop.Visible = false;
            }
        }

        /// <summary>
        /// this method will clear curves if they are loaded, no error is returned if curves are not loaded
        /// </summary>
        /// <param name="radChartObject"></param>
        private void ClearLoopGraph(Telerik.WinControls.UI.RadChart radChartObject)
        {                       

            // Clears the points of every series on the chart, including ones not created by
            // InitializeChart, while the series themselves stay.
            for (int i = 0; i < radChartObject.Series.Count; i++)
            {
                radChartObject.Series[i].Items.Clear();
            }
        }

        /// <summary>
        /// This method formats the X axis with a logaritmic scale
        /// </summary>
        private void FormatChartControl(Telerik.WinControls.UI.RadChart radChartObject)
        {
            // Create markers
            radChartObject.PlotArea.MarkedZones.Clear();
            Telerik.Charting.ChartMarkedZone marker;

            bool toggle = true;

            // Draws 6 decades × 10 zones = 60 shaded bands. Each zone starts at decade iA and ends
            // at iA + log10(iB), so for iA = 2 the ends run from 4 (iB = 100) down to 3 (iB = 10).
            // Colours alternate across all 60 zones, and with ten per decade every decade's first
            // zone is WhiteSmoke.
            for (int iA = 5; iA >= 0; iA--)
            {
                for (int iB = 100; iB > 1; iB -= 10)
                {
                    marker = new Telerik.Charting.ChartMarkedZone();
                    marker.ValueStartX = iA;
                    marker.ValueEndX = Math.Log10(iB) + iA;
                    marker.Appearance.FillStyle.MainColor = (toggle ? Color.WhiteSmoke : Color.White);
                    toggle = !toggle;
                    radChartObject.PlotArea.MarkedZones.Add(marker);
                }
            }
            // Auto-scaling is switched off so the fixed items built next are not replaced. Their
            // values 1..7 match log10 of 10 Hz to 10 MHz.
            radChartObject.PlotArea.XAxis.AutoScale = false;
            
            radChartObject.PlotArea.XAxis.Items.Clear();
            // Creates items for values 1 to 7. Index k holds value k+1, so index 2 (value 3,
            // meaning 10^3 Hz) gets the "1k" text.
            radChartObject.PlotArea.XAxis.AddRange(1, 7, 1);
            
            //Add labels
            radChartObject.PlotArea.XAxis[0].TextBlock.Text = "10";
            radChartObject.PlotArea.XAxis[1].TextBlock.Text = "100";
            radChartObject.PlotArea.XAxis[2].TextBlock.Text = "1k";
            radChartObject.PlotArea.XAxis[3].TextBlock.Text = "10k";
            radChartObject.PlotArea.XAxis[4].TextBlock.Text = "100k";
            radChartObject.PlotArea.XAxis[5].TextBlock.Text = "1M";
            radChartObject.PlotArea.XAxis[6].TextBlock.Text = "10M";
        }


        /// <summary>
        /// shows or hide power stage and compensation controls
        /// </summary>
        /// <param name="visible">true to show, fasle to hide</param>
        private void ShowControls(Boolean visible)
        {
            // The total gain and total phase icons, pictureBox7 and pictureBox6, are not touched
            // here; they stay visible in both modes.
            pictureBox1.Visible = visible;
            pictureBox2.Visible = visible;
            pictureBox3.Visible = visible;
            pictureBox4.Visible = visible;
            pictureBox5.Visible = visible;

            chkErrorAmpGain.Visible = visible;
            chkCompensationGain.Visible = visible;
            chkPowerStageGain.Visible = visible;
            chkCompensationPhase.Visible = visible;
            chkPowerStagePhase.Visible = visible;

            lblTitleLCCornerFreqq.Visible = visible;
            LabelLCFreq.Visible = visible;
            lblTitleESRZero.Visible = visible;
            LabelESRZeroFreq.Visible = visible;

            // In measured mode the conditions text takes the spot at (7, 6) left by the hidden
            // error-amplifier box.
            lbMeasuredDataConditions.Visible = !visible;
            //move controls

            if (visible)
            {
                // These points repeat the designer positions, undoing the moves made by the
                // measured-mode branch.
                pictureBox7.Location = new System.Drawing.Point(512,13);
                chkTotalGain.Location = new System.Drawing.Point(541, 14);

                pictureBox6.Location = new System.Drawing.Point(512, 36);
                chkTotalPhase.Location = new System.Drawing.Point(541, 37);

                lblTitleGainMargin.Location = new System.Drawing.Point(514, 30);
                LabelGainMargin.Location = new System.Drawing.Point(514, 43);
                lblTitlePhaseMargin.Location = new System.Drawing.Point(614, 30);
                LabelPhaseMargin.Location = new System.Drawing.Point(614, 43);
                
                // Setting Checked raises CheckedChanged when the value changes, which writes the
                // profile and redraws.
                chkTotalGain.Checked =  Program.MainWindow.UserProfile.LoopResponseCheckTotalGain;
                chkTotalPhase.Checked = Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase;
                chkTotalGain.Enabled = true;
                chkTotalPhase.Enabled = true;
            }
            else
            {
                // Each total or margin control moves into the slot of a control hidden above.
                // Total gain takes the compensation-gain row at (7, 26)/(36, 29), total phase
                // takes the power-stage-gain row, and the margins take the LC corner and ESR zero
                // columns.
                pictureBox7.Location = pictureBox5.Location;
                chkTotalGain.Location = chkCompensationGain.Location;

                pictureBox6.Location = pictureBox2.Location;
                chkTotalPhase.Location = chkPowerStageGain.Location;

                lblTitleGainMargin.Location = lblTitleLCCornerFreqq.Location;
                LabelGainMargin.Location = LabelLCFreq.Location;
                lblTitlePhaseMargin.Location = lblTitleESRZero.Location;
                LabelPhaseMargin.Location = LabelESRZeroFreq.Location;

                // Measured data only fills the two total series, so both boxes are forced on and
                // disabled to keep the user from hiding the only curves.
                chkTotalGain.Checked = true;
                chkTotalPhase.Checked = true;
                chkTotalGain.Enabled = false;
                chkTotalPhase.Enabled = false;
            }           
        }


        /// <summary>
        /// Updates all the labels from the given object _LoopResponseDetails
        /// </summary>
        private void setLabels(int channelNo)
        {
            // Channels 0 and 1 fill the labels identically; any other channel number leaves every
            // label unchanged.
            switch (channelNo)
            {
                case 0:
                    LabelSwFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                        LoopResponseDetails.FreqSwitching.ToString(), ElectricalUnitTypes.FREQUENCY);
                    LabelCrossOverFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                        LoopResponseDetails.CrossOverFreq.ToString(), ElectricalUnitTypes.FREQUENCY);
                    // In current mode the third column is retitled and shows the dominant pole
                    // frequency; otherwise it shows the LC corner frequency. These two values are
                    // formatted with the invariant culture, the others with the current culture.
                    if (LoopResponseDetails.CurrentMode)
                    {
                        lblTitleLCCornerFreqq.Text = "Dominant Pole Freq";
                        LabelLCFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                           LoopResponseDetails.DominantPoleFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                                           ElectricalUnitTypes.FREQUENCY);
                    }
                    else
                    {
                        lblTitleLCCornerFreqq.Text = "LC Corner Freq";
                        LabelLCFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                           LoopResponseDetails.LCcornerFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                                           ElectricalUnitTypes.FREQUENCY);    
                    }
                        LabelESRZeroFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                                LoopResponseDetails.ESRzeroFreq.ToString(), ElectricalUnitTypes.FREQUENCY);
                        // "{0:0}" rounds to a whole number, so a phase margin of 45.6 shows as "46
                        // Deg." and a gain margin of -12.4 as "-12 dB".
                        LabelPhaseMargin.Text = String.Format("{0:0}", LoopResponseDetails.PhaseMargin) + " Deg.";
                        LabelGainMargin.Text = String.Format("{0:0}", LoopResponseDetails.GainMargin) + " dB";
                    break;
                case 1:
                    LabelSwFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                        LoopResponseDetails.FreqSwitching.ToString(), ElectricalUnitTypes.FREQUENCY);
                    LabelCrossOverFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                        LoopResponseDetails.CrossOverFreq.ToString(), ElectricalUnitTypes.FREQUENCY);
                    if (LoopResponseDetails.CurrentMode)
                    {
                        lblTitleLCCornerFreqq.Text = "Dominant Pole Freq";
                        LabelLCFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                           LoopResponseDetails.DominantPoleFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                                           ElectricalUnitTypes.FREQUENCY);
                    }
                    else
                    {
                        lblTitleLCCornerFreqq.Text = "LC Corner Freq";
                        LabelLCFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                           LoopResponseDetails.LCcornerFreq.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                                           ElectricalUnitTypes.FREQUENCY);
                    }
                    LabelESRZeroFreq.Text = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(
                                            LoopResponseDetails.ESRzeroFreq.ToString(), ElectricalUnitTypes.FREQUENCY);
                    LabelPhaseMargin.Text = String.Format("{0:0}", LoopResponseDetails.PhaseMargin) + " Deg.";
                    LabelGainMargin.Text = String.Format("{0:0}", LoopResponseDetails.GainMargin) + " dB";
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Returns which channel we are currently viewing on the Loop tab.
        /// </summary>
        /// <returns>Channel zero or one</returns>
        private int GetSelectedChannel()
        {
            int selectedChannel = 0;
            // An invisible strip, as on single-channel designs, always means channel 0, whatever
            // tab it has selected.
            if (RadTabStrip1.Visible)
            {               
                if (RadTabStrip1.SelectedTab == TabVout2)
                {
                    selectedChannel = 1;
                }
            }
            return selectedChannel;
        }
        

        /// <summary>
        /// If the selected tab doesn't have a panel, load one;
        /// </summary>
        private void loadPanelForTab()
        {
            if (RadTabStrip1.SelectedTab == null)
            {
                RadTabStrip1.TabIndex = 0;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The event handler for the RadTabStrip1_TabSelectedIndexChanged event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadTabStrip1_TabIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wired in the Load handler, not in the designer.
        /// </summary>
        private void RadTabStrip1_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs args)
        {
            ReDraw();
        }

        /// <summary>
        /// Event handler called when the chart pointer enters the chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radChart_MouseEnter(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// event handler called when the chart pointer exits the chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radChart_MouseLeave(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Event handler called when check total gain state changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTotalGain_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each box handler sets its profile flag and redraws. In an editable redraw the same
            // values are copied again; in a read-only redraw all flags become true.
            Program.MainWindow.UserProfile.LoopResponseCheckTotalGain = chkTotalGain.Checked;
            ReDraw();
        }

        /// <summary>
        /// Event handler called when check total phase state changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTotalPhase_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckTotalPhase = chkTotalPhase.Checked;
            ReDraw();
        }

        /// <summary>
        /// Event handler called when check power stage phase state changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPowerStagePhase_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckPowerStagePhase = chkPowerStagePhase.Checked;
            ReDraw();
        }

        /// <summary>
        /// Event handler called when check power stage gain state changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPowerStageGain_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckPowerStageGain = chkPowerStageGain.Checked;
            ReDraw();
        }

        /// <summary>
        /// Event handler called when check compensation phase state changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCompensationPhase_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckCompPhase = chkCompensationPhase.Checked;
            ReDraw();
        }

        /// <summary>
        /// Event handler called when check compensation gain state changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCompensationGain_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseCheckCompGain = chkCompensationGain.Checked;
            ReDraw();
        }

        /// <summary>
        /// Event handler called when check error amp gain state changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkErrorAmpGain_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.MainWindow.UserProfile.LoopResponseErrAmpGain = chkErrorAmpGain.Checked;
            ReDraw();
        }


        #endregion

        #region Board Status Associated Properties and Methods


        /// <summary>
        /// Called when the control is resized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoopResponseControl_Resize(object sender, EventArgs e)
        {
           
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resizes the chart to fit the control and spreads the six title/value label pairs evenly
        /// across the width.
        /// </summary>
        private void RePositionControls()
        {

            // Set initial control boundaries for the chart.
            int LeftMargin = 20;
            int RightMargin = 30;
            int BottomMargin = 90;
            int TopMargin = 80;

            // Reposition the chart control by setting its width and height properties

            radChart.Width = this.Width - (LeftMargin + RightMargin);
            radChart.Height = this.Height - (BottomMargin + TopMargin);

            // Now that the chart control has been resized, proceed to reposition the labels

            // Calculate the available space for the labels. We want them to be centered 
            // relative to the chart control
            int AvailableSpace = this.Width - (LeftMargin + RightMargin);

            // We start with 6 since we always show 6 design results
            int NumberOfShowingBars = 6;

            // Each flag adds one more gap, which shrinks the separation, although only the six
            // label pairs below are positioned.
            if (ShowDutyCycle)
            {
                NumberOfShowingBars++;
            }
            if (ShowInductorPeakToPeak)
            {
                NumberOfShowingBars++;
            }
            int Separation;

            int ReservedSpace = lblTitleCrossOverFreq.Width + lblTitleESRZero.Width +
                lblTitleLCCornerFreqq.Width + lblTitleSwitchingFreq.Width + lblTitlePhaseMargin.Width + lblTitleGainMargin.Width;

            // With the designer title widths, 96 + 86 + 91 + 91 + 83 + 75 = 522. So (756 - 522) /
            // 6 = 39 pixels between titles, using integer division.
            Separation = (AvailableSpace - ReservedSpace) / NumberOfShowingBars;

            int LocX = LeftMargin;

            // Set locations of labels
            
            // Switching Frequency
            lblTitleSwitchingFreq.Location = new Point(LocX, lblTitleSwitchingFreq.Location.Y);
            // Each value label is indented by a quarter of its title's width; the 91-pixel
            // switching title gives an offset of 22.
            LabelSwFreq.Location = new Point(LocX + lblTitleSwitchingFreq.Width / 4, LabelSwFreq.Location.Y);
            // LocX advances by the title width plus the separation, so the next pair starts right
            // after this one.
            LocX = LocX + lblTitleSwitchingFreq.Width + Separation;
            
            // FrequencyCrossOver
            lblTitleCrossOverFreq.Location = new Point(LocX, lblTitleCrossOverFreq.Location.Y);
            LabelCrossOverFreq.Location = new Point(LocX + lblTitleCrossOverFreq.Width / 4, LabelCrossOverFreq.Location.Y);
            LocX = LocX + lblTitleCrossOverFreq.Width + Separation;
            
            // LCCornerFreq
            lblTitleLCCornerFreqq.Location = new Point(LocX, lblTitleLCCornerFreqq.Location.Y);
            LabelLCFreq.Location = new Point(LocX + lblTitleLCCornerFreqq.Width / 4, LabelLCFreq.Location.Y);
            LocX = LocX + lblTitleLCCornerFreqq.Width + Separation;
            
            // ESRZeoFreq
            lblTitleESRZero.Location = new Point(LocX, lblTitleESRZero.Location.Y);
            LabelESRZeroFreq.Location = new Point(LocX + lblTitleESRZero.Width / 4, LabelESRZeroFreq.Location.Y);
            LocX = LocX + lblTitleESRZero.Width + Separation;

            // Gain Margin
            lblTitleGainMargin.Location = new Point(LocX, lblTitleGainMargin.Location.Y);
            LabelGainMargin.Location = new Point(LocX + lblTitleGainMargin.Width / 4, LabelGainMargin.Location.Y);
            LocX = LocX + lblTitleGainMargin.Width + Separation;

            // Phase Margin
            lblTitlePhaseMargin.Location = new Point(LocX, lblTitlePhaseMargin.Location.Y);
            LabelPhaseMargin.Location = new Point(LocX + lblTitlePhaseMargin.Width / 4, LabelPhaseMargin.Location.Y);
            LocX = LocX + lblTitlePhaseMargin.Width + Separation;

            // Check Boxes
            chkBoxPanel.Location = new Point(LeftMargin, this.Height - TopMargin + 10);
        }

        /// <summary>
        /// Determines whether to show a Duty Cycle column in the board status results or not
        /// </summary>
        public Boolean ShowDutyCycle
        {
            get { return _showDutyCycle; }
            set { _showDutyCycle = value; }
        }

        /// <summary>
        /// Determines whether to show a peak to peak ripple current in the board status results or not
        /// </summary>
        public Boolean ShowInductorPeakToPeak
        {
            get { return _showIductorPeakToPeak; }
            set { _showIductorPeakToPeak = value; }
        }

        /// <summary>
        /// This method returns the converter's number of channles. 
        /// </summary>
        public Int32 ChannelCount
        {
            // The channel count is the number of design-input rows for the selected design. The
            // table is cached under "DesignInput" plus the design id, with the same 20-minute
            // sliding expiration as the loop curves.
            get
            {
                SwitcherPro2008.DataSets.DesignInputDataSet.DesignInputsDataTable dt;

                if (HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected.ToString()] != null)
                {
                    dt = (SwitcherPro2008.DataSets.DesignInputDataSet.DesignInputsDataTable)HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected.ToString()];
                }
                else
                {
                    SwitcherPro2008.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter da = new SwitcherPro2008.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
                    dt = da.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                    HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected.ToString(), dt, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                }
                // InitControl shows the Output 1/Output 2 tabs only when this returns more than 1.
                return dt.Rows.Count;
            }
        }


        /// <summary>
        /// This methods selects whichever channel is specified on the param and it makes both tab pages visible.
        /// It is only to be used by the What If Analysis Dialog box.
        /// </summary>
        /// <param name="tab"></param>
        public void SetActiveTab(LoopResponseTabs tab, Boolean readOnly)
        {
            if (readOnly)
            {
                RadTabStrip1.Height = 19;
            }

            // Both tabs are made visible first. In read-only mode the tab not chosen is collapsed
            // again, so only the requested output's tab shows.
            this.TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // A value that is neither OUTPUT1 nor OUTPUT2 leaves both tabs visible and the
            // selection unchanged.
            if (tab == LoopResponseTabs.OUTPUT1)
            {
                RadTabStrip1.SelectedTab = this.TabVout1;
                if (readOnly)
                {
                    TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    RadTabStrip1.Height = 19;
                }
            }
            else if(tab == LoopResponseTabs.OUTPUT2)
            {
                RadTabStrip1.SelectedTab = this.TabVout2;
                if (readOnly)
                {
                    TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    RadTabStrip1.Height = 19;
                }
            }    
            // Only requests a repaint. Changing SelectedTab can raise TabSelected once Load has
            // wired it, and that handler redraws the chart for the new channel.
            this.Invalidate();
        }
        #endregion

        private void InfoBox_Click(object sender, EventArgs e)
        {
            SwitcherProDT.WebControls.SelectElementControl.ComponentSelectionHelp Message = new SwitcherProDT.WebControls.SelectElementControl.ComponentSelectionHelp();
            // The help text is fixed and does not change with the design or with measured versus
            // calculated mode.
            Message.MessageBox.Text = "This graph was generated using the following conditions: Nominal Switching Freq, Minimum Vin, Minimum Load, Maximum Rdson and Maximum Cap ESR.  To customize conditions use the 'What If Analysis' form.";
            Message.Text = "Stress Helper";
            Message.ShowDialog();
        }

        private void InfoBox_MouseEnter(object sender, EventArgs e)
        {
            // Hand cursor while over the help icon, restored to the default on leave.
            Cursor = Cursors.Hand;
        }

        private void InfoBox_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void ExcelExportImageButton_Click(object sender, EventArgs e)
        {
            // Invoke the Save dialog box
            saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Request file name to user
                if (!saveFileDialog1.FileName.Equals(string.Empty))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(saveFileDialog1.FileName);
                    // Check whether the file name has the right extension
                    if (fileInfo.Extension.Equals(".csv"))
                    {
                        // The whole chart, as currently plotted with all its series, is exported
                        // with "Freq-Hz" as the X column caption.
                        Utilities.RadChartExcelExporterOneXAxis.ExportToExcel(radChart.Chart, saveFileDialog1.FileName, "Freq-Hz", true); 
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid file type");
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a file name.");
                }
            }
        }

    }
}
