using System.ComponentModel;
using System.Windows.Forms;
namespace EVTARIX.SwitcherPro.Desktop.WebControls.DesignOptions {
    partial class DesignOptionForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private SimpleInputControl simpleInputControl1;
        Telerik.WinControls.RadThemeManager radThemeManager1;
        Telerik.WinControls.UI.RadButton btnApply;
    
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions.DesignOptionModel designOptionModel1 = new EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions.DesignOptionModel();
            Telerik.WinControls.ThemeSource themeSource1 = new Telerik.WinControls.ThemeSource();
            this.simpleInputControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.DesignOptions.SimpleInputControl();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleInputControl1
            // 
            this.simpleInputControl1.BackColor = System.Drawing.Color.Transparent;
            this.simpleInputControl1.ChkBoxAutoComponentPickActive = false;
            this.simpleInputControl1.Controller_IoutMax = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.simpleInputControl1.Controller_IoutMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.simpleInputControl1.Controller_VinMax = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.simpleInputControl1.Controller_VinMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.simpleInputControl1.Controller_VoutMax = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.simpleInputControl1.Controller_VoutMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.simpleInputControl1.CurrentDesignID = "0";
            this.simpleInputControl1.Location = new System.Drawing.Point(3, 23);
            this.simpleInputControl1.MultiVoutPanelVisibility = true;
            designOptionModel1.DesignChangeStatus = EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions.DesignChangeStatus.NothingChanged;
            designOptionModel1.DesignName = null;
            designOptionModel1.IsAutoComponentPickActive = false;
            designOptionModel1.IsUserInputValid = false;
            designOptionModel1.NumberOfOutputs = 0;
            designOptionModel1.UserInputIout2Max = 0D;
            designOptionModel1.UserInputIoutMax = 0D;
            designOptionModel1.UserInputVinMax = 0D;
            designOptionModel1.UserInputVinMin = 0D;
            designOptionModel1.UserInputVout2Max = 0D;
            designOptionModel1.UserInputVoutMax = 0D;
            this.simpleInputControl1.MyDesignOptionModel = designOptionModel1;
            this.simpleInputControl1.Name = "simpleInputControl1";
            this.simpleInputControl1.NumberOfOutputs = 1;
            this.simpleInputControl1.Size = new System.Drawing.Size(506, 358);
            this.simpleInputControl1.TabIndex = 2;
            this.simpleInputControl1.TextBoxDesignName = "";
            this.simpleInputControl1.TextBoxInputRangeVinMax = "0";
            this.simpleInputControl1.TextBoxInputRangeVinMin = "0";
            this.simpleInputControl1.TextBoxOutput2RangeIout = "0";
            this.simpleInputControl1.TextBoxOutput2RangeVout = "0";
            this.simpleInputControl1.TextBoxOutputRangeIout = "0";
            this.simpleInputControl1.TextBoxOutputRangeVout = "0";
            // 
            // themeSource1
            // 
            themeSource1.ThemeLocation = @"~\ThemeControls\TelerikTheme_NewDesignWizard.xml";
            this.radThemeManager1.LoadedThemes.AddRange(new Telerik.WinControls.ThemeSource[] {
            themeSource1});
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(226, 395);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(120, 26);
            this.btnApply.TabIndex = 32;
            this.btnApply.Text = "Apply Changes";
            this.btnApply.ThemeName = "Telerik_NDW";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // DesignOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(514, 433);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.simpleInputControl1);
            this.Name = "DesignOptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DesignOptionForm";
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
