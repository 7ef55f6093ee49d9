using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis
{
    partial class WhatifAnalysisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private RadLabel TopMessageLabel;
        private RadTabStrip radTabStrip1;
        private TabItem TabVout1;
        private TabItem TabVout2;
        private WhatIfAnalysis whatIfAnalysis1;
        private WhatIfAnalysis whatIfAnalysis2;
        private WebControls.InputBar.InputBar inputBar1;
        private PictureBox InfoBox;
        private Panel loopPanel;
        private Label lblNoLoop;
        private int _ChannelNumToStart;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhatifAnalysisControl));
            this.TopMessageLabel = new Telerik.WinControls.UI.RadLabel();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.TabVout1 = new Telerik.WinControls.UI.TabItem();
            this.whatIfAnalysis1 = new WhatIfAnalysis();
            this.TabVout2 = new Telerik.WinControls.UI.TabItem();
            this.whatIfAnalysis2 = new WhatIfAnalysis();
            this.InfoBox = new System.Windows.Forms.PictureBox();
            this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();
            this.loopPanel = new System.Windows.Forms.Panel();
            this.lblNoLoop = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TopMessageLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.TabVout1.ContentPanel.SuspendLayout();
            this.TabVout2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InfoBox)).BeginInit();
            this.loopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopMessageLabel
            // 
            this.TopMessageLabel.BackColor = System.Drawing.Color.Transparent;
            this.TopMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TopMessageLabel.Location = new System.Drawing.Point(-5, 180);
            this.TopMessageLabel.Name = "TopMessageLabel";
            this.TopMessageLabel.Size = new System.Drawing.Size(695, 48);
            this.TopMessageLabel.TabIndex = 18;
            this.TopMessageLabel.Text = resources.GetString("TopMessageLabel.Text");
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.BackColor = System.Drawing.Color.Transparent;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.TabVout1,
            this.TabVout2});
            this.radTabStrip1.ItemsOffset = 0;
            this.radTabStrip1.Location = new System.Drawing.Point(3, 6);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(727, 739);
            this.radTabStrip1.TabIndex = 19;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.radTabStrip1.Text = "radTabStrip1";
            this.radTabStrip1.ThemeName = "Telerik_NDW";
            // 
            // TabVout1
            // 
            this.TabVout1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabVout1.CanFocus = true;
            this.TabVout1.Class = "TabItem";
            // 
            // TabVout1.ContentPanel
            // 
            this.TabVout1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabVout1.ContentPanel.CausesValidation = true;
            this.TabVout1.ContentPanel.Controls.Add(this.whatIfAnalysis1);
            this.TabVout1.ContentPanel.Controls.Add(this.TopMessageLabel);
            this.TabVout1.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabVout1.IsSelected = true;
            this.TabVout1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabVout1.Name = "TabVout1";
            this.TabVout1.StretchHorizontally = false;
            this.TabVout1.Text = "Ouput1";
            this.TabVout1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabVout1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // whatIfAnalysis1
            // 
            this.whatIfAnalysis1.BackColor = System.Drawing.Color.LightGray;
            this.whatIfAnalysis1.ChannelNum = 0;
            this.whatIfAnalysis1.CompensationGain = false;
            this.whatIfAnalysis1.CompensationPhase = false;
            this.whatIfAnalysis1.ComponentTable = null;
            this.whatIfAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whatIfAnalysis1.ErrorAmpGain = false;
            this.whatIfAnalysis1.FrequencyTable = null;
            this.whatIfAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.whatIfAnalysis1.LoopResponseCurves = null;
            this.whatIfAnalysis1.LoopResponseDetails = null;
            this.whatIfAnalysis1.Name = "whatIfAnalysis1";
            this.whatIfAnalysis1.PowerStageGain = false;
            this.whatIfAnalysis1.PowerStagePhase = false;
            this.whatIfAnalysis1.Size = new System.Drawing.Size(725, 719);
            this.whatIfAnalysis1.TabIndex = 0;
            this.whatIfAnalysis1.TotalGain = false;
            this.whatIfAnalysis1.TotalPhase = false;
            this.whatIfAnalysis1.WhatIfConditions = null;
            // 
            // TabVout2
            // 
            this.TabVout2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabVout2.CanFocus = true;
            this.TabVout2.Class = "TabItem";
            // 
            // TabVout2.ContentPanel
            // 
            this.TabVout2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabVout2.ContentPanel.CausesValidation = true;
            this.TabVout2.ContentPanel.Controls.Add(this.whatIfAnalysis2);
            this.TabVout2.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabVout2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabVout2.Name = "TabVout2";
            this.TabVout2.StretchHorizontally = false;
            this.TabVout2.Text = "Ouput2";
            this.TabVout2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabVout2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // whatIfAnalysis2
            // 
            this.whatIfAnalysis2.BackColor = System.Drawing.Color.Transparent;
            this.whatIfAnalysis2.ChannelNum = 1;
            this.whatIfAnalysis2.CompensationGain = false;
            this.whatIfAnalysis2.CompensationPhase = false;
            this.whatIfAnalysis2.ComponentTable = null;
            this.whatIfAnalysis2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whatIfAnalysis2.ErrorAmpGain = false;
            this.whatIfAnalysis2.FrequencyTable = null;
            this.whatIfAnalysis2.Location = new System.Drawing.Point(0, 0);
            this.whatIfAnalysis2.LoopResponseCurves = null;
            this.whatIfAnalysis2.LoopResponseDetails = null;
            this.whatIfAnalysis2.Name = "whatIfAnalysis2";
            this.whatIfAnalysis2.PowerStageGain = false;
            this.whatIfAnalysis2.PowerStagePhase = false;
            this.whatIfAnalysis2.Size = new System.Drawing.Size(725, 719);
            this.whatIfAnalysis2.TabIndex = 1;
            this.whatIfAnalysis2.TotalGain = false;
            this.whatIfAnalysis2.TotalPhase = false;
            this.whatIfAnalysis2.WhatIfConditions = null;
            // 
            // InfoBox
            // 
            this.InfoBox.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.swpro_wizard_icon_help;
            this.InfoBox.Location = new System.Drawing.Point(746, 15);
            this.InfoBox.Name = "InfoBox";
            this.InfoBox.Size = new System.Drawing.Size(26, 27);
            this.InfoBox.TabIndex = 80;
            this.InfoBox.TabStop = false;
            this.InfoBox.Click += new System.EventHandler(this.InfoBox_Click);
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
            this.inputBar1.Size = new System.Drawing.Size(799, 50);
            this.inputBar1.TabIndex = 20;
            this.inputBar1.MouseLeave += new System.EventHandler(this.InfoBox_MouseLeave);
            this.inputBar1.Click += new System.EventHandler(this.InfoBox_Click);
            this.inputBar1.MouseEnter += new System.EventHandler(this.InfoBox_MouseEnter);
            // 
            // loopPanel
            // 
            this.loopPanel.Controls.Add(this.radTabStrip1);
            this.loopPanel.Location = new System.Drawing.Point(3, 48);
            this.loopPanel.Name = "loopPanel";
            this.loopPanel.Size = new System.Drawing.Size(752, 740);
            this.loopPanel.TabIndex = 81;
            // 
            // lblNoLoop
            // 
            this.lblNoLoop.AutoSize = true;
            this.lblNoLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoLoop.Location = new System.Drawing.Point(762, 182);
            this.lblNoLoop.Name = "lblNoLoop";
            this.lblNoLoop.Size = new System.Drawing.Size(60, 24);
            this.lblNoLoop.TabIndex = 82;
            this.lblNoLoop.Text = "label1";
            // 
            // WhatifAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.lblNoLoop);
            this.Controls.Add(this.loopPanel);
            this.Controls.Add(this.InfoBox);
            this.Controls.Add(this.inputBar1);
            this.Name = "WhatifAnalysisControl";
            this.Size = new System.Drawing.Size(799, 792);
            this.Load += new System.EventHandler(this.WhatifAnalysisForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TopMessageLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.TabVout1.ContentPanel.ResumeLayout(false);
            this.TabVout1.ContentPanel.PerformLayout();
            this.TabVout2.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InfoBox)).EndInit();
            this.loopPanel.ResumeLayout(false);
            this.loopPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
