namespace EVTARIX.SwitcherPro.Desktop.WebControls.Stress
{
    partial class StressControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadGridView GridStress;
        private System.Windows.Forms.PictureBox WordExportImageButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private WebControls.InputBar.InputBar inputBar1;
        private System.Windows.Forms.PictureBox InfoBox;
        private Telerik.WinControls.UI.RadButton ExcelExportBtn2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StressControl));
            this.GridStress = new Telerik.WinControls.UI.RadGridView();
            this.WordExportImageButton = new System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.InfoBox = new System.Windows.Forms.PictureBox();
            this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();
            this.ExcelExportBtn2 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridStress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStress.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WordExportImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).BeginInit();
            this.SuspendLayout();
            // 
            // GridStress
            // 
            this.GridStress.AutoScroll = true;
            this.GridStress.BackColor = System.Drawing.Color.Transparent;
            this.GridStress.HideSelection = true;
            this.GridStress.Location = new System.Drawing.Point(5, 50);
            // 
            // GridStress.MasterGridViewTemplate
            // 
            this.GridStress.MasterGridViewTemplate.AllowAddNewRow = false;
            this.GridStress.MasterGridViewTemplate.AllowColumnReorder = false;
            this.GridStress.MasterGridViewTemplate.AllowDeleteRow = false;
            this.GridStress.MasterGridViewTemplate.AllowDragToGroup = false;
            this.GridStress.MasterGridViewTemplate.AllowEditRow = false;
            this.GridStress.MasterGridViewTemplate.EnableGrouping = false;
            this.GridStress.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.GridStress.Name = "GridStress";
            this.GridStress.ReadOnly = true;
            this.GridStress.ShowGroupPanel = false;
            this.GridStress.Size = new System.Drawing.Size(790, 279);
            this.GridStress.TabIndex = 0;
            this.GridStress.ThemeName = "Telerik_NDW";
            this.GridStress.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridStress_CellFormatting);
            // 
            // WordExportImageButton
            // 
            this.WordExportImageButton.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.word;
            this.WordExportImageButton.Location = new System.Drawing.Point(733, 332);
            this.WordExportImageButton.Name = "WordExportImageButton";
            this.WordExportImageButton.Size = new System.Drawing.Size(25, 28);
            this.WordExportImageButton.TabIndex = 3;
            this.WordExportImageButton.TabStop = false;
            this.WordExportImageButton.Visible = false;
            this.WordExportImageButton.Click += new System.EventHandler(this.WordExportImageButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(0, 372);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(810, 179);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // InfoBox
            // 
            this.InfoBox.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.swpro_wizard_icon_help;
            this.InfoBox.Location = new System.Drawing.Point(759, 11);
            this.InfoBox.Name = "InfoBox";
            this.InfoBox.Size = new System.Drawing.Size(26, 28);
            this.InfoBox.TabIndex = 39;
            this.InfoBox.TabStop = false;
            this.InfoBox.MouseLeave += new System.EventHandler(this.InfoBox_MouseLeave);
            this.InfoBox.Click += new System.EventHandler(this.InfoBox_Click);
            this.InfoBox.MouseEnter += new System.EventHandler(this.InfoBox_MouseEnter);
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
            this.inputBar1.Size = new System.Drawing.Size(800, 47);
            this.inputBar1.TabIndex = 4;
            // 
            // ExcelExportBtn2
            // 
            this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
            this.ExcelExportBtn2.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.excel;
            this.ExcelExportBtn2.Location = new System.Drawing.Point(5, 332);
            this.ExcelExportBtn2.Name = "ExcelExportBtn2";
            this.ExcelExportBtn2.Size = new System.Drawing.Size(170, 29);
            this.ExcelExportBtn2.TabIndex = 40;
            this.ExcelExportBtn2.Text = "Download to Excel";
            this.ExcelExportBtn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelExportBtn2.ThemeName = "Telerik_NDW";
            this.ExcelExportBtn2.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
            // 
            // StressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ExcelExportBtn2);
            this.Controls.Add(this.InfoBox);
            this.Controls.Add(this.inputBar1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.WordExportImageButton);
            this.Controls.Add(this.GridStress);
            this.Name = "StressControl";
            this.Size = new System.Drawing.Size(800, 368);
            this.SizeChanged += new System.EventHandler(this.StressControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.GridStress.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WordExportImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
