/*
 * Builds a bill of materials for the design selected in the user profile, shows it in a read-only
 * grid and lets the user save the grid as a CSV file. Update drives the flow. It calls
 * PopulateDataTable, which reads the BOM view rows, merges dual FET rows in pairs and fills a
 * fresh string-only table. Update binds that table to the grid and, in read-only mode, sizes the
 * grid to its rows. The export button handler checks the chosen file name before passing the grid
 * to the exporter.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.BillOfMaterialsDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters;
using Telerik.Data;
using Telerik.WinControls.UI;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials
{
    public partial class BillOfMaterialsControl : UserControl
    {
        /// <summary>
        /// Copied onto the input bar by the setter and again by Update.
        /// </summary>
        private bool _IsReadOnly;
        /// <summary>
        /// Replaced by a new table on each PopulateDataTable call, so BOMTable returns null until
        /// the first call.
        /// </summary>
        private DataTable table;

        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                _IsReadOnly = value;
                inputBar1.IsReadOnly = _IsReadOnly;
            }
        }

        public BillOfMaterialsControl()
        {
            // Called before InitializeComponent creates the child controls.
            EVTARIX.SwitcherPro.Desktop.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        private void BillOfMaterialsControl_Load(object sender, EventArgs e)
        {
        }

        public DataTable BOMTable
        {
            get { return table; }
        }

        /// <summary>
        /// Adds a string column that refuses nulls and uses the same text for its name and caption.
        /// Because nulls are refused, every column must get a value before a row is added, and the
        /// fill loop below sets all eight.
        /// </summary>
        private void AddTextColumn(string name, bool readOnly)
        {
            DataColumn column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.AllowDBNull = false;
            column.Caption = name;
            column.ColumnName = name;
            column.ReadOnly = readOnly;
            table.Columns.Add(column);
        }

        public DataTable PopulateDataTable()
        {
            int designId = Program.MainWindow.UserProfile.DesignIDSelected;

            DesignElementsTableAdapter elementsAdapter = new DesignElementsTableAdapter();
            bool hasDualFetPair = false;
            EVTARIX.SwitcherPro.DataSets.Core.DesignElementDataSet.DesignElementsDataTable dualFets = elementsAdapter.GetDataByDualFets(designId);
            // Pairing is switched on only when the design has a nonzero, even number of dual FETs.
            // For example, 4 enables merging, while 3 leaves every row separate.
            if (dualFets.Rows.Count > 0)
            {
                hasDualFetPair = dualFets.Rows.Count % 2 == 0;
            }

            BillOfMaterialsViewTableAdapter bomAdapter = new BillOfMaterialsViewTableAdapter();
            BillOfMaterialsDataSet.BillOfMaterialsViewDataTable bomView = new BillOfMaterialsDataSet.BillOfMaterialsViewDataTable();

            table = new DataTable("BOM");
            AddTextColumn("Name", true);
            AddTextColumn("Quantity", true);
            AddTextColumn("Part Number", true);
            AddTextColumn("Description", false);
            AddTextColumn("Manufacturer", false);
            AddTextColumn("Package", false);
            AddTextColumn("Area(mm²)", false);
            AddTextColumn("Height(mm)", false);

            bomView = bomAdapter.GetData(designId);

            int dualFetCount = 0;
            int secondDualFetRow = -1;
            int firstDualFetRow = -1;
            // Both arrays default to 0 and false, so 0 in pairedDualFetRow means no partner. Row 0
            // can never be a partner, because a second row always comes after its first.
            int[] pairedDualFetRow = new int[bomView.Rows.Count];
            bool[] mergedDualFetRow = new bool[bomView.Rows.Count];
            // Dual FET rows are paired in order: the 1st with the 2nd, the 3rd with the 4th, and so
            // on. The first row of each pair is kept.
            if (hasDualFetPair)
            {
                for (int row = 0; row < bomView.Rows.Count; row++)
                {
                    Guid elementId = bomView[row].GUID;
                    // This count comes from the element type of each view row and is kept apart
                    // from the count checked above.
                    if (Element.GetElementTypeByID(elementId) == ElementTypes.DualFet)
                    {
                        dualFetCount++;
                        if (dualFetCount % 2 == 1)
                        {
                            firstDualFetRow = row;
                        }
                        else if (dualFetCount > 1)
                        {
                            secondDualFetRow = row;
                            // With dual FETs at rows 2, 5, 7 and 9, this gives pairedDualFetRow[2]
                            // = 5 and pairedDualFetRow[7] = 9, and marks rows 5 and 9 as merged.
                            pairedDualFetRow[firstDualFetRow] = secondDualFetRow;
                            mergedDualFetRow[secondDualFetRow] = true;
                        }
                    }
                }
            }

            for (int row = 0; row < bomView.Rows.Count; row++)
            {
                // Descriptions are written into the view in their own pass, so every row has one
                // before the table rows are built.
                bomView[row].ElementSimpleDescription = Element.GetElementBOMDescriptionByID(bomView[row].GUID);
            }

            for (int row = 0; row < bomView.Rows.Count; row++)
            {
                DataRow bomRow = table.NewRow();
                // The first row of each pair takes both reference designators, e.g. "Q1" and "Q2"
                // become "Q1/Q2".
                if (pairedDualFetRow[row] > 0)
                {
                    bomRow["Name"] = bomView[row].RefDes.ToString() + "/" + bomView[pairedDualFetRow[row]].RefDes.ToString();
                }
                else
                {
                    bomRow["Name"] = bomView[row].RefDes.ToString();
                }
                // Quantity and the other fields come only from the first row of a pair and are not
                // combined with the second row.
                bomRow["Quantity"] = bomView[row].Quantity.ToString();
                bomRow["Part Number"] = bomView[row].PartNumber.ToString();
                bomRow["Description"] = bomView[row].ElementSimpleDescription.ToString();
                bomRow["Manufacturer"] = bomView[row].Manufacturer.ToString();
                bomRow["Package"] = bomView[row].PackageName.ToString();
                bomRow["Area(mm²)"] = bomView[row].Area.ToString();
                bomRow["Height(mm)"] = bomView[row].Height.ToString();
                // The second dual FET row of each pair is built but not added. With no pair every
                // row is added.
                if (!mergedDualFetRow[row])
                {
                    table.Rows.Add(bomRow);
                }
            }
            return table;
        }

        /// <summary>
        /// Hides Control.Update with the BOM refresh. In read-only mode the export button is hidden
        /// and the grid is sized to its rows: 10 rows give 10 × 20 + 70 = 270 pixels. The control
        /// height then becomes the grid's top (50) plus 270, so 320.
        /// </summary>
        public new void Update()
        {
            ExcelExportBtn2.Visible = true;
            RadGrid1.MasterGridViewTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            RadGrid1.DataSource = PopulateDataTable();
            inputBar1.IsReadOnly = IsReadOnly;
            inputBar1.Update();
            if (IsReadOnly)
            {
                ExcelExportBtn2.Visible = false;
                int rowCount = RadGrid1.Rows.Count;
                RadGrid1.Height = rowCount * 20 + 70;
                this.Height = RadGrid1.Location.Y + RadGrid1.Height;
            }
        }

        /// <summary>
        /// Offers only the CSV filter, then refuses an empty name or any extension other than
        /// exactly ".csv". string.Equals is case-sensitive here, so ".CSV" gets the invalid type
        /// message.
        /// </summary>
        private void ExcelExportImageButton_Click(object sender, EventArgs e)
        {
            new RadGridViewExcelExporter();
            saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!saveFileDialog1.FileName.Equals(string.Empty))
                {
                    FileInfo file = new FileInfo(saveFileDialog1.FileName);
                    if (file.Extension.Equals(".csv"))
                    {
                        EVTARIX.SwitcherPro.Desktop.Utilities.DataTableExcelExporter.ExportToExcel(RadGrid1, saveFileDialog1.FileName);
                        return;
                    }
                    MessageBox.Show("Invalid file type");
                    return;
                }
                MessageBox.Show("Please enter a file name.");
            }
        }
    }
}
