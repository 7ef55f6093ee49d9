/*
 * Shows the analysis results of the design selected in the user profile as three read-only grids
 * on the Main, Output1 and Output2 tabs, split by Channel values 100, 0 and 1. Rows come from a
 * per-design entry in the HTTP runtime cache, or from the design engine on a miss, and are held in
 * analysisTable. loadAnalysisTable refills and rebinds all three grids on each call from
 * InitControl, GetAnalysisData, Update and the export handler. The number of design-input rows
 * decides whether Output2 is shown, and SetActiveTab with the read-only flag decides which tabs
 * remain visible.
 */
namespace SwitcherProDT.WebControls.AnalysisControl
{
    using SwitcherPro.BusinessLayer.Design;
    using SwitcherPro.DataAccess;
    using SwitcherPro.Global;
    using SwitcherPro2008.DataSets;
    using SwitcherPro2008.DataSets.DesignInputDataSetTableAdapters;
    using SwitcherProDT.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Web;
    using System.Web.Caching;
    using System.Windows.Forms;
    using Telerik.Data;
    using Telerik.WinControls.UI;

    /// <summary>
    /// A Windows Forms user control that places the input bar above a tab strip of three analysis
    /// grids, with export buttons below the strip.
    /// </summary>
    public class AnalysisControl : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Backing field for IsReadOnly. It is false until the property is set, so the constructor
        /// passes false to the input bar.
        /// </summary>
        private bool _IsReadOnly;
        private TabItem MainTab;
        private TabItem TabVout1;
        private TabItem TabVout2;
        private PictureBox ExcelExportImageButton;
        private SaveFileDialog saveFileDialog1;
        private RadTabStrip RadTabStrip1;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private RadGridView GridAnalysis;
        private RadGridView GridAnalysis1;
        private RadGridView GridAnalysis2;
        /// <summary>
        /// Unfiltered table for the selected design, as taken from the cache or the design engine.
        /// It stays null until loadAnalysisTable first runs, and the export handler copies it
        /// directly, so a load must happen before an export.
        /// </summary>
        private DataTable analysisTable = null;
        private PictureBox WordExportImageButton;
        private SwitcherProDT.WebControls.InputBar.InputBar inputBar1;
        private PictureBox pictureBox1;
        private RadButton ExcelExportBtn2;

        public AnalysisControl()
        {
            InputValidation.SetEnglishOnly();
            this.InitializeComponent();
            // This must follow InitializeComponent, because inputBar1 is created there.
            this.inputBar1.IsReadOnly = IsReadOnly;
        }

        /// <summary>
        /// Setting the flag also pushes it to the input bar at once. It does not hide the export
        /// buttons; only Update(true) does that.
        /// </summary>
        public bool IsReadOnly
        {
            get { return this._IsReadOnly; }
            set
            {
                this._IsReadOnly = value;
                this.inputBar1.IsReadOnly = _IsReadOnly;
            }
        }

