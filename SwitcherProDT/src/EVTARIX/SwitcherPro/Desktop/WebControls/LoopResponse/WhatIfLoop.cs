/*
 * Shows a loop-response Bode plot in a user control. Seven line series are created once, with gain
 * on the primary Y axis and phase on the secondary. LoadLoopResponseGraph fills them from
 * LoopResponseCurve data and plots each point against log10 of its frequency. A transparent panel
 * laid over the chart on load takes mouse-wheel input to zoom both Y axes together, and ticking
 * any of the seven series checkboxes asks a WhatIfAnalysis parent to refresh its graphs. SetYAxis
 * switches between three fixed axis ranges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using Telerik.Charting;
using Telerik.Charting.Styles;


namespace EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse
{
    public partial class WhatIfLoop : UserControl
    {

        /// <summary>
        /// Bounds for ZoomInt. The wheel handler checks ZoomInt + 1 &lt; ZoomIntMax and ZoomInt - 1
        /// &gt; ZoomIntMin before stepping, so ZoomInt stays within -2..2. That allows at most two
        /// zoom steps each way from the starting range.
        /// </summary>
        private const int ZoomIntMin = -3;
        private const int ZoomIntMax = 3;
        private MouseEventHandler m_MouseEventHandler_WheelScroll;
        private EventHandler m_seriesCheck_EventHandler;
        /// <summary>
        /// Net wheel zoom steps taken so far: positive after zooming in, negative after zooming
        /// out. It starts at 0, and SetYAxis does not reset it.
        /// </summary>
        private int ZoomInt;
        /// <summary>
        /// Divisor used to recompute both axis steps after a wheel zoom, giving about ten grid
        /// intervals whatever the current range is.
        /// </summary>
        private int NUMBER_OF_POINTS_ON_YAXIS = 10;
        /// <summary>
        /// The handler delegates are built once here but only attached in WhatIfLoop_Load, so no
        /// wheel or checkbox events reach this control before it loads. InitializeChart has to run
        /// after InitializeComponent because it uses radChart, which InitializeComponent creates.
        /// </summary>
        public WhatIfLoop()
        {
            Desktop.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
            InitializeChart();
            m_MouseEventHandler_WheelScroll = new MouseEventHandler(MouseEventHandler_WheelScroll);
            m_seriesCheck_EventHandler = new EventHandler(chkSeries_CheckedChanged);
        }
        #region Chart methods
        /// <summary>
        /// Adds each of the seven named series only when no series with that name exists yet, so a
        /// repeated call adds no duplicates. LoadLoopResponseGraph and GraphPointsOnTheCharts look
        /// series up by these exact names, so a renamed series would no longer be found.
        /// </summary>
        private void InitializeChart()
        {

            if (radChart.Series.GetByName("Power Stage Gain") == null)
            {
                ChartSeries _PowerStageGain = new ChartSeries();
                _PowerStageGain.Name = "Power Stage Gain";

                _PowerStageGain.Type = ChartSeriesType.Line;
                _PowerStageGain.Appearance.LineSeriesAppearance.Color = Color.LightSkyBlue;
                _PowerStageGain.Appearance.LineSeriesAppearance.Width = 3f;
                _PowerStageGain.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                _PowerStageGain.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(_PowerStageGain);
            }

            if (radChart.Series.GetByName("Power Stage Phase") == null)
            {
                ChartSeries _PowerStagePhase = new ChartSeries();
                _PowerStagePhase.Name = "Power Stage Phase";
                // Phase series go on the secondary Y axis, whose degree range is set below. Their
                // dashed pens tell them apart from the solid gain lines.
                _PowerStagePhase.YAxisType = ChartYAxisType.Secondary;
                _PowerStagePhase.Type = ChartSeriesType.Line;
                _PowerStagePhase.Appearance.LineSeriesAppearance.Color = Color.LimeGreen;
                _PowerStagePhase.Appearance.LineSeriesAppearance.Width = 3f;
                _PowerStagePhase.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                _PowerStagePhase.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(_PowerStagePhase);
            }

            if (radChart.Series.GetByName("Compensation Gain") == null)
            {
                ChartSeries _CompensationGain = new ChartSeries();
                _CompensationGain.Name = "Compensation Gain";
                _CompensationGain.Type = ChartSeriesType.Line;
                _CompensationGain.Appearance.LineSeriesAppearance.Color = Color.MediumOrchid;
                _CompensationGain.Appearance.LineSeriesAppearance.Width = 3f;
                _CompensationGain.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                _CompensationGain.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(_CompensationGain);
            }

            if (radChart.Series.GetByName("Compensation Phase") == null)
            {
                ChartSeries _CompensationPhase = new ChartSeries();
                _CompensationPhase.YAxisType = ChartYAxisType.Secondary;
                _CompensationPhase.Name = "Compensation Phase";
                _CompensationPhase.Type = ChartSeriesType.Line;
                _CompensationPhase.Appearance.LineSeriesAppearance.Color = Color.LightCoral;
                _CompensationPhase.Appearance.LineSeriesAppearance.Width = 3f;
                _CompensationPhase.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                _CompensationPhase.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(_CompensationPhase);
            }

            if (radChart.Series.GetByName("Error Amp Gain") == null)
            {
                ChartSeries _ErrorAmpGain = new ChartSeries();
                _ErrorAmpGain.Name = "Error Amp Gain";
                _ErrorAmpGain.Type = ChartSeriesType.Line;
                _ErrorAmpGain.Appearance.LineSeriesAppearance.Color = Color.DarkTurquoise;
                _ErrorAmpGain.Appearance.LineSeriesAppearance.Width = 3f;
                _ErrorAmpGain.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                _ErrorAmpGain.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(_ErrorAmpGain);
            }

            if (radChart.Series.GetByName("Total Gain") == null)
            {
                ChartSeries _TotalGain = new ChartSeries();
                _TotalGain.Name = "Total Gain";
                _TotalGain.Type = ChartSeriesType.Line;
                _TotalGain.Appearance.LineSeriesAppearance.Color = Color.SteelBlue;
                _TotalGain.Appearance.LineSeriesAppearance.Width = 3f;
                _TotalGain.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                _TotalGain.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(_TotalGain);
            }

            if (radChart.Series.GetByName("Total Phase") == null)
            {
                ChartSeries _TotalPhase = new ChartSeries();
                _TotalPhase.YAxisType = ChartYAxisType.Secondary;
                _TotalPhase.Name = "Total Phase";
                _TotalPhase.Type = ChartSeriesType.Line;
                _TotalPhase.Appearance.LineSeriesAppearance.Color = Color.YellowGreen;
                _TotalPhase.Appearance.LineSeriesAppearance.Width = 3f;
                _TotalPhase.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                _TotalPhase.Appearance.LabelAppearance.Visible = false;
                this.radChart.Series.Add(_TotalPhase);
            }

            this.radChart.PlotArea.DataTable.Appearance.RenderType = TableRenderType.Clustered;
            this.radChart.PlotArea.DataTable.Appearance.TextHorizontalAlign = Telerik.Charting.ContentHorizontalAlign.Center;
            this.radChart.PlotArea.DataTable.Appearance.TextVerticalAlign = Telerik.Charting.ContentVerticalAlign.Center;
            // The X axis range set here only holds until the first successful
            // LoadLoopResponseGraph call, which turns autoscaling off and replaces the axis items.
            this.radChart.PlotArea.XAxis.LayoutMode = ChartAxisLayoutMode.Normal;
            this.radChart.PlotArea.XAxis.MinValue = 1;
            this.radChart.PlotArea.XAxis.MaxValue = 6;
            this.radChart.PlotArea.XAxis.AutoScale = true;
            // Fixed starting ranges: gain from -20 to 40 in steps of 10, and phase from -120 to
            // 240 in steps of 30. These override the gain maximum and step set in the designer,
            // and they match case 1 of SetYAxis.
            this.radChart.PlotArea.YAxis.AutoScale = false;
            this.radChart.PlotArea.YAxis.MaxValue = 40;
            this.radChart.PlotArea.YAxis.MinValue = -20;
            this.radChart.PlotArea.YAxis.Step = 10;

            this.radChart.PlotArea.YAxis2.AutoScale = false;
            this.radChart.PlotArea.YAxis2.MinValue = -120;
            this.radChart.PlotArea.YAxis2.MaxValue = 240;
            this.radChart.PlotArea.YAxis2.Step = 30;

            this.radChart.PlotArea.YAxis.Appearance.MajorGridLines.Visible = true;
            this.radChart.PlotArea.YAxis.Appearance.MajorGridLines.Color = Color.LightGray;
        }

        /// <summary>
        /// A positive wheel delta zooms in: the gain axis shrinks by 10 at each end and the phase
        /// axis by 30 at each end. Any other delta, zero included, zooms out by the same amounts.
        /// Both axes always move together.
        /// </summary>
        private void MouseEventHandler_WheelScroll(object sender, MouseEventArgs e)
        {
            bool ToZoom = false;
            if (e.Delta > 0)
            {
                if (ZoomInt + 1 < ZoomIntMax)
                {
                    this.ZoomInt++;
                    ToZoom = true;
                    this.radChart.PlotArea.YAxis.MaxValue = this.radChart.PlotArea.YAxis.MaxValue - 10;
                    this.radChart.PlotArea.YAxis.MinValue = this.radChart.PlotArea.YAxis.MinValue + 10;
                    this.radChart.PlotArea.YAxis2.MaxValue = this.radChart.PlotArea.YAxis2.MaxValue - 30;
                    this.radChart.PlotArea.YAxis2.MinValue = this.radChart.PlotArea.YAxis2.MinValue + 30;
                }
            }
            else
            {
                if (this.ZoomInt - 1 > ZoomIntMin)
                {
                    this.ZoomInt--;
                    ToZoom = true;
                    this.radChart.PlotArea.YAxis.MaxValue = this.radChart.PlotArea.YAxis.MaxValue + 10;
                    this.radChart.PlotArea.YAxis.MinValue = this.radChart.PlotArea.YAxis.MinValue - 10;
                    this.radChart.PlotArea.YAxis2.MaxValue = this.radChart.PlotArea.YAxis2.MaxValue + 30;
                    this.radChart.PlotArea.YAxis2.MinValue = this.radChart.PlotArea.YAxis2.MinValue - 30;
                }
            }
            if (ToZoom)
            {
                // The int cast applies to the range, and the result is then integer-divided.
                // Zooming in once from the default gives 30 to -10, so 40 / 10 = 4, and 210 to
                // -90, so 300 / 10 = 30. Zooming out once gives a step of 80 / 10 = 8 and 420 / 10
                // = 42.
                this.radChart.PlotArea.YAxis.Step = (int)(this.radChart.PlotArea.YAxis.MaxValue - this.radChart.PlotArea.YAxis.MinValue) / this.NUMBER_OF_POINTS_ON_YAXIS;
                this.radChart.PlotArea.YAxis2.Step = (int)(this.radChart.PlotArea.YAxis2.MaxValue - this.radChart.PlotArea.YAxis2.MinValue) / this.NUMBER_OF_POINTS_ON_YAXIS;
                radChart.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// Wheel events go to the control that has focus, which is why the panel takes focus on
        /// MouseEnter. Setting Parent to radChart moves the panel from this control into the chart,
        /// so its (0,0) location and size cover the whole chart. The transparent back colour keeps
        /// the plot visible beneath it.
        /// </summary>
        private void WhatIfLoop_Load(object sender, EventArgs e)
        {
            chartPanel = new Panel();
            if (this.chartPanel != null)
            {
                this.Controls.Add(this.chartPanel);
                chartPanel.Parent = this.radChart;
                chartPanel.Height = this.radChart.Size.Height;
                chartPanel.Width = this.radChart.Size.Width;
                chartPanel.Location = new Point(0, 0);
                chartPanel.BackColor = Color.Transparent;
                chartPanel.MouseWheel +=  m_MouseEventHandler_WheelScroll;
                chartPanel.MouseEnter += new EventHandler(chartPanel_MouseEnter);
                chartPanel.BringToFront();

            }

            // One shared handler serves all seven checkboxes, so ticking any of them triggers the
            // same parent refresh.
            chkPowerStageGain.CheckedChanged += m_seriesCheck_EventHandler;
            chkPowerStagePhase.CheckedChanged += m_seriesCheck_EventHandler;
            chkErrorAmpGain.CheckedChanged += m_seriesCheck_EventHandler;
            chkCompensationGain.CheckedChanged += m_seriesCheck_EventHandler;
            chkCompensationPhase.CheckedChanged += m_seriesCheck_EventHandler;
            chkTotalGain.CheckedChanged += m_seriesCheck_EventHandler;
            chkTotalPhase.CheckedChanged += m_seriesCheck_EventHandler;
        }

        private void chartPanel_MouseEnter(object sender, EventArgs e)
        {
            chartPanel.Focus();
        }
        /// <summary>
        /// Does nothing when the array is null or holds fewer than two curves, and in that case the
        /// previous plot stays on screen. Otherwise it clears every series and redraws only the
        /// requested ones. The flags come from the caller; this method does not read the
        /// checkboxes.
        /// </summary>
        public void LoadLoopResponseGraph(LoopResponseCurve[] _LoopResponseCurves, bool ShowPowerStageGain, bool ShowPowerStagePhase , bool ShowErrorAmpGain , bool ShowCompensationGain , bool ShowCompensationPhase , bool ShowTotalGain , bool ShowTotalPhase)
        {
            if (_LoopResponseCurves == null) return;
            if (_LoopResponseCurves.Length > 1)
            {
                int i;
                // Clearing every series first means any series whose flag is false is left empty
                // rather than showing stale data.
                for (i = 0; i < radChart.Series.Count; i++)
                {
                    radChart.Series[i].Items.Clear();
                }
                
                //Applying the log-scaled chart
                bool b = true;
                ChartMarkedZone cMZ;
                radChart.PlotArea.MarkedZones.Clear();
                // Draws alternating shaded bands. For each exponent from 5 down to 0, i runs over
                // 100, 90, ..., 10, and each zone spans from exponent to exponent + log10(i).
                // Since log10(10k) = 1 + log10(k), the zone ends fall at k × 10^(exponent+1) Hz
                // for k = 10 down to 1. For example, exponent 3 with i = 20 ends at 4.301, the 20k
                // mark.
                for (int exponent = 5; exponent >= 0; exponent--)
                {
                    for (i = 100; i > 1; i -= 10)
                    {
                        cMZ = new ChartMarkedZone();
                        cMZ.ValueStartX = exponent;
                        cMZ.ValueEndX = System.Math.Log10(i) + exponent;
                        cMZ.Appearance.FillStyle.MainColor = b ? Color.WhiteSmoke : Color.White;
                        b = !b;
                        radChart.PlotArea.MarkedZones.Add(cMZ);
                    }
                }

                int index_of_curve = 0;
                GainPhaseGraphData[] ArrayOfGraphData; 
                ChartSeries RadSeries = new ChartSeries();
                radChart.PlotArea.XAxis.AutoScale = false;
                radChart.PlotArea.XAxis.Items.Clear();
                // Seven items at the values 1 to 7, labelled as powers of ten. Points are plotted
                // at log10(frequency), so a 1000 Hz point lands at 3, under the "1k" item at index
                // 2.
                radChart.PlotArea.XAxis.AddRange(1, 7, 1);
                radChart.PlotArea.XAxis[0].TextBlock.Text = "10";
                radChart.PlotArea.XAxis[1].TextBlock.Text = "100";
                radChart.PlotArea.XAxis[2].TextBlock.Text = "1k";
                radChart.PlotArea.XAxis[3].TextBlock.Text = "10k";
                radChart.PlotArea.XAxis[4].TextBlock.Text = "100k";
                radChart.PlotArea.XAxis[5].TextBlock.Text = "1M";
                radChart.PlotArea.XAxis[6].TextBlock.Text = "10M";

                // Takes the first curve whose Type matches. If no curve matches, index_of_curve
                // keeps its earlier value: 0 at first, or whatever an earlier block found. The
                // same lookup pattern is repeated for every series below.
                if (ShowPowerStageGain == true)
                {
                    RadSeries = radChart.GetSeries("Power Stage Gain");
                    for (int j = 0; j < _LoopResponseCurves.Length; j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.PowerStage)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, true);
                }
                if (ShowPowerStagePhase == true)
                {
                    RadSeries = radChart.GetSeries("Power Stage Phase");
                    for (int j=0;j<_LoopResponseCurves.Length;j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.PowerStage)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, false);
                }
                if (ShowErrorAmpGain == true)
                {
                    RadSeries = radChart.GetSeries("Error Amp Gain");
                    for (int j = 0; j < _LoopResponseCurves.Length; j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.ErrorAmp)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, true);
                }
                if (ShowCompensationGain == true)
                {
                    RadSeries = radChart.GetSeries("Compensation Gain");
                    for (int j = 0; j < _LoopResponseCurves.Length; j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.Compensation)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, true);
                }
                if (ShowCompensationPhase == true)
                {
                    RadSeries = radChart.GetSeries("Compensation Phase");
                    for (int j = 0; j < _LoopResponseCurves.Length; j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.Compensation)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, false);
                }
                if (ShowTotalGain == true)
                {
                    RadSeries = radChart.GetSeries("Total Gain");
                    for (int j = 0; j < _LoopResponseCurves.Length; j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.Total)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, true);
                }
                if (ShowTotalPhase == true)
                {
                    RadSeries = radChart.GetSeries("Total Phase");
                    for (int j = 0; j < _LoopResponseCurves.Length; j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.Total)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, false);
                }

                // When every flag is false, the total phase curve is still drawn, so the chart
                // never ends up fully empty after a load.
                if (!(ShowPowerStageGain) 
                    && !(ShowPowerStagePhase) 
                    && !(ShowErrorAmpGain) 
                    && !(ShowCompensationGain) 
                    && !(ShowCompensationPhase) 
                    && !(ShowTotalGain) 
                    && !(ShowTotalPhase)
                   ) 
                {
                    RadSeries = radChart.Chart.GetSeries("Total Phase");
                    for (int j = 0; j < _LoopResponseCurves.Length; j++)
                    {
                        if (_LoopResponseCurves[j].Type == LoopResponseChartTypes.Total)
                        {
                            index_of_curve = j;
                            break;
                        }
                    }
                    ArrayOfGraphData = _LoopResponseCurves[index_of_curve].GetGraphData();
                    GraphPointsOnTheCharts(RadSeries, ArrayOfGraphData, false);
                }

                
                this.radChart.Refresh();
            }
        }
        /// <summary>
        /// Plots x = log10(Freq) against either Gain or Phase. Only the first point is checked for
        /// NaN or infinity; if it fails, the whole series is skipped and stays empty. DataToPlot
        /// needs at least one element, since element 0 is read first. A frequency of 0 gives an x
        /// of negative infinity.
        /// </summary>
        private void GraphPointsOnTheCharts(ChartSeries RadSeriesToPlotOn, GainPhaseGraphData[] DataToPlot, bool isGainCurve)
        {
            ChartSeriesItem _Datapoint;
            if (isGainCurve)
            {
                if (double.IsNaN(DataToPlot[0].Gain) || double.IsInfinity(DataToPlot[0].Gain)) return;

                for (int i = 0; i < DataToPlot.Length; i++)
                {
                    _Datapoint = new ChartSeriesItem(System.Math.Log10(DataToPlot[i].Freq), DataToPlot[i].Gain);
                    RadSeriesToPlotOn.Items.Add(_Datapoint);
                }
            }
            else
            {
                if (double.IsNaN(DataToPlot[0].Phase) || double.IsInfinity(DataToPlot[0].Phase)) return;

                for (int i = 0; i < DataToPlot.Length; i++)
                {
                    _Datapoint = new ChartSeriesItem(System.Math.Log10(DataToPlot[i].Freq), DataToPlot[i].Phase);
                    RadSeriesToPlotOn.Items.Add(_Datapoint);
                }
            }
        }
        /// <summary>
        /// Only values 1 to 3 change anything; any other value leaves both axes as they are. Case 2
        /// is 1.5 times and case 3 is twice the default range. Neither Step nor ZoomInt is changed
        /// here, and the chart is not refreshed. Later wheel zooms start from these new ranges, and
        /// the same step over a wider range gives more intervals; for example, case 3 with a step
        /// of 10 gives 12 gain intervals.
        /// </summary>
        public void SetYAxis(int ScaleState)
        {
            switch (ScaleState)
            {
                //Default case
                case 1:
                    this.radChart.PlotArea.YAxis.MaxValue = 40;
                    this.radChart.PlotArea.YAxis.MinValue = -20;
                    this.radChart.PlotArea.YAxis2.MaxValue = 240;
                    this.radChart.PlotArea.YAxis2.MinValue = -120;
                    break;
                case 2:
                    this.radChart.PlotArea.YAxis.MaxValue = 60;
                    this.radChart.PlotArea.YAxis.MinValue = -30;
                    this.radChart.PlotArea.YAxis2.MaxValue = 360;
                    this.radChart.PlotArea.YAxis2.MinValue = -180;
                    break;
                case 3:
                    this.radChart.PlotArea.YAxis.MaxValue = 80;
                    this.radChart.PlotArea.YAxis.MinValue = -40;
                    this.radChart.PlotArea.YAxis2.MaxValue = 480;
                    this.radChart.PlotArea.YAxis2.MinValue = -240;
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Compares the parent's exact runtime type, so a subclass of WhatIfAnalysis or any other
        /// parent is ignored. A name lookup that cannot resolve the type returns null, which also
        /// fails the comparison.
        /// </summary>
        private void chkSeries_CheckedChanged(object sender, EventArgs e)
        {
            Control ReferenceTab = this.Parent;
            if (this.Parent != null)
            {
                if (ReferenceTab.GetType() == System.Type.GetType("EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis.WhatIfAnalysis"))
                {
                    ((WhatIfAnalysis.WhatIfAnalysis)ReferenceTab).RefreshGraphs();
                }
            }
        }
        /// <summary>
        /// Overlay created in WhatIfLoop_Load that receives wheel events for the chart. It stays
        /// null until the control loads.
        /// </summary>
        private Panel chartPanel;
    }

}
