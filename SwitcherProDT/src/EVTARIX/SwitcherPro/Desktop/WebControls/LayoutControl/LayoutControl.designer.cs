using System.ComponentModel;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl
{
    partial class LayoutControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.layoutDescription = new System.Windows.Forms.WebBrowser();
            this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();
            this.SuspendLayout();
            // 
            // layoutDescription
            // 
            this.layoutDescription.Dock = DockStyle.Fill;
            this.layoutDescription.Location = new System.Drawing.Point(0, 47);
            this.layoutDescription.MinimumSize = new System.Drawing.Size(20, 20);
            this.layoutDescription.Name = "layoutDescription";
            this.layoutDescription.Size = new System.Drawing.Size(796, 493);
            this.layoutDescription.TabIndex = 1;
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
            this.inputBar1.Size = new System.Drawing.Size(796, 47);
            this.inputBar1.TabIndex = 2;
            // 
            // LayoutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutDescription);
            this.Controls.Add(this.inputBar1);
            this.Name = "LayoutControl";
            this.Size = new System.Drawing.Size(796, 540);
            this.ResumeLayout(false);
        }

        #endregion

        private WebControls.InputBar.InputBar inputBar1;
        public WebBrowser layoutDescription;

    }
}
