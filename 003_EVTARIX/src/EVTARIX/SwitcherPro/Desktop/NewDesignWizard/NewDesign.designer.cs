namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    partial class NewDesign
    {
        private Telerik.WinControls.UI.RadGridView radGridView_PN_ChooseDevice;
        private Telerik.WinControls.UI.RadTextBox radTextBox_PN_Vout2;
        private Telerik.WinControls.UI.RadLabel radLabel_PN_Vout2;
        private Telerik.WinControls.UI.RadTextBox radTextBox_PN_IoutMax2;
        private Telerik.WinControls.UI.RadLabel radLabel_PN_IoutMax2;
        private System.Windows.Forms.Panel panel_PN_Output2b;
        private System.Windows.Forms.TextBox radTextBox_PN_TM;
        private Telerik.WinControls.UI.RadLabel radLabel_PN_VinMax;
        private Telerik.WinControls.UI.RadLabel radLabel_PN_VinMin;
        private Telerik.WinControls.UI.RadTextBox radTextBox_PN_VinMax;
        private Telerik.WinControls.UI.RadTextBox radTextBox_PN_VinMin;
        private Telerik.WinControls.UI.RadLabel radLabel_PN_IoutMax;
        private Telerik.WinControls.UI.RadLabel radLabel_PN_Vout;
        private Telerik.WinControls.UI.RadTextBox radTextBox_PN_IoutMax;
        private Telerik.WinControls.UI.RadTextBox radTextBox_PN_Vout;
    }
}
