/*
 * Draws loop-response curves for a power stage, an error amplifier, compensation and their total
 * on a Telerik RadChart. Each curve is a gain series in dB or a phase series in degrees, plotted
 * against log10 of frequency. The constructor builds the controls and seven named series with
 * fixed axis limits. The Load event then lays a transparent panel over the chart for wheel zoom
 * and hooks up the checkboxes. Callers pass a curve array and show flags to LoadLoopResponseGraph,
 * which clears and refills the series, and may call SetYAxis for preset limits. The wheel handler
 * and SetYAxis both move the same Y-axis limits, but only the wheel updates ZoomInt and Step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SwitcherProDT.WebControls.LoopResponse
{
    /// <summary>
    /// Bode-style panel: log10 of frequency on X, gain in dB on YAxis and phase in degrees on
    /// YAxis2. The mouse wheel zooms both Y axes together.
    /// </summary>
    public class WhatIfLoop : UserControl
    {
        /// <summary>
        /// These are exclusive bounds for ZoomInt, so the wheel allows two steps each way from the
        /// start. Raising ZoomIntMax to 4 would allow a third step in, which from -20..40 dB
        /// reaches 10..10 dB, a zero span that gives a Step of 0.
        /// </summary>
        private const int ZoomIntMin = -3;
        private const int ZoomIntMax = 3;

        private IContainer components;
        private Panel chkBoxPanel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox6;
        private PictureBox pictureBox3;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox7;
        private Telerik.WinControls.UI.RadChart radChart;
        private Telerik.WinControls.UI.RadLabel lblTitleGainMargin;
        private Telerik.WinControls.UI.RadLabel lblTitleSwitchingFreq;
        private Telerik.WinControls.UI.RadLabel lblTitleCrossOverFreq;
        private Telerik.WinControls.UI.RadLabel lblTitlePhaseMargin;
        public Telerik.WinControls.UI.RadLabel lblTitleLCCornerFreqq;
        private Telerik.WinControls.UI.RadLabel lblTitleESRZero;
        private Telerik.WinControls.UI.RadLabel lblTitleDutyCycle;
        private Telerik.WinControls.UI.RadLabel lblTitleILpp;
        /// <summary>
        /// The value labels are public and start with Text "0". Nothing in this class writes them,
        /// so the code that owns the control fills them in.
        /// </summary>
        public Telerik.WinControls.UI.RadLabel LabelPhaseMargin;
        public Telerik.WinControls.UI.RadLabel LabelSwFreq;
        public Telerik.WinControls.UI.RadLabel LabelGainMargin;
        public Telerik.WinControls.UI.RadLabel LabelCrossOverFreq;
        public Telerik.WinControls.UI.RadLabel LabelLCFreq;
        public Telerik.WinControls.UI.RadLabel LabelESRZeroFreq;
        public Telerik.WinControls.UI.RadLabel LabelDutyCycle;
        public Telerik.WinControls.UI.RadLabel LabelILpp;

        /// <summary>
        /// These are public, but this class never reads Checked. The show flags reach
        /// LoadLoopResponseGraph as arguments, and a toggle only reaches chkSeries_CheckedChanged
        /// once Load has run.
        /// </summary>
        public CheckBox chkPowerStageGain;
        public CheckBox chkPowerStagePhase;
        public CheckBox chkErrorAmpGain;
        public CheckBox chkCompensationGain;
        public CheckBox chkCompensationPhase;
        public CheckBox chkTotalGain;
        public CheckBox chkTotalPhase;


        /// <summary>
        /// Both delegates are created once in the constructor. WhatIfLoop_Load wraps them in new
        /// handler delegates when it subscribes the overlay's wheel event and the seven
        /// CheckedChanged events.
        /// </summary>
        MouseEventHandler m_MouseEventHandler_WheelScroll;
        EventHandler m_seriesCheck_EventHandler;
        /// <summary>
        /// Net wheel steps; positive means zoomed in. SetYAxis does not change it.
        /// </summary>
        int ZoomInt = 0;
        /// <summary>
        /// This is the wheel overlay, and it is null until WhatIfLoop_Load creates it.
        /// chartPanel_MouseEnter uses it, and that handler is attached only to this panel after the
        /// panel exists, so it never sees null.
        /// </summary>
        Panel chartPanel;


        /// <summary>
        /// Disposes the designer container when there is one, then lets the base UserControl
        /// dispose its child controls. Those children include the chart and, once Load has run, the
        /// overlay panel inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Charting.Styles.Corners corners1 = new Telerik.Charting.Styles.Corners();
            Telerik.Charting.Styles.ChartMargins chartMargins1 = new Telerik.Charting.Styles.ChartMargins();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhatIfLoop));
            Telerik.Charting.ChartAxisItem chartAxisItem1 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem2 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem3 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem4 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem5 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem6 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem7 = new Telerik.Charting.ChartAxisItem();
            Telerik.Charting.ChartAxisItem chartAxisItem8 = new Telerik.Charting.ChartAxisItem();
            this.chkBoxPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkPowerStageGain = new System.Windows.Forms.CheckBox();
            this.chkPowerStagePhase = new System.Windows.Forms.CheckBox();
            this.chkErrorAmpGain = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.chkCompensationGain = new System.Windows.Forms.CheckBox();
            this.chkCompensationPhase = new System.Windows.Forms.CheckBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.chkTotalGain = new System.Windows.Forms.CheckBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.chkTotalPhase = new System.Windows.Forms.CheckBox();
            this.radChart = new Telerik.WinControls.UI.RadChart();
            this.lblTitleGainMargin = new Telerik.WinControls.UI.RadLabel();
            this.LabelPhaseMargin = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleSwitchingFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleCrossOverFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitlePhaseMargin = new Telerik.WinControls.UI.RadLabel();
            this.LabelSwFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleLCCornerFreqq = new Telerik.WinControls.UI.RadLabel();
            this.LabelGainMargin = new Telerik.WinControls.UI.RadLabel();
            this.LabelCrossOverFreq = new Telerik.WinControls.UI.RadLabel();
            this.LabelLCFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleESRZero = new Telerik.WinControls.UI.RadLabel();
            this.LabelESRZeroFreq = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleDutyCycle = new Telerik.WinControls.UI.RadLabel();
            this.lblTitleILpp = new Telerik.WinControls.UI.RadLabel();
            this.LabelDutyCycle = new Telerik.WinControls.UI.RadLabel();
            this.LabelILpp = new Telerik.WinControls.UI.RadLabel();
            this.chkBoxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleGainMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelPhaseMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleSwitchingFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleCrossOverFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitlePhaseMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelSwFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleLCCornerFreqq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelGainMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelCrossOverFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelLCFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleESRZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelESRZeroFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleDutyCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleILpp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelDutyCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelILpp)).BeginInit();
            this.SuspendLayout();
            // 
            // chkBoxPanel
            // 
            this.chkBoxPanel.Controls.Add(this.pictureBox1);
            this.chkBoxPanel.Controls.Add(this.chkPowerStageGain);
            this.chkBoxPanel.Controls.Add(this.chkPowerStagePhase);
            this.chkBoxPanel.Controls.Add(this.chkErrorAmpGain);
            this.chkBoxPanel.Controls.Add(this.pictureBox2);
            this.chkBoxPanel.Controls.Add(this.chkCompensationGain);
            this.chkBoxPanel.Controls.Add(this.chkCompensationPhase);
            this.chkBoxPanel.Controls.Add(this.pictureBox6);
            this.chkBoxPanel.Controls.Add(this.pictureBox3);
            this.chkBoxPanel.Controls.Add(this.pictureBox5);
            this.chkBoxPanel.Controls.Add(this.chkTotalGain);
            this.chkBoxPanel.Controls.Add(this.pictureBox4);
            this.chkBoxPanel.Controls.Add(this.pictureBox7);
            this.chkBoxPanel.Controls.Add(this.chkTotalPhase);
            this.chkBoxPanel.Location = new System.Drawing.Point(17, 323);
            this.chkBoxPanel.Name = "chkBoxPanel";
            this.chkBoxPanel.Size = new System.Drawing.Size(680, 78);
            this.chkBoxPanel.TabIndex = 59;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SwitcherProDT.Properties.Resources.ErrorAmpGain;
            this.pictureBox1.Location = new System.Drawing.Point(9, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 21);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // chkPowerStageGain
            // 
            this.chkPowerStageGain.AutoSize = true;
            this.chkPowerStageGain.Location = new System.Drawing.Point(288, 18);
            this.chkPowerStageGain.Name = "chkPowerStageGain";
            this.chkPowerStageGain.Size = new System.Drawing.Size(112, 17);
            this.chkPowerStageGain.TabIndex = 16;
            this.chkPowerStageGain.Text = "Power Stage Gain";
            this.chkPowerStageGain.UseVisualStyleBackColor = true;
            // 
            // chkPowerStagePhase
            // 
            this.chkPowerStagePhase.AutoSize = true;
            this.chkPowerStagePhase.Location = new System.Drawing.Point(288, 41);
            this.chkPowerStagePhase.Name = "chkPowerStagePhase";
            this.chkPowerStagePhase.Size = new System.Drawing.Size(120, 17);
            this.chkPowerStagePhase.TabIndex = 17;
            this.chkPowerStagePhase.Text = "Power Stage Phase";
            this.chkPowerStagePhase.UseVisualStyleBackColor = true;
            // 
            // chkErrorAmpGain
            // 
            this.chkErrorAmpGain.AutoSize = true;
            this.chkErrorAmpGain.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkErrorAmpGain.Location = new System.Drawing.Point(30, 7);
            this.chkErrorAmpGain.Name = "chkErrorAmpGain";
            this.chkErrorAmpGain.Size = new System.Drawing.Size(171, 17);
            this.chkErrorAmpGain.TabIndex = 18;
            this.chkErrorAmpGain.Text = "Open Loop Error Amplifier Gain";
            this.chkErrorAmpGain.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::SwitcherProDT.Properties.Resources.PowerStageGain;
            this.pictureBox2.Location = new System.Drawing.Point(267, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 21);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // chkCompensationGain
            // 
            this.chkCompensationGain.AutoSize = true;
            this.chkCompensationGain.Location = new System.Drawing.Point(30, 30);
            this.chkCompensationGain.Name = "chkCompensationGain";
            this.chkCompensationGain.Size = new System.Drawing.Size(183, 17);
            this.chkCompensationGain.TabIndex = 19;
            this.chkCompensationGain.Text = "Compensated Error Amplifier Gain";
            this.chkCompensationGain.UseVisualStyleBackColor = true;
            // 
            // chkCompensationPhase
            // 
            this.chkCompensationPhase.AutoSize = true;
            this.chkCompensationPhase.Location = new System.Drawing.Point(30, 53);
            this.chkCompensationPhase.Name = "chkCompensationPhase";
            this.chkCompensationPhase.Size = new System.Drawing.Size(191, 17);
            this.chkCompensationPhase.TabIndex = 20;
            this.chkCompensationPhase.Text = "Compensated Error Amplifier Phase";
            this.chkCompensationPhase.UseVisualStyleBackColor = true;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::SwitcherProDT.Properties.Resources.TotalPhase;
            this.pictureBox6.Location = new System.Drawing.Point(448, 39);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(21, 21);
            this.pictureBox6.TabIndex = 29;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::SwitcherProDT.Properties.Resources.PowerStagePhase;
            this.pictureBox3.Location = new System.Drawing.Point(267, 39);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 21);
            this.pictureBox3.TabIndex = 23;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::SwitcherProDT.Properties.Resources.CompensationGain;
            this.pictureBox5.Location = new System.Drawing.Point(9, 27);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(21, 21);
            this.pictureBox5.TabIndex = 24;
            this.pictureBox5.TabStop = false;
            // 
            // chkTotalGain
            // 
            this.chkTotalGain.AutoSize = true;
            this.chkTotalGain.Location = new System.Drawing.Point(470, 18);
            this.chkTotalGain.Name = "chkTotalGain";
            this.chkTotalGain.Size = new System.Drawing.Size(75, 17);
            this.chkTotalGain.TabIndex = 27;
            this.chkTotalGain.Text = "Total Gain";
            this.chkTotalGain.UseVisualStyleBackColor = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::SwitcherProDT.Properties.Resources.CompensationPhase;
            this.pictureBox4.Location = new System.Drawing.Point(9, 50);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(21, 21);
            this.pictureBox4.TabIndex = 25;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::SwitcherProDT.Properties.Resources.TotalGain;
            this.pictureBox7.Location = new System.Drawing.Point(448, 16);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(21, 21);
            this.pictureBox7.TabIndex = 28;
            this.pictureBox7.TabStop = false;
            // 
            // chkTotalPhase
            // 
            this.chkTotalPhase.AutoSize = true;
            this.chkTotalPhase.Location = new System.Drawing.Point(470, 41);
            this.chkTotalPhase.Name = "chkTotalPhase";
            this.chkTotalPhase.Size = new System.Drawing.Size(83, 17);
            this.chkTotalPhase.TabIndex = 26;
            this.chkTotalPhase.Text = "Total Phase";
            this.chkTotalPhase.UseVisualStyleBackColor = true;
            // 
            // radChart
            // 
            this.radChart.ChartTitle.Appearance.Visible = false;
            this.radChart.ChartTitle.Visible = false;
            this.radChart.Legend.Appearance.Visible = false;
            this.radChart.Legend.Visible = false;
            this.radChart.Location = new System.Drawing.Point(17, 47);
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
            this.radChart.PlotArea.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Center;
            this.radChart.PlotArea.EmptySeriesMessage.Appearance.Visible = true;
            this.radChart.PlotArea.EmptySeriesMessage.Visible = true;
            this.radChart.PlotArea.XAxis.AxisLabel.Appearance.Visible = true;
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Top;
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
            this.radChart.Size = new System.Drawing.Size(680, 270);
            this.radChart.TabIndex = 58;
            // 
            // lblTitleGainMargin
            // 
            this.lblTitleGainMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleGainMargin.Location = new System.Drawing.Point(536, 6);
            this.lblTitleGainMargin.Name = "lblTitleGainMargin";
            this.lblTitleGainMargin.Size = new System.Drawing.Size(66, 17);
            this.lblTitleGainMargin.TabIndex = 50;
            this.lblTitleGainMargin.Text = "Gain Margin";
            // 
            // LabelPhaseMargin
            // 
            this.LabelPhaseMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelPhaseMargin.Location = new System.Drawing.Point(622, 26);
            this.LabelPhaseMargin.Name = "LabelPhaseMargin";
            this.LabelPhaseMargin.Size = new System.Drawing.Size(13, 17);
            this.LabelPhaseMargin.TabIndex = 57;
            this.LabelPhaseMargin.Text = "0";
            // 
            // lblTitleSwitchingFreq
            // 
            this.lblTitleSwitchingFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleSwitchingFreq.Location = new System.Drawing.Point(139, 6);
            this.lblTitleSwitchingFreq.Name = "lblTitleSwitchingFreq";
            this.lblTitleSwitchingFreq.Size = new System.Drawing.Size(80, 17);
            this.lblTitleSwitchingFreq.TabIndex = 46;
            this.lblTitleSwitchingFreq.Text = "Switching Freq";
            // 
            // lblTitleCrossOverFreq
            // 
            this.lblTitleCrossOverFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleCrossOverFreq.Location = new System.Drawing.Point(235, 6);
            this.lblTitleCrossOverFreq.Name = "lblTitleCrossOverFreq";
            this.lblTitleCrossOverFreq.Size = new System.Drawing.Size(86, 17);
            this.lblTitleCrossOverFreq.TabIndex = 47;
            this.lblTitleCrossOverFreq.Text = "Cross Over Freq";
            // 
            // lblTitlePhaseMargin
            // 
            this.lblTitlePhaseMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitlePhaseMargin.Location = new System.Drawing.Point(622, 6);
            this.lblTitlePhaseMargin.Name = "lblTitlePhaseMargin";
            this.lblTitlePhaseMargin.Size = new System.Drawing.Size(73, 17);
            this.lblTitlePhaseMargin.TabIndex = 51;
            this.lblTitlePhaseMargin.Text = "Phase Margin";
            // 
            // LabelSwFreq
            // 
            this.LabelSwFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSwFreq.Location = new System.Drawing.Point(139, 27);
            this.LabelSwFreq.Name = "LabelSwFreq";
            this.LabelSwFreq.Size = new System.Drawing.Size(13, 17);
            this.LabelSwFreq.TabIndex = 52;
            this.LabelSwFreq.Text = "0";
            // 
            // lblTitleLCCornerFreqq
            // 
            this.lblTitleLCCornerFreqq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleLCCornerFreqq.Location = new System.Drawing.Point(342, 6);
            this.lblTitleLCCornerFreqq.Name = "lblTitleLCCornerFreqq";
            this.lblTitleLCCornerFreqq.Size = new System.Drawing.Size(81, 17);
            this.lblTitleLCCornerFreqq.TabIndex = 48;
            this.lblTitleLCCornerFreqq.Text = "LC Corner Freq";
            // 
            // LabelGainMargin
            // 
            this.LabelGainMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelGainMargin.Location = new System.Drawing.Point(536, 26);
            this.LabelGainMargin.Name = "LabelGainMargin";
            this.LabelGainMargin.Size = new System.Drawing.Size(13, 17);
            this.LabelGainMargin.TabIndex = 56;
            this.LabelGainMargin.Text = "0";
            // 
            // LabelCrossOverFreq
            // 
            this.LabelCrossOverFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelCrossOverFreq.Location = new System.Drawing.Point(235, 26);
            this.LabelCrossOverFreq.Name = "LabelCrossOverFreq";
            this.LabelCrossOverFreq.Size = new System.Drawing.Size(13, 17);
            this.LabelCrossOverFreq.TabIndex = 53;
            this.LabelCrossOverFreq.Text = "0";
            // 
            // LabelLCFreq
            // 
            this.LabelLCFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelLCFreq.Location = new System.Drawing.Point(342, 26);
            this.LabelLCFreq.Name = "LabelLCFreq";
            this.LabelLCFreq.Size = new System.Drawing.Size(13, 17);
            this.LabelLCFreq.TabIndex = 54;
            this.LabelLCFreq.Text = "0";
            // 
            // lblTitleESRZero
            // 
            this.lblTitleESRZero.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleESRZero.Location = new System.Drawing.Point(444, 6);
            this.lblTitleESRZero.Name = "lblTitleESRZero";
            this.lblTitleESRZero.Size = new System.Drawing.Size(78, 17);
            this.lblTitleESRZero.TabIndex = 49;
            this.lblTitleESRZero.Text = "ESR Zero Freq";
            // 
            // LabelESRZeroFreq
            // 
            this.LabelESRZeroFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelESRZeroFreq.Location = new System.Drawing.Point(444, 26);
            this.LabelESRZeroFreq.Name = "LabelESRZeroFreq";
            this.LabelESRZeroFreq.Size = new System.Drawing.Size(13, 17);
            this.LabelESRZeroFreq.TabIndex = 55;
            this.LabelESRZeroFreq.Text = "0";
            // 
            // lblTitleDutyCycle
            // 
            this.lblTitleDutyCycle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleDutyCycle.Location = new System.Drawing.Point(14, 6);
            this.lblTitleDutyCycle.Name = "lblTitleDutyCycle";
            this.lblTitleDutyCycle.Size = new System.Drawing.Size(59, 17);
            this.lblTitleDutyCycle.TabIndex = 54;
            this.lblTitleDutyCycle.Text = "Duty Cycle";
            // 
            // lblTitleILpp
            // 
            this.lblTitleILpp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleILpp.Location = new System.Drawing.Point(87, 6);
            this.lblTitleILpp.Name = "lblTitleILpp";
            this.lblTitleILpp.Size = new System.Drawing.Size(29, 17);
            this.lblTitleILpp.TabIndex = 55;
            this.lblTitleILpp.Text = "ILPP";
            // 
            // LabelDutyCycle
            // 
            this.LabelDutyCycle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDutyCycle.Location = new System.Drawing.Point(14, 26);
            this.LabelDutyCycle.Name = "LabelDutyCycle";
            this.LabelDutyCycle.Size = new System.Drawing.Size(13, 17);
            this.LabelDutyCycle.TabIndex = 56;
            this.LabelDutyCycle.Text = "0";
            // 
            // LabelILpp
            // 
            this.LabelILpp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelILpp.Location = new System.Drawing.Point(87, 27);
            this.LabelILpp.Name = "LabelILpp";
            this.LabelILpp.Size = new System.Drawing.Size(13, 17);
            this.LabelILpp.TabIndex = 57;
            this.LabelILpp.Text = "0";
            // 
            // WhatIfLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblTitleDutyCycle);
            this.Controls.Add(this.lblTitleILpp);
            this.Controls.Add(this.chkBoxPanel);
            this.Controls.Add(this.LabelDutyCycle);
            this.Controls.Add(this.radChart);
            this.Controls.Add(this.LabelILpp);
            this.Controls.Add(this.lblTitleGainMargin);
            this.Controls.Add(this.LabelPhaseMargin);
            this.Controls.Add(this.lblTitleSwitchingFreq);
            this.Controls.Add(this.lblTitleCrossOverFreq);
            this.Controls.Add(this.lblTitlePhaseMargin);
            this.Controls.Add(this.LabelSwFreq);
            this.Controls.Add(this.lblTitleLCCornerFreqq);
            this.Controls.Add(this.LabelGainMargin);
            this.Controls.Add(this.LabelCrossOverFreq);
            this.Controls.Add(this.LabelLCFreq);
            this.Controls.Add(this.lblTitleESRZero);
            this.Controls.Add(this.LabelESRZeroFreq);
            this.Name = "WhatIfLoop";
            this.Size = new System.Drawing.Size(796, 403);
            this.Load += new System.EventHandler(this.WhatIfLoop_Load);
            this.chkBoxPanel.ResumeLayout(false);
            this.chkBoxPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleGainMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelPhaseMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleSwitchingFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleCrossOverFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitlePhaseMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelSwFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleLCCornerFreqq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelGainMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelCrossOverFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelLCFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleESRZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelESRZeroFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleDutyCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitleILpp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelDutyCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelILpp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Constructor

        /// <summary>
        /// Construction builds the controls and series but subscribes no handlers beyond the
        /// designer's Load hook. Wheel zoom and checkbox refresh therefore work only after the
        /// control has been shown and Load has fired.
        /// </summary>
        public WhatIfLoop()
        {
            // This is called before InitializeComponent creates any child control.
            SwitcherPro.Global.InputValidation.SetEnglishOnly();
            // InitializeChart needs radChart, which InitializeComponent creates.
            InitializeComponent();
            InitializeChart();
            // The delegates are kept in fields and attached to the overlay and checkboxes in
            // WhatIfLoop_Load.
            m_MouseEventHandler_WheelScroll = new MouseEventHandler(MouseEventHandler_WheelScroll);
            m_seriesCheck_EventHandler = new EventHandler(chkSeries_CheckedChanged);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Series are looked up by these names in LoadLoopResponseGraph, so a rename must match
        /// there. Each series is added only when its name is absent, so a second call does not
        /// duplicate series. Gain series use the primary Y axis with solid lines; phase series use
        /// YAxis2 with dashed lines.
        /// </summary>
        private void InitializeChart()
        {
            if (radChart.Series.GetByName("Power Stage Gain") == null)
            {
                Telerik.Charting.ChartSeries PowerStageGainSeries = new Telerik.Charting.ChartSeries();
                PowerStageGainSeries.Name = "Power Stage Gain";
                PowerStageGainSeries.Type = Telerik.Charting.ChartSeriesType.Line;
                PowerStageGainSeries.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.LightSkyBlue;
                PowerStageGainSeries.Appearance.LineSeriesAppearance.Width = (float)3.0;
                PowerStageGainSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                PowerStageGainSeries.Appearance.LabelAppearance.Visible = false;
                
                // The series are added in this fixed order, but lookups go by name, so reordering
                // these blocks does not change which curve lands in which series. The clear loop
                // in LoadLoopResponseGraph walks every series by index, so any series added here
                // is emptied on each redraw.
                radChart.Series.Add(PowerStageGainSeries);
            }
            if (radChart.Series.GetByName("Power Stage Phase") == null)
            {
                Telerik.Charting.ChartSeries PowerStagePhaseSeries = new Telerik.Charting.ChartSeries();
                PowerStagePhaseSeries.Name = "Power Stage Phase";
                // Phase is drawn against YAxis2 (degrees), not the dB axis.
                PowerStagePhaseSeries.YAxisType = Telerik.Charting.ChartYAxisType.Secondary;
                PowerStagePhaseSeries.Type = Telerik.Charting.ChartSeriesType.Line;
                PowerStagePhaseSeries.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.LimeGreen;
                PowerStagePhaseSeries.Appearance.LineSeriesAppearance.Width = (float)3.0;
                PowerStagePhaseSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                PowerStagePhaseSeries.Appearance.LabelAppearance.Visible = false;
                
                radChart.Series.Add(PowerStagePhaseSeries);
            }
            if (radChart.Series.GetByName("Compensation Gain") == null)
            {
                Telerik.Charting.ChartSeries CompensationGainSeries = new Telerik.Charting.ChartSeries();
                CompensationGainSeries.Name = "Compensation Gain";
                CompensationGainSeries.Type = Telerik.Charting.ChartSeriesType.Line;
                CompensationGainSeries.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.MediumOrchid;
                CompensationGainSeries.Appearance.LineSeriesAppearance.Width = (float)3.0;
                CompensationGainSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                CompensationGainSeries.Appearance.LabelAppearance.Visible = false;
                
                radChart.Series.Add(CompensationGainSeries);
            }
            if (radChart.Series.GetByName("Compensation Phase") == null)
            {
                Telerik.Charting.ChartSeries CompensationPhaseSeries = new Telerik.Charting.ChartSeries();
                CompensationPhaseSeries.YAxisType = Telerik.Charting.ChartYAxisType.Secondary;
                CompensationPhaseSeries.Name = "Compensation Phase";
                CompensationPhaseSeries.Type = Telerik.Charting.ChartSeriesType.Line;
                CompensationPhaseSeries.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.LightCoral;
                CompensationPhaseSeries.Appearance.LineSeriesAppearance.Width = (float)3.0;
                CompensationPhaseSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                CompensationPhaseSeries.Appearance.LabelAppearance.Visible = false;
                
                radChart.Series.Add(CompensationPhaseSeries);
            }
            if (radChart.Series.GetByName("Error Amp Gain") == null)
            {
                Telerik.Charting.ChartSeries ErrorAmpGainSeries = new Telerik.Charting.ChartSeries();
                ErrorAmpGainSeries.Name = "Error Amp Gain";
                ErrorAmpGainSeries.Type = Telerik.Charting.ChartSeriesType.Line;
                ErrorAmpGainSeries.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.DarkTurquoise;
                ErrorAmpGainSeries.Appearance.LineSeriesAppearance.Width = (float)3.0;
                ErrorAmpGainSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                ErrorAmpGainSeries.Appearance.LabelAppearance.Visible = false;
                
                radChart.Series.Add(ErrorAmpGainSeries);
            }
            if (radChart.Series.GetByName("Total Gain") == null)
            {
                Telerik.Charting.ChartSeries TotalGainSeries = new Telerik.Charting.ChartSeries();
                TotalGainSeries.Name = "Total Gain";
                TotalGainSeries.Type = Telerik.Charting.ChartSeriesType.Line;
                TotalGainSeries.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.SteelBlue;
                TotalGainSeries.Appearance.LineSeriesAppearance.Width = (float)3.0;
                TotalGainSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                TotalGainSeries.Appearance.LabelAppearance.Visible = false;
                
                radChart.Series.Add(TotalGainSeries);
            }
            if (radChart.Series.GetByName("Total Phase") == null)
            {
                Telerik.Charting.ChartSeries TotalPhaseSeries = new Telerik.Charting.ChartSeries();
                TotalPhaseSeries.YAxisType = Telerik.Charting.ChartYAxisType.Secondary;
                TotalPhaseSeries.Name = "Total Phase";
                TotalPhaseSeries.Type = Telerik.Charting.ChartSeriesType.Line;
                TotalPhaseSeries.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.YellowGreen;
                TotalPhaseSeries.Appearance.LineSeriesAppearance.Width = (float)3.0;
                TotalPhaseSeries.Appearance.LineSeriesAppearance.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                TotalPhaseSeries.Appearance.LabelAppearance.Visible = false;
                
                radChart.Series.Add(TotalPhaseSeries);
            }

            radChart.PlotArea.DataTable.Appearance.RenderType = Telerik.Charting.TableRenderType.PlotAreaRelative;
            radChart.PlotArea.DataTable.Appearance.TextHorizontalAlign = Telerik.Charting.ContentHorizontalAlign.Center;
            radChart.PlotArea.DataTable.Appearance.TextVerticalAlign = Telerik.Charting.ContentVerticalAlign.Middle;
            // These limits replace the designer's YAxis values, such as the 90 dB maximum, because
            // this runs after InitializeComponent. The wheel zoom starts from -20..40 dB and
            // -120..240°.
            radChart.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Normal;
            // X values are log10 of frequency, so the range 1..6 spans 10 Hz to 1 MHz.
            radChart.PlotArea.XAxis.MinValue = 1;
            radChart.PlotArea.XAxis.MaxValue = 6;
            // AutoScale stays on only until LoadLoopResponseGraph draws data. That method turns it
            // off and replaces the X items with fixed ticks at 1..7, labelled up to 10 MHz.
            radChart.PlotArea.XAxis.AutoScale = true;
            // With AutoScale off, the gain axis keeps these limits instead of fitting the data.
            // The wheel handler and SetYAxis rely on this when they shift the limits.
            radChart.PlotArea.YAxis.AutoScale = false;
            radChart.PlotArea.YAxis.MaxValue = 40;
            radChart.PlotArea.YAxis.MinValue = -20;
            // This 10 dB step holds only until the first wheel step, which recomputes Step as span
            // / 10. Zooming in and back out returns to -20..40 dB, but with a step of 6 rather
            // than 10.
            radChart.PlotArea.YAxis.Step = 10;
            radChart.PlotArea.YAxis2.AutoScale = false;
            radChart.PlotArea.YAxis2.MinValue = -120;
            radChart.PlotArea.YAxis2.MaxValue = 240;	
            // A 360° span in 30° steps gives 12 intervals, against 6 on the gain axis. After the
            // first wheel step both axes use 10 intervals.
            radChart.PlotArea.YAxis2.Step = 30;
            radChart.PlotArea.YAxis.Appearance.MajorGridLines.Visible = true;
            radChart.PlotArea.YAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// Any positive Delta counts as exactly one step in, and any zero or negative Delta as one
        /// step out. A fast scroll that reports a Delta of 240 still moves one step, and a Delta of
        /// 0 zooms out.
        /// </summary>
        private void MouseEventHandler_WheelScroll(object sender, MouseEventArgs e)
        {
            bool didChange = false;
            if (e.Delta > 0)
            {
                    // ZoomInt stays strictly between ZoomIntMin and ZoomIntMax, so only -2..2 are
                    // reached. Each step in pulls the gain limits 10 dB and the phase limits 30°
                    // toward each other. From -20..40 dB and -120..240°, one step gives -10..30 dB
                    // and -90..210°; two steps give 0..20 dB and -60..180°.
                    if ((ZoomInt + 1) < ZoomIntMax)
                    {
                        ZoomInt++;
                        didChange = true;

                        radChart.PlotArea.YAxis.MaxValue = radChart.PlotArea.YAxis.MaxValue - 10;       //SET TO 10
                        radChart.PlotArea.YAxis.MinValue = radChart.PlotArea.YAxis.MinValue + 10;

                        radChart.PlotArea.YAxis2.MaxValue = radChart.PlotArea.YAxis2.MaxValue - 30;      //SET TO 30
                        radChart.PlotArea.YAxis2.MinValue = radChart.PlotArea.YAxis2.MinValue + 30;
                    }
            }
            else
            {
                    // Each step out widens both ends by the same amounts as a step in. Two steps
                    // from the start give -40..60 dB and -180..300°.
                    if ((ZoomInt - 1) > ZoomIntMin)
                    {
                        ZoomInt--;
                        didChange = true;

                        radChart.PlotArea.YAxis.MaxValue = radChart.PlotArea.YAxis.MaxValue + 10;       //SET TO 10
                        radChart.PlotArea.YAxis.MinValue = radChart.PlotArea.YAxis.MinValue - 10;

                        radChart.PlotArea.YAxis2.MaxValue = radChart.PlotArea.YAxis2.MaxValue + 30;      //SET TO 30
                        radChart.PlotArea.YAxis2.MinValue = radChart.PlotArea.YAxis2.MinValue - 30;
                    }
            }
            if (didChange)
            {
                // The span is cast to int before the integer division, so the step is a whole
                // number. A 40 dB span gives a step of 4, and a 300° span gives 30. For the
                // reachable spans the division leaves no remainder.
                radChart.PlotArea.YAxis.Step = (int)(radChart.PlotArea.YAxis.MaxValue - radChart.PlotArea.YAxis.MinValue) / NUMBER_OF_POINTS_ON_YAXIS;
                // The phase spans reachable from the start are 240, 300, 360, 420 and 480 degrees,
                // giving steps of 24, 30, 36, 42 and 48. After SetYAxis(3), one step in gives a
                // 660° span and a step of 66.
                radChart.PlotArea.YAxis2.Step = (int)(radChart.PlotArea.YAxis2.MaxValue - radChart.PlotArea.YAxis2.MinValue) / NUMBER_OF_POINTS_ON_YAXIS;
                // The chart is redrawn only when a limit moved, so wheeling past either bound
                // changes nothing and causes no redraw.
                radChart.Refresh();
            }
        }
        /// <summary>
        /// Number of intervals each Y axis is split into when the wheel changes the limits.
        /// </summary>
        private int NUMBER_OF_POINTS_ON_YAXIS = 10;
        #endregion


        #region Event Handlers

        private void WhatIfLoop_Load(object sender, EventArgs e)
        {
            // A transparent panel laid over the whole chart receives the wheel and mouse-enter
            // events. Because its Parent is set to radChart, its Location is relative to the
            // chart. BringToFront keeps it above the chart so it gets those events.
            chartPanel = new Panel();
            if (chartPanel != null)
            {
                this.Controls.Add(chartPanel);
                chartPanel.Parent = radChart;
                // The overlay's size is copied once here and nothing later resizes it to follow
                // radChart, so the wheel works over the area the chart had at Load.
                chartPanel.Height = radChart.Size.Height;
                chartPanel.Width = radChart.Size.Width;
                chartPanel.Location = new Point(0, 0);
                chartPanel.BackColor = System.Drawing.Color.Transparent;
                chartPanel.MouseWheel += new MouseEventHandler(m_MouseEventHandler_WheelScroll);
                // MouseEnter gives the panel focus so that the next wheel message reaches it.
                // Leaving the panel does not hand focus back.
                chartPanel.MouseEnter += new EventHandler(chartPanel_MouseEnter);
                chartPanel.BringToFront();
            }

            // The checkbox handlers are attached at Load. Setting Checked in code before Load does
            // not reach chkSeries_CheckedChanged.
            chkPowerStageGain.CheckedChanged += new EventHandler(m_seriesCheck_EventHandler);
            chkPowerStagePhase.CheckedChanged += new EventHandler(m_seriesCheck_EventHandler);
            chkErrorAmpGain.CheckedChanged += new EventHandler(m_seriesCheck_EventHandler);
            chkCompensationGain.CheckedChanged += new EventHandler(m_seriesCheck_EventHandler);
            chkCompensationPhase.CheckedChanged += new EventHandler(m_seriesCheck_EventHandler);
            chkTotalGain.CheckedChanged += new EventHandler(m_seriesCheck_EventHandler);
            chkTotalPhase.CheckedChanged += new EventHandler(m_seriesCheck_EventHandler);
        }

        /// <summary>
        /// WinForms sends wheel messages to the focused control, so the overlay takes focus when
        /// the pointer enters. Without this the wheel would not zoom.
        /// </summary>
        void chartPanel_MouseEnter(object sender, EventArgs e)
        {
            chartPanel.Focus();
        }

        /// <summary>
        /// Rebuilds the chart from the curve array. It empties every series, replaces the
        /// background bands and X tick labels, then plots each curve whose flag is true. The seven
        /// flags map one to one onto the seven series: gain flags plot the Gain field and phase
        /// flags plot the Phase field of the matching curve's points. A call with at least two
        /// curves always clears the old points, even when a new curve is then skipped by
        /// GraphPointsOnTheCharts.
        /// </summary>
        public void LoadLoopResponseGraph(SwitcherPro.BusinessLayer.Design.LoopResponseCurve[] _LoopResponseCurves, bool ShowPowerStageGain, bool ShowPowerStagePhase, bool ShowErrorAmpGain, bool ShowCompensationGain, bool ShowCompensationPhase, bool ShowTotalGain, bool ShowTotalPhase)
        {
            int index = 0;

            // A null array returns before anything is cleared, so the previous curves, background
            // bands and X labels stay on screen.
            if (_LoopResponseCurves == null)
            {
                return;
            }

            // Only an array of at least two curves redraws; an empty or one-element array leaves
            // the chart as it was.
            if (_LoopResponseCurves.Length > 1)
            {
                
                // Every series is emptied first, so a curve whose flag is false disappears rather
                // than keeping its old points.
                for (index = 0; index < radChart.Series.Count; index++)
                {
                    radChart.Series[index].Items.Clear();
                }

                //GRAPH MARKED ZONES (BACKGROUND COLOR)
                radChart.PlotArea.MarkedZones.Clear();
                Telerik.Charting.ChartMarkedZone CMZ;
                bool flip = true;
                // Background bands: for each decade start i from 5 down to 0, ten zones all begin
                // at X = i. They end at i + log10(j) for j = 100, 90, ... 10, so from i+2 down to
                // i+1; for example, j = 50 ends at i+1.699. The colors alternate across all 60
                // zones. Ten zones per decade is even, so every decade starts on WhiteSmoke.
                for (int i = 5; i >= 0; i--)
                {
                    for (int j = 100; j > 1; j -= 10)
                    {
                        CMZ = new Telerik.Charting.ChartMarkedZone();
                        CMZ.ValueStartX = i;
                        // For i = 5 the widest zone spans 5..7, ending at the last X tick. For i =
                        // 0 the narrowest zone spans 0..1. Together the bands cover X from 0 to 7.
                        CMZ.ValueEndX = Math.Log10(j) + i;
                        CMZ.Appearance.FillStyle.MainColor = (flip) ? System.Drawing.Color.WhiteSmoke : Color.White;
                        flip = !flip;
                        radChart.PlotArea.MarkedZones.Add(CMZ);
                    }
                }
                //ACTUAL PLOTTING OF DATA POINTS

                int i_LoopResponseIndex = 0;
                SwitcherPro.BusinessLayer.Design.GainPhaseGraphData[] gpGraphData;
                Telerik.Charting.ChartSeries series = new Telerik.Charting.ChartSeries();
                // AutoScale is turned off here, before the fixed ticks are added, and is never
                // turned back on, so every later call keeps the fixed X layout.
                radChart.PlotArea.XAxis.AutoScale = false;
                // Axis items sit at X = 1..7 and carry labels 10 Hz..10 MHz. Label k is 10^(k+1)
                // Hz because points are plotted at log10(Freq); for example, 1 kHz is at X = 3.
                radChart.PlotArea.XAxis.Items.Clear();
                // This must produce seven items, because the seven label writes below use indexes
                // 0..6. A range with fewer steps would leave some of those indexes without an
                // item.
                radChart.PlotArea.XAxis.AddRange(1, 7, 1);
                radChart.PlotArea.XAxis[0].TextBlock.Text = "10";
                radChart.PlotArea.XAxis[1].TextBlock.Text = "100";
                radChart.PlotArea.XAxis[2].TextBlock.Text = "1k";
                radChart.PlotArea.XAxis[3].TextBlock.Text = "10k";
                radChart.PlotArea.XAxis[4].TextBlock.Text = "100k";
                radChart.PlotArea.XAxis[5].TextBlock.Text = "1M";
                radChart.PlotArea.XAxis[6].TextBlock.Text = "10M";

                // Each curve is taken from the first entry whose Type matches. Gain and phase of
                // the same stage read the same GetGraphData array, and the bool picks which field
                // is plotted.
                if (ShowPowerStageGain)
                {
                    series = radChart.GetSeries("Power Stage Gain");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.PowerStage)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    // GetGraphData is called afresh for each shown curve. When both the gain and
                    // the phase of one stage are shown, it runs twice on the same entry.
                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, true);
                }

                if(ShowPowerStagePhase)
                {
                    series = radChart.GetSeries("Power Stage Phase");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.PowerStage)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, false);
                }
                if (ShowErrorAmpGain)
                {
                    series = radChart.GetSeries("Error Amp Gain");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.ErrorAmp)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, true);
                }

                if (ShowCompensationGain)
                {
                    series = radChart.GetSeries("Compensation Gain");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.Compensation)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, true);
                }

                if(ShowCompensationPhase)
                {
                    series = radChart.GetSeries("Compensation Phase");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.Compensation)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, false);
                }
                if(ShowTotalGain)
                {
                    series = radChart.GetSeries("Total Gain");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.Total)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, true);
                }
                if (ShowTotalPhase)
                {
                    series = radChart.GetSeries("Total Phase");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.Total)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, false);
                }

                // With every flag false, Total Phase is still plotted.
                if (!ShowPowerStageGain && !ShowPowerStagePhase && !ShowErrorAmpGain && !ShowCompensationGain && !ShowCompensationPhase && !ShowTotalGain && !ShowTotalPhase)
                {
                    // This fallback plots the Total curve's phase just as the ShowTotalPhase block
                    // does. A call with every flag false therefore draws the same as
                    // ShowTotalPhase alone.
                    series = radChart.Chart.GetSeries("Total Phase");
                    for (int i = 0; i < _LoopResponseCurves.Length; i++)
                    {
                        if (_LoopResponseCurves[i].Type == SwitcherPro.BusinessLayer.Enumerations.LoopResponseChartTypes.Total)
                        {
                            i_LoopResponseIndex = i;
                            break;
                        }
                    }

                    gpGraphData = _LoopResponseCurves[i_LoopResponseIndex].GetGraphData();
                    this.GraphPointsOnTheCharts(series, gpGraphData, false);
                }
                // The chart is redrawn once, after all series, zones and labels have been
                // replaced.
                radChart.Refresh();
            }
        }

        /// <summary>
        /// X is log10(Freq), so 100 Hz plots at 2. Phase points go to series on the secondary axis
        /// only because the series was created that way in InitializeChart.
        /// </summary>
        private void GraphPointsOnTheCharts(Telerik.Charting.ChartSeries RadSeriesToPlotOn, SwitcherPro.BusinessLayer.Design.GainPhaseGraphData[] DataToPlot, bool isGainCurve)
        {
            // DataToPlot must hold at least one entry, because entry 0 is read before the loop. An
            // empty array throws IndexOutOfRangeException.
            Telerik.Charting.ChartSeriesItem series;
            if (isGainCurve)
            {
                // Only the first point is tested. A NaN or infinite first value skips the whole
                // curve and leaves its series empty.
                if (double.IsNaN(DataToPlot[0].Gain) || double.IsInfinity(DataToPlot[0].Gain))
                {
                    return;
                }
                for (int i = 0; i < DataToPlot.Length; i++)
                {
                    // Freq must be positive, because Math.Log10 gives negative infinity for 0 and
                    // NaN for a negative value. For example, 1 MHz lands at X = 6 and 10 kHz at X
                    // = 4.
                    series = new Telerik.Charting.ChartSeriesItem(Math.Log10(DataToPlot[i].Freq), DataToPlot[i].Gain);
                    // Points are appended in array order and nothing here sorts them by frequency.
                    RadSeriesToPlotOn.Items.Add(series);
                }
            }
            else
            {
                // The same rule holds for phase: a NaN or infinite Phase in entry 0 leaves this
                // series empty, even when the gain of the same curve was plotted.
                if (double.IsNaN(DataToPlot[0].Phase) || double.IsInfinity(DataToPlot[0].Phase))
                {
                    return;
                }
                for (int i = 0; i < DataToPlot.Length; i++)
                {
                    series = new Telerik.Charting.ChartSeriesItem(Math.Log10(DataToPlot[i].Freq), DataToPlot[i].Phase);
                    RadSeriesToPlotOn.Items.Add(series);
                }
            }
        }
        /// <summary>
        /// ScaleState 1 gives the same limits InitializeChart sets; 2 and 3 widen them by 1.5 and 2
        /// times. Any other value leaves the axes unchanged. Step and ZoomInt are not updated, so
        /// the next wheel step moves these limits by 10 and 30 and recomputes Step from them.
        /// </summary>
        public void SetYAxis(int ScaleState)
        {
            // SetYAxis itself calls no Refresh, whereas LoadLoopResponseGraph and the wheel
            // handler each end with one.
            switch (ScaleState)
            {
                case 1:
                    radChart.PlotArea.YAxis.MaxValue = 40;
                    radChart.PlotArea.YAxis.MinValue = -20;
                    radChart.PlotArea.YAxis2.MaxValue = 240;
                    radChart.PlotArea.YAxis2.MinValue = -120;
                    break;
                // These limits span 90 dB and 540°. With ZoomInt unchanged, one wheel step in from
                // here gives -20..50 dB with a Step of 7.
                case 2:
                    radChart.PlotArea.YAxis.MaxValue = 60;
                    radChart.PlotArea.YAxis.MinValue = -30;
                    radChart.PlotArea.YAxis2.MaxValue = 360;
                    radChart.PlotArea.YAxis2.MinValue = -180;
                    break;
                // Suppose ZoomInt is left at 2 after two steps in; this case then gives -40..80
                // dB. The wheel can no longer zoom in, while four steps out reach -80..120 dB.
                case 3:
                    radChart.PlotArea.YAxis.MaxValue = 80;
                    radChart.PlotArea.YAxis.MinValue = -40;
                    radChart.PlotArea.YAxis2.MaxValue = 480;
                    radChart.PlotArea.YAxis2.MinValue = -240;
                    break;
            }
        }

        /// <summary>
        /// All seven checkboxes share this handler and the sender is not used. Every toggle, on or
        /// off, triggers one full RefreshGraphs call on the parent.
        /// </summary>
        private void chkSeries_CheckedChanged(object sender, EventArgs e)
        {
            Control ParentControl = this.Parent;
            // The parent must be exactly WhatIfAnalysis; a subclass or any other parent gets no
            // refresh. Type.GetType with a bare name searches only the calling assembly and
            // mscorlib and returns null when not found, so the comparison is then false.
            if (this.Parent != null && ParentControl.GetType() == System.Type.GetType("SwitcherProDT.WebControls.WhatIfAnalysis.WhatIfAnalysis"))
                ((SwitcherProDT.WebControls.WhatIfAnalysis.WhatIfAnalysis)ParentControl).RefreshGraphs();
        }
        #endregion
    }

}
