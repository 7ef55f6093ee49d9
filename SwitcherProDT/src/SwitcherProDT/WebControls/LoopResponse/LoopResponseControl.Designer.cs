namespace SwitcherProDT.WebControls.LoopResponse
{
    partial class LoopResponseControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.inputBar1 = new SwitcherProDT.WebControls.InputBar.InputBar();
            this.ExcelExportBtn2 = new Telerik.WinControls.UI.RadButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.loopPanel = new System.Windows.Forms.Panel();
            this.lblNoLoop = new System.Windows.Forms.Label();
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            this.pictureBox6.Image = global::SwitcherProDT.Properties.Resources.TotalPhase;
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
            this.pictureBox7.Image = global::SwitcherProDT.Properties.Resources.TotalGain;
            this.pictureBox7.Location = new System.Drawing.Point(512, 13);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(21, 21);
            this.pictureBox7.TabIndex = 28;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::SwitcherProDT.Properties.Resources.CompensationPhase;
            this.pictureBox4.Location = new System.Drawing.Point(262, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(21, 21);
            this.pictureBox4.TabIndex = 25;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::SwitcherProDT.Properties.Resources.CompensationGain;
            this.pictureBox5.Location = new System.Drawing.Point(7, 26);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(21, 21);
            this.pictureBox5.TabIndex = 24;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SwitcherProDT.Properties.Resources.ErrorAmpGain;
            this.pictureBox1.Location = new System.Drawing.Point(7, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 21);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::SwitcherProDT.Properties.Resources.PowerStagePhase;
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
            this.pictureBox2.Image = global::SwitcherProDT.Properties.Resources.PowerStageGain;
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
            this.radChart.PlotArea.Appearance.Corners.BottomLeft = Telerik.Charting.Styles.CornerType.Round;
            this.radChart.PlotArea.Appearance.Corners.BottomRight = Telerik.Charting.Styles.CornerType.Round;
            this.radChart.PlotArea.Appearance.Corners.RoundSize = 5;
            this.radChart.PlotArea.Appearance.Corners.TopLeft = Telerik.Charting.Styles.CornerType.Round;
            this.radChart.PlotArea.Appearance.Corners.TopRight = Telerik.Charting.Styles.CornerType.Round;
            this.radChart.PlotArea.Appearance.Dimensions.Margins = new Telerik.Charting.Styles.ChartMargins(new Telerik.Charting.Styles.Unit(Telerik.Charting.Styles.UnitType.Percentage, 10F), new Telerik.Charting.Styles.Unit(Telerik.Charting.Styles.UnitType.Pixel, 40F), new Telerik.Charting.Styles.Unit(Telerik.Charting.Styles.UnitType.Percentage, 15F), new Telerik.Charting.Styles.Unit(Telerik.Charting.Styles.UnitType.Percentage, 10F));
            this.radChart.PlotArea.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Center;
            this.radChart.PlotArea.EmptySeriesMessage.Appearance.Visible = true;
            this.radChart.PlotArea.EmptySeriesMessage.Visible = true;
            this.radChart.PlotArea.XAxis.AxisLabel.Appearance.Visible = true;
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Bottom;
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
            this.radChart.PlotArea.XAxis.AxisLabel.TextBlock.Text = "Frequency (Hz)";
            this.radChart.PlotArea.XAxis.AxisLabel.Visible = true;
            this.radChart.PlotArea.XAxis.MinValue = 1;
            this.radChart.PlotArea.YAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radChart.PlotArea.YAxis.AxisLabel.Appearance.Visible = true;
            this.radChart.PlotArea.YAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
            this.radChart.PlotArea.YAxis.AxisLabel.TextBlock.Text = "Gain (dB)";
            this.radChart.PlotArea.YAxis.AxisLabel.Visible = true;
            this.radChart.PlotArea.YAxis.MaxValue = 90;
            this.radChart.PlotArea.YAxis.Step = 10;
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
            this.InfoBox.Image = global::SwitcherProDT.Properties.Resources.swpro_wizard_icon_help;
            this.InfoBox.Location = new System.Drawing.Point(765, 11);
            this.InfoBox.Name = "InfoBox";
            this.InfoBox.Size = new System.Drawing.Size(26, 28);
            this.InfoBox.TabIndex = 61;
            this.InfoBox.TabStop = false;
            this.InfoBox.MouseLeave += new System.EventHandler(this.InfoBox_MouseLeave);
            this.InfoBox.Click += new System.EventHandler(this.InfoBox_Click);
            this.InfoBox.MouseEnter += new System.EventHandler(this.InfoBox_MouseEnter);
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
            // ExcelExportBtn2
            // 
            this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
            this.ExcelExportBtn2.Image = global::SwitcherProDT.Properties.Resources.excel;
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

        #endregion

        // Keeps track of the IsReadOnly property
        private bool _IsReadOnly;
        // Determines whether the power design report is currently or not read only. If true, 
        // the input bar will not show editable fields
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                _IsReadOnly = value;
                inputBar1.IsReadOnly = _IsReadOnly;
            }
        }

        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private Telerik.WinControls.UI.RadTabStrip RadTabStrip1;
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
        private Telerik.WinControls.UI.RadLabel lblTitleLCCornerFreqq;
        private Telerik.WinControls.UI.RadLabel LabelSwFreq;
        private Telerik.WinControls.UI.RadLabel lblTitleCrossOverFreq;
        private System.Windows.Forms.PictureBox pictureBox6;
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
        private System.Windows.Forms.Panel chkBoxPanel;
        private Telerik.WinControls.UI.RadChart radChart;
        private SwitcherProDT.WebControls.InputBar.InputBar inputBar1;
        private System.Windows.Forms.PictureBox InfoBox;
        private Telerik.WinControls.UI.RadButton ExcelExportBtn2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Panel loopPanel;
        private System.Windows.Forms.Label lblNoLoop;
        public System.Windows.Forms.Label lbMeasuredDataConditions;
    }
}
