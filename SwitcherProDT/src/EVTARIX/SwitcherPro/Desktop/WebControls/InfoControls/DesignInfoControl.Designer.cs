namespace EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls
{
    partial class DesignInfoControl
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
            Telerik.WinControls.ThemeSource themeSource1 = new Telerik.WinControls.ThemeSource();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.lblDesignID = new Telerik.WinControls.UI.RadLabel();
            this.lblDesignCreationDate = new Telerik.WinControls.UI.RadLabel();
            this.lblDesignCreationTime = new Telerik.WinControls.UI.RadLabel();
            this.lblDesignType = new Telerik.WinControls.UI.RadLabel();
            this.lblDesignCreatedBy = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.CreatedByUserLabel = new Telerik.WinControls.UI.RadLabel();
            this.lblSendStatus = new Telerik.WinControls.UI.RadLabel();
            this.StatusOfLastSend = new Telerik.WinControls.UI.RadLabel();
            this.TargetUserEmail = new Telerik.WinControls.UI.RadLabel();
            this.txtSendTo = new System.Windows.Forms.TextBox();
            this.btnSendDesign = new System.Windows.Forms.Button();
            this.TextComment = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.Label();
            this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();
            this.cmdUpdate = new Telerik.WinControls.UI.RadButton();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignCreationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignCreationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedByUserLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSendStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOfLastSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetUserEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new System.Drawing.Point(35, 100);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(65, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Design ID:";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(21, 122);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(76, 16);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Creation Date";
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel7.Location = new System.Drawing.Point(29, 148);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(70, 18);
            this.radLabel7.TabIndex = 3;
            this.radLabel7.Text = "Local Time:";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel8.Location = new System.Drawing.Point(11, 124);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(86, 18);
            this.radLabel8.TabIndex = 2;
            this.radLabel8.Text = "Creation Date:";
            // 
            // lblDesignID
            // 
            this.lblDesignID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignID.Location = new System.Drawing.Point(122, 100);
            this.lblDesignID.Name = "lblDesignID";
            this.lblDesignID.Size = new System.Drawing.Size(68, 18);
            this.lblDesignID.TabIndex = 2;
            this.lblDesignID.Text = "radLabel4";
            // 
            // lblDesignCreationDate
            // 
            this.lblDesignCreationDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignCreationDate.Location = new System.Drawing.Point(122, 122);
            this.lblDesignCreationDate.Name = "lblDesignCreationDate";
            this.lblDesignCreationDate.Size = new System.Drawing.Size(68, 18);
            this.lblDesignCreationDate.TabIndex = 2;
            this.lblDesignCreationDate.Text = "radLabel5 ";
            // 
            // lblDesignCreationTime
            // 
            this.lblDesignCreationTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignCreationTime.Location = new System.Drawing.Point(122, 148);
            this.lblDesignCreationTime.Name = "lblDesignCreationTime";
            this.lblDesignCreationTime.Size = new System.Drawing.Size(68, 18);
            this.lblDesignCreationTime.TabIndex = 4;
            this.lblDesignCreationTime.Text = "radLabel6";
            // 
            // lblDesignType
            // 
            this.lblDesignType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignType.Location = new System.Drawing.Point(315, 100);
            this.lblDesignType.Name = "lblDesignType";
            this.lblDesignType.Size = new System.Drawing.Size(68, 18);
            this.lblDesignType.TabIndex = 10;
            this.lblDesignType.Text = "radLabel5";
            // 
            // lblDesignCreatedBy
            // 
            this.lblDesignCreatedBy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignCreatedBy.Location = new System.Drawing.Point(315, 124);
            this.lblDesignCreatedBy.Name = "lblDesignCreatedBy";
            this.lblDesignCreatedBy.Size = new System.Drawing.Size(68, 18);
            this.lblDesignCreatedBy.TabIndex = 9;
            this.lblDesignCreatedBy.Text = "radLabel4";
            // 
            // radLabel14
            // 
            this.radLabel14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel14.Location = new System.Drawing.Point(229, 100);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(78, 18);
            this.radLabel14.TabIndex = 7;
            this.radLabel14.Text = "Design Type:";
            // 
            // CreatedByUserLabel
            // 
            this.CreatedByUserLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CreatedByUserLabel.Location = new System.Drawing.Point(236, 124);
            this.CreatedByUserLabel.Name = "CreatedByUserLabel";
            this.CreatedByUserLabel.Size = new System.Drawing.Size(71, 18);
            this.CreatedByUserLabel.TabIndex = 5;
            this.CreatedByUserLabel.Text = "Created By:";
            // 
            // lblSendStatus
            // 
            this.lblSendStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendStatus.Location = new System.Drawing.Point(519, 124);
            this.lblSendStatus.Name = "lblSendStatus";
            this.lblSendStatus.Size = new System.Drawing.Size(68, 18);
            this.lblSendStatus.TabIndex = 18;
            this.lblSendStatus.Text = "radLabel5";
            // 
            // StatusOfLastSend
            // 
            this.StatusOfLastSend.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusOfLastSend.Location = new System.Drawing.Point(405, 124);
            this.StatusOfLastSend.Name = "StatusOfLastSend";
            this.StatusOfLastSend.Size = new System.Drawing.Size(115, 18);
            this.StatusOfLastSend.TabIndex = 16;
            this.StatusOfLastSend.Text = "Status of Last send:";
            // 
            // TargetUserEmail
            // 
            this.TargetUserEmail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TargetUserEmail.Location = new System.Drawing.Point(402, 100);
            this.TargetUserEmail.Name = "TargetUserEmail";
            this.TargetUserEmail.Size = new System.Drawing.Size(116, 18);
            this.TargetUserEmail.TabIndex = 14;
            this.TargetUserEmail.Text = "Target User's Email:";
            // 
            // txtSendTo
            // 
            this.txtSendTo.Location = new System.Drawing.Point(519, 100);
            this.txtSendTo.Name = "txtSendTo";
            this.txtSendTo.Size = new System.Drawing.Size(131, 20);
            this.txtSendTo.TabIndex = 22;
            this.txtSendTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSendTo_Validating);
            // 
            // btnSendDesign
            // 
            this.btnSendDesign.Location = new System.Drawing.Point(656, 97);
            this.btnSendDesign.Name = "btnSendDesign";
            this.btnSendDesign.Size = new System.Drawing.Size(75, 27);
            this.btnSendDesign.TabIndex = 26;
            this.btnSendDesign.Text = "button1";
            this.btnSendDesign.UseVisualStyleBackColor = true;
            // 
            // TextComment
            // 
            this.TextComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextComment.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.TextComment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextComment.Location = new System.Drawing.Point(12, 186);
            this.TextComment.Name = "TextComment";
            this.TextComment.Size = new System.Drawing.Size(775, 128);
            this.TextComment.TabIndex = 29;
            this.TextComment.Text = "";
            // 
            // richTextBox1
            // 
            this.richTextBox1.AutoSize = true;
            this.richTextBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(9, 59);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(434, 14);
            this.richTextBox1.TabIndex = 30;
            this.richTextBox1.Text = "You may store your own design specific information in the text editor below. \n";
            // 
            // inputBar1
            // 
            this.inputBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputBar1.BackColor = System.Drawing.Color.Transparent;
            this.inputBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputBar1.Location = new System.Drawing.Point(0, 0);
            this.inputBar1.Name = "inputBar1";
            this.inputBar1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.inputBar1.Size = new System.Drawing.Size(800, 47);
            this.inputBar1.TabIndex = 28;
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Location = new System.Drawing.Point(667, 320);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(120, 26);
            this.cmdUpdate.TabIndex = 31;
            this.cmdUpdate.Text = "Save Changes";
            this.cmdUpdate.ThemeName = "Telerik_NDW";
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // radThemeManager1
            // 
            themeSource1.ThemeLocation = "~\\ThemeControls\\TelerikTheme_NewDesignWizard.xml";
            this.radThemeManager1.LoadedThemes.AddRange(new Telerik.WinControls.ThemeSource[] {
            themeSource1});
            // 
            // DesignInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.TextComment);
            this.Controls.Add(this.inputBar1);
            this.Controls.Add(this.btnSendDesign);
            this.Controls.Add(this.txtSendTo);
            this.Controls.Add(this.lblDesignCreatedBy);
            this.Controls.Add(this.lblSendStatus);
            this.Controls.Add(this.lblDesignCreationTime);
            this.Controls.Add(this.lblDesignType);
            this.Controls.Add(this.lblDesignCreationDate);
            this.Controls.Add(this.StatusOfLastSend);
            this.Controls.Add(this.TargetUserEmail);
            this.Controls.Add(this.radLabel7);
            this.Controls.Add(this.lblDesignID);
            this.Controls.Add(this.radLabel14);
            this.Controls.Add(this.radLabel8);
            this.Controls.Add(this.CreatedByUserLabel);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel2);
            this.Name = "DesignInfoControl";
            this.Size = new System.Drawing.Size(800, 375);
            this.Load += new System.EventHandler(this.DesignInfoControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignCreationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignCreationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesignCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedByUserLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSendStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOfLastSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetUserEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel lblDesignID;
        private Telerik.WinControls.UI.RadLabel lblDesignCreationDate;
        private Telerik.WinControls.UI.RadLabel lblDesignCreationTime;
        private Telerik.WinControls.UI.RadLabel lblDesignType;
        private Telerik.WinControls.UI.RadLabel lblDesignCreatedBy;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel CreatedByUserLabel;
        private Telerik.WinControls.UI.RadLabel lblSendStatus;
        private Telerik.WinControls.UI.RadLabel StatusOfLastSend;
        private Telerik.WinControls.UI.RadLabel TargetUserEmail;
        private System.Windows.Forms.TextBox txtSendTo;
        private System.Windows.Forms.Button btnSendDesign;
        private EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar inputBar1;
        private System.Windows.Forms.RichTextBox TextComment;
        private System.Windows.Forms.Label richTextBox1;
        private Telerik.WinControls.UI.RadButton cmdUpdate;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
    }
}
