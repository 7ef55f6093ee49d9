namespace SwitcherProDT
{
    partial class DesignListLeft
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.UI.RadTreeView tvDesignManager;

        private bool _isDirty = false;
        public bool IsDirty
        {
            get 
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }


        private Telerik.WinControls.UI.RadDropDownMenu ddmDesignContextMenu;
        private Telerik.WinControls.UI.RadDropDownMenu ddmFolderContextMenu;
        private Telerik.WinControls.UI.RadDropDownMenu ddmMyDesignsContextMenu;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            MyDesignsContextMenu.Dispose();
            DesignContextMenu.Dispose();
            FolderContextMenu.Dispose();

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
            this.components = new System.ComponentModel.Container();
            this.tvDesignManager = new Telerik.WinControls.UI.RadTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.tvDesignManager)).BeginInit();
            this.SuspendLayout();
            // 
            // tvDesignManager
            // 
            this.tvDesignManager.AccessibleName = "RadTreeView";
            this.tvDesignManager.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.tvDesignManager.AllowDragDrop = true;
            this.tvDesignManager.AllowEdit = true;
            this.tvDesignManager.BackColor = System.Drawing.Color.Transparent;
            this.tvDesignManager.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvDesignManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDesignManager.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tvDesignManager.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tvDesignManager.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tvDesignManager.LabelEdit = true;
            this.tvDesignManager.LoadOnDemand = true;
            this.tvDesignManager.Location = new System.Drawing.Point(0, 0);
            this.tvDesignManager.Margin = new System.Windows.Forms.Padding(5);
            this.tvDesignManager.Name = "tvDesignManager";
            this.tvDesignManager.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tvDesignManager.ShowLines = true;
            this.tvDesignManager.ShowRootLines = false;
            this.tvDesignManager.Size = new System.Drawing.Size(250, 250);
            this.tvDesignManager.TabIndex = 0;
            this.tvDesignManager.Text = "radTreeView1";
            this.tvDesignManager.DragEnded += new Telerik.WinControls.UI.RadTreeView.DragEndedHandler(this.tvDesignManager_DragEnded);
            this.tvDesignManager.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvDesignManager_KeyDown);
            this.tvDesignManager.DragStarting += new Telerik.WinControls.UI.RadTreeView.DragStartingHandler(this.tvDesignManager_DragStarting);
            this.tvDesignManager.AfterExpand += new Telerik.WinControls.UI.RadTreeView.AfterExpandHandler(this.tvDesignManager_NodeExpand);
            this.tvDesignManager.Edited += new System.EventHandler(this.tvDesignManager_Edited);
            this.tvDesignManager.Editing += new System.ComponentModel.CancelEventHandler(this.tvDesignManager_Editing);
            // 
            // DesignListLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.tvDesignManager);
            this.Name = "DesignListLeft";
            this.Size = new System.Drawing.Size(250, 250);
            this.VisibleChanged += new System.EventHandler(this.DesignListLeft_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tvDesignManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
