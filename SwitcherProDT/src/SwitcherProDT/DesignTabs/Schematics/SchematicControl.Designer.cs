namespace SwitcherProDT.DesignTabs.Schematics
{
    partial class SchematicControl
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

        private void InitializeComponent()
        {
            Telerik.WinControls.ThemeSource themeSource1 = new Telerik.WinControls.ThemeSource();
            this.picSchematic = new System.Windows.Forms.PictureBox();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.label1 = new System.Windows.Forms.Label();
            this.designMessagesControl1 = new SwitcherProDT.WebControls.Messages.DesignMessagesControl();
            this.inputBar1 = new SwitcherProDT.WebControls.InputBar.InputBar();
            this.picPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picSchematic)).BeginInit();
            this.picPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // picSchematic
            // 
            this.picSchematic.Location = new System.Drawing.Point(3, 18);
            this.picSchematic.Name = "picSchematic";
            this.picSchematic.Size = new System.Drawing.Size(755, 271);
            this.picSchematic.TabIndex = 0;
            this.picSchematic.TabStop = false;
            // 
            // radThemeManager1
            // 
            themeSource1.ThemeLocation = "~\\ThemeControls\\TelerikTheme_NewDesignWizard.xml";
            this.radThemeManager1.LoadedThemes.AddRange(new Telerik.WinControls.ThemeSource[] {
            themeSource1});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 47);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(576, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "      Note : Parts with bold red labels can be completely modified, parts with plain black labels allow only name changes. ";
            // 
            // designMessagesControl1
            // 
            this.designMessagesControl1.BackColor = System.Drawing.Color.Transparent;
            this.designMessagesControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.designMessagesControl1.Location = new System.Drawing.Point(0, 355);
            this.designMessagesControl1.Name = "designMessagesControl1";
            this.designMessagesControl1.Size = new System.Drawing.Size(796, 216);
            this.designMessagesControl1.TabIndex = 25;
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
            this.inputBar1.TabIndex = 24;
            // 
            // picPanel
            // 
            this.picPanel.AutoScroll = true;
            this.picPanel.Controls.Add(this.picSchematic);
            this.picPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPanel.Location = new System.Drawing.Point(0, 60);
            this.picPanel.Name = "picPanel";
            this.picPanel.Size = new System.Drawing.Size(796, 295);
            this.picPanel.TabIndex = 27;
            // 
            // SchematicControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Controls.Add(this.picPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.inputBar1);
            this.Controls.Add(this.designMessagesControl1);
            this.Name = "SchematicControl";
            this.Size = new System.Drawing.Size(796, 571);
            this.Load += new System.EventHandler(this.SchematicControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picSchematic)).EndInit();
            this.picPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picSchematic;
        private SwitcherProDT.WebControls.InputBar.InputBar inputBar1;
        private SwitcherProDT.WebControls.Messages.DesignMessagesControl designMessagesControl1;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel picPanel;
    }
}
