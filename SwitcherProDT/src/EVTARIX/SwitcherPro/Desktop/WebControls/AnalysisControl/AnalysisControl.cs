/*
 * Shows the analysis rows of the selected design in three read-only grids on a tab strip, each
 * filtered by its Channel value: 100 on the main tab, 0 and 1 on the two output tabs. The analysis
 * table and the design inputs table are read from the HttpRuntime cache under a key made of a
 * prefix and the selected design ID; when missing they are fetched and cached with a 20-minute
 * sliding expiration. The number of design input rows decides whether the second output tab is
 * shown. Update(bool) reloads the data, refreshes the input bar and formats the columns,
 * SetActiveTab chooses which tabs stay visible, and the export handler briefly rebinds the main
 * grid before reloading.
 */
using System;
using System.Windows.Forms;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using DesignInputDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.Utilities;
using System.Data;
using Telerik.Data;
using Telerik.WinControls.UI;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl
{
    public partial class AnalysisControl : UserControl
    {
        /// <summary>
        /// Backing field for IsReadOnly; it starts false until a caller sets it.
        /// </summary>
        private bool _IsReadOnly;

        public AnalysisControl()
        {
            // Runs before InitializeComponent, so it is in effect before any child control is
            // created.
            InputValidation.SetEnglishOnly();

            InitializeComponent();
            
            // InitializeComponent already set the bar to false; this copies the field's default,
            // which is also false.
            inputBar1.IsReadOnly = IsReadOnly;
        }

        #region Public Properties
        
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                // The setter pushes the flag to the input bar, so callers need only set this
                // property.
                _IsReadOnly = value;
                inputBar1.IsReadOnly = _IsReadOnly;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads and binds the data first, then makes sure some tab is selected.
        /// </summary>
        public void InitControl()
        {
            RadTabStrip1.Visible = true;
            loadAnalysisTable();
            loadPanelForTab();
        }

        private void loadPanelForTab()
        {
            if (RadTabStrip1.SelectedTab == null)
            {
                // Falls back to the first tab, which is MainTab.
                RadTabStrip1.SelectedTab = RadTabStrip1.Items[0];
            }
        }

        /// <summary>
        /// Reloading also rebinds all three grids, so calling this has a visible side effect on the
        /// control.
        /// </summary>
        public DataTable GetAnalysisData()
        {
            loadAnalysisTable();
            return analysisTable;
        }

        private DataTable analysisTable;

        /// <summary>
        /// Fills analysisTable from the cache or from DesignEngine, then binds three filtered views
        /// and shows or hides the second output tab.
        /// </summary>
        private void loadAnalysisTable()
        {
            DesignEngine d = new DesignEngine();
            if (System.Web.HttpRuntime.Cache["Analysis" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
            {
                analysisTable = (DataTable)System.Web.HttpRuntime.Cache["Analysis" + Program.MainWindow.UserProfile.DesignIDSelected];
            }
            else
            {
                OperationResult result = d.GetAnalysisInformation(Program.MainWindow.UserProfile.DesignIDSelected, out analysisTable);
                if (result.Success)
                {
                    // Only a successful result is cached; on failure the out value from
                    // GetAnalysisInformation is used as it stands.
                    System.Web.HttpRuntime.Cache.Insert("Analysis" + Program.MainWindow.UserProfile.DesignIDSelected, analysisTable, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                }
            }
            // Each grid gets its own copy because a DefaultView belongs to one table; filtering
            // three views of the same table would make every grid show the last filter.
            DataTable tempMain = analysisTable.Copy();
            DataView dvMain = tempMain.DefaultView;
            dvMain.RowFilter = "Channel = 100";
            GridAnalysis.DataSource = dvMain;            

            DataTable tempVout1 = analysisTable.Copy();
            DataView dvVout1 = tempVout1.DefaultView;
            dvVout1.RowFilter = "Channel = 0";
            GridAnalysis1.DataSource = dvVout1;


            DataTable tempVout2 = analysisTable.Copy();
            DataView dvVout2 = tempVout2.DefaultView;
            dvVout2.RowFilter = "Channel = 1";
            GridAnalysis2.DataSource = dvVout2;

            // With one design input row only Channel 0 applies, so the Output2 tab is hidden.
            if (getChannelCount() == 1)
            {
                TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Hidden;                
            }
            else
            {
                TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            }
            
        }

        /// <summary>
        /// Treats the number of design input rows for the selected design as the channel count.
        /// </summary>
        private int getChannelCount()
        {
            
            DesignInputDataSet.DesignInputsDataTable desTable;
            if (System.Web.HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
            {
                desTable = (DesignInputDataSet.DesignInputsDataTable)System.Web.HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected];
            }
            else
            {
                DesignInputDataSetTableAdapters.DesignInputsTableAdapter desInputTA;
                desInputTA = new DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
				desTable = desInputTA.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                // Cached without any success check, with the same 20-minute sliding expiration as
                // the analysis data.
                System.Web.HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected, desTable, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
            }

	        return desTable.Rows.Count;
        }

        private void update()
        {
            loadAnalysisTable();

            // Calls the input bar's Update.
            inputBar1.Update();

            // Formatting runs after rebinding, because binding a new source may regenerate the
            // columns.
            SetColumnsWidth(GridAnalysis);
            SetColumnsWidth(GridAnalysis1);
            SetColumnsWidth(GridAnalysis2);
        }

        /// <summary>
        /// Sets header height, centered text and per-column widths by field name; fields not listed
        /// keep their width.
        /// </summary>
        private void SetColumnsWidth(RadGridView gridView)
        {   
            gridView.GridElement.TableHeaderHeight = 35;
            for (int i = 0; i < gridView.ColumnCount; i++)
            {
                string n = gridView.Columns[i].FieldName;
                gridView.Columns[i].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                // Stripping line breaks first keeps repeated calls stable: "User Input Minimum"
                // becomes "User Input\n Minimum" each time instead of gaining one more break per
                // call.
                gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("\n", "");
                switch (n)
                {
                    case "Parameter":
                        gridView.Columns[i].Width = 130;
                        gridView.Columns[i].TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                        break;
                    case "Channel":
                        // Channel is the filter column and is hidden in every grid.
                        gridView.Columns[i].IsVisible = false;
                        break;
                    case "User Input Minimum":
                    case "User Input Nominal":
                    case "User Input Maximum":
                        gridView.Columns[i].Width = 80;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "Default Input Minimum":
                    case "Default Input Nominal":
                    case "Default Input Maximum":
                        gridView.Columns[i].Width = 90;
                        gridView.Columns[i].HeaderText = gridView.Columns[i].HeaderText.Replace("Input", "Input\n");
                        break;
                    case "Calculated Minimum":
                    case "Calculated Nominal":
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
        /// Each read repeats the cache lookup, and a database query when the entry is missing.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return getChannelCount();
            }
        }
        /// <summary>
        /// All tabs are made visible first, so a collapse from an earlier read-only call is undone.
        /// In read-only mode only the chosen tab stays; the channel count is not consulted here.
        /// </summary>
        public void SetActiveTab(AnalysisActvieTab activeTab, bool readOnly)
        {
            MainTab.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            IsReadOnly = readOnly;
            switch (activeTab)
            {
                case AnalysisActvieTab.MainTab:
                    RadTabStrip1.SelectedTab = MainTab;
                    if (readOnly)
                    {
                        TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }
                    break;
                case AnalysisActvieTab.Output1:
                    RadTabStrip1.SelectedTab = TabVout1;

                    if (readOnly)
                    {
                        MainTab.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }
                    break;
                case AnalysisActvieTab.Output2:
                    RadTabStrip1.SelectedTab = TabVout2;
                    
                    if (readOnly)
                    {
                        MainTab.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }
                    break;
            }
            Invalidate(true);
        }

        /// <summary>
        /// Sets the read-only flag before reloading, then always ends with MainTab selected.
        /// </summary>
        public void Update(bool isReadOnly)
        {            
            IsReadOnly = isReadOnly;
            update();
            if (isReadOnly)
            {
                ///Hide
                ExcelExportImageButton.Visible = false;
                ExcelExportBtn2.Visible = false;
                WordExportImageButton.Visible = false;
            }
            RadTabStrip1.SelectedTab = MainTab;
            
        }


        #endregion

        #region Event Handlers


        /// <summary>
        /// Handles clicks from both the Excel picture box and the Excel button.
        /// </summary>
        private void ExcelExportImageButton_Click(object sender, EventArgs e)
        {
            RadGridViewExcelExporter gridViewExcelExporter1 = new RadGridViewExcelExporter();

            // The main grid is bound to an unfiltered copy so the export holds every channel.
            // loadAnalysisTable then puts the Channel 100 filter back, whether or not a file was
            // written.
            DataTable temp = analysisTable.Copy();
            DataView dvMain = temp.DefaultView;
            GridAnalysis.DataSource = dvMain;

            saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";

            // A cancelled dialog skips the export but still reaches the reload below.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if(!saveFileDialog1.FileName.Equals(string.Empty))
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(saveFileDialog1.FileName);
                    // The comparison is ordinal and case-sensitive, so a name ending in ".CSV" is
                    // reported as an invalid file type.
                    if (fi.Extension.Equals(".csv"))
                    {
                        // Exports the rebound, unfiltered main grid.
                        DataTableExcelExporter.ExportToExcel(GridAnalysis, saveFileDialog1.FileName);
                    }
                    else
                    { 
                        MessageBox.Show("Invalid file type");
                    }                    
                }
                else
                {
                    MessageBox.Show("Please enter a file name.");
                }
            }            
            loadAnalysisTable();

            
        }



        /// <summary>
        /// Keeps the tab strip 5 pixels narrower than the control and the Excel picture box 40
        /// pixels from the right edge; at width 920 the strip is 915 and the box sits at x = 880.
        /// </summary>
        private void AnalysisControl_SizeChanged(object sender, EventArgs e)
        {
            RadTabStrip1.Width = this.Width - 5;
            ExcelExportImageButton.Location = new System.Drawing.Point(this.Width - 40, ExcelExportImageButton.Location.Y);

        }

        #endregion

       
    }
}
