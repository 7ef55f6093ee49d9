namespace EVTARIX.SwitcherPro.Desktop
{
    partial class WhatIfLeftView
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

        private void InitializeComponent()
        {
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.ErrorAmpGain;
            this.pictureBox1.Location = new System.Drawing.Point(14, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 21);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // chkPowerStageGain
            // 
            this.chkPowerStageGain.AutoSize = true;
            this.chkPowerStageGain.Checked = true;
            this.chkPowerStageGain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPowerStageGain.Location = new System.Drawing.Point(35, 14);
            this.chkPowerStageGain.Name = "chkPowerStageGain";
            this.chkPowerStageGain.Size = new System.Drawing.Size(112, 17);
            this.chkPowerStageGain.TabIndex = 30;
            this.chkPowerStageGain.Text = "Power Stage Gain";
            this.chkPowerStageGain.UseVisualStyleBackColor = true;
            this.chkPowerStageGain.CheckedChanged += new System.EventHandler(this.Series_CheckedChanged);
            // 
            // chkPowerStagePhase
            // 
            this.chkPowerStagePhase.AutoSize = true;
            this.chkPowerStagePhase.Checked = true;
            this.chkPowerStagePhase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPowerStagePhase.Location = new System.Drawing.Point(35, 42);
            this.chkPowerStagePhase.Name = "chkPowerStagePhase";
            this.chkPowerStagePhase.Size = new System.Drawing.Size(120, 17);
            this.chkPowerStagePhase.TabIndex = 31;
            this.chkPowerStagePhase.Text = "Power Stage Phase";
            this.chkPowerStagePhase.UseVisualStyleBackColor = true;
            this.chkPowerStagePhase.CheckedChanged += new System.EventHandler(this.Series_CheckedChanged);
            // 
            // chkErrorAmpGain
            // 
            this.chkErrorAmpGain.AutoSize = true;
            this.chkErrorAmpGain.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkErrorAmpGain.Location = new System.Drawing.Point(35, 70);
            this.chkErrorAmpGain.Name = "chkErrorAmpGain";
            this.chkErrorAmpGain.Size = new System.Drawing.Size(171, 17);
            this.chkErrorAmpGain.TabIndex = 32;
            this.chkErrorAmpGain.Text = "Open Loop Error Amplifier Gain";
            this.chkErrorAmpGain.UseVisualStyleBackColor = true;
            this.chkErrorAmpGain.CheckedChanged += new System.EventHandler(this.Series_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.PowerStageGain;
            this.pictureBox2.Location = new System.Drawing.Point(14, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 21);
            this.pictureBox2.TabIndex = 36;
            this.pictureBox2.TabStop = false;
            // 
            // chkCompensationGain
            // 
            this.chkCompensationGain.AutoSize = true;
            this.chkCompensationGain.Location = new System.Drawing.Point(35, 98);
            this.chkCompensationGain.Name = "chkCompensationGain";
            this.chkCompensationGain.Size = new System.Drawing.Size(183, 17);
            this.chkCompensationGain.TabIndex = 33;
            this.chkCompensationGain.Text = "Compensated Error Amplifier Gain";
            this.chkCompensationGain.UseVisualStyleBackColor = true;
            this.chkCompensationGain.CheckedChanged += new System.EventHandler(this.Series_CheckedChanged);
            // 
            // chkCompensationPhase
            // 
            this.chkCompensationPhase.AutoSize = true;
            this.chkCompensationPhase.Location = new System.Drawing.Point(35, 126);
            this.chkCompensationPhase.Name = "chkCompensationPhase";
            this.chkCompensationPhase.Size = new System.Drawing.Size(191, 17);
            this.chkCompensationPhase.TabIndex = 34;
            this.chkCompensationPhase.Text = "Compensated Error Amplifier Phase";
            this.chkCompensationPhase.UseVisualStyleBackColor = true;
            this.chkCompensationPhase.CheckedChanged += new System.EventHandler(this.Series_CheckedChanged);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.TotalPhase;
            this.pictureBox6.Location = new System.Drawing.Point(14, 180);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(21, 21);
            this.pictureBox6.TabIndex = 43;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.PowerStagePhase;
            this.pictureBox3.Location = new System.Drawing.Point(14, 40);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 21);
            this.pictureBox3.TabIndex = 37;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.CompensationGain;
            this.pictureBox5.Location = new System.Drawing.Point(14, 96);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(21, 21);
            this.pictureBox5.TabIndex = 38;
            this.pictureBox5.TabStop = false;
            // 
            // chkTotalGain
            // 
            this.chkTotalGain.AutoSize = true;
            this.chkTotalGain.Checked = true;
            this.chkTotalGain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTotalGain.Location = new System.Drawing.Point(35, 154);
            this.chkTotalGain.Name = "chkTotalGain";
            this.chkTotalGain.Size = new System.Drawing.Size(75, 17);
            this.chkTotalGain.TabIndex = 41;
            this.chkTotalGain.Text = "Total Gain";
            this.chkTotalGain.UseVisualStyleBackColor = true;
            this.chkTotalGain.CheckedChanged += new System.EventHandler(this.Series_CheckedChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.CompensationPhase;
            this.pictureBox4.Location = new System.Drawing.Point(14, 124);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(21, 21);
            this.pictureBox4.TabIndex = 39;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.TotalGain;
            this.pictureBox7.Location = new System.Drawing.Point(14, 152);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(21, 21);
            this.pictureBox7.TabIndex = 42;
            this.pictureBox7.TabStop = false;
            // 
            // chkTotalPhase
            // 
            this.chkTotalPhase.AutoSize = true;
            this.chkTotalPhase.Checked = true;
            this.chkTotalPhase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTotalPhase.Location = new System.Drawing.Point(35, 182);
            this.chkTotalPhase.Name = "chkTotalPhase";
            this.chkTotalPhase.Size = new System.Drawing.Size(83, 17);
            this.chkTotalPhase.TabIndex = 40;
            this.chkTotalPhase.Text = "Total Phase";
            this.chkTotalPhase.UseVisualStyleBackColor = true;
            this.chkTotalPhase.CheckedChanged += new System.EventHandler(this.Series_CheckedChanged);
            // 
            // WhatIfLeftView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.chkPowerStageGain);
            this.Controls.Add(this.chkPowerStagePhase);
            this.Controls.Add(this.chkErrorAmpGain);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.chkCompensationGain);
            this.Controls.Add(this.chkCompensationPhase);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.chkTotalGain);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.chkTotalPhase);
            this.Name = "WhatIfLeftView";
            this.Size = new System.Drawing.Size(234, 285);
            this.Load += new System.EventHandler(this.WhatIfLeftView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.CheckBox chkPowerStageGain;
        public System.Windows.Forms.CheckBox chkPowerStagePhase;
        public System.Windows.Forms.CheckBox chkErrorAmpGain;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.CheckBox chkCompensationGain;
        public System.Windows.Forms.CheckBox chkCompensationPhase;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox5;
        public System.Windows.Forms.CheckBox chkTotalGain;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox7;
        public System.Windows.Forms.CheckBox chkTotalPhase;
    }
}
