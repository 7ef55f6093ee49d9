namespace EVTARIX.SwitcherPro.Desktop
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Library Tree view in Left view
    /// </summary>
    public partial class LibraryManagerLeftView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new Container();
            this.treeViewLibManager = new RadTreeView();

            ((ISupportInitialize)(this.treeViewLibManager)).BeginInit();
            this.SuspendLayout();

            //
            // treeViewLibManager
            //
            ((RadTreeView)(this.treeViewLibManager)).AccessibleName = "RadTreeView";
            ((RadTreeView)(this.treeViewLibManager)).AccessibleRole = AccessibleRole.List;
            ((RadTreeView)(this.treeViewLibManager)).BackColor = Color.Transparent;
            ((RadTreeView)(this.treeViewLibManager)).Cursor = Cursors.Default;
            ((RadTreeView)(this.treeViewLibManager)).Dock = DockStyle.Fill;
            ((RadTreeView)(this.treeViewLibManager)).Font = new Font("Tahoma", 8.6f);
            ((RadTreeView)(this.treeViewLibManager)).ForeColor = SystemColors.ControlText;
            ((RadTreeView)(this.treeViewLibManager)).Location = new Point(0, 0);
            ((RadTreeView)(this.treeViewLibManager)).Name = "treeViewLibManager";
            ((RadTreeView)(this.treeViewLibManager)).RightToLeft = RightToLeft.No;
            ((RadTreeView)(this.treeViewLibManager)).Size = new Size(256, 256);
            ((RadTreeView)(this.treeViewLibManager)).TabIndex = 0;
            ((RadTreeView)(this.treeViewLibManager)).Text = "radTreeView1";
            //
            // LibraryManagerLeftView
            //
            this.AutoScaleDimensions = new SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.treeViewLibManager);
            this.Name = "LibraryManagerLeftView";
            this.Size = new Size(256, 256);
            ((ISupportInitialize)(this.treeViewLibManager)).EndInit();
            this.ResumeLayout(false);

           
        }

        #endregion
    }
}