        /// <summary>
        /// The same count that loadAnalysisTable uses to decide whether Output2 is shown.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                // On a cache miss this queries the database.
                return getChannelCount();
            }
        }

        /// <summary>
        /// Entry point for first display: shows the tab strip, binds the grids and selects Main if
        /// no tab is selected. Columns keep their generated widths and headers until Update(bool)
        /// runs SetColumnsWidth.
        /// </summary>
        public void InitControl()
        {
            RadTabStrip1.Visible = true;
            loadAnalysisTable();
            loadPanelForTab();
        }

        private void loadPanelForTab()
        {
            // Selects the first tab (Main) only when nothing is selected yet.
            if (RadTabStrip1.SelectedTab == null)
                RadTabStrip1.SelectedTab = (Telerik.WinControls.RadElement)this.RadTabStrip1.Items[0];
        }

        /// <summary>
        /// The returned table is the unfiltered one, holding rows of every channel; the grids show
        /// filtered copies of it.
        /// </summary>
        public DataTable GetAnalysisData()
        {
           // Reloads from the cache or the database and rebinds all three grids as a side effect.
           loadAnalysisTable();
           return analysisTable;
        }

        /// <summary>
        /// Reads the selected design's analysis table and binds a filtered view to each grid. For
        /// example, a row with Channel 0 appears only on Output1 and one with Channel 100 only on
        /// Main, while a row with any other channel value appears on no grid.
        /// </summary>
        private void loadAnalysisTable()
        {
            DesignEngine design = new DesignEngine();
            OperationResult oResult;
            //get cache
            object obj = HttpRuntime.Cache["Analysis" + Program.MainWindow.UserProfile.DesignIDSelected];
            if (obj != null)
                analysisTable = (DataTable)obj;
            else
            {
                // On a miss, the design engine fills analysisTable through the out parameter.
                oResult = design.GetAnalysisInformation(Program.MainWindow.UserProfile.DesignIDSelected, out analysisTable);
                // Only successful results are cached, so a failed load is retried on the next
                // call. The expiration slides, so the entry stays while it is read at least once
                // every 20 minutes.
                if (oResult.Success)
                    HttpRuntime.Cache.Insert("Analysis" + Program.MainWindow.UserProfile.DesignIDSelected, analysisTable, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
            }

            DataTable dt = analysisTable.Copy();
            DataView dv = dt.DefaultView;
            // Each grid gets its own copy because a DataTable has only one DefaultView; filtering
            // the shared table would make all three grids show the last filter. Copying also
            // leaves the cached table unfiltered.
            dv.RowFilter = "Channel = 100";
            GridAnalysis.DataSource = dv;


            // Rows of channel 0 go to the Output1 tab.
            DataTable dt1 = analysisTable.Copy();
            DataView dv1 = dt1.DefaultView;
            dv1.RowFilter = "Channel = 0";
            GridAnalysis1.DataSource = dv1;

            // Rows of channel 1 go to the Output2 tab.
            DataTable dt2 = analysisTable.Copy();
            DataView dv2 = dt2.DefaultView;
            dv2.RowFilter = "Channel = 1";
            GridAnalysis2.DataSource = dv2;

            // A count of exactly 1 hides the second output tab. A count of 0 or 2 or more shows
            // it.
            if (getChannelCount() == 1)
                TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            else
                TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            
        }

        /// <summary>
        /// Uses its own key prefix, separate from the analysis entry, so the two cache entries can
        /// expire at different times. For example, a design with two input rows returns 2 and keeps
        /// Output2 visible.
        /// </summary>
        private int getChannelCount()
        {
            //get cache
            DesignInputDataSet.DesignInputsDataTable table = null;
            object obj = HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected];
            if (obj != null)
                table = (DesignInputDataSet.DesignInputsDataTable)obj;
            else
            {
                DesignInputsTableAdapter desAdapter = new DesignInputsTableAdapter();
                table = desAdapter.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                // The row count is cached even when the design has no input rows, with the same
                // 20-minute sliding expiration as the analysis.
                HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected, table, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
            }
            // The channel count is the number of design-input rows for the selected design.
            return table.Rows.Count;
            
        }

        /// <summary>
        /// Refreshes the data, the input bar and the grid formatting, in that order. It is the only
        /// path that calls SetColumnsWidth.
        /// </summary>
        private void update()
        {
            loadAnalysisTable();
            inputBar1.Update();

            // Formatting must come after loadAnalysisTable, because rebinding the data source
            // regenerates the columns.
            SetColumnsWidth(GridAnalysis);
            SetColumnsWidth(GridAnalysis1);
            SetColumnsWidth(GridAnalysis2);
        }

        /// <summary>
        /// Columns not named in the switch keep their generated width and header text but are still
        /// centered. Parameter is the only left-aligned column, and Channel and UnitAbreviation are
        /// hidden.
        /// </summary>
        private void SetColumnsWidth(RadGridView gridView)
        {
            // 35 pixels leaves room for the two-line headers set below.
            gridView.GridElement.TableHeaderHeight = 35;
            // Matching is on FieldName, the bound data column, not on the header text, so the
            // header edits below never change which case runs.
            for (int i = 0; i < gridView.ColumnCount; i++)
            {
                string columnName = gridView.Columns[i].FieldName;
                gridView.Columns[i].TextAlignment = ContentAlignment.MiddleCenter;
                // Line breaks are stripped first so running this again after a reload does not add
                // a second break. For example, "User Input Minimum" becomes "User Input\n
                // Minimum".
                gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("\n", "");
                switch (columnName)
                {
                    case "Parameter":
                        gridView.Columns[i].Width = 130;
                        gridView.Columns[i].TextAlignment = ContentAlignment.MiddleLeft;
                        break;
                    case "Channel":
                        gridView.Columns[i].IsVisible = false;
                        break;
                    case "User Input Minimum":
                        gridView.Columns[i].Width = 80;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "User Input Nominal":
                        gridView.Columns[i].Width = 80;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "User Input Maximum":
                        gridView.Columns[i].Width = 80;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "Default Input Minimum":
                        gridView.Columns[i].Width = 90;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "Default Input Nominal":
                        gridView.Columns[i].Width = 90;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "Default Input Maximum":
                        gridView.Columns[i].Width = 90;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "Calculated Minimum":
                        gridView.Columns[i].Width = 70;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Calculated", "Calculated\n");
                        break;
                    case "Calculated Nominal":
                        gridView.Columns[i].Width = 70;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Calculated", "Calculated\n");
                        break;
                    case "Calculated Maximum":
                        gridView.Columns[i].Width = 70;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Calculated", "Calculated\n");
                        break;
                    case "Units":
                        gridView.Columns[i].Width = 60;
                        break;
                    case "UnitAbreviation":
                        gridView.Columns[i].IsVisible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Selects one tab; with readOnly true the other two are collapsed, so only that tab can be
        /// reached. An AnalysisActvieTab value outside the three cases leaves all tabs visible and
        /// the selection unchanged.
        /// </summary>
        public void SetActiveTab(AnalysisActvieTab activeTab, bool readOnly)
        {
            // All tabs are made visible first so tabs collapsed by an earlier read-only call do
            // not stay collapsed. This also overrides the single-channel hiding done in
            // loadAnalysisTable.
            MainTab.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            IsReadOnly = readOnly;

            switch (activeTab)
            {
                case AnalysisActvieTab.MainTab:
                    RadTabStrip1.SelectedTab = (Telerik.WinControls.RadElement)MainTab;
                    // In read-only mode only the selected tab stays visible.
                    if (readOnly)
                    {
                        TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }
                    break;
                case AnalysisActvieTab.Output1:
                    RadTabStrip1.SelectedTab = (Telerik.WinControls.RadElement)TabVout1;
                    if (readOnly)
                    {
                        MainTab.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }
                    break;
                case AnalysisActvieTab.Output2:
                    RadTabStrip1.SelectedTab = (Telerik.WinControls.RadElement)TabVout2;
                    if (readOnly)
                    {
                        MainTab.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }
                    break;
            }
            // Passing true also marks the child controls for repaint, so the tab strip and grids
            // redraw with the new visibility.
            Invalidate(true);
        }

        /// <summary>
        /// Overload of Control.Update that takes the read-only flag. The flag is applied before
        /// update runs, so the input bar already has the new mode when it is refreshed.
        /// </summary>
        public void Update(bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            update();
            // The export buttons are only hidden here. Passing false later does not show them
            // again.
            if (isReadOnly)
            {
                this.ExcelExportImageButton.Visible = false;
                this.ExcelExportBtn2.Visible = false;
                this.WordExportImageButton.Visible = false;
            }
            // Update always returns to the Main tab, whatever tab was selected before.
            RadTabStrip1.SelectedTab = (Telerik.WinControls.RadElement)MainTab;
        }

        /// <summary>
        /// Disposes the designer components container when present, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The tab order Main, Output1, Output2 makes Items[0] the Main tab
        /// in loadPanelForTab. The grid templates forbid adding, deleting, editing, grouping and
        /// sorting rows, so the grids only display data. Both Excel buttons share one click
        /// handler, the image buttons start hidden, and SizeChanged keeps the tab strip sized to
        /// the control.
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
            this.inputBar1 = new SwitcherProDT.WebControls.InputBar.InputBar();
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
            this.RadTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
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
            this.ExcelExportImageButton.Image = SwitcherProDT.Properties.Resources.excel;
            this.ExcelExportImageButton.Location = new System.Drawing.Point(3, 469);
            this.ExcelExportImageButton.Name = "ExcelExportImageButton";
            this.ExcelExportImageButton.Size = new System.Drawing.Size(25, 23);
            this.ExcelExportImageButton.TabIndex = 2;
            this.ExcelExportImageButton.TabStop = false;
            this.ExcelExportImageButton.Visible = false;
            this.ExcelExportImageButton.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
            // 
            // WordExportImageButton
            // 
            this.WordExportImageButton.Image = SwitcherProDT.Properties.Resources.word;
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
            this.pictureBox1.Image = SwitcherProDT.Properties.Resources.word;
            this.pictureBox1.Location = new System.Drawing.Point(862, 470);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 23);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // ExcelExportBtn2
            // 
            this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
            this.ExcelExportBtn2.Image = SwitcherProDT.Properties.Resources.excel;
            this.ExcelExportBtn2.Location = new System.Drawing.Point(5, 470);
            this.ExcelExportBtn2.Name = "ExcelExportBtn2";
            this.ExcelExportBtn2.Size = new System.Drawing.Size(170, 29);
            this.ExcelExportBtn2.TabIndex = 27;
            this.ExcelExportBtn2.Text = "Download to Excel";
            this.ExcelExportBtn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelExportBtn2.ThemeName = "Telerik_NDW";
            this.ExcelExportBtn2.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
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

        /// <summary>
        /// Handles both the Excel image button and the "Download to Excel" button.
        /// </summary>
        private void ExcelExportImageButton_Click(object sender, EventArgs e)
        {
            RadGridViewExcelExporter ex = new RadGridViewExcelExporter();
            // Copying keeps the table held in analysisTable and its DefaultView out of the grid's
            // binding.
            DataTable tmp = analysisTable.Copy();
            DataView dw = tmp.DefaultView;
            // Rebinds the Main grid to an unfiltered copy so the export holds every channel's
            // rows, not just the Channel 100 rows.
            GridAnalysis.DataSource = dw;

            // The filter lists only CSV files; a name typed with another extension still reaches
            // the extension check below.
            saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!saveFileDialog1.FileName.Equals(string.Empty))
                {
                    FileInfo saveFile = new FileInfo(saveFileDialog1.FileName);

                    // The comparison is case-sensitive, so a name ending in ".CSV" gets the
                    // invalid-type message.
                    if (saveFile.Extension.Equals(".csv"))
                    {
                        // Writes whatever rows the Main grid is bound to, which at this point is
                        // the unfiltered copy.
                        DataTableExcelExporter.ExportToExcel(GridAnalysis, saveFileDialog1.FileName);
                    }
                    else
                        MessageBox.Show("Invalid file type");
                }
                else
                    MessageBox.Show("Please enter a file name.");
            }
            // Reloading puts back the Channel 100 filter on the Main grid, whether or not a file
            // was written.
            loadAnalysisTable();
        }

        private void AnalysisControl_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the tab strip 5 pixels narrower than the control, and the image button 40
            // pixels from the right edge at its current height.
            RadTabStrip1.Width = this.Width - 5;
            this.ExcelExportImageButton.Location = new System.Drawing.Point(this.Width - 40, ExcelExportImageButton.Location.Y);
        }
    }
}
