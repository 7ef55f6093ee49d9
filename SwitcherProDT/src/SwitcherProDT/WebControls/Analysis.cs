/*
 * Shows the analysis table of one design in three read-only grids, split by the Channel column
 * into a Main view and up to two output views. A caller sets SelectedDesignID and then calls
 * ReDraw, which loads the data through loadAnalysis when the ID is above zero and then lays out
 * the grids. loadAnalysis filters a separate copy of the table for each grid and formats each grid
 * through setupGrid. The same grid controls move between the tab pages and panel1 on each ReDraw,
 * so the layout in use depends on the print-mode flag passed last.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SwitcherProDT.WebControls
{
    public class Analysis : UserControl
    {
        /// <summary>
        /// Designer reference
        /// </summary>
        private int _selectedDesignID;
        /// <summary>
        /// Column index of Channel in the bound grids, which setupGrid hides.
        /// </summary>
        private const int _columnChannel = 1;
        private System.ComponentModel.IContainer components;
        private RadTabStrip radTabStrip1;
        private TabItem tabMain;
        private RadGridView gridAnalysis;
        private TabItem tabVout1;
        private RadGridView gridAnalysis1;
        private TabItem tabVout2;
        private RadGridView gridAnalysis2;
        private PictureBox btnWordExport;
        private PictureBox btnExcelExport;
        private Panel panel1;
        private Label lblVout2;
        private Label lblVout1;
        private Label lblMain;

        /// <summary>
        /// Design Reference
        /// </summary>
        public int SelectedDesignID
        {
            get { return _selectedDesignID; }
            // The setter only stores the ID; the grids change on the next ReDraw call.
            set { _selectedDesignID = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Analysis()
        {
            SwitcherPro.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        #region Page Events
        private void Analysis_Load(object sender, EventArgs e)
        {
            // Nothing is shown until ReDraw picks either the tab strip or the stacked panel.
            radTabStrip1.Visible = false;
            panel1.Visible = false;
        }

        private void btnExcelExport_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Resets the screen
        /// </summary>
        public void ReDraw(bool IsPrintMode)
        {
            // With no design ID above zero, the grids keep whatever they showed before.
            if (_selectedDesignID > 0)
            {
                loadAnalysis();
            }

            if (IsPrintMode)
            {
                // Adding a control to panel1 removes it from its tab content panel, since a
                // control has only one parent.
                panel1.Controls.Clear();
                panel1.Controls.Add(lblMain);
                panel1.Controls.Add(gridAnalysis);
                panel1.Controls.Add(lblVout1);
                panel1.Controls.Add(gridAnalysis1);
                // tabVout2.Visibility is set by loadAnalysis, so it reflects the current design
                // only when the load above ran.
                if (tabVout2.Visibility == Telerik.WinControls.ElementVisibility.Visible)
                {
                    panel1.Controls.Add(lblVout2);
                    panel1.Controls.Add(gridAnalysis2);
                }

                int top = 0;
                // Panel order follows the Add calls above, so with the designer sizes lblMain
                // lands at 0, gridAnalysis at 22, lblVout1 at 22+302=324 and gridAnalysis1 at
                // 324+22=346, while each control keeps its own Left.
                foreach (Control control in panel1.Controls)
                {
                    control.Location = new System.Drawing.Point(control.Left, top);
                    top += control.Height;
                }

                panel1.Visible = true;
                radTabStrip1.Visible = false;
            }
            else
            {
                // Print mode may have moved and stacked the grids in panel1; they go back to the
                // top of their tab pages.
                tabMain.ContentPanel.Controls.Add(gridAnalysis);
                tabVout1.ContentPanel.Controls.Add(gridAnalysis1);
                // gridAnalysis2 goes back to its tab even when it is hidden; its Visible flag
                // comes from loadAnalysis.
                tabVout2.ContentPanel.Controls.Add(gridAnalysis2);
                gridAnalysis.Location = gridAnalysis1.Location = gridAnalysis2.Location = System.Drawing.Point.Empty;
                panel1.Visible = false;
                radTabStrip1.Visible = true;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Loads the analysis data of the selected design into the grids
        /// </summary>
        private void loadAnalysis()
        {
            #region Get Analysis Data
            DataTable dtAnalysis;
            SwitcherPro.BusinessLayer.Design.DesignEngine designEngine = new SwitcherPro.BusinessLayer.Design.DesignEngine();
            // dtAnalysis comes back through the out parameter, and the code below expects a
            // non-null table with at least one column.
            designEngine.GetAnalysisInformation(_selectedDesignID, out dtAnalysis);

            // The rename happens before the copies below, so the padded name becomes the first
            // column header in all three grids.
            dtAnalysis.Columns[0].ColumnName = "    Parameter Name       ";
            #endregion

            #region Main
            // Each grid gets its own copy because a table has a single DefaultView, so filtering
            // one shared view would change every grid bound to it.
            DataTable dtAnalysis0 = dtAnalysis.Copy();
            DataView dvAnalysis = dtAnalysis0.DefaultView;
            // The view keeps only rows whose Channel value is 100; setting a DataView filter that
            // names a column the table lacks raises an error.
            dvAnalysis.RowFilter = "Channel = 100";
            gridAnalysis.DataSource = dvAnalysis;
            setupGrid(gridAnalysis, dvAnalysis);
            #endregion Main

            #region Vout 1

            DataTable dtAnalysis1 = dtAnalysis.Copy();
            DataView dvAnalysis1 = dtAnalysis1.DefaultView;
            // This uses the same filter pattern: Output1 shows Channel 0 rows and Output2 below
            // shows Channel 1 rows.
            dvAnalysis1.RowFilter = "Channel = 0";
            gridAnalysis1.DataSource = dvAnalysis1;
            setupGrid(gridAnalysis1, dvAnalysis1);

            #endregion

            #region Vout 2

            DataTable dtAnalysis2 = dtAnalysis.Copy();
            DataView dvAnalysis2 = dtAnalysis2.DefaultView;
            dvAnalysis2.RowFilter = "Channel = 1";
            gridAnalysis2.DataSource = dvAnalysis2;

            // With no channel 1 rows, setupGrid is skipped and the Output2 tab and grid are
            // hidden.
            if (dvAnalysis2.Count > 0)
            {
                setupGrid(gridAnalysis2, dvAnalysis2);
                tabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                gridAnalysis2.Visible = true;
            }
            else
            {
                tabVout2.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                gridAnalysis2.Visible = false;
            }

            // The Main tab is selected after each load, even though the designer marks tabVout2 as
            // selected.
            radTabStrip1.SelectedTab = tabMain;
            #endregion
        }

        #region Grid Related Methods
        /// <summary>
        /// This method homogenizes all the columns and rows in the given grid
        /// </summary>
        private void setupGrid(RadGridView radGrid, DataView dvAnalysis)
        {
            // We do not allow add row from this grid.
            radGrid.MasterGridViewTemplate.AllowAddNewRow = false;

            // The columns exist here because DataSource was bound before the call, and the count
            // is read once for the loop.
            int intColumnCount = radGrid.Columns.Count;
            for (int intColumnCounter = 0; intColumnCounter < intColumnCount; intColumnCounter++)
            {
                // BestFit sizes each column to its content, and turning off resizing then keeps
                // that width fixed.
                radGrid.Columns[intColumnCounter].BestFit();
                radGrid.Columns[intColumnCounter].AllowResize = false;
            }

            // The grid must have at least two columns, with the channel at index 1; the last
            // column is hidden as well.
            radGrid.Columns[_columnChannel].IsVisible = false;

            // With exactly two columns this is the same Channel column, so only the first column
            // stays visible.
            radGrid.Columns[intColumnCount - 1].IsVisible = false;

            // Clearing the current row leaves no row shown as selected.
            radGrid.CurrentRow = null;
        }
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so base.Dispose frees the child
            // controls through the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tab pages that each hold one grid at (0,0), plus the export pictures and
        /// panel1 with the three headings. panel1 fills the space below the tab strip, which is
        /// docked to the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabMain = new Telerik.WinControls.UI.TabItem();
            this.gridAnalysis = new Telerik.WinControls.UI.RadGridView();
            this.tabVout1 = new Telerik.WinControls.UI.TabItem();
            this.gridAnalysis1 = new Telerik.WinControls.UI.RadGridView();
            this.tabVout2 = new Telerik.WinControls.UI.TabItem();
            this.gridAnalysis2 = new Telerik.WinControls.UI.RadGridView();
            this.btnWordExport = new System.Windows.Forms.PictureBox();
            this.btnExcelExport = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMain = new System.Windows.Forms.Label();
            this.lblVout1 = new System.Windows.Forms.Label();
            this.lblVout2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabMain.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis.MasterGridViewTemplate)).BeginInit();
            this.tabVout1.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis1.MasterGridViewTemplate)).BeginInit();
            this.tabVout2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis2.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWordExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExcelExport)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.radTabStrip1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabMain,
            this.tabVout1,
            this.tabVout2});
            this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(968, 365);
            this.radTabStrip1.TabIndex = 0;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.radTabStrip1.Text = "radTabStrip1";
            // 
            // tabMain
            // 
            this.tabMain.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabMain.CanFocus = true;
            this.tabMain.Class = "TabItem";
            // 
            // 
            // 
            this.tabMain.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabMain.ContentPanel.CausesValidation = true;
            this.tabMain.ContentPanel.Controls.Add(this.gridAnalysis);
            this.tabMain.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.StretchHorizontally = false;
            this.tabMain.Text = "Main";
            // 
            // gridAnalysis
            // 
            this.gridAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.gridAnalysis.EnableHotTracking = false;
            this.gridAnalysis.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridAnalysis.HideSelection = true;
            this.gridAnalysis.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridAnalysis.MasterGridViewTemplate.EnableGrouping = false;
            this.gridAnalysis.MasterGridViewTemplate.EnableSorting = false;
            this.gridAnalysis.Name = "gridAnalysis";
            this.gridAnalysis.ReadOnly = true;
            this.gridAnalysis.Size = new System.Drawing.Size(966, 302);
            this.gridAnalysis.TabIndex = 0;
            this.gridAnalysis.ThemeName = "Vista";
            // 
            // tabVout1
            // 
            this.tabVout1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabVout1.CanFocus = true;
            this.tabVout1.Class = "TabItem";
            // 
            // 
            // 
            this.tabVout1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabVout1.ContentPanel.CausesValidation = true;
            this.tabVout1.ContentPanel.Controls.Add(this.gridAnalysis1);
            this.tabVout1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabVout1.Name = "tabVout1";
            this.tabVout1.StretchHorizontally = false;
            this.tabVout1.Text = "Output1";
            // 
            // gridAnalysis1
            // 
            this.gridAnalysis1.BackColor = System.Drawing.Color.Transparent;
            this.gridAnalysis1.EnableHotTracking = false;
            this.gridAnalysis1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridAnalysis1.HideSelection = true;
            this.gridAnalysis1.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridAnalysis1.MasterGridViewTemplate.EnableGrouping = false;
            this.gridAnalysis1.MasterGridViewTemplate.EnableSorting = false;
            this.gridAnalysis1.Name = "gridAnalysis1";
            this.gridAnalysis1.ReadOnly = true;
            this.gridAnalysis1.Size = new System.Drawing.Size(966, 313);
            this.gridAnalysis1.TabIndex = 1;
            this.gridAnalysis1.ThemeName = "Vista";
            // 
            // tabVout2
            // 
            this.tabVout2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabVout2.CanFocus = true;
            this.tabVout2.Class = "TabItem";
            // 
            // 
            // 
            this.tabVout2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabVout2.ContentPanel.CausesValidation = true;
            this.tabVout2.ContentPanel.Controls.Add(this.gridAnalysis2);
            this.tabVout2.IsSelected = true;
            this.tabVout2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabVout2.Name = "tabVout2";
            this.tabVout2.StretchHorizontally = false;
            this.tabVout2.Text = "Output2";
            // 
            // gridAnalysis2
            // 
            this.gridAnalysis2.BackColor = System.Drawing.Color.Transparent;
            this.gridAnalysis2.EnableHotTracking = false;
            this.gridAnalysis2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridAnalysis2.HideSelection = true;
            this.gridAnalysis2.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridAnalysis2.MasterGridViewTemplate.EnableGrouping = false;
            this.gridAnalysis2.MasterGridViewTemplate.EnableSorting = false;
            this.gridAnalysis2.Name = "gridAnalysis2";
            this.gridAnalysis2.ReadOnly = true;
            this.gridAnalysis2.Size = new System.Drawing.Size(966, 313);
            this.gridAnalysis2.TabIndex = 2;
            this.gridAnalysis2.ThemeName = "Vista";
            // 
            // btnWordExport
            // 
            this.btnWordExport.Image = global::SwitcherProDT.Properties.Resources.word;
            this.btnWordExport.Location = new System.Drawing.Point(943, 505);
            this.btnWordExport.Name = "btnWordExport";
            this.btnWordExport.Size = new System.Drawing.Size(22, 22);
            this.btnWordExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnWordExport.TabIndex = 1;
            this.btnWordExport.TabStop = false;
            // 
            // btnExcelExport
            // 
            this.btnExcelExport.Image = global::SwitcherProDT.Properties.Resources.excel;
            this.btnExcelExport.Location = new System.Drawing.Point(904, 505);
            this.btnExcelExport.Name = "btnExcelExport";
            this.btnExcelExport.Size = new System.Drawing.Size(22, 22);
            this.btnExcelExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnExcelExport.TabIndex = 2;
            this.btnExcelExport.TabStop = false;
            this.btnExcelExport.Click += new System.EventHandler(this.btnExcelExport_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblVout2);
            this.panel1.Controls.Add(this.lblVout1);
            this.panel1.Controls.Add(this.lblMain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 365);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(968, 265);
            this.panel1.TabIndex = 3;
            // 
            // lblMain
            // 
            this.lblMain.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMain.Location = new System.Drawing.Point(3, 3);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(915, 22);
            this.lblMain.TabIndex = 0;
            this.lblMain.Text = "Analysis - Main";
            // 
            // lblVout1
            // 
            this.lblVout1.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVout1.Location = new System.Drawing.Point(3, 35);
            this.lblVout1.Name = "lblVout1";
            this.lblVout1.Size = new System.Drawing.Size(915, 22);
            this.lblVout1.TabIndex = 1;
            this.lblVout1.Text = "Analysis - Output1";
            // 
            // lblVout2
            // 
            this.lblVout2.AutoSize = true;
            this.lblVout2.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVout2.Location = new System.Drawing.Point(172, 72);
            this.lblVout2.Name = "lblVout2";
            this.lblVout2.Size = new System.Drawing.Size(148, 22);
            this.lblVout2.TabIndex = 2;
            this.lblVout2.Text = "Analysis - Output2";
            // 
            // Analysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnExcelExport);
            this.Controls.Add(this.btnWordExport);
            this.Controls.Add(this.radTabStrip1);
            this.Name = "Analysis";
            this.Size = new System.Drawing.Size(968, 630);
            this.Load += new System.EventHandler(this.Analysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabMain.ContentPanel.ResumeLayout(false);
            this.tabMain.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis)).EndInit();
            this.tabVout1.ContentPanel.ResumeLayout(false);
            this.tabVout1.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis1.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis1)).EndInit();
            this.tabVout2.ContentPanel.ResumeLayout(false);
            this.tabVout2.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis2.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalysis2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWordExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExcelExport)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
