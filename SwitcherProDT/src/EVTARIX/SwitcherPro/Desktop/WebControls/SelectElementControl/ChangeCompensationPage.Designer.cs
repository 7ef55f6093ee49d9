namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    partial class ChangeCompensationPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeCompensationPage));
            this.SuspendLayout();
            // 
            // ChangeCompensationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.ClientSize = new System.Drawing.Size(811, 711);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChangeCompensationPage";
            this.Text = "Change Compensation";
            this.Load += new System.EventHandler(this.ChangeCompensationPage_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
