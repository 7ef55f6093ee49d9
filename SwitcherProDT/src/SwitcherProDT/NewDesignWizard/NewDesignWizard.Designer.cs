namespace SwitcherProDT.NewDesignWizard
{
    public partial class NewDesign : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5()
        {
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn7 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn8 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn10 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            this.radLabel_PN_Input.Location = new System.Drawing.Point(6, 6);
            this.radLabel_PN_Input.Name = "radLabel_PN_Input";
            this.radLabel_PN_Input.Size = new System.Drawing.Size(31, 16);
            this.radLabel_PN_Input.TabIndex = 0;
            this.radLabel_PN_Input.TabStop = false;
            this.radLabel_PN_Input.Text = "Input";

            // panel_PN_Output
            this.panel_PN_Output.Controls.Add(this.radLabel59);
            this.panel_PN_Output.Controls.Add(this.radLabel57);
            this.panel_PN_Output.Controls.Add(this.radLabel_PN_IoutRange);
            this.panel_PN_Output.Controls.Add(this.radLabel_PN_VoutRange);
            this.panel_PN_Output.Controls.Add(this.radLabel_PN_IoutMax);
            this.panel_PN_Output.Controls.Add(this.radLabel_PN_Vout);
            this.panel_PN_Output.Controls.Add(this.radTextBox_PN_IoutMax);
            this.panel_PN_Output.Controls.Add(this.radLabel103);
            this.panel_PN_Output.Controls.Add(this.radTextBox_PN_Vout);
            this.panel_PN_Output.Controls.Add(this.radLabel102);
            this.panel_PN_Output.Controls.Add(this.radLabel_PN_Output);
            this.panel_PN_Output.Location = new System.Drawing.Point(3, 134);
            this.panel_PN_Output.Name = "panel_PN_Output";
            this.panel_PN_Output.Size = new System.Drawing.Size(380, 86);
            this.panel_PN_Output.TabIndex = 21;
            // radLabel59
            this.radLabel59.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel59.ForeColor = System.Drawing.Color.Red;
            this.radLabel59.Location = new System.Drawing.Point(298, 57);
            this.radLabel59.Name = "radLabel59";
            this.radLabel59.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel59.Size = new System.Drawing.Size(14, 20);
            this.radLabel59.TabIndex = 21;
            this.radLabel59.TabStop = false;
            this.radLabel59.Text = "*";
            // radLabel57
            this.radLabel57.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel57.ForeColor = System.Drawing.Color.Red;
            this.radLabel57.Location = new System.Drawing.Point(297, 26);
            this.radLabel57.Name = "radLabel57";
            this.radLabel57.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel57.Size = new System.Drawing.Size(14, 20);
            this.radLabel57.TabIndex = 29;
            this.radLabel57.TabStop = false;
            this.radLabel57.Text = "*";
            // radLabel_PN_IoutRange
            this.radLabel_PN_IoutRange.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_IoutRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel_PN_IoutRange.Location = new System.Drawing.Point(107, 59);
            this.radLabel_PN_IoutRange.Name = "radLabel_PN_IoutRange";
            this.radLabel_PN_IoutRange.Size = new System.Drawing.Size(7, 20);
            this.radLabel_PN_IoutRange.TabIndex = 5;
            this.radLabel_PN_IoutRange.TabStop = false;
            this.radLabel_PN_IoutRange.Text = "  ";
            // radLabel_PN_VoutRange
            this.radLabel_PN_VoutRange.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_VoutRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel_PN_VoutRange.Location = new System.Drawing.Point(107, 30);
            this.radLabel_PN_VoutRange.Name = "radLabel_PN_VoutRange";
            this.radLabel_PN_VoutRange.Size = new System.Drawing.Size(7, 20);
            this.radLabel_PN_VoutRange.TabIndex = 2;
            this.radLabel_PN_VoutRange.TabStop = false;
            this.radLabel_PN_VoutRange.Text = " ";
            // radLabel_PN_IoutMax
            this.radLabel_PN_IoutMax.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_PN_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_IoutMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_IoutMax.Location = new System.Drawing.Point(314, 57);
            this.radLabel_PN_IoutMax.Name = "radLabel_PN_IoutMax";
            this.radLabel_PN_IoutMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_IoutMax.Size = new System.Drawing.Size(62, 20);
            this.radLabel_PN_IoutMax.TabIndex = 26;
            this.radLabel_PN_IoutMax.TabStop = false;
            this.radLabel_PN_IoutMax.Text = "Required!";
            this.radLabel_PN_IoutMax.Visible = false;
            // radLabel_PN_Vout
            this.radLabel_PN_Vout.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_PN_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_Vout.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_Vout.Location = new System.Drawing.Point(314, 26);
            this.radLabel_PN_Vout.Name = "radLabel_PN_Vout";
            this.radLabel_PN_Vout.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_Vout.Size = new System.Drawing.Size(62, 20);
            this.radLabel_PN_Vout.TabIndex = 23;
            this.radLabel_PN_Vout.TabStop = false;
            this.radLabel_PN_Vout.Text = "Required!";
            this.radLabel_PN_Vout.Visible = false;
            // radTextBox_PN_IoutMax
            this.radTextBox_PN_IoutMax.AccessibleName = "radTextBox_PN_IoutMax";
            this.radTextBox_PN_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_PN_IoutMax.Location = new System.Drawing.Point(234, 56);
            this.radTextBox_PN_IoutMax.Name = "radTextBox_PN_IoutMax";
            this.radTextBox_PN_IoutMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_PN_IoutMax.TabIndex = 11;
            // radLabel103
            this.radLabel103.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel103.Location = new System.Drawing.Point(25, 59);
            this.radLabel103.Name = "radLabel103";
            this.radLabel103.Size = new System.Drawing.Size(78, 20);
            this.radLabel103.TabIndex = 24;
            this.radLabel103.TabStop = false;
            this.radLabel103.Text = "Iout Max (A):";
            // radTextBox_PN_Vout
            this.radTextBox_PN_Vout.AccessibleName = "radTextBox_PN_Vout";
            this.radTextBox_PN_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_PN_Vout.Location = new System.Drawing.Point(234, 25);
            this.radTextBox_PN_Vout.Name = "radTextBox_PN_Vout";
            this.radTextBox_PN_Vout.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_PN_Vout.TabIndex = 10;
            // radLabel102
            this.radLabel102.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel102.Location = new System.Drawing.Point(25, 28);
            this.radLabel102.Name = "radLabel102";
            this.radLabel102.Size = new System.Drawing.Size(55, 20);
            this.radLabel102.TabIndex = 21;
            this.radLabel102.TabStop = false;
            this.radLabel102.Text = "Vout (V):";
            // radLabel_PN_Output
            this.radLabel_PN_Output.Location = new System.Drawing.Point(8, 6);
            this.radLabel_PN_Output.Name = "radLabel_PN_Output";
            this.radLabel_PN_Output.Size = new System.Drawing.Size(40, 16);
            this.radLabel_PN_Output.TabIndex = 0;
            this.radLabel_PN_Output.TabStop = false;
            this.radLabel_PN_Output.Text = "Output";

            // panel_PN_Output2b
            this.panel_PN_Output2b.Controls.Add(this.radLabel61);
            this.panel_PN_Output2b.Controls.Add(this.radLabel60);
            this.panel_PN_Output2b.Controls.Add(this.radLabel_PN_IoutMax2);
            this.panel_PN_Output2b.Controls.Add(this.radTextBox_PN_IoutMax2);
            this.panel_PN_Output2b.Controls.Add(this.radLabel_PN_Iout2Range);
            this.panel_PN_Output2b.Controls.Add(this.radLabel_PN_IoutMax2b);
            this.panel_PN_Output2b.Controls.Add(this.radLabel_PN_Vout2);
            this.panel_PN_Output2b.Controls.Add(this.radTextBox_PN_Vout2);
            this.panel_PN_Output2b.Controls.Add(this.radLabel_PN_Vout2Range);
            this.panel_PN_Output2b.Controls.Add(this.radLabel_PN_Vout2b);
            this.panel_PN_Output2b.Controls.Add(this.radLabel_PN_Output2a);
            this.panel_PN_Output2b.Location = new System.Drawing.Point(3, 226);
            this.panel_PN_Output2b.Name = "panel_PN_Output2b";
            this.panel_PN_Output2b.Size = new System.Drawing.Size(377, 93);
            this.panel_PN_Output2b.TabIndex = 1;
            this.panel_PN_Output2b.Visible = false;
            // radLabel61
            this.radLabel61.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel61.ForeColor = System.Drawing.Color.Red;
            this.radLabel61.Location = new System.Drawing.Point(292, 64);
            this.radLabel61.Name = "radLabel61";
            this.radLabel61.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel61.Size = new System.Drawing.Size(14, 20);
            this.radLabel61.TabIndex = 15;
            this.radLabel61.TabStop = false;
            this.radLabel61.Text = "*";
            // radLabel60
            this.radLabel60.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel60.ForeColor = System.Drawing.Color.Red;
            this.radLabel60.Location = new System.Drawing.Point(292, 35);
            this.radLabel60.Name = "radLabel60";
            this.radLabel60.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel60.Size = new System.Drawing.Size(14, 20);
            this.radLabel60.TabIndex = 24;
            this.radLabel60.TabStop = false;
            this.radLabel60.Text = "*";
            // radLabel_PN_IoutMax2
            this.radLabel_PN_IoutMax2.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_PN_IoutMax2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_IoutMax2.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_IoutMax2.Location = new System.Drawing.Point(312, 63);
            this.radLabel_PN_IoutMax2.Name = "radLabel_PN_IoutMax2";
            this.radLabel_PN_IoutMax2.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_IoutMax2.Size = new System.Drawing.Size(62, 20);
            this.radLabel_PN_IoutMax2.TabIndex = 23;
            this.radLabel_PN_IoutMax2.TabStop = false;
            this.radLabel_PN_IoutMax2.Text = "Required!";
            this.radLabel_PN_IoutMax2.Visible = false;
            // radTextBox_PN_IoutMax2
            this.radTextBox_PN_IoutMax2.AccessibleName = "radTextBox_PN_IoutMax2";
            this.radTextBox_PN_IoutMax2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_PN_IoutMax2.Location = new System.Drawing.Point(230, 62);
            this.radTextBox_PN_IoutMax2.Name = "radTextBox_PN_IoutMax2";
            this.radTextBox_PN_IoutMax2.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_PN_IoutMax2.TabIndex = 13;
            // radLabel_PN_Iout2Range
            this.radLabel_PN_Iout2Range.AutoSize = false;
            this.radLabel_PN_Iout2Range.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_Iout2Range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel_PN_Iout2Range.Location = new System.Drawing.Point(82, 64);
            this.radLabel_PN_Iout2Range.Name = "radLabel_PN_Iout2Range";
            this.radLabel_PN_Iout2Range.Size = new System.Drawing.Size(118, 20);
            this.radLabel_PN_Iout2Range.TabIndex = 11;
            this.radLabel_PN_Iout2Range.TabStop = false;
            this.radLabel_PN_Iout2Range.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // radLabel_PN_IoutMax2b
            this.radLabel_PN_IoutMax2b.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_IoutMax2b.Location = new System.Drawing.Point(1, 64);
            this.radLabel_PN_IoutMax2b.Name = "radLabel_PN_IoutMax2b";
            this.radLabel_PN_IoutMax2b.Size = new System.Drawing.Size(81, 20);
            this.radLabel_PN_IoutMax2b.TabIndex = 21;
            this.radLabel_PN_IoutMax2b.TabStop = false;
            this.radLabel_PN_IoutMax2b.Text = " Iout Max (A):";
            // radLabel_PN_Vout2
            this.radLabel_PN_Vout2.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_PN_Vout2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_Vout2.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_Vout2.Location = new System.Drawing.Point(312, 33);
            this.radLabel_PN_Vout2.Name = "radLabel_PN_Vout2";
            this.radLabel_PN_Vout2.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_Vout2.Size = new System.Drawing.Size(62, 20);
            this.radLabel_PN_Vout2.TabIndex = 28;
            this.radLabel_PN_Vout2.TabStop = false;
            this.radLabel_PN_Vout2.Text = "Required!";
            this.radLabel_PN_Vout2.Visible = false;
            // radTextBox_PN_Vout2
            this.radTextBox_PN_Vout2.AccessibleName = "radTextBox_PN_Vout2";
            this.radTextBox_PN_Vout2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_PN_Vout2.Location = new System.Drawing.Point(230, 32);
            this.radTextBox_PN_Vout2.Name = "radTextBox_PN_Vout2";
            this.radTextBox_PN_Vout2.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_PN_Vout2.TabIndex = 12;
            // radLabel_PN_Vout2Range
            this.radLabel_PN_Vout2Range.AutoSize = false;
            this.radLabel_PN_Vout2Range.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_Vout2Range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel_PN_Vout2Range.Location = new System.Drawing.Point(59, 34);
            this.radLabel_PN_Vout2Range.Name = "radLabel_PN_Vout2Range";
            this.radLabel_PN_Vout2Range.Size = new System.Drawing.Size(141, 20);
            this.radLabel_PN_Vout2Range.TabIndex = 24;
            this.radLabel_PN_Vout2Range.TabStop = false;
            this.radLabel_PN_Vout2Range.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // radLabel_PN_Vout2b
            this.radLabel_PN_Vout2b.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_Vout2b.Location = new System.Drawing.Point(1, 34);
            this.radLabel_PN_Vout2b.Name = "radLabel_PN_Vout2b";
            this.radLabel_PN_Vout2b.Size = new System.Drawing.Size(58, 20);
            this.radLabel_PN_Vout2b.TabIndex = 23;
            this.radLabel_PN_Vout2b.TabStop = false;
            this.radLabel_PN_Vout2b.Text = " Vout (V):";
            this.radLabel_PN_Vout2b.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // radLabel_PN_Output2a
            this.radLabel_PN_Output2a.AutoSize = false;
            this.radLabel_PN_Output2a.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_Output2a.Location = new System.Drawing.Point(1, 3);
            this.radLabel_PN_Output2a.Name = "radLabel_PN_Output2a";
            this.radLabel_PN_Output2a.Size = new System.Drawing.Size(76, 20);
            this.radLabel_PN_Output2a.TabIndex = 1;
            this.radLabel_PN_Output2a.TabStop = false;
            this.radLabel_PN_Output2a.Text = "Output 2";
            this.radLabel_PN_Output2a.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;

            // panel2
            this.panel2.Controls.Add(this.radLabel31);
            this.panel2.Location = new System.Drawing.Point(3, 325);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(359, 26);
            this.panel2.TabIndex = 1;
            // radLabel31
            this.radLabel31.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel31.ForeColor = System.Drawing.Color.Red;
            this.radLabel31.Location = new System.Drawing.Point(0, 0);
            this.radLabel31.Name = "radLabel31";
            this.radLabel31.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel31.Size = new System.Drawing.Size(142, 20);
            this.radLabel31.TabIndex = 87;
            this.radLabel31.TabStop = false;
            this.radLabel31.Text = "* indicates required field";

            // panel1
            this.panel1.Controls.Add(this.radLabel_PN_SwitchingType);
            this.panel1.Controls.Add(this.panel_PN_Sync);
            this.panel1.Controls.Add(this.lbl_PN_SyncInfo);
            this.panel1.Location = new System.Drawing.Point(3, 357);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 55);
            this.panel1.TabIndex = 2;
            // radLabel_PN_SwitchingType
            this.radLabel_PN_SwitchingType.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_SwitchingType.Location = new System.Drawing.Point(1, 20);
            this.radLabel_PN_SwitchingType.Name = "radLabel_PN_SwitchingType";
            this.radLabel_PN_SwitchingType.Size = new System.Drawing.Size(95, 20);
            this.radLabel_PN_SwitchingType.TabIndex = 14;
            this.radLabel_PN_SwitchingType.TabStop = false;
            this.radLabel_PN_SwitchingType.Text = " Switching Type:";
            // panel_PN_Sync
            this.panel_PN_Sync.Controls.Add(this.radRadioButton_PN_Synchronous);
            this.panel_PN_Sync.Controls.Add(this.radRadioButton_PN_NonSynchronous);
            this.panel_PN_Sync.Location = new System.Drawing.Point(219, 3);
            this.panel_PN_Sync.Name = "panel_PN_Sync";
            this.panel_PN_Sync.Size = new System.Drawing.Size(125, 51);
            this.panel_PN_Sync.TabIndex = 50;
            this.panel_PN_Sync.Visible = false;
            // radRadioButton_PN_Synchronous
            this.radRadioButton_PN_Synchronous.AccessibleName = "radRadioButton_PN_Synchronous";
            this.radRadioButton_PN_Synchronous.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRadioButton_PN_Synchronous.IsChecked = false;
            this.radRadioButton_PN_Synchronous.Location = new System.Drawing.Point(4, 3);
            this.radRadioButton_PN_Synchronous.Name = "radRadioButton_PN_Synchronous";
            this.radRadioButton_PN_Synchronous.RadioCheckAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton_PN_Synchronous.Size = new System.Drawing.Size(91, 20);
            this.radRadioButton_PN_Synchronous.TabIndex = 0;
            this.radRadioButton_PN_Synchronous.Text = "Synchronous";
            this.radRadioButton_PN_Synchronous.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // radRadioButton_PN_NonSynchronous
            this.radRadioButton_PN_NonSynchronous.AccessibleName = "radRadioButton_PN_NonSynchronous";
            this.radRadioButton_PN_NonSynchronous.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRadioButton_PN_NonSynchronous.IsChecked = false;
            this.radRadioButton_PN_NonSynchronous.Location = new System.Drawing.Point(4, 27);
            this.radRadioButton_PN_NonSynchronous.Name = "radRadioButton_PN_NonSynchronous";
            this.radRadioButton_PN_NonSynchronous.RadioCheckAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton_PN_NonSynchronous.Size = new System.Drawing.Size(118, 20);
            this.radRadioButton_PN_NonSynchronous.TabIndex = 1;
            this.radRadioButton_PN_NonSynchronous.Text = "Non-Synchronous";
            this.radRadioButton_PN_NonSynchronous.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // lbl_PN_SyncInfo
            this.lbl_PN_SyncInfo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PN_SyncInfo.Location = new System.Drawing.Point(101, 20);
            this.lbl_PN_SyncInfo.Name = "lbl_PN_SyncInfo";
            this.lbl_PN_SyncInfo.Size = new System.Drawing.Size(112, 20);
            this.lbl_PN_SyncInfo.TabIndex = 15;
            this.lbl_PN_SyncInfo.Text = " ";
            this.lbl_PN_SyncInfo.TextAlign =  System.Drawing.ContentAlignment.MiddleLeft;

            // radTextBox_PN_DesignName
            this.radTextBox_PN_DesignName.AccessibleName = "radTextBox_PN_DesignName";
            this.radTextBox_PN_DesignName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_PN_DesignName.Location = new System.Drawing.Point(111, 18);
            this.radTextBox_PN_DesignName.Name = "radTextBox_PN_DesignName";
            this.radTextBox_PN_DesignName.Size = new System.Drawing.Size(250, 23);
            this.radTextBox_PN_DesignName.TabIndex = 27;
            // radLabel22
            this.radLabel22.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel22.Location = new System.Drawing.Point(14, 18);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(82, 20);
            this.radLabel22.TabIndex = 16;
            this.radLabel22.TabStop = false;
            this.radLabel22.Text = "Design Name:";

            // radButton_PN_DesignNow
            this.radButton_PN_DesignNow.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButton_PN_DesignNow.ForeColor = System.Drawing.Color.Black;
            this.radButton_PN_DesignNow.Location = new System.Drawing.Point(809, 507);
            this.radButton_PN_DesignNow.Name = "radButton_PN_DesignNow";
            this.radButton_PN_DesignNow.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radButton_PN_DesignNow.Size = new System.Drawing.Size(100, 27);
            this.radButton_PN_DesignNow.TabIndex = 14;
            this.radButton_PN_DesignNow.Text = "Design Now";
            this.radButton_PN_DesignNow.ThemeName = "Telerik_NDW";
            this.radButton_PN_DesignNow.Click += new System.EventHandler(this.radButton_PN_DesignNow_Click);
            // radGridView_PN_ChooseDevice
            this.radGridView_PN_ChooseDevice.AutoSizeRows = true;
            this.radGridView_PN_ChooseDevice.Controls.Add(this.radLabel_PN_NoData);
            this.radGridView_PN_ChooseDevice.DataMember = "ControllerView";
            this.radGridView_PN_ChooseDevice.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGridView_PN_ChooseDevice.Location = new System.Drawing.Point(8, 56);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.AllowEditRow = false;
            gridViewDecimalColumn1.AllowGroup = false;
            gridViewDecimalColumn1.AllowResize = false;
            gridViewDecimalColumn1.AllowSort = false;
            gridViewDecimalColumn1.DataType = typeof(int);
            gridViewDecimalColumn1.FieldAlias = "ElementGUID";
            gridViewDecimalColumn1.FieldName = "ElementGUID";
            gridViewDecimalColumn1.HeaderText = " ";
            gridViewDecimalColumn1.IsAutoGenerated = true;
            gridViewDecimalColumn1.IsVisible = false;
            gridViewDecimalColumn1.UniqueName = "ElementGUID";
            gridViewDecimalColumn1.VisibleInColumnChooser = false;
            gridViewDecimalColumn1.Width = 61;
            gridViewTextBoxColumn1.AllowGroup = false;
            gridViewTextBoxColumn1.FieldAlias = "ElementPartNumber";
            gridViewTextBoxColumn1.FieldName = "ElementPartNumber";
            gridViewTextBoxColumn1.HeaderText = "PartNumber";
            gridViewTextBoxColumn1.IsAutoGenerated = true;
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.SortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
            gridViewTextBoxColumn1.TextAlignment =  System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.UniqueName = "ElementPartNumber";
            gridViewTextBoxColumn1.VisibleInColumnChooser = false;
            gridViewTextBoxColumn1.Width = 91;
            gridViewTextBoxColumn2.AllowGroup = false;
            gridViewTextBoxColumn2.FieldAlias = "ElementSimpleDescription";
            gridViewTextBoxColumn2.FieldName = "ElementSimpleDescription";
            gridViewTextBoxColumn2.HeaderText = "Description";
            gridViewTextBoxColumn2.HeaderTextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn2.IsAutoGenerated = true;
            gridViewTextBoxColumn2.MinWidth = 0;
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.UniqueName = "ElementSimpleDescription";
            gridViewTextBoxColumn2.VisibleInColumnChooser = false;
            gridViewTextBoxColumn2.Width = 550;
            gridViewDecimalColumn2.DataType = typeof(byte);
            gridViewDecimalColumn2.FieldAlias = "NumberOfOutputs";
            gridViewDecimalColumn2.FieldName = "NumberOfOutputs";
            gridViewDecimalColumn2.HeaderText = "NumberOfOutputs";
            gridViewDecimalColumn2.IsAutoGenerated = true;
            gridViewDecimalColumn2.IsVisible = false;
            gridViewDecimalColumn2.UniqueName = "NumberOfOutputs";
            gridViewDecimalColumn3.DataType = typeof(decimal);
            gridViewDecimalColumn3.FieldAlias = "VoutMax";
            gridViewDecimalColumn3.FieldName = "VoutMax";
            gridViewDecimalColumn3.HeaderText = "VoutMax";
            gridViewDecimalColumn3.IsAutoGenerated = true;
            gridViewDecimalColumn3.IsVisible = false;
            gridViewDecimalColumn3.UniqueName = "VoutMax";
            gridViewDecimalColumn4.DataType = typeof(decimal);
            gridViewDecimalColumn4.FieldAlias = "VoutMin";
            gridViewDecimalColumn4.FieldName = "VoutMin";
            gridViewDecimalColumn4.HeaderText = "VoutMin";
            gridViewDecimalColumn4.IsAutoGenerated = true;
            gridViewDecimalColumn4.IsVisible = false;
            gridViewDecimalColumn4.UniqueName = "VoutMin";
            gridViewDecimalColumn5.DataType = typeof(decimal);
            gridViewDecimalColumn5.FieldAlias = "IoutMax";
            gridViewDecimalColumn5.FieldName = "IoutMax";
            gridViewDecimalColumn5.HeaderText = "IoutMax";
            gridViewDecimalColumn5.IsAutoGenerated = true;
            gridViewDecimalColumn5.IsVisible = false;
            gridViewDecimalColumn5.UniqueName = "IoutMax";
            gridViewDecimalColumn6.DataType = typeof(decimal);
            gridViewDecimalColumn6.FieldAlias = "IoutMin";
            gridViewDecimalColumn6.FieldName = "IoutMin";
            gridViewDecimalColumn6.HeaderText = "IoutMin";
            gridViewDecimalColumn6.IsAutoGenerated = true;
            gridViewDecimalColumn6.IsVisible = false;
            gridViewDecimalColumn6.UniqueName = "IoutMin";
            gridViewDecimalColumn7.DataType = typeof(decimal);
            gridViewDecimalColumn7.FieldAlias = "VinMin";
            gridViewDecimalColumn7.FieldName = "VinMin";
            gridViewDecimalColumn7.HeaderText = "VinMin";
            gridViewDecimalColumn7.IsAutoGenerated = true;
            gridViewDecimalColumn7.IsVisible = false;
            gridViewDecimalColumn7.UniqueName = "VinMin";
            gridViewDecimalColumn8.DataType = typeof(decimal);
            gridViewDecimalColumn8.FieldAlias = "VinMax";
            gridViewDecimalColumn8.FieldName = "VinMax";
            gridViewDecimalColumn8.HeaderText = "VinMax";
            gridViewDecimalColumn8.IsAutoGenerated = true;
            gridViewDecimalColumn8.IsVisible = false;
            gridViewDecimalColumn8.UniqueName = "VinMax";
            gridViewTextBoxColumn3.FieldAlias = "ControllerApplicationTypeName";
            gridViewTextBoxColumn3.FieldName = "ControllerApplicationTypeName";
            gridViewTextBoxColumn3.HeaderText = "ControllerApplicationTypeName";
            gridViewTextBoxColumn3.IsAutoGenerated = true;
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.UniqueName = "ControllerApplicationTypeName";
            gridViewCheckBoxColumn1.DataType = typeof(bool);
            gridViewCheckBoxColumn1.FieldAlias = "SupportSynchronous";
            gridViewCheckBoxColumn1.FieldName = "SupportSynchronous";
            gridViewCheckBoxColumn1.HeaderText = "SupportSynchronous";
            gridViewCheckBoxColumn1.IsAutoGenerated = true;
            gridViewCheckBoxColumn1.IsVisible = false;
            gridViewCheckBoxColumn1.UniqueName = "SupportSynchronous";
            gridViewCheckBoxColumn2.DataType = typeof(bool);
            gridViewCheckBoxColumn2.FieldAlias = "SupportNonSynchronous";
            gridViewCheckBoxColumn2.FieldName = "SupportNonSynchronous";
            gridViewCheckBoxColumn2.HeaderText = "SupportNonSynchronous";
            gridViewCheckBoxColumn2.IsAutoGenerated = true;
            gridViewCheckBoxColumn2.IsVisible = false;
            gridViewCheckBoxColumn2.UniqueName = "SupportNonSynchronous";
            gridViewDecimalColumn10.FieldAlias = "NumberOfPhases";
            gridViewDecimalColumn10.FieldName = "NumberOfPhases";
            gridViewDecimalColumn10.HeaderText = "NumberOfPhases";
            gridViewDecimalColumn10.IsAutoGenerated = false;
            gridViewDecimalColumn10.IsVisible = false;
            gridViewDecimalColumn10.UniqueName = "NumberOfPhases";
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn1);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn2);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn3);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn4);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn5);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn6);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn7);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn8);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn2);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.Columns.Add(gridViewDecimalColumn10);
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.DataMember = "ControllerView";
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.DataSource = this.controllerDataSetBindingSource;
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.EnableFiltering = true;
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.EnableGrouping = false;
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.ShowFilteringRow = false;
            this.radGridView_PN_ChooseDevice.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.radGridView_PN_ChooseDevice.Name = "radGridView_PN_ChooseDevice";
            this.radGridView_PN_ChooseDevice.ReadOnly = true;
            this.radGridView_PN_ChooseDevice.ShowGroupPanel = false;
            this.radGridView_PN_ChooseDevice.Size = new System.Drawing.Size(498, 445);
            this.radGridView_PN_ChooseDevice.StandardTab = true;
            this.radGridView_PN_ChooseDevice.TabIndex = 0;
            this.radGridView_PN_ChooseDevice.TabStop = false;
            this.radGridView_PN_ChooseDevice.ThemeName = "Telerik_NDW";
            this.radGridView_PN_ChooseDevice.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_PN_ChooseDevice_CellDoubleClick);
            this.radGridView_PN_ChooseDevice.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_PN_ChooseDevice_CellClick);
            // radLabel_PN_NoData
            this.radLabel_PN_NoData.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_NoData.Location = new System.Drawing.Point(152, 36);
            this.radLabel_PN_NoData.Name = "radLabel_PN_NoData";
            this.radLabel_PN_NoData.Size = new System.Drawing.Size(7, 20);
            this.radLabel_PN_NoData.TabIndex = 85;
            this.radLabel_PN_NoData.TabStop = false;
            this.radLabel_PN_NoData.Text = " ";
            this.radLabel_PN_NoData.Visible = false;
            // radLabel18
            this.radLabel18.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel18.Location = new System.Drawing.Point(524, 30);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(268, 20);
            this.radLabel18.TabIndex = 25;
            this.radLabel18.TabStop = false;
            this.radLabel18.Text = "Enter design parameters and click \'Design Now\':";
            // radLabel17
            this.radLabel17.Location = new System.Drawing.Point(524, 5);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(42, 16);
            this.radLabel17.TabIndex = 24;
            this.radLabel17.TabStop = false;
            this.radLabel17.Text = "Step 2.";
            // radLabel15
            this.radLabel15.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel15.Location = new System.Drawing.Point(8, 30);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(91, 20);
            this.radLabel15.TabIndex = 11;
            this.radLabel15.TabStop = false;
            this.radLabel15.Text = "Select a device:";
            // radLabel16
            this.radLabel16.Location = new System.Drawing.Point(8, 5);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(42, 16);
            this.radLabel16.TabIndex = 30;
            this.radLabel16.TabStop = false;
            this.radLabel16.Text = "Step 1.";
            // tabItem_EVMDesign
            this.tabItem_EVMDesign.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem_EVMDesign.BackColor = System.Drawing.Color.Empty;
            this.tabItem_EVMDesign.CanFocus = true;
            this.tabItem_EVMDesign.Class = "TabItem";
            this.tabItem_EVMDesign.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem_EVMDesign.ContentPanel.CausesValidation = true;
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.groupBox2);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radLabel24);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radButton_ED_CopyDesign);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radGridView_ED_ChooseDesign);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radLabel83);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radLabel84);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radLabel85);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radLabel86);
            this.tabItem_EVMDesign.ContentPanel.Controls.Add(this.radLabel87);
            this.tabItem_EVMDesign.ContentPanel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabItem_EVMDesign.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem_EVMDesign.ForeColor = System.Drawing.Color.Empty;
            this.tabItem_EVMDesign.Image = global::SwitcherProDT.Properties.Resources.switcherpro_toolbar_duplicate_evm_design;
            this.tabItem_EVMDesign.IsSelected = true;
            this.tabItem_EVMDesign.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem_EVMDesign.Name = "tabItem_EVMDesign";
            this.tabItem_EVMDesign.StretchHorizontally = false;
            this.tabItem_EVMDesign.Text = "EVM Design";
            this.tabItem_EVMDesign.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem_EVMDesign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem_EVMDesign.Click += new System.EventHandler(this.tabItem_EVMDesign_Click);
            // groupBox2
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.groupBox2.Controls.Add(this.panel_ED_Input);
            this.groupBox2.Controls.Add(this.panel_ED_Output2);
            this.groupBox2.Controls.Add(this.panel_ED_Output);
            this.groupBox2.Controls.Add(this.radTextBox_ED_DesignName);
            this.groupBox2.Controls.Add(this.radLabel77);
            this.groupBox2.Location = new System.Drawing.Point(566, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 418);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // panel_ED_Input
            this.panel_ED_Input.Controls.Add(this.radLabel_ED_VinMax);
            this.panel_ED_Input.Controls.Add(this.radLabel_ED_VinMin);
            this.panel_ED_Input.Controls.Add(this.radLabel64);
            this.panel_ED_Input.Controls.Add(this.radLabel65);
            this.panel_ED_Input.Controls.Add(this.radLabel66);
            this.panel_ED_Input.Location = new System.Drawing.Point(23, 63);
            this.panel_ED_Input.Name = "panel_ED_Input";
            this.panel_ED_Input.Size = new System.Drawing.Size(310, 91);
            this.panel_ED_Input.TabIndex = 12;
            // radLabel_ED_VinMax
            this.radLabel_ED_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_VinMax.Location = new System.Drawing.Point(108, 64);
            this.radLabel_ED_VinMax.Name = "radLabel_ED_VinMax";
            this.radLabel_ED_VinMax.Size = new System.Drawing.Size(2, 2);
            this.radLabel_ED_VinMax.TabIndex = 4;
            this.radLabel_ED_VinMax.TabStop = false;
            // radLabel_ED_VinMin
            this.radLabel_ED_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_VinMin.Location = new System.Drawing.Point(108, 34);
            this.radLabel_ED_VinMin.Name = "radLabel_ED_VinMin";
            this.radLabel_ED_VinMin.Size = new System.Drawing.Size(2, 2);
            this.radLabel_ED_VinMin.TabIndex = 2;
            this.radLabel_ED_VinMin.TabStop = false;
            // radLabel64
            this.radLabel64.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel64.Location = new System.Drawing.Point(6, 64);
            this.radLabel64.Name = "radLabel64";
            this.radLabel64.Size = new System.Drawing.Size(74, 20);
            this.radLabel64.TabIndex = 3;
            this.radLabel64.TabStop = false;
            this.radLabel64.Text = "Vin Max (V):";
            // radLabel65
            this.radLabel65.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel65.Location = new System.Drawing.Point(6, 34);
            this.radLabel65.Name = "radLabel65";
            this.radLabel65.Size = new System.Drawing.Size(71, 20);
            this.radLabel65.TabIndex = 1;
            this.radLabel65.TabStop = false;
            this.radLabel65.Text = "Vin Min (V):";
            // radLabel66
            this.radLabel66.Controls.Add(this.radLabel67);
            this.radLabel66.Controls.Add(this.radLabel68);
            this.radLabel66.Controls.Add(this.radLabel69);
            this.radLabel66.Controls.Add(this.radTextBox16);
            this.radLabel66.Controls.Add(this.radLabel70);
            this.radLabel66.Controls.Add(this.radLabel71);
            this.radLabel66.Controls.Add(this.radTextBox17);
            this.radLabel66.Controls.Add(this.radLabel72);
            this.radLabel66.Location = new System.Drawing.Point(6, 3);
            this.radLabel66.Name = "radLabel66";
            this.radLabel66.Size = new System.Drawing.Size(31, 16);
            this.radLabel66.TabIndex = 0;
            this.radLabel66.TabStop = false;
            this.radLabel66.Text = "Input";
            // radLabel67
            this.radLabel67.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel67.Location = new System.Drawing.Point(78, 61);
            this.radLabel67.Name = "radLabel67";
            this.radLabel67.Size = new System.Drawing.Size(14, 20);
            this.radLabel67.TabIndex = 5;
            this.radLabel67.TabStop = false;
            this.radLabel67.Text = "*";
            // radLabel68
            this.radLabel68.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel68.Location = new System.Drawing.Point(0, 31);
            this.radLabel68.Name = "radLabel68";
            this.radLabel68.Size = new System.Drawing.Size(71, 20);
            this.radLabel68.TabIndex = 0;
            this.radLabel68.TabStop = false;
            this.radLabel68.Text = "Vin Min (V):";
            // radLabel69
            this.radLabel69.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel69.Location = new System.Drawing.Point(75, 31);
            this.radLabel69.Name = "radLabel69";
            this.radLabel69.Size = new System.Drawing.Size(14, 20);
            this.radLabel69.TabIndex = 1;
            this.radLabel69.TabStop = false;
            this.radLabel69.Text = "*";
            // radTextBox16
            this.radTextBox16.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox16.Location = new System.Drawing.Point(200, 29);
            this.radTextBox16.Name = "radTextBox16";
            this.radTextBox16.Size = new System.Drawing.Size(60, 23);
            this.radTextBox16.TabIndex = 2;
            // radLabel70
            this.radLabel70.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel70.Location = new System.Drawing.Point(0, 61);
            this.radLabel70.Name = "radLabel70";
            this.radLabel70.Size = new System.Drawing.Size(74, 20);
            this.radLabel70.TabIndex = 4;
            this.radLabel70.TabStop = false;
            this.radLabel70.Text = "Vin Max (V):";
            // radLabel71
            this.radLabel71.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel71.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel71.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel71.Location = new System.Drawing.Point(263, 64);
            this.radLabel71.Name = "radLabel71";
            this.radLabel71.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel71.Size = new System.Drawing.Size(62, 20);
            this.radLabel71.TabIndex = 7;
            this.radLabel71.TabStop = false;
            this.radLabel71.Text = "Required!";
            this.radLabel71.Visible = false;
            // radTextBox17
            this.radTextBox17.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox17.Location = new System.Drawing.Point(200, 59);
            this.radTextBox17.Name = "radTextBox17";
            this.radTextBox17.Size = new System.Drawing.Size(60, 23);
            this.radTextBox17.TabIndex = 6;
            // radLabel72
            this.radLabel72.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel72.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel72.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel72.Location = new System.Drawing.Point(263, 33);
            this.radLabel72.Name = "radLabel72";
            this.radLabel72.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel72.Size = new System.Drawing.Size(62, 20);
            this.radLabel72.TabIndex = 3;
            this.radLabel72.TabStop = false;
            this.radLabel72.Text = "Required!";
            this.radLabel72.Visible = false;
            // panel_ED_Output2
            this.panel_ED_Output2.Controls.Add(this.panel_ED_Output2b);
            this.panel_ED_Output2.Controls.Add(this.panel3);
            this.panel_ED_Output2.Location = new System.Drawing.Point(23, 244);
            this.panel_ED_Output2.Name = "panel_ED_Output2";
            this.panel_ED_Output2.Size = new System.Drawing.Size(310, 130);
            this.panel_ED_Output2.TabIndex = 15;
            // panel_ED_Output2b
            this.panel_ED_Output2b.Controls.Add(this.radLabel_ED_IoutMax2);
            this.panel_ED_Output2b.Controls.Add(this.radLabel_ED_IoutMax2b);
            this.panel_ED_Output2b.Controls.Add(this.radLabel_ED_Vout2b);
            this.panel_ED_Output2b.Controls.Add(this.radLabel_ED_Vout2);
            this.panel_ED_Output2b.Controls.Add(this.radLabel_ED_Output2a);
            this.panel_ED_Output2b.Location = new System.Drawing.Point(3, 3);
            this.panel_ED_Output2b.Name = "panel_ED_Output2b";
            this.panel_ED_Output2b.Size = new System.Drawing.Size(307, 84);
            this.panel_ED_Output2b.TabIndex = 16;
            this.panel_ED_Output2b.Visible = false;
            // radLabel_ED_IoutMax2
            this.radLabel_ED_IoutMax2.AutoSize = false;
            this.radLabel_ED_IoutMax2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_IoutMax2.Location = new System.Drawing.Point(103, 64);
            this.radLabel_ED_IoutMax2.Name = "radLabel_ED_IoutMax2";
            this.radLabel_ED_IoutMax2.Size = new System.Drawing.Size(149, 20);
            this.radLabel_ED_IoutMax2.TabIndex = 12;
            this.radLabel_ED_IoutMax2.TabStop = false;
            this.radLabel_ED_IoutMax2.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // radLabel_ED_IoutMax2b
            this.radLabel_ED_IoutMax2b.AutoSize = false;
            this.radLabel_ED_IoutMax2b.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_IoutMax2b.Location = new System.Drawing.Point(1, 64);
            this.radLabel_ED_IoutMax2b.Name = "radLabel_ED_IoutMax2b";
            this.radLabel_ED_IoutMax2b.Size = new System.Drawing.Size(99, 20);
            this.radLabel_ED_IoutMax2b.TabIndex = 11;
            this.radLabel_ED_IoutMax2b.TabStop = false;
            this.radLabel_ED_IoutMax2b.Text = " Iout Max (A):";
            this.radLabel_ED_IoutMax2b.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // radLabel_ED_Vout2b
            this.radLabel_ED_Vout2b.AutoSize = false;
            this.radLabel_ED_Vout2b.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_Vout2b.Location = new System.Drawing.Point(1, 32);
            this.radLabel_ED_Vout2b.Name = "radLabel_ED_Vout2b";
            this.radLabel_ED_Vout2b.Size = new System.Drawing.Size(99, 20);
            this.radLabel_ED_Vout2b.TabIndex = 9;
            this.radLabel_ED_Vout2b.TabStop = false;
            this.radLabel_ED_Vout2b.Text = "Vout (V):";
            this.radLabel_ED_Vout2b.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // radLabel_ED_Vout2
            this.radLabel_ED_Vout2.AutoSize = false;
            this.radLabel_ED_Vout2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_Vout2.Location = new System.Drawing.Point(103, 31);
            this.radLabel_ED_Vout2.Name = "radLabel_ED_Vout2";
            this.radLabel_ED_Vout2.Size = new System.Drawing.Size(149, 20);
            this.radLabel_ED_Vout2.TabIndex = 10;
            this.radLabel_ED_Vout2.TabStop = false;
            this.radLabel_ED_Vout2.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // radLabel_ED_Output2a
            this.radLabel_ED_Output2a.AutoSize = false;
            this.radLabel_ED_Output2a.Location = new System.Drawing.Point(1, 4);
            this.radLabel_ED_Output2a.Name = "radLabel_ED_Output2a";
            this.radLabel_ED_Output2a.Size = new System.Drawing.Size(75, 23);
            this.radLabel_ED_Output2a.TabIndex = 1;
            this.radLabel_ED_Output2a.TabStop = false;
            this.radLabel_ED_Output2a.Text = "Output 2";
            this.radLabel_ED_Output2a.TextAlignment =  System.Drawing.ContentAlignment.MiddleLeft;
            // panel3
            this.panel3.Location = new System.Drawing.Point(3, 93);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(307, 37);
            this.panel3.TabIndex = 0;
            // panel_ED_Output
            this.panel_ED_Output.Controls.Add(this.radLabel_ED_IoutMax);
            this.panel_ED_Output.Controls.Add(this.radLabel_ED_Vout);
            this.panel_ED_Output.Controls.Add(this.radLabel39);
            this.panel_ED_Output.Controls.Add(this.radLabel40);
            this.panel_ED_Output.Controls.Add(this.radLabel_ED_Output);
            this.panel_ED_Output.Location = new System.Drawing.Point(23, 153);
            this.panel_ED_Output.Name = "panel_ED_Output";
            this.panel_ED_Output.Size = new System.Drawing.Size(310, 92);
            this.panel_ED_Output.TabIndex = 13;
            // radLabel_ED_IoutMax
            this.radLabel_ED_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_IoutMax.Location = new System.Drawing.Point(108, 64);
            this.radLabel_ED_IoutMax.Name = "radLabel_ED_IoutMax";
            this.radLabel_ED_IoutMax.Size = new System.Drawing.Size(2, 2);
            this.radLabel_ED_IoutMax.TabIndex = 4;
            this.radLabel_ED_IoutMax.TabStop = false;
            // radLabel_ED_Vout
            this.radLabel_ED_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_ED_Vout.Location = new System.Drawing.Point(108, 31);
            this.radLabel_ED_Vout.Name = "radLabel_ED_Vout";
            this.radLabel_ED_Vout.Size = new System.Drawing.Size(2, 2);
            this.radLabel_ED_Vout.TabIndex = 2;
            this.radLabel_ED_Vout.TabStop = false;
            // radLabel39
            this.radLabel39.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel39.Location = new System.Drawing.Point(6, 64);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(78, 20);
            this.radLabel39.TabIndex = 3;
            this.radLabel39.TabStop = false;
            this.radLabel39.Text = "Iout Max (A):";
            // radLabel40
            this.radLabel40.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel40.Location = new System.Drawing.Point(6, 34);
            this.radLabel40.Name = "radLabel40";
            this.radLabel40.Size = new System.Drawing.Size(55, 20);
            this.radLabel40.TabIndex = 1;
            this.radLabel40.TabStop = false;
            this.radLabel40.Text = "Vout (V):";
            // radLabel_ED_Output
            this.radLabel_ED_Output.Controls.Add(this.radLabel48);
            this.radLabel_ED_Output.Controls.Add(this.radLabel49);
            this.radLabel_ED_Output.Controls.Add(this.radLabel50);
            this.radLabel_ED_Output.Controls.Add(this.radTextBox10);
            this.radLabel_ED_Output.Controls.Add(this.radLabel51);
            this.radLabel_ED_Output.Controls.Add(this.radLabel52);
            this.radLabel_ED_Output.Controls.Add(this.radTextBox11);
            this.radLabel_ED_Output.Controls.Add(this.radLabel53);
            this.radLabel_ED_Output.Location = new System.Drawing.Point(6, 3);
            this.radLabel_ED_Output.Name = "radLabel_ED_Output";
            this.radLabel_ED_Output.Size = new System.Drawing.Size(40, 16);
            this.radLabel_ED_Output.TabIndex = 0;
            this.radLabel_ED_Output.TabStop = false;
            this.radLabel_ED_Output.Text = "Output";
            // radLabel48
            this.radLabel48.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel48.Location = new System.Drawing.Point(78, 61);
            this.radLabel48.Name = "radLabel48";
            this.radLabel48.Size = new System.Drawing.Size(14, 20);
            this.radLabel48.TabIndex = 5;
            this.radLabel48.TabStop = false;
            this.radLabel48.Text = "*";
            // radLabel49
            this.radLabel49.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel49.Location = new System.Drawing.Point(0, 31);
            this.radLabel49.Name = "radLabel49";
            this.radLabel49.Size = new System.Drawing.Size(71, 20);
            this.radLabel49.TabIndex = 0;
            this.radLabel49.TabStop = false;
            this.radLabel49.Text = "Vin Min (V):";
            // radLabel50
            this.radLabel50.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel50.Location = new System.Drawing.Point(75, 31);
            this.radLabel50.Name = "radLabel50";
            this.radLabel50.Size = new System.Drawing.Size(14, 20);
            this.radLabel50.TabIndex = 1;
            this.radLabel50.TabStop = false;
            this.radLabel50.Text = "*";
            // radTextBox10
            this.radTextBox10.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox10.Location = new System.Drawing.Point(200, 29);
            this.radTextBox10.Name = "radTextBox10";
            this.radTextBox10.Size = new System.Drawing.Size(60, 23);
            this.radTextBox10.TabIndex = 2;
            // radLabel51
            this.radLabel51.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel51.Location = new System.Drawing.Point(0, 61);
            this.radLabel51.Name = "radLabel51";
            this.radLabel51.Size = new System.Drawing.Size(74, 20);
            this.radLabel51.TabIndex = 4;
            this.radLabel51.TabStop = false;
            this.radLabel51.Text = "Vin Max (V):";
            // radLabel52
            this.radLabel52.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel52.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel52.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel52.Location = new System.Drawing.Point(263, 64);
            this.radLabel52.Name = "radLabel52";
            this.radLabel52.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel52.Size = new System.Drawing.Size(62, 20);
            this.radLabel52.TabIndex = 7;
            this.radLabel52.TabStop = false;
            this.radLabel52.Text = "Required!";
            this.radLabel52.Visible = false;
            // radTextBox11
            this.radTextBox11.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox11.Location = new System.Drawing.Point(200, 59);
            this.radTextBox11.Name = "radTextBox11";
            this.radTextBox11.Size = new System.Drawing.Size(60, 23);
            this.radTextBox11.TabIndex = 6;
            // radLabel53
            this.radLabel53.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel53.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel53.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel53.Location = new System.Drawing.Point(263, 33);
            this.radLabel53.Name = "radLabel53";
            this.radLabel53.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel53.Size = new System.Drawing.Size(62, 20);
            this.radLabel53.TabIndex = 3;
            this.radLabel53.TabStop = false;
            this.radLabel53.Text = "Required!";
            this.radLabel53.Visible = false;
            // radTextBox_ED_DesignName
            this.radTextBox_ED_DesignName.AccessibleName = "radTextBox_ED_DesignName";
            this.radTextBox_ED_DesignName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_ED_DesignName.Location = new System.Drawing.Point(110, 22);
            this.radTextBox_ED_DesignName.Name = "radTextBox_ED_DesignName";
            this.radTextBox_ED_DesignName.Size = new System.Drawing.Size(194, 23);
            this.radTextBox_ED_DesignName.TabIndex = 1;
            // radLabel77
            this.radLabel77.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel77.Location = new System.Drawing.Point(27, 25);
            this.radLabel77.Name = "radLabel77";
            this.radLabel77.Size = new System.Drawing.Size(82, 20);
            this.radLabel77.TabIndex = 10;
            this.radLabel77.TabStop = false;
            this.radLabel77.Text = "Design Name:";
            // radLabel24
            this.radLabel24.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel24.Location = new System.Drawing.Point(8, 4);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(578, 36);
            this.radLabel24.TabIndex = 3;
            this.radLabel24.TabStop = false;
            this.radLabel24.Text = "Use this design mode to make an exact copy of an Evaluation Module(EVM) design.\r"+
    "\nThe design parameters can\'t be changed but you may edit the design components af"+
    "ter making the copy.";
            // radButton_ED_CopyDesign
            this.radButton_ED_CopyDesign.ForeColor = System.Drawing.Color.Black;
            this.radButton_ED_CopyDesign.Location = new System.Drawing.Point(809, 507);
            this.radButton_ED_CopyDesign.Name = "radButton_ED_CopyDesign";
            this.radButton_ED_CopyDesign.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radButton_ED_CopyDesign.Size = new System.Drawing.Size(100, 27);
            this.radButton_ED_CopyDesign.TabIndex = 2;
            this.radButton_ED_CopyDesign.Text = "Copy Design";
            this.radButton_ED_CopyDesign.ThemeName = "Telerik_NDW";
            this.radButton_ED_CopyDesign.Click += new System.EventHandler(this.radButton_ED_CopyDesign_Click);
            // radGridView_ED_ChooseDesign
            this.radGridView_ED_ChooseDesign.AutoSizeRows = true;
            this.radGridView_ED_ChooseDesign.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGridView_ED_ChooseDesign.Location = new System.Drawing.Point(8, 93);
            this.radGridView_ED_ChooseDesign.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radGridView_ED_ChooseDesign.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radGridView_ED_ChooseDesign.MasterGridViewTemplate.AllowEditRow = false;
            this.radGridView_ED_ChooseDesign.MasterGridViewTemplate.EnableGrouping = false;
            this.radGridView_ED_ChooseDesign.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.radGridView_ED_ChooseDesign.Name = "radGridView_ED_ChooseDesign";
            this.radGridView_ED_ChooseDesign.ReadOnly = true;
            this.radGridView_ED_ChooseDesign.ShowGroupPanel = false;
            this.radGridView_ED_ChooseDesign.Size = new System.Drawing.Size(525, 408);
            this.radGridView_ED_ChooseDesign.StandardTab = true;
            this.radGridView_ED_ChooseDesign.TabIndex = 0;
            this.radGridView_ED_ChooseDesign.TabStop = false;
            this.radGridView_ED_ChooseDesign.ThemeName = "Telerik_NDW";
            this.radGridView_ED_ChooseDesign.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_ED_ChooseDesign_CellDoubleClick);
            this.radGridView_ED_ChooseDesign.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_ED_ChooseDesign_CellClick);
            // radLabel83
            this.radLabel83.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel83.Location = new System.Drawing.Point(584, 67);
            this.radLabel83.Name = "radLabel83";
            this.radLabel83.Size = new System.Drawing.Size(267, 20);
            this.radLabel83.TabIndex = 9;
            this.radLabel83.TabStop = false;
            this.radLabel83.Text = "Check design properties and click \'Copy Design\':";
            // radLabel84
            this.radLabel84.Location = new System.Drawing.Point(584, 44);
        }
    }
}
