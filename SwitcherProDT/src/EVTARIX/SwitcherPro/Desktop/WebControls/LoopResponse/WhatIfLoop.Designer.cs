namespace EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse
{
    partial class WhatIfLoop
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this.pictureBox1.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.ErrorAmpGain;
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
            this.pictureBox2.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.PowerStageGain;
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
            this.pictureBox6.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.TotalPhase;
            this.pictureBox6.Location = new System.Drawing.Point(448, 39);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(21, 21);
            this.pictureBox6.TabIndex = 29;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.PowerStagePhase;
            this.pictureBox3.Location = new System.Drawing.Point(267, 39);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 21);
            this.pictureBox3.TabIndex = 23;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.CompensationGain;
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
            this.pictureBox4.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.CompensationPhase;
            this.pictureBox4.Location = new System.Drawing.Point(9, 50);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(21, 21);
            this.pictureBox4.TabIndex = 25;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.TotalGain;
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
            corners1.BottomLeft = Telerik.Charting.Styles.CornerType.Square;
            corners1.BottomRight = Telerik.Charting.Styles.CornerType.Square;
            corners1.RoundSize = ((byte)(5));
            corners1.TopLeft = Telerik.Charting.Styles.CornerType.Square;
            corners1.TopRight = Telerik.Charting.Styles.CornerType.Square;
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
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Top;
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Text = "Frequency (Hz)";
            this.radChart.PlotArea.XAxis.AxisLabel.Visible = true;
            this.radChart.PlotArea.XAxis.MinValue = 1D;
            this.radChart.PlotArea.YAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.FromArgb(255, 255, 192);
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

        private System.Windows.Forms.Panel chkBoxPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox7;
        private Telerik.WinControls.UI.RadChart radChart;
        private Telerik.WinControls.UI.RadLabel lblTitleGainMargin;
        private Telerik.WinControls.UI.RadLabel lblTitleSwitchingFreq;
        private Telerik.WinControls.UI.RadLabel lblTitleCrossOverFreq;
        private Telerik.WinControls.UI.RadLabel lblTitlePhaseMargin;
        public Telerik.WinControls.UI.RadLabel lblTitleLCCornerFreqq;
        private Telerik.WinControls.UI.RadLabel lblTitleESRZero;
        private Telerik.WinControls.UI.RadLabel lblTitleDutyCycle;
        private Telerik.WinControls.UI.RadLabel lblTitleILpp;
        public Telerik.WinControls.UI.RadLabel LabelPhaseMargin;
        public Telerik.WinControls.UI.RadLabel LabelSwFreq;
        public Telerik.WinControls.UI.RadLabel LabelGainMargin;
        public Telerik.WinControls.UI.RadLabel LabelCrossOverFreq;
        public Telerik.WinControls.UI.RadLabel LabelLCFreq;
        public Telerik.WinControls.UI.RadLabel LabelESRZeroFreq;
        public Telerik.WinControls.UI.RadLabel LabelDutyCycle;
        public Telerik.WinControls.UI.RadLabel LabelILpp;
        public System.Windows.Forms.CheckBox chkPowerStageGain;
        public System.Windows.Forms.CheckBox chkPowerStagePhase;
        public System.Windows.Forms.CheckBox chkErrorAmpGain;
        public System.Windows.Forms.CheckBox chkCompensationGain;
        public System.Windows.Forms.CheckBox chkCompensationPhase;
        public System.Windows.Forms.CheckBox chkTotalGain;
        public System.Windows.Forms.CheckBox chkTotalPhase;
    }
}
