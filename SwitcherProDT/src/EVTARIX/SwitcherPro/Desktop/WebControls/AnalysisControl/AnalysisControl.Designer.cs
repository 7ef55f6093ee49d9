namespace EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl
{
    partial class AnalysisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
			this.RadTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.MainTab = new Telerik.WinControls.UI.TabItem();
            this.GridAnalysis = new Telerik.WinControls.UI.RadGridView();
            this.TabVout1 = new Telerik.WinControls.UI.TabItem();
            this.GridAnalysis1 = new Telerik.WinControls.UI.RadGridView();
            this.TabVout2 = new Telerik.WinControls.UI.TabItem();
            this.GridAnalysis2 = new Telerik.WinControls.UI.RadGridView();
            this.ExcelExportImageButton = new System.Windows.Forms.PictureBox();
            this.WordExportImageButton = new System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ExcelExportBtn2 = new Telerik.WinControls.UI.RadButton();
            this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();

            ((System.ComponentModel.ISupportInitialize)(this.RadTabStrip1)).BeginInit();
            this.RadTabStrip1.SuspendLayout();            
            this.MainTab.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis.MasterGridViewTemplate)).BeginInit();
            this.TabVout1.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis1.MasterGridViewTemplate)).BeginInit();
            this.TabVout2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis2.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WordExportImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).BeginInit();
            this.SuspendLayout();
            // 
            // RadTabStrip1
            // 
            this.RadTabStrip1.BackColor = System.Drawing.Color.Transparent;
            this.RadTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.MainTab,
            this.TabVout1,
            this.TabVout2});
            this.RadTabStrip1.Location = new System.Drawing.Point(3, 51);
            this.RadTabStrip1.Name = "RadTabStrip1";
            this.RadTabStrip1.ScrollOffsetStep = 5;
            this.RadTabStrip1.Size = new System.Drawing.Size(915, 418);
            this.RadTabStrip1.TabIndex = 0;
            this.RadTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.BothSides;
            this.RadTabStrip1.Text = "radTabStrip1";
            this.RadTabStrip1.ThemeName = "Telerik_NDW";
            // 
            // MainTab
            // 
            this.MainTab.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            
            this.MainTab.CanFocus = true;
            this.MainTab.Class = "TabItem";
            this.MainTab.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.MainTab.ContentPanel.CausesValidation = true;
            this.MainTab.ContentPanel.Controls.Add(this.GridAnalysis);
            this.MainTab.IsSelected = true;
            this.MainTab.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.MainTab.Name = "MainTab";
            this.MainTab.StretchHorizontally = false;
            this.MainTab.Text = "Main";
            this.MainTab.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.MainTab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // GridAnalysis
            // 
            this.GridAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAnalysis.EnableHotTracking = false;
            this.GridAnalysis.HideSelection = true;
            this.GridAnalysis.Location = new System.Drawing.Point(0, 0);
            this.GridAnalysis.MasterGridViewTemplate.AllowAddNewRow = false;
            this.GridAnalysis.MasterGridViewTemplate.AllowColumnReorder = false;
            this.GridAnalysis.MasterGridViewTemplate.AllowDeleteRow = false;
            this.GridAnalysis.MasterGridViewTemplate.AllowDragToGroup = false;
            this.GridAnalysis.MasterGridViewTemplate.AllowEditRow = false;
            this.GridAnalysis.MasterGridViewTemplate.EnableGrouping = false;
            this.GridAnalysis.MasterGridViewTemplate.EnableSorting = false;
            this.GridAnalysis.MasterGridViewTemplate.ShowFilteringRow = false;
            this.GridAnalysis.MasterGridViewTemplate.ShowRowHeaderColumn = false; 
            this.GridAnalysis.Name = "GridAnalysis";
            this.GridAnalysis.ShowGroupPanel = false;
            
            this.GridAnalysis.ShowItemToolTips = false;
            this.GridAnalysis.Size = new System.Drawing.Size(913, 390);
            this.GridAnalysis.TabIndex = 1;
            this.GridAnalysis.ThemeName = "Telerik_NDW";
            // 
            // TabVout1
            // 
            this.TabVout1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            
            this.TabVout1.CanFocus = true;
            this.TabVout1.Class = "TabItem";
            this.TabVout1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabVout1.ContentPanel.CausesValidation = true;
            this.TabVout1.ContentPanel.Controls.Add(this.GridAnalysis1);
            this.TabVout1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabVout1.Name = "TabVout1";
            this.TabVout1.StretchHorizontally = false;
            this.TabVout1.Text = "Output1";
            this.TabVout1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabVout1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // GridAnalysis1
            // 
            this.GridAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAnalysis1.EnableHotTracking = false;
            this.GridAnalysis1.HideSelection = true;
            this.GridAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.GridAnalysis1.MasterGridViewTemplate.AllowAddNewRow = false;
            this.GridAnalysis1.MasterGridViewTemplate.AllowColumnReorder = false;
            this.GridAnalysis1.MasterGridViewTemplate.AllowDeleteRow = false;
            this.GridAnalysis1.MasterGridViewTemplate.AllowDragToGroup = false;
            this.GridAnalysis1.MasterGridViewTemplate.AllowEditRow = false;
            this.GridAnalysis1.MasterGridViewTemplate.EnableGrouping = false;
            this.GridAnalysis1.MasterGridViewTemplate.EnableSorting = false;
            this.GridAnalysis1.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.GridAnalysis1.Name = "GridAnalysis1";
            this.GridAnalysis1.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.GridAnalysis1.ShowGroupPanel = false;
            
            this.GridAnalysis1.Size = new System.Drawing.Size(913, 390);
            this.GridAnalysis1.TabIndex = 1;
            this.GridAnalysis1.ThemeName = "Telerik_NDW";
            // 
            // TabVout2
            // 
            this.TabVout2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            
            this.TabVout2.CanFocus = true;
            this.TabVout2.Class = "TabItem";
            this.TabVout2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabVout2.ContentPanel.CausesValidation = true;
            this.TabVout2.ContentPanel.Controls.Add(this.GridAnalysis2);

            this.TabVout2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabVout2.Name = "TabVout2";
            this.TabVout2.StretchHorizontally = false;
            this.TabVout2.Text = "Output2";
            this.TabVout2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabVout2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // GridAnalysis2
            // 
            this.GridAnalysis2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAnalysis2.EnableHotTracking = false;
            this.GridAnalysis2.HideSelection = true;
            this.GridAnalysis2.Location = new System.Drawing.Point(0, 0);
            this.GridAnalysis2.MasterGridViewTemplate.AllowAddNewRow = false;
            this.GridAnalysis2.MasterGridViewTemplate.AllowColumnReorder = false;
            this.GridAnalysis2.MasterGridViewTemplate.AllowDeleteRow = false;
            this.GridAnalysis2.MasterGridViewTemplate.AllowDragToGroup = false;
            this.GridAnalysis2.MasterGridViewTemplate.AllowEditRow = false;
            this.GridAnalysis2.MasterGridViewTemplate.AllowNaturalSort = false;
            this.GridAnalysis2.MasterGridViewTemplate.EnableGrouping = false;
            this.GridAnalysis2.MasterGridViewTemplate.EnableSorting = false;
            this.GridAnalysis2.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.GridAnalysis2.Name = "GridAnalysis2";
            this.GridAnalysis2.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.GridAnalysis2.ShowGroupPanel = false;
            
            this.GridAnalysis2.Size = new System.Drawing.Size(913, 390);
            this.GridAnalysis2.TabIndex = 0;
            this.GridAnalysis2.ThemeName = "Telerik_NDW";
            // 
            // ExcelExportImageButton
            // 
            this.ExcelExportImageButton.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.excel;
            this.ExcelExportImageButton.Location = new System.Drawing.Point(3, 469);
            this.ExcelExportImageButton.Name = "ExcelExportImageButton";
            this.ExcelExportImageButton.Size = new System.Drawing.Size(25, 23);
            this.ExcelExportImageButton.Visible = false;
            this.ExcelExportImageButton.TabIndex = 2;
            this.ExcelExportImageButton.TabStop = false;
            this.ExcelExportImageButton.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
            // 
            // WordExportImageButton
            // 
            this.WordExportImageButton.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.word;
            this.WordExportImageButton.Location = new System.Drawing.Point(34, 468);
            this.WordExportImageButton.Name = "WordExportImageButton";
            this.WordExportImageButton.Size = new System.Drawing.Size(25, 23);
            this.WordExportImageButton.TabIndex = 4;
            this.WordExportImageButton.TabStop = false;
            this.WordExportImageButton.Visible = false;            
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.word;
            this.pictureBox1.Location = new System.Drawing.Point(862, 470);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Visible = false;
            this.pictureBox1.Size = new System.Drawing.Size(25, 23);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;           


            // 
            // ExcelExportBtn2
            // 
            this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
            this.ExcelExportBtn2.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.excel;
            this.ExcelExportBtn2.Location = new System.Drawing.Point(5, 470);
            this.ExcelExportBtn2.Name = "ExcelExportBtn2";
            this.ExcelExportBtn2.Size = new System.Drawing.Size(170, 29);
            this.ExcelExportBtn2.TabIndex = 27;
            this.ExcelExportBtn2.Text = "Download to Excel";
            ExcelExportBtn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelExportBtn2.ThemeName = "Telerik_NDW";
            this.ExcelExportBtn2.Click += new System.EventHandler(ExcelExportImageButton_Click);

            // 
            // inputBar1
            // 
            this.inputBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputBar1.BackColor = System.Drawing.Color.Transparent;
            this.inputBar1.IsReadOnly = false;
            this.inputBar1.Location = new System.Drawing.Point(0, 0);
            this.inputBar1.Margin = new System.Windows.Forms.Padding(11);
            this.inputBar1.Name = "inputBar1";
            this.inputBar1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.inputBar1.Size = new System.Drawing.Size(800, 47);
            this.inputBar1.TabIndex = 24;
            // 
            // AnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExcelExportBtn2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.WordExportImageButton);
            this.Controls.Add(this.ExcelExportImageButton);
            this.Controls.Add(this.inputBar1);
            this.Controls.Add(this.RadTabStrip1);
            this.Name = "AnalysisControl";
            this.Size = new System.Drawing.Size(920, 500);
            this.SizeChanged += new System.EventHandler(this.AnalysisControl_SizeChanged); 	        
            ((System.ComponentModel.ISupportInitialize)(this.RadTabStrip1)).EndInit();
            this.RadTabStrip1.ResumeLayout(false);            
            this.MainTab.ContentPanel.ResumeLayout(false);
            this.MainTab.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis)).EndInit();
            this.TabVout1.ContentPanel.ResumeLayout(false);
            this.TabVout1.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis1.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis1)).EndInit();
            this.TabVout2.ContentPanel.ResumeLayout(false);
            this.TabVout2.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis2.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAnalysis2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WordExportImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


		private Telerik.WinControls.UI.RadTabStrip RadTabStrip1;
		private Telerik.WinControls.UI.TabItem MainTab;
        private Telerik.WinControls.UI.TabItem TabVout1;
        private Telerik.WinControls.UI.TabItem TabVout2;
		private Telerik.WinControls.UI.RadGridView GridAnalysis;
        private Telerik.WinControls.UI.RadGridView GridAnalysis1;
        private Telerik.WinControls.UI.RadGridView GridAnalysis2;
        private System.Windows.Forms.PictureBox ExcelExportImageButton;
        private System.Windows.Forms.PictureBox WordExportImageButton;        
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar inputBar1;
		private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadButton ExcelExportBtn2;

        #endregion

      
       
    }
}
