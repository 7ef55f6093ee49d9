/*
 * The control shows one design's analysis as three read-only grids, filtered by Channel (100 for
 * Main, 0 for Output1, 1 for Output2), either inside a tab strip or stacked in a panel for
 * printing. Load hides both containers, so nothing shows until a caller sets SelectedDesignID and
 * calls ReDraw. ReDraw loads data only for a positive ID, then moves grids and labels between
 * panel1 and the tab pages according to print mode. loadAnalysis fetches one table from
 * DesignEngine and gives each grid a filtered copy, and setupGrid sizes the columns and hides two
 * of them.
 */
using System;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.WebControls
{
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;
    using System.Data;
                   
    public partial class Analysis : UserControl
     {
        #region private fields

        /// <summary>
        /// Column index that setupGrid hides in every grid.
        /// </summary>
        private const int _columnChannel = 1;
        #endregion private fields

        #region Public Properties

        private int _selectedDesignID;
        /// <summary>
        /// Gets or sets the selected design ID.
        /// </summary>
        /// <value>The selected design ID.</value>
        public int SelectedDesignID
        {
            get { return _selectedDesignID; }
            set { _selectedDesignID = value; }
        }
        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Analysis"/> class.
        /// </summary>
        /// 
        public Analysis()
        {
            EVTARIX.SwitcherPro.Desktop.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }
        #endregion Constructor

        #region Form events

        /// <summary>
        /// Handles the Load event of the Analysis control.
        /// </summary>
        /// <param name="senderValue">The sender.</param>
        /// <param name="eventValue">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Analysis_Load(object senderValue, EventArgs eventValue)
        {
            //Hide Tab Analysis
            radTabStrip1.Visible = false;
            panel1.Visible = false;
        }

        #endregion Form events

        #region Public Methods
        /// <summary>
        /// With a SelectedDesignID of zero or less, no data is loaded and the grids keep what they
        /// showed before; only the layout changes.
        /// </summary>
        public void ReDraw(bool IsPrintMode)
        {
            if (_selectedDesignID > 0)
            {
                loadAnalysis();
            }

            if (IsPrintMode == true)
            {
                // Clearing also removes the labels, so each label is added back just before its
                // grid. Adding a grid here takes it off its tab page, because a control has one
                // parent.
                panel1.Controls.Clear();
                panel1.Controls.Add(lblMain);
                panel1.Controls.Add(gridAnalysis);
                panel1.Controls.Add(lblVout1);
                panel1.Controls.Add(gridAnalysis1);
                // This reflects the last loadAnalysis run; if none ran, it is the tab's prior
                // state.
                if (tabVout2.Visibility == Telerik.WinControls.ElementVisibility.Visible)
                {
                    panel1.Controls.Add(lblVout2);
                    panel1.Controls.Add(gridAnalysis2);
                }
                panel1.Visible = true;
                radTabStrip1.Visible = false;
            }
            else
            {
                // Print mode may have moved the grids into panel1; they go back to their tab pages.
                tabMain.ContentPanel.Controls.Add(gridAnalysis);
                // gridAnalysis1 goes back to its own tab page in the same way.
                tabVout1.ContentPanel.Controls.Add(gridAnalysis1);
                tabVout2.ContentPanel.Controls.Add(gridAnalysis2);
                panel1.Visible = false;
                radTabStrip1.Visible = true;
            }
        }

        private void loadAnalysis()
        {
            DataTable dtAnalysis;
            DesignEngine engine = new DesignEngine();
            engine.GetAnalysisInformation(_selectedDesignID, out dtAnalysis);
            // The padded name becomes the first column's header text, which BestFit in setupGrid
            // then sizes to.
            dtAnalysis.Columns[0].ColumnName = "    Parameter Name       ";

            //Display Main (preferred value)
            DataTable dtChannel = dtAnalysis.Copy();
            // Each grid gets its own table copy because a table has a single DefaultView, and one
            // shared view would let the last RowFilter win for all three grids.
            DataView view = dtChannel.DefaultView;
            // A row with Channel 0 appears only in Output1; a row with Channel 100 appears only
            // here.
            view.RowFilter = "Channel = 100";
            gridAnalysis.DataSource = view;
            setupGrid(gridAnalysis, view);

            //Display Vout1 
            DataTable dtChannel1 = dtAnalysis.Copy();
            DataView view1 = dtChannel1.DefaultView;
            view1.RowFilter = "Channel = 0";
            gridAnalysis1.DataSource = view1;
            setupGrid(gridAnalysis1, view1);

            //Display Vout2
            DataTable dtChannel2 = dtAnalysis.Copy();
            DataView view2 = dtChannel2.DefaultView;
            view2.RowFilter = "Channel = 1";
            gridAnalysis2.DataSource = view2;
            // The second output's tab and grid are shown only when it has rows. ReDraw reads
            // tabVout2.Visibility afterwards, so loading must come first.
            if (view2.Count > 0)
            {
                setupGrid(gridAnalysis2, view2);
                tabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                gridAnalysis2.Visible = true;
            }
            else
            {
                tabVout2.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                gridAnalysis2.Visible = false;
            }

            // Main is selected after every load, whichever tab was open before.
            radTabStrip1.SelectedTab = tabMain;

        }

        /// <summary>
        /// Indexes assume the grid generated its columns from the view; with fewer than two
        /// columns, the _columnChannel lookup fails.
        /// </summary>
        private void setupGrid(Telerik.WinControls.UI.RadGridView radGrid, DataView dvAnalysis)
        {
            int i, _count; 

            radGrid.MasterGridViewTemplate.AllowAddNewRow = false;
            _count = radGrid.Columns.Count;
            for (i = 0; i < _count; i++)
            {
                radGrid.Columns[i].BestFit();
                radGrid.Columns[i].AllowResize = false;
            }
            //Hide channel column               
            radGrid.Columns[_columnChannel].IsVisible = false;
            // The last column is hidden as well as the channel column.
            radGrid.Columns[_count - 1].IsVisible = false;
            // Clearing the current row leaves no row highlighted after binding.
            radGrid.CurrentRow = null;
        }

        #endregion Public Methods
        #region Events


        private void btnExcelExport_Click(object sender, EventArgs e)
        {
            
        }
        #endregion
    }
}
