/*
 * Sets position, size, font and text for the AI design-entry controls, sending most input changes
 * to EntryChanged_AI.
 */
#region References

using System;
using System.Windows.Forms;

#endregion

namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    /// <summary>
    /// New Design window form.
    /// </summary>
    public partial class NewDesign : Form
    {
        /// <summary>
        /// Combo items are given their text after AddRange, which works because each item is added
        /// as a reference.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //  
            // radLabel_AI_VinMax
            //  
            this.radLabel_AI_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_VinMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_VinMax.Location = new System.Drawing.Point(231, 51);
            this.radLabel_AI_VinMax.Name = "radLabel_AI_VinMax";
            this.radLabel_AI_VinMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_VinMax.Size = new System.Drawing.Size(62, 20);
            this.radLabel_AI_VinMax.TabIndex = 8;
            this.radLabel_AI_VinMax.TabStop = false;
            this.radLabel_AI_VinMax.Text = @"Required!";
            this.radLabel_AI_VinMax.Visible = false;
            //  
            // radLabel_AI_VinMin
            //  
            this.radLabel_AI_VinMin.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_AI_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_AI_VinMin.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_VinMin.Location = new System.Drawing.Point(231, 24);
            this.radLabel_AI_VinMin.Name = "radLabel_AI_VinMin";
            this.radLabel_AI_VinMin.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_AI_VinMin.Size = new System.Drawing.Size(62, 20);
            this.radLabel_AI_VinMin.TabIndex = 5;
            this.radLabel_AI_VinMin.TabStop = false;
            this.radLabel_AI_VinMin.Text = @"Required!";
            this.radLabel_AI_VinMin.Visible = false;
            //  
            // radTextBox_AI_HeightMax
            //  
            this.radTextBox_AI_HeightMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_HeightMax.Location = new System.Drawing.Point(169, 753);
            this.radTextBox_AI_HeightMax.Name = "radTextBox_AI_HeightMax";
            this.radTextBox_AI_HeightMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_HeightMax.TabIndex = 69;
            this.radTextBox_AI_HeightMax.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radCheckBox_AI_UseShieldedInductorOnly
            //  
            this.radCheckBox_AI_UseShieldedInductorOnly.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_UseShieldedInductorOnly.IsChecked = false;
            this.radCheckBox_AI_UseShieldedInductorOnly.Location = new System.Drawing.Point(169, 704);
            this.radCheckBox_AI_UseShieldedInductorOnly.Name = "radCheckBox_AI_UseShieldedInductorOnly";
            this.radCheckBox_AI_UseShieldedInductorOnly.RootElement.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_UseShieldedInductorOnly.Size = new System.Drawing.Size(17, 17);
            this.radCheckBox_AI_UseShieldedInductorOnly.TabIndex = 64;
            this.radCheckBox_AI_UseShieldedInductorOnly.ToggleState =
                Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radCheckBox_AI_UseShieldedInductorOnly.ToggleStateChanged +=
                new Telerik.WinControls.UI.StateChangedEventHandler(this.EntryChanged_AI);
            //  
            // radTextBox_AI_DCMThreshold
            //  
            this.radTextBox_AI_DCMThreshold.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_DCMThreshold.Location = new System.Drawing.Point(169, 726);
            this.radTextBox_AI_DCMThreshold.Name = "radTextBox_AI_DCMThreshold";
            this.radTextBox_AI_DCMThreshold.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_DCMThreshold.TabIndex = 66;
            this.radTextBox_AI_DCMThreshold.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radCheckBox_AI_SurfaceMountOnly
            //  
            this.radCheckBox_AI_SurfaceMountOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))),
                ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_SurfaceMountOnly.IsChecked = false;
            this.radCheckBox_AI_SurfaceMountOnly.Location = new System.Drawing.Point(169, 680);
            this.radCheckBox_AI_SurfaceMountOnly.Name = "radCheckBox_AI_SurfaceMountOnly";
            this.radCheckBox_AI_SurfaceMountOnly.RootElement.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_SurfaceMountOnly.Size = new System.Drawing.Size(17, 17);
            this.radCheckBox_AI_SurfaceMountOnly.TabIndex = 62;
            this.radCheckBox_AI_SurfaceMountOnly.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radCheckBox_AI_SurfaceMountOnly.ToggleStateChanged +=
                new Telerik.WinControls.UI.StateChangedEventHandler(this.EntryChanged_AI);
            //  
            // radLabel110
            //  
            this.radLabel110.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel110.Location = new System.Drawing.Point(11, 757);
            this.radLabel110.Name = "radLabel110";
            this.radLabel110.Size = new System.Drawing.Size(146, 20);
            this.radLabel110.TabIndex = 68;
            this.radLabel110.TabStop = false;
            this.radLabel110.Text = @"Height Max (1 - 100 mm):";
            //  
            // radLabel109
            //  
            this.radLabel109.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel109.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel109.Location = new System.Drawing.Point(11, 704);
            this.radLabel109.Name = "radLabel109";
            this.radLabel109.Size = new System.Drawing.Size(158, 20);
            this.radLabel109.TabIndex = 63;
            this.radLabel109.TabStop = false;
            this.radLabel109.Text = @"Use Shielded Inductor Only:";
            //  
            // radLabel111
            //  
            this.radLabel111.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel111.Location = new System.Drawing.Point(11, 730);
            this.radLabel111.Name = "radLabel111";
            this.radLabel111.Size = new System.Drawing.Size(113, 20);
            this.radLabel111.TabIndex = 65;
            this.radLabel111.TabStop = false;
            this.radLabel111.Text = @"DCM Threshold (A):";
            //  
            // radLabel108
            //  
            this.radLabel108.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel108.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel108.Location = new System.Drawing.Point(11, 680);
            this.radLabel108.Name = "radLabel108";
            this.radLabel108.Size = new System.Drawing.Size(119, 20);
            this.radLabel108.TabIndex = 61;
            this.radLabel108.TabStop = false;
            this.radLabel108.Text = @"Surface Mount Only:";
            //  
            // radTextBox_AI_WorstCaseTransientStep
            //  
            this.radTextBox_AI_WorstCaseTransientStep.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_WorstCaseTransientStep.Location = new System.Drawing.Point(169, 588);
            this.radTextBox_AI_WorstCaseTransientStep.Name = "radTextBox_AI_WorstCaseTransientStep";
            this.radTextBox_AI_WorstCaseTransientStep.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_WorstCaseTransientStep.TabIndex = 58;
            this.radTextBox_AI_WorstCaseTransientStep.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radLabel107
            //  
            this.radLabel107.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel107.Location = new System.Drawing.Point(13, 588);
            this.radLabel107.Name = "radLabel107";
            this.radLabel107.Size = new System.Drawing.Size(150, 36);
            this.radLabel107.TabIndex = 57;
            this.radLabel107.TabStop = false;
            this.radLabel107.Text = "Worst Case Transient Step\r\n(10 - 90%):";
            //  
            // radTextBox_AI_TransientStepVoltageMax
            //  
            this.radTextBox_AI_TransientStepVoltageMax.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_TransientStepVoltageMax.Location = new System.Drawing.Point(169, 623);
            this.radTextBox_AI_TransientStepVoltageMax.Name = "radTextBox_AI_TransientStepVoltageMax";
            this.radTextBox_AI_TransientStepVoltageMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_TransientStepVoltageMax.TabIndex = 55;
            this.radTextBox_AI_TransientStepVoltageMax.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radLabel106
            //  
            this.radLabel106.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel106.Location = new System.Drawing.Point(11, 620);
            this.radLabel106.Name = "radLabel106";
            this.radLabel106.Size = new System.Drawing.Size(157, 36);
            this.radLabel106.TabIndex = 54;
            this.radLabel106.TabStop = false;
            this.radLabel106.Text = "Transient Step Voltage Max\r\n(1 - 20%):";
            //  
            // radTextBox_AI_PhaseMargin
            //  
            this.radTextBox_AI_PhaseMargin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_PhaseMargin.Location = new System.Drawing.Point(169, 536);
            this.radTextBox_AI_PhaseMargin.Name = "radTextBox_AI_PhaseMargin";
            this.radTextBox_AI_PhaseMargin.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_PhaseMargin.TabIndex = 51;
            this.radTextBox_AI_PhaseMargin.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radTextBox_AI_GainMargin
            //  
            this.radTextBox_AI_GainMargin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_GainMargin.Location = new System.Drawing.Point(169, 509);
            this.radTextBox_AI_GainMargin.Name = "radTextBox_AI_GainMargin";
            this.radTextBox_AI_GainMargin.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_GainMargin.TabIndex = 48;
            this.radTextBox_AI_GainMargin.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radLabel99
            //  
            this.radLabel99.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel99.Location = new System.Drawing.Point(11, 540);
            this.radLabel99.Name = "radLabel99";
            this.radLabel99.Size = new System.Drawing.Size(158, 20);
            this.radLabel99.TabIndex = 50;
            this.radLabel99.TabStop = false;
            this.radLabel99.Text = "Phase Margin Min (30 - 90):";
            //  
            // radLabel98
            //  
            this.radLabel98.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel98.Location = new System.Drawing.Point(11, 513);
            this.radLabel98.Name = "radLabel98";
            this.radLabel98.Size = new System.Drawing.Size(144, 20);
            this.radLabel98.TabIndex = 47;
            this.radLabel98.TabStop = false;
            this.radLabel98.Text = "Gain Margin Min (1 - 20):";
            //  
            // radCheckBox_AI_InternalUVLOonly
            //  
            this.radCheckBox_AI_InternalUVLOonly.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_InternalUVLOonly.IsChecked = false;
            this.radCheckBox_AI_InternalUVLOonly.Location = new System.Drawing.Point(169, 486);
            this.radCheckBox_AI_InternalUVLOonly.Name = "radCheckBox_AI_InternalUVLOonly";
            this.radCheckBox_AI_InternalUVLOonly.RootElement.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_InternalUVLOonly.Size = new System.Drawing.Size(17, 17);
            this.radCheckBox_AI_InternalUVLOonly.TabIndex = 46;
            this.radCheckBox_AI_InternalUVLOonly.ToggleState =
                Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radCheckBox_AI_InternalUVLOonly.ToggleStateChanged +=
                new Telerik.WinControls.UI.StateChangedEventHandler(this.EntryChanged_AI);
            //  
            // radTextBox_AI_SoftStartTime
            //  
            this.radTextBox_AI_SoftStartTime.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_SoftStartTime.Location = new System.Drawing.Point(169, 454);
            this.radTextBox_AI_SoftStartTime.Name = "radTextBox_AI_SoftStartTime";
            this.radTextBox_AI_SoftStartTime.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_SoftStartTime.TabIndex = 43;
            this.radTextBox_AI_SoftStartTime.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radLabel97
            //  
            this.radLabel97.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel97.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel97.Location = new System.Drawing.Point(11, 486);
            this.radLabel97.Name = "radLabel97";
            this.radLabel97.Size = new System.Drawing.Size(113, 20);
            this.radLabel97.TabIndex = 45;
            this.radLabel97.TabStop = false;
            this.radLabel97.Text = "Internal UVLO only:";
            //  
            // radLabel96
            //  
            this.radLabel96.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel96.Location = new System.Drawing.Point(11, 446);
            this.radLabel96.Name = "radLabel96";
            this.radLabel96.Size = new System.Drawing.Size(92, 36);
            this.radLabel96.TabIndex = 42;
            this.radLabel96.TabStop = false;
            this.radLabel96.Text = "Soft Start Time\r\n(100 - 100K μs):";
            //  
            // radLabel95
            //  
            this.radLabel95.AutoSize = false;
            this.radLabel95.BackColor = System.Drawing.Color.Gainsboro;
            this.radLabel95.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel95.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel95.Location = new System.Drawing.Point(3, 564);
            this.radLabel95.Name = "radLabel95";
            this.radLabel95.Size = new System.Drawing.Size(293, 17);
            this.radLabel95.TabIndex = 53;
            this.radLabel95.TabStop = false;
            this.radLabel95.Text =
                "                                                                                                                ";
            //  
            // radLabel94
            //  
            this.radLabel94.AutoSize = false;
            this.radLabel94.BackColor = System.Drawing.Color.Gainsboro;
            this.radLabel94.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel94.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel94.Location = new System.Drawing.Point(2, 659);
            this.radLabel94.Name = "radLabel94";
            this.radLabel94.Size = new System.Drawing.Size(293, 17);
            this.radLabel94.TabIndex = 60;
            this.radLabel94.TabStop = false;
            this.radLabel94.Text =
                "                                                                                                                ";
            //  
            // radLabel93
            //  
            this.radLabel93.AutoSize = false;
            this.radLabel93.BackColor = System.Drawing.Color.Gainsboro;
            this.radLabel93.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel93.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel93.Location = new System.Drawing.Point(3, 411);
            this.radLabel93.Name = "radLabel93";
            this.radLabel93.Size = new System.Drawing.Size(293, 17);
            this.radLabel93.TabIndex = 39;
            this.radLabel93.TabStop = false;
            this.radLabel93.Text =
                "                                                                                                                ";
            //  
            // radLabel92
            //  
            this.radLabel92.AutoSize = false;
            this.radLabel92.BackColor = System.Drawing.Color.Gainsboro;
            this.radLabel92.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel92.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel92.Location = new System.Drawing.Point(2, 235);
            this.radLabel92.Name = "radLabel92";
            this.radLabel92.Size = new System.Drawing.Size(293, 17);
            this.radLabel92.TabIndex = 27;
            this.radLabel92.TabStop = false;
            this.radLabel92.Text =
                "                                                                                                                ";
            //  
            // radLabel91
            //  
            this.radLabel91.AutoSize = false;
            this.radLabel91.BackColor = System.Drawing.Color.Gainsboro;
            this.radLabel91.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel91.ForeColor = System.Drawing.Color.Gainsboro;
            this.radLabel91.Location = new System.Drawing.Point(1, 3);
            this.radLabel91.Name = "radLabel91";
            this.radLabel91.RootElement.ForeColor = System.Drawing.Color.Gainsboro;
            this.radLabel91.Size = new System.Drawing.Size(293, 17);
            this.radLabel91.TabIndex = 0;
            this.radLabel91.TabStop = false;
            this.radLabel91.Text =
                "                                                                                                                ";
            //  
            // radCheckBox_AI_InternalSoftStartOnly
            //  
            this.radCheckBox_AI_InternalSoftStartOnly.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_InternalSoftStartOnly.IsChecked = false;
            this.radCheckBox_AI_InternalSoftStartOnly.Location = new System.Drawing.Point(169, 429);
            this.radCheckBox_AI_InternalSoftStartOnly.Name = "radCheckBox_AI_InternalSoftStartOnly";
            this.radCheckBox_AI_InternalSoftStartOnly.RootElement.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_InternalSoftStartOnly.Size = new System.Drawing.Size(17, 17);
            this.radCheckBox_AI_InternalSoftStartOnly.TabIndex = 41;
            this.radCheckBox_AI_InternalSoftStartOnly.ToggleState =
                Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radCheckBox_AI_InternalSoftStartOnly.ToggleStateChanged +=
                new Telerik.WinControls.UI.StateChangedEventHandler(this.EntryChanged_AI);
            //  
            // radLabel90
            //  
            this.radLabel90.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel90.Location = new System.Drawing.Point(11, 426);
            this.radLabel90.Name = "radLabel90";
            this.radLabel90.Size = new System.Drawing.Size(135, 20);
            this.radLabel90.TabIndex = 40;
            this.radLabel90.TabStop = false;
            this.radLabel90.Text = "Internal Soft Start Only:";
            //  
            // radComboBox_AI_DesignPriority
            //  
            this.radComboBox_AI_DesignPriority.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radComboBox_AI_DesignPriority.Items.AddRange(new Telerik.WinControls.RadItem[]
            {
                this.radComboBoxItem1,
                this.radComboBoxItem2,
                this.radComboBoxItem3
            });
            this.radComboBox_AI_DesignPriority.Location = new System.Drawing.Point(169, 382);
            this.radComboBox_AI_DesignPriority.Name = "radComboBox_AI_DesignPriority";
            this.radComboBox_AI_DesignPriority.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox_AI_DesignPriority.Size = new System.Drawing.Size(103, 23);
            this.radComboBox_AI_DesignPriority.TabIndex = 38;
            this.radComboBox_AI_DesignPriority.Text = "Efficiency";
            this.radComboBox_AI_DesignPriority.SelectedIndexChanged +=
                new System.EventHandler(this.EntryChanged_AI);
            //  
            // radComboBoxItem1
            //  
            this.radComboBoxItem1.CanFocus = false;
            this.radComboBoxItem1.Name = "radComboBoxItem1";
            this.radComboBoxItem1.Text = "Efficiency";
            //  
            // radComboBoxItem2
            //  
            this.radComboBoxItem2.CanFocus = false;
            this.radComboBoxItem2.Name = "radComboBoxItem2";
            this.radComboBoxItem2.Text = "Cost";
            //  
            // radComboBoxItem3
            //  
            this.radComboBoxItem3.CanFocus = false;
            this.radComboBoxItem3.Name = "radComboBoxItem3";
            this.radComboBoxItem3.Text = "Size";
            //  
            // radLabel89
            //  
            this.radLabel89.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel89.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel89.Location = new System.Drawing.Point(11, 387);
            this.radLabel89.Name = "radLabel89";
            this.radLabel89.Size = new System.Drawing.Size(90, 20);
            this.radLabel89.TabIndex = 37;
            this.radLabel89.TabStop = false;
            this.radLabel89.Text = "Design Priority:";
            //  
            // radTextBox_AI_FrequencySwitching
            //  
            this.radTextBox_AI_FrequencySwitching.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_FrequencySwitching.Location = new System.Drawing.Point(169, 347);
            this.radTextBox_AI_FrequencySwitching.Name = "radTextBox_AI_FrequencySwitching";
            this.radTextBox_AI_FrequencySwitching.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_FrequencySwitching.TabIndex = 35;
            this.radTextBox_AI_FrequencySwitching.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radLabel88
            //  
            this.radLabel88.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel88.Location = new System.Drawing.Point(11, 347);
            this.radLabel88.Name = "radLabel88";
            this.radLabel88.Size = new System.Drawing.Size(151, 20);
            this.radLabel88.TabIndex = 34;
            this.radLabel88.TabStop = false;
            this.radLabel88.Text = "Frequency Switching(kHz):";
            //  
            // radCheckBox_AI_SynchronousSwitchingOnly
            //  
            this.radCheckBox_AI_SynchronousSwitchingOnly.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox_AI_SynchronousSwitchingOnly.IsChecked = false;
            this.radCheckBox_AI_SynchronousSwitchingOnly.Location = new System.Drawing.Point(169, 312);
            this.radCheckBox_AI_SynchronousSwitchingOnly.Name =
                "radCheckBox_AI_SynchronousSwitchingOnly";
            this.radCheckBox_AI_SynchronousSwitchingOnly.Size = new System.Drawing.Size(17, 17);
            this.radCheckBox_AI_SynchronousSwitchingOnly.TabIndex = 33;
            this.radCheckBox_AI_SynchronousSwitchingOnly.ToggleState =
                Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radCheckBox_AI_SynchronousSwitchingOnly.ToggleStateChanged +=
                new Telerik.WinControls.UI.StateChangedEventHandler(this.EntryChanged_AI);
            //  
            // radLabel75
            //  
            this.radLabel75.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel75.Location = new System.Drawing.Point(11, 308);
            this.radLabel75.Name = "radLabel75";
            this.radLabel75.Size = new System.Drawing.Size(132, 36);
            this.radLabel75.TabIndex = 32;
            this.radLabel75.TabStop = false;
            this.radLabel75.Text = "Synchronous Switching\r\nOnly:";
            //  
            // radComboBox_AI_ApplicationType
            //  
            this.radComboBox_AI_ApplicationType.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radComboBox_AI_ApplicationType.Items.AddRange(new Telerik.WinControls.RadItem[]
            {
                this.radComboBoxItem13,
                this.radComboBoxItem14,
                this.radComboBoxItem15,
                this.radComboBoxItem16,
                this.radComboBoxItem17,
                this.radComboBoxItem18,
                this.radComboBoxItem19,
                this.radComboBoxItem8,
                this.radComboBoxItem9
            });
            this.radComboBox_AI_ApplicationType.Location = new System.Drawing.Point(169, 280);
            this.radComboBox_AI_ApplicationType.Name = "radComboBox_AI_ApplicationType";
            this.radComboBox_AI_ApplicationType.RootElement.AutoSizeMode =
                Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox_AI_ApplicationType.Size = new System.Drawing.Size(103, 23);
            this.radComboBox_AI_ApplicationType.TabIndex = 31;
            this.radComboBox_AI_ApplicationType.Text = "Simple";
            this.radComboBox_AI_ApplicationType.SelectedIndexChanged +=
                new System.EventHandler(this.EntryChanged_AI);
            //  
            // radComboBoxItem13
            //  
            this.radComboBoxItem13.CanFocus = false;
            this.radComboBoxItem13.Name = "radComboBoxItem13";
            this.radComboBoxItem13.Text = "Simple";
            //  
            // radComboBoxItem14
            //  
            this.radComboBoxItem14.CanFocus = false;
            this.radComboBoxItem14.Name = "radComboBoxItem14";
            this.radComboBoxItem14.Text = "Pre-Bias";
            //  
            // radComboBoxItem15
            //  
            this.radComboBoxItem15.CanFocus = false;
            this.radComboBoxItem15.Name = "radComboBoxItem15";
            this.radComboBoxItem15.Text = "Sequencing";
            //  
            // radComboBoxItem16
            //  
            this.radComboBoxItem16.CanFocus = false;
            this.radComboBoxItem16.Name = "radComboBoxItem16";
            this.radComboBoxItem16.Text = "Double Data Rate";
            //  
            // radComboBoxItem17
            //  
            this.radComboBoxItem17.CanFocus = false;
            this.radComboBoxItem17.Name = "radComboBoxItem17";
            this.radComboBoxItem17.Text = "Discontinous Mode";
            //  
            // radComboBoxItem18
            //  
            this.radComboBoxItem18.CanFocus = false;
            this.radComboBoxItem18.Name = "radComboBoxItem18";
            this.radComboBoxItem18.Text = "Bus Termination";
            //  
            // radComboBoxItem19
            //  
            this.radComboBoxItem19.CanFocus = false;
            this.radComboBoxItem19.Name = "radComboBoxItem19";
            this.radComboBoxItem19.Text = "Ext Reference";
            //  
            // radComboBoxItem8
            //  
            this.radComboBoxItem8.CanFocus = false;
            this.radComboBoxItem8.Name = "radComboBoxItem8";
            this.radComboBoxItem8.Text = "Adjustable Output";
            //  
            // radComboBoxItem9
            //  
            this.radComboBoxItem9.CanFocus = false;
            this.radComboBoxItem9.Name = "radComboBoxItem9";
            this.radComboBoxItem9.Text = "Track Input";
            //  
            // radComboBox_AI_OutputCapacitorType
            //  
            this.radComboBox_AI_OutputCapacitorType.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radComboBox_AI_OutputCapacitorType.Items.AddRange(new Telerik.WinControls.RadItem[]
            {
                this.radComboBoxItem7,
                this.radComboBoxItem10,
                this.radComboBoxItem11,
                this.radComboBoxItem12
            });
            this.radComboBox_AI_OutputCapacitorType.Location = new System.Drawing.Point(169, 253);
            this.radComboBox_AI_OutputCapacitorType.Name = "radComboBox_AI_OutputCapacitorType";
            this.radComboBox_AI_OutputCapacitorType.RootElement.AutoSizeMode =
                Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox_AI_OutputCapacitorType.Size = new System.Drawing.Size(103, 23);
            this.radComboBox_AI_OutputCapacitorType.TabIndex = 29;
            this.radComboBox_AI_OutputCapacitorType.Text = "Do not care";
            this.radComboBox_AI_OutputCapacitorType.SelectedIndexChanged +=
                new System.EventHandler(this.EntryChanged_AI);
            //  
            // radComboBoxItem7
            //  
            this.radComboBoxItem7.CanFocus = false;
            this.radComboBoxItem7.Name = "radComboBoxItem7";
            this.radComboBoxItem7.Text = "Do not care";
            //  
            // radComboBoxItem10
            //  
            this.radComboBoxItem10.CanFocus = false;
            this.radComboBoxItem10.Name = "radComboBoxItem10";
            this.radComboBoxItem10.Text = "Aluminum";
            //  
            // radComboBoxItem11
            //  
            this.radComboBoxItem11.CanFocus = false;
            this.radComboBoxItem11.Name = "radComboBoxItem11";
            this.radComboBoxItem11.Text = "Ceramic";
            //  
            // radComboBoxItem12
            //  
            this.radComboBoxItem12.CanFocus = false;
            this.radComboBoxItem12.Name = "radComboBoxItem12";
            this.radComboBoxItem12.Text = "Polymer Aluminum";
            //  
            // radLabel74
            //  
            this.radLabel74.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel74.Location = new System.Drawing.Point(11, 283);
            this.radLabel74.Name = "radLabel74";
            this.radLabel74.Size = new System.Drawing.Size(101, 20);
            this.radLabel74.TabIndex = 30;
            this.radLabel74.TabStop = false;
            this.radLabel74.Text = "Application Type:";
            //  
            // radLabel73
            //  
            this.radLabel73.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel73.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel73.Location = new System.Drawing.Point(11, 256);
            this.radLabel73.Name = "radLabel73";
            this.radLabel73.Size = new System.Drawing.Size(134, 20);
            this.radLabel73.TabIndex = 28;
            this.radLabel73.TabStop = false;
            this.radLabel73.Text = "Output Capacitor Type:";
            //  
            // radTextBox_AI_ViRipple
            //  
            this.radTextBox_AI_ViRipple.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_ViRipple.Location = new System.Drawing.Point(167, 210);
            this.radTextBox_AI_ViRipple.Name = "radTextBox_AI_ViRipple";
            this.radTextBox_AI_ViRipple.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_ViRipple.TabIndex = 25;
            this.radTextBox_AI_ViRipple.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radTextBox_AI_VoRipple
            //  
            this.radTextBox_AI_VoRipple.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_VoRipple.Location = new System.Drawing.Point(167, 183);
            this.radTextBox_AI_VoRipple.Name = "radTextBox_AI_VoRipple";
            this.radTextBox_AI_VoRipple.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_VoRipple.TabIndex = 22;
            this.radTextBox_AI_VoRipple.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radLabel58
            //  
            this.radLabel58.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel58.Location = new System.Drawing.Point(11, 215);
            this.radLabel58.Name = "radLabel58";
            this.radLabel58.Size = new System.Drawing.Size(142, 20);
            this.radLabel58.TabIndex = 24;
            this.radLabel58.TabStop = false;
            this.radLabel58.Text = "Vin Ripple (1 - 1000 mV): ";
            //  
            // radLabel56
            //  
            this.radLabel56.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel56.Location = new System.Drawing.Point(11, 188);
            this.radLabel56.Name = "radLabel56";
            this.radLabel56.Size = new System.Drawing.Size(139, 20);
            this.radLabel56.TabIndex = 21;
            this.radLabel56.TabStop = false;
            this.radLabel56.Text = "Vo Ripple (1 - 1000 mV): ";
            //  
            // radTextBox_AI_IoutCurrentLimit
            //  
            this.radTextBox_AI_IoutCurrentLimit.Font = new System.Drawing.Font("Calibri", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_IoutCurrentLimit.Location = new System.Drawing.Point(167, 156);
            this.radTextBox_AI_IoutCurrentLimit.Name = "radTextBox_AI_IoutCurrentLimit";
            this.radTextBox_AI_IoutCurrentLimit.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_IoutCurrentLimit.TabIndex = 19;
            this.radTextBox_AI_IoutCurrentLimit.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radLabel55
            //  
            this.radLabel55.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel55.Location = new System.Drawing.Point(11, 161);
            this.radLabel55.Name = "radLabel55";
            this.radLabel55.Size = new System.Drawing.Size(126, 20);
            this.radLabel55.TabIndex = 18;
            this.radLabel55.TabStop = false;
            this.radLabel55.Text = "Iout Current Limit (A): ";
            //  
            // radTextBox_AI_IoutMin
            //  
            this.radTextBox_AI_IoutMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_IoutMin.Location = new System.Drawing.Point(167, 129);
            this.radTextBox_AI_IoutMin.Name = "radTextBox_AI_IoutMin";
            this.radTextBox_AI_IoutMin.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_IoutMin.TabIndex = 16;
            this.radTextBox_AI_IoutMin.TextChanged += new System.EventHandler(this.EntryChanged_AI);
            //  
            // radTextBox_AI_IoutMax
            //  
            this.radTextBox_AI_IoutMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_IoutMax.Location = new System.Drawing.Point(167, 102);
            this.radTextBox_AI_IoutMax.Name = "radTextBox_AI_IoutMax";
            this.radTextBox_AI_IoutMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_IoutMax.TabIndex = 13;
            //  
            // radLabel54
            //  
            this.radLabel54.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel54.Location = new System.Drawing.Point(11, 134);
            this.radLabel54.Name = "radLabel54";
            this.radLabel54.Size = new System.Drawing.Size(76, 20);
            this.radLabel54.TabIndex = 15;
            this.radLabel54.TabStop = false;
            this.radLabel54.Text = "Iout Min (A): ";
            //  
            // radLabel41
            //  
            this.radLabel41.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel41.Location = new System.Drawing.Point(11, 107);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(78, 20);
            this.radLabel41.TabIndex = 12;
            this.radLabel41.TabStop = false;
            this.radLabel41.Text = "Iout Max (A): ";
            //  
            // radTextBox_AI_Vout
            //  
            this.radTextBox_AI_Vout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_Vout.Location = new System.Drawing.Point(167, 75);
            this.radTextBox_AI_Vout.Name = "radTextBox_AI_Vout";
            this.radTextBox_AI_Vout.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_Vout.TabIndex = 10;
            //  
            // radLabel38
            //  
            this.radLabel38.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel38.Location = new System.Drawing.Point(11, 80);
            this.radLabel38.Name = "radLabel38";
            this.radLabel38.Size = new System.Drawing.Size(55, 20);
            this.radLabel38.TabIndex = 9;
            this.radLabel38.TabStop = false;
            this.radLabel38.Text = "Vout (V):";
            //  
            // radTextBox_AI_VinMax
            //  
            this.radTextBox_AI_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_VinMax.Location = new System.Drawing.Point(167, 48);
            this.radTextBox_AI_VinMax.Name = "radTextBox_AI_VinMax";
            this.radTextBox_AI_VinMax.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_VinMax.TabIndex = 7;
            //  
            // radTextBox_AI_VinMin
            //  
            this.radTextBox_AI_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_AI_VinMin.Location = new System.Drawing.Point(167, 21);
            this.radTextBox_AI_VinMin.Name = "radTextBox_AI_VinMin";
            this.radTextBox_AI_VinMin.Size = new System.Drawing.Size(60, 23);
            this.radTextBox_AI_VinMin.TabIndex = 4;
            //  
            // radLabel37
            //  
            this.radLabel37.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel37.Location = new System.Drawing.Point(11, 53);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(74, 20);
            this.radLabel37.TabIndex = 6;
            this.radLabel37.TabStop = false;
            this.radLabel37.Text = "Vin Max (V):";
            //  
            // radLabel35
            //  
            this.radLabel35.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel35.Location = new System.Drawing.Point(11, 26);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(71, 20);
            this.radLabel35.TabIndex = 3;
            this.radLabel35.TabStop = false;
            this.radLabel35.Text = "Vin Min (V):";
            //  
            // radLabel32
            //  
            this.radLabel32.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel32.Location = new System.Drawing.Point(8, 30);
            this.radLabel32.Name = "radLabel32";
            this.radLabel32.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel32.Size = new System.Drawing.Size(144, 20);
            this.radLabel32.TabIndex = 36;
            this.radLabel32.TabStop = false;
            this.radLabel32.Text = "Enter design parameters:";
            //  
            // radButton_AI_DesignNow
            //  
            this.radButton_AI_DesignNow.Location = new System.Drawing.Point(809, 507);
            this.radButton_AI_DesignNow.Name = "radButton_AI_DesignNow";
            this.radButton_AI_DesignNow.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radButton_AI_DesignNow.Size = new System.Drawing.Size(100, 27);
            this.radButton_AI_DesignNow.TabIndex = 35;
            this.radButton_AI_DesignNow.Text = "Design Now";
            this.radButton_AI_DesignNow.ThemeName = "Telerik_NDW";
            this.radButton_AI_DesignNow.Click += new System.EventHandler(this.radButton_AI_DesignNow_Click);
            //  
            // radLabel112
            //  
            this.radLabel112.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel112.Location = new System.Drawing.Point(349, 30);
            this.radLabel112.Name = "radLabel112";
            this.radLabel112.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel112.Size = new System.Drawing.Size(215, 20);
            this.radLabel112.TabIndex = 34;
            this.radLabel112.TabStop = false;
            this.radLabel112.Text = "Select a device and click 'Design Now':";
            //  
            // radButton_AI_ClearGridFilters
            //  
            this.radButton_AI_ClearGridFilters.Location = new System.Drawing.Point(349, 59);
            this.radButton_AI_ClearGridFilters.Name = "radButton_AI_ClearGridFilters";
            this.radButton_AI_ClearGridFilters.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radButton_AI_ClearGridFilters.Size = new System.Drawing.Size(139, 27);
            this.radButton_AI_ClearGridFilters.TabIndex = 9;
            this.radButton_AI_ClearGridFilters.Text = "Clear Grid Filters";
            this.radButton_AI_ClearGridFilters.ThemeName = "Telerik_NDW";
            this.radButton_AI_ClearGridFilters.Click += new System.EventHandler(this.radButton_AI_ClearGridFilters_Click);
            //  
            // radLabel36
            //  
            this.radLabel36.Location = new System.Drawing.Point(349, 5);
            this.radLabel36.Name = "radLabel36";
            this.radLabel36.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel36.Size = new System.Drawing.Size(42, 16);
            this.radLabel36.TabIndex = 8;
            this.radLabel36.TabStop = false;
            this.radLabel36.Text = "Step 2.";
            //  
            // radButton_AI_FindDevices
            //  
            this.radButton_AI_FindDevices.Location = new System.Drawing.Point(237, 507);
            this.radButton_AI_FindDevices.Name = "radButton_AI_FindDevices";
            this.radButton_AI_FindDevices.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radButton_AI_FindDevices.Size = new System.Drawing.Size(100, 27);
            this.radButton_AI_FindDevices.TabIndex = 6;
            this.radButton_AI_FindDevices.Text = "Find Devices";
            this.radButton_AI_FindDevices.ThemeName = "Telerik_NDW";
            this.radButton_AI_FindDevices.Click += new System.EventHandler(this.radButton_AI_FindDevices_Click);
            //  
            // radLabel28
            //  
            this.radLabel28.Location = new System.Drawing.Point(8, 5);
            this.radLabel28.Name = "radLabel28";
            this.radLabel28.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radLabel28.Size = new System.Drawing.Size(42, 16);
            this.radLabel28.TabIndex = 0;
            this.radLabel28.TabStop = false;
            this.radLabel28.Text = "Step 1.";
            //  
            // radGridView_AI
            //  
            this.radGridView_AI.AutoSizeRows = true;
            this.radGridView_AI.BackColor = System.Drawing.Color.Transparent;
            this.radGridView_AI.Controls.Add(this.radLabel_AI_NoData);
            this.radGridView_AI.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView_AI.DataMember = "ControllerView";
            this.radGridView_AI.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.radGridView_AI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radGridView_AI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView_AI.Location = new System.Drawing.Point(349, 93);
            this.radGridView_AI.MasterGridViewTemplate.AllowAddNewRow = false;
            this.radGridView_AI.MasterGridViewTemplate.AllowDeleteRow = false;
            this.radGridView_AI.MasterGridViewTemplate.AllowEditRow = false;
            this.radGridView_AI.MasterGridViewTemplate.AutoGenerateColumns = false;
            this.radGridView_AI.MasterGridViewTemplate.Caption = "ControllerView";
        }
    }
}
