// Members moved in from the older SwitcherProDT copy (NewDesignWizard/NewDesign.LoadAndSimpleInputs.cs): the
// constructors, DesignTab, EVMDesignID, IoutMax2, NumberOfPhases, NewDesign_Load, the close
// button and the Simple Inputs handlers, which this copy of NewDesign lacked.
using System;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.Core;
using ControllerDataSet = MelviDor.PartsLibrary.Elements.ControllerDataSet;
using EVTARIX.SwitcherPro.Desktop.Global; // TestMode
using Telerik.WinControls.UI;

namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    public partial class NewDesign : Form
    {
        /// <summary>
        /// Set in the Simple Inputs cell-click handler when the chosen controller has more than one
        /// phase, and reset to false on every load.
        /// </summary>
        private bool _isDualPhase;
        private bool _isDualOutput;

        public int EVMDesignID { get; set; }
        public DesignTabSelection DesignTab { get; set; }
        public decimal IoutMax2 { get; set; }
        public decimal NumberOfPhases { get; set; }

        /// <summary>
        /// Blanks the name and part number and zeroes the six input values before the designer
        /// builds the controls; unlike the other constructor it also selects the Simple Inputs tab
        /// right away.
        /// </summary>
        public NewDesign()
        {
            DesignName = String.Empty;
            PartNumber = String.Empty;
            VinMin = VinMax = VoutMin = VoutMax = IoutMin = IoutMax = 0;

            InitializeComponent();
            radTabStrip_NewDesignWizard.SelectedTab = tabItem_SimpleInputs;
            toggleTestModeControls();

        }

        /// <summary>
        /// Stores the requested tab, which NewDesign_Load reads to decide which page to open and
        /// click.
        /// </summary>
        public NewDesign(DesignTabSelection designTab)
        {
            DesignName = String.Empty;
            PartNumber = String.Empty;
            VinMin = VinMax = VoutMin = VoutMax = IoutMin = IoutMax = 0;

            InitializeComponent();
            DesignTab = designTab;
            toggleTestModeControls();
        }

        /// <summary>
        /// Clears any row selected in the part number grid, and shows the test-mode text box and
        /// button only while TestMode.IsTestMode is true.
        /// </summary>
        private void toggleTestModeControls()
        {
            radGridView_PN_ChooseDevice.SelectedRows.Clear();
            if (TestMode.IsTestMode)
            {
                radTextBox_PN_TM.Visible = true;
                radButton_PN_TM.Visible = true;
            }
            else
            {
                radTextBox_PN_TM.Visible = false;
                radButton_PN_TM.Visible = false;
            }

        }


        /// <summary>
        /// Resets all four pages through their Clear All handlers, hides panelMode and clears both
        /// flags, and only then opens the page named by DesignTab, so that page never shows results
        /// from an earlier session; any unlisted value falls back to Simple Inputs.
        /// </summary>
        private void NewDesign_Load(object sender, EventArgs e)
        {
            radTextBox_PN_TM.Text = "";
            radButton_PN_ClearAll_Click(null, null);

            radButton_SI_ClearAll_Click(null, null);
            radButton_AI_ClearAll.PerformClick();

            radButton_ED_ClearAll_Click(null, null);

            panelMode.Visible = false;
            _isDualPhase = false;
            _isDualOutput = false;

            switch (DesignTab)
            {
                case DesignTabSelection.SIMPLE_INPUTS:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_SimpleInputs;
                    // PerformClick runs the tab's Click handler as well, which for Simple Inputs
                    // focuses the design name box and sets the Accept button.
                    tabItem_SimpleInputs.PerformClick();
                    break;
                case DesignTabSelection.ADVANCED_INPUTS:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_AdvancedInputs;
                    tabItem_AdvancedInputs.PerformClick();
                    break;
                case DesignTabSelection.PART_NUMBER:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_PartNumber;
                    tabItem_PartNumber.PerformClick();
                    break;
                case DesignTabSelection.EVM_DESIGN:
                    //because the designer's directive to word wrap the header text applies to both grids (and it looks better to have it word wrapped in this one grid), we have to clear the datasource and set the datamember for the grid used in this context in this conditional
                    if (this.radGridView_ED_ChooseDesign.DataSource != null)
                    {
                        this.radGridView_ED_ChooseDesign.DataSource = null;
                    }
                    radGridView_ED_ChooseDesign.DataMember = "Designs";
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_EVMDesign;
                    tabItem_EVMDesign.PerformClick();
                    break;
                default:
                    radTabStrip_NewDesignWizard.SelectedTab = tabItem_SimpleInputs;
                    tabItem_SimpleInputs.PerformClick();
                    break;
            }
        }
        private void radButton_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tabItem_SimpleInputs_Click(object sender, EventArgs e)
        {
            // Enter in the form now runs Find Devices.
            radTextBox_SI_DesignName.Select();
            this.AcceptButton = radButton_SI_FindDevices;       
        }

        /// <summary>
        /// Stops at once if validation fails; otherwise clears the old bindings and grid filters,
        /// builds the filter from this page's boxes, copies the matching controller rows into a
        /// grid table, and binds it.
        /// </summary>
        private void radButton_SI_FindDevices_Click(object sender, EventArgs e)
        {
            if (!validateSimpleInputEntries())
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            radGridView_SI_ChooseDevice.DataBindings.Clear();
            radGridView_SI_ChooseDevice.MasterGridViewTemplate.FilterExpressions.Clear();

            //no application type input exposed to user
            string raw_filter;
            // The string is passed to DataTable.Select, so it must follow the DataTable expression
            // syntax. Fields this page does not expose are passed as empty or false, and the
            // application type as Simple.
            raw_filter = ModifyDesignInputFilterExpressionString("1", radTextBox_SI_Vout.Text, radTextBox_SI_VinMin.Text,
                                            radTextBox_SI_VinMax.Text, radTextBox_SI_IoutMax.Text, "", "", "", ControllerApplicationTypes.Simple.ToString(), false, 
                                            "", false, "", false, "", "", "", "2");

            // Select returns the matching rows of the controller data; BuildTableFromRows copies
            // them into a new table of the grid-view type, which the cast exposes as a
            // ControllerViewDataTable.
            ControllerDataSet.ControllerViewDataTable t = (ControllerDataSet.ControllerViewDataTable)EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.BuildTableFromRows(DataSetGateway.GetControllerData().Select(raw_filter), DataSets.Utilities.BuildTableType.ControllersUseForDataGridView);
            radGridView_SI_ChooseDevice.DataSource = t;

            // Shows the no-data label when the search matched no rows.
            CheckForEmptyGrid(radGridView_SI_ChooseDevice, radLabel_SI_NoData);
            // With IsDirty false, the next edit of any Simple Inputs entry clears this grid
            // through EntryChanged_SI.
            IsDirty = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clears the device grid only while IsDirty is false.
        /// </summary>
        private void EntryChanged_SI(object sender, EventArgs e)
        {
            if (!this.IsDirty)
            {
                ClearGrid_SI(radGridView_SI_ChooseDevice);
            }
        }
        /// <summary>
        /// Takes the first selected row, scrolls it into view and copies its GUID, part number and
        /// phase flag; for example a NumberOfPhases of 2 gives a dual-phase flag of true, and 1
        /// gives false. With no row selected the earlier values stay.
        /// </summary>
        private void radGridView_SI_ChooseDevice_CellClick(object sender, GridViewCellEventArgs e)
        {
            foreach (GridViewRowInfo rowInfo in radGridView_SI_ChooseDevice.Rows)
            {
                if (rowInfo.IsSelected)
                {
                    rowInfo.EnsureVisible();
                    // The cell value goes through a string, so an empty cell becomes an empty
                    // string, which the Guid constructor rejects with a FormatException.
                    ControllerGUID = new Guid(Convert.ToString(rowInfo.Cells["ElementGUID"].Value, System.Globalization.CultureInfo.InvariantCulture));
                    PartNumber = Convert.ToString(rowInfo.Cells["ElementPartNumber"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    _isDualPhase = Convert.ToInt16(rowInfo.Cells["NumberOfPhases"].Value, System.Globalization.CultureInfo.InvariantCulture) > 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Unless the sender is a header or filter cell, repeats the selection step and then
        /// presses Design Now, so the design starts with the clicked row's values.
        /// </summary>
        private void radGridView_SI_ChooseDevice_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (!(sender is GridHeaderCellElement || sender is GridFilterCellElement))
            {
                radGridView_SI_ChooseDevice_CellClick(sender, e);
                radButton_SI_DesignNow.PerformClick();
            }
        }
    }
}
