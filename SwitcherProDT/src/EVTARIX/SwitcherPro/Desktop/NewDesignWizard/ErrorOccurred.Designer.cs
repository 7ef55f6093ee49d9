namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    partial class ErrorOccurred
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorOccurred));
            this.radButton_ErrorOccurred = new Telerik.WinControls.UI.RadButton();
            this.radLabel129 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox_ErrorOccurred = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel128 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_ErrorOccurred)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_ErrorOccurred)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel128)).BeginInit();
            this.SuspendLayout();
            this.radButton_ErrorOccurred.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButton_ErrorOccurred.Location = new System.Drawing.Point(309, 470);
            this.radButton_ErrorOccurred.Name = "radButton_ErrorOccurred";
            this.radButton_ErrorOccurred.Size = new System.Drawing.Size(147, 28);
            this.radButton_ErrorOccurred.TabIndex = 108;
            this.radButton_ErrorOccurred.Text = "OK";
            this.radButton_ErrorOccurred.ThemeName = "Telerik_NDW";
            this.radButton_ErrorOccurred.Click += new System.EventHandler(this.radButton_ErrorOccurred_Click);
            this.radLabel129.BackColor = System.Drawing.Color.Transparent;
            this.radLabel129.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel129.ForeColor = System.Drawing.Color.White;
            this.radLabel129.Location = new System.Drawing.Point(309, 446);
            this.radLabel129.Name = "radLabel129";
            this.radLabel129.RootElement.ForeColor = System.Drawing.Color.White;
            this.radLabel129.Size = new System.Drawing.Size(147, 23);
            this.radLabel129.TabIndex = 107;
            this.radLabel129.Text = "Please, change inputs.";
            this.radTextBox_ErrorOccurred.BackColor = System.Drawing.Color.Transparent;
            this.radTextBox_ErrorOccurred.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_ErrorOccurred.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radTextBox_ErrorOccurred.Location = new System.Drawing.Point(8, 32);
            this.radTextBox_ErrorOccurred.Multiline = true;
            this.radTextBox_ErrorOccurred.Name = "radTextBox_ErrorOccurred";
            this.radTextBox_ErrorOccurred.ReadOnly = true;
            this.radTextBox_ErrorOccurred.RootElement.StretchVertically = true;
            this.radTextBox_ErrorOccurred.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.radTextBox_ErrorOccurred.Size = new System.Drawing.Size(799, 408);
            this.radTextBox_ErrorOccurred.TabIndex = 106;
            this.radTextBox_ErrorOccurred.ThemeName = "ControlDefault";
            this.radLabel128.BackColor = System.Drawing.Color.Transparent;
            this.radLabel128.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.radLabel128.ForeColor = System.Drawing.Color.White;
            this.radLabel128.Location = new System.Drawing.Point(8, 5);
            this.radLabel128.Name = "radLabel128";
            this.radLabel128.RootElement.ForeColor = System.Drawing.Color.White;
            this.radLabel128.Size = new System.Drawing.Size(106, 23);
            this.radLabel128.TabIndex = 105;
            this.radLabel128.Text = "Error Occurred:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(819, 509);
            this.Controls.Add(this.radButton_ErrorOccurred);
            this.Controls.Add(this.radLabel129);
            this.Controls.Add(this.radTextBox_ErrorOccurred);
            this.Controls.Add(this.radLabel128);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ErrorOccurred";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ErrorOccurred";
            this.Load += new System.EventHandler(this.ErrorOccurred_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton_ErrorOccurred)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_ErrorOccurred)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel128)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 
        private Telerik.WinControls.UI.RadButton radButton_ErrorOccurred;
        private Telerik.WinControls.UI.RadLabel radLabel129;
        private Telerik.WinControls.UI.RadTextBox radTextBox_ErrorOccurred;
        private Telerik.WinControls.UI.RadLabel radLabel128;
    }
}
