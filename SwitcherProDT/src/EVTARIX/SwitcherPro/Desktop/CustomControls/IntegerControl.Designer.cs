using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.CustomControls {
    partial class IntegerControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtBoxInteger = new System.Windows.Forms.TextBox();
            this.lblRequiredFieldMesssage = new System.Windows.Forms.Label();
            this.lblRangeValidationErrorMessage = new System.Windows.Forms.Label();
            this.RequiredFieldIndicatior = new System.Windows.Forms.Label();
            this.lblIntValidationErrorMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtBoxInteger
            // 
            this.txtBoxInteger.Location = new System.Drawing.Point(0, 0);
            this.txtBoxInteger.Name = "txtBoxInteger";
            this.txtBoxInteger.Size = new System.Drawing.Size(86, 20);
            this.txtBoxInteger.TabIndex = 0;
            this.txtBoxInteger.Leave += new System.EventHandler(this.txtBoxInteger_Leave);
            this.txtBoxInteger.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxInteger_KeyUp);
            // 
            // lblRequiredFieldMesssage
            // 
            this.lblRequiredFieldMesssage.AutoSize = true;
            this.lblRequiredFieldMesssage.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredFieldMesssage.Location = new System.Drawing.Point(8, 19);
            this.lblRequiredFieldMesssage.Name = "lblRequiredFieldMesssage";
            this.lblRequiredFieldMesssage.Size = new System.Drawing.Size(109, 13);
            this.lblRequiredFieldMesssage.TabIndex = 1;
            this.lblRequiredFieldMesssage.Text = "This is a required field";
            this.lblRequiredFieldMesssage.Visible = false;
            // 
            // lblRangeValidationErrorMessage
            // 
            this.lblRangeValidationErrorMessage.AutoSize = true;
            this.lblRangeValidationErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblRangeValidationErrorMessage.Location = new System.Drawing.Point(3, 34);
            this.lblRangeValidationErrorMessage.Name = "lblRangeValidationErrorMessage";
            this.lblRangeValidationErrorMessage.Size = new System.Drawing.Size(98, 13);
            this.lblRangeValidationErrorMessage.TabIndex = 2;
            this.lblRangeValidationErrorMessage.Text = "Invalid Format Error";
            this.lblRangeValidationErrorMessage.Visible = false;
            // 
            // RequiredFieldIndicatior
            // 
            this.RequiredFieldIndicatior.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RequiredFieldIndicatior.ForeColor = System.Drawing.Color.Red;
            this.RequiredFieldIndicatior.Location = new System.Drawing.Point(87, -1);
            this.RequiredFieldIndicatior.Name = "RequiredFieldIndicatior";
            this.RequiredFieldIndicatior.Size = new System.Drawing.Size(13, 16);
            this.RequiredFieldIndicatior.TabIndex = 3;
            this.RequiredFieldIndicatior.Text = "*";
            this.RequiredFieldIndicatior.Visible = false;
            // 
            // lblIntValidationErrorMessage
            // 
            this.lblIntValidationErrorMessage.AutoSize = true;
            this.lblIntValidationErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblIntValidationErrorMessage.Location = new System.Drawing.Point(8, 21);
            this.lblIntValidationErrorMessage.Name = "lblIntValidationErrorMessage";
            this.lblIntValidationErrorMessage.Size = new System.Drawing.Size(110, 13);
            this.lblIntValidationErrorMessage.TabIndex = 4;
            this.lblIntValidationErrorMessage.Text = "should be integer only";
            this.lblIntValidationErrorMessage.Visible = false;
            // 
            // IntegerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblIntValidationErrorMessage);
            this.Controls.Add(this.RequiredFieldIndicatior);
            this.Controls.Add(this.txtBoxInteger);
            this.Controls.Add(this.lblRangeValidationErrorMessage);
            this.Controls.Add(this.lblRequiredFieldMesssage);
            this.Name = "IntegerControl";
            this.Size = new System.Drawing.Size(256, 70);
            this.Load += new System.EventHandler(this.IntegerControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
        #endregion

        private TextBox txtBoxInteger;
        public Label lblRequiredFieldMesssage;
        public Label lblRangeValidationErrorMessage;
        private Label RequiredFieldIndicatior;
        private bool validationError;
        public Label lblIntValidationErrorMessage;

        
    }
}
