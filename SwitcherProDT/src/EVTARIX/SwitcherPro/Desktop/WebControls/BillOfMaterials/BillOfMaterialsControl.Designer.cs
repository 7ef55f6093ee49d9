namespace EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials
{
    partial class BillOfMaterialsControl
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
            this.RadGrid1 = new Telerik.WinControls.UI.RadGridView();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();
            this.ExcelExportBtn2 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.RadGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGrid1.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).BeginInit();
            this.SuspendLayout();
            // 
            // RadGrid1
            // 
            this.RadGrid1.BackColor = System.Drawing.Color.Transparent;
            this.RadGrid1.EnableHotTracking = false;
            this.RadGrid1.HideSelection = true;
            this.RadGrid1.Location = new System.Drawing.Point(7, 50);
            // 
            // 
            // 
            this.RadGrid1.MasterGridViewTemplate.AllowAddNewRow = false;
            this.RadGrid1.MasterGridViewTemplate.AllowColumnReorder = false;
            this.RadGrid1.MasterGridViewTemplate.AllowDeleteRow = false;
            this.RadGrid1.MasterGridViewTemplate.AllowDragToGroup = false;
            this.RadGrid1.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.RadGrid1.MasterGridViewTemplate.EnableGrouping = false;
            this.RadGrid1.MasterGridViewTemplate.EnableSorting = false;
            this.RadGrid1.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.RadGrid1.Name = "RadGrid1";
            this.RadGrid1.ReadOnly = true;
            this.RadGrid1.ShowGroupPanel = false;
            this.RadGrid1.Size = new System.Drawing.Size(792, 451);
            this.RadGrid1.TabIndex = 0;
            this.RadGrid1.ThemeName = "Telerik_NDW";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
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
            this.inputBar1.Size = new System.Drawing.Size(805, 47);
            this.inputBar1.TabIndex = 2;
            // 
            // ExcelExportBtn2
            // 
            this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
            this.ExcelExportBtn2.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.excel;
            this.ExcelExportBtn2.Location = new System.Drawing.Point(7, 502);
            this.ExcelExportBtn2.Name = "ExcelExportBtn2";
            this.ExcelExportBtn2.Size = new System.Drawing.Size(170, 29);
            this.ExcelExportBtn2.TabIndex = 28;
            this.ExcelExportBtn2.Text = "Download to Excel";
            this.ExcelExportBtn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelExportBtn2.ThemeName = "Telerik_NDW";
            this.ExcelExportBtn2.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
            // 
            // BillOfMaterialsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.ExcelExportBtn2);
            this.Controls.Add(this.inputBar1);
            this.Controls.Add(this.RadGrid1);
            this.Name = "BillOfMaterialsControl";
            this.Size = new System.Drawing.Size(805, 534);
            this.Load += new System.EventHandler(this.BillOfMaterialsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RadGrid1.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar inputBar1;
        private Telerik.WinControls.UI.RadGridView RadGrid1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private Telerik.WinControls.UI.RadButton ExcelExportBtn2;
    }
}
