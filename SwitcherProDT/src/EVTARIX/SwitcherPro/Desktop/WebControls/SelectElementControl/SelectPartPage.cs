using System;
using System.Data;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    /// <summary>
    /// Base of the part selection dialogs that SelectElement opens for a power socket: a grid of
    /// the candidate parts with the socket's part selected, OK and Cancel. OK with another part
    /// checks the change with the design engine, stores the part in the socket and updates the
    /// parts that depend on it; the dialog then returns OK.
    /// </summary>
    public class SelectPartPage : Form
    {
        protected readonly DataGridView PartsGrid = new DataGridView();
        private readonly Label lblCurrent = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public string PartNumber { get; private set; }
        public string ManufacturerName { get; private set; }
        public string ElementValue { get; private set; }
        public byte Quantity { get; private set; }
        public int DesignID { get; private set; }
        public Guid ElementGUID { get; private set; }
        public int Position { get; private set; }
        public bool IsElementLocked { get; private set; }
        public bool IsElementVisible { get; private set; }
        public int SocketTypeID { get; private set; }
        public bool IsReadOnly { get; private set; }
        public string Area { get; private set; }
        public string Package { get; private set; }
        public string ElementName { get; private set; }

        public SelectPartPage()
        {
            Text = "Select Part";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 420);
            lblCurrent.SetBounds(10, 8, 740, 36);
            PartsGrid.SetBounds(10, 48, 740, 320);
            PartsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PartsGrid.ReadOnly = true;
            PartsGrid.AllowUserToAddRows = false;
            PartsGrid.AllowUserToDeleteRows = false;
            PartsGrid.MultiSelect = false;
            PartsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            PartsGrid.CellDoubleClick += delegate { btnOK.PerformClick(); };
            PartsGrid.DataBindingComplete += delegate { SelectCurrentPart(); };
            btnOK.Text = "OK";
            btnOK.SetBounds(560, 380, 90, 28);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(660, 380, 90, 28);
            btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { lblCurrent, PartsGrid, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Loads this socket's data into the (shared) dialog and refills the grid.
        /// </summary>
        public void AssignValues(string partNumber, string manufacturerName, string value, byte quantity, int designID, Guid elementGUID, int position, bool isElementLocked, bool isVisible, int socketTypeID, bool isReadOnly, string area, string package, string elementName)
        {
            PartNumber = partNumber;
            ManufacturerName = manufacturerName;
            ElementValue = value;
            Quantity = quantity;
            DesignID = designID;
            ElementGUID = elementGUID;
            Position = position;
            IsElementLocked = isElementLocked;
            IsElementVisible = isVisible;
            SocketTypeID = socketTypeID;
            IsReadOnly = isReadOnly;
            Area = area;
            Package = package;
            ElementName = elementName;
            lblCurrent.Text = string.Format("{0}: {1} ({2}), value {3}, quantity {4}, package {5}, area {6}",
                elementName, partNumber, manufacturerName, value, quantity, package, area);
            btnOK.Enabled = !isReadOnly;
            PartsGrid.DataSource = GetCandidateParts();
        }

        /// <summary>
        /// The parts offered for the socket; each row holds its element GUID in GuidColumn.
        /// </summary>
        protected virtual DataTable GetCandidateParts()
        {
            return new DataTable();
        }

        protected virtual string GuidColumn
        {
            get { return "GUID"; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SelectCurrentPart();
        }

        private void SelectCurrentPart()
        {
            if (PartsGrid.Columns.Contains(GuidColumn))
            {
                PartsGrid.Columns[GuidColumn].Visible = false;
            }
            foreach (DataGridViewRow row in PartsGrid.Rows)
            {
                row.Selected = string.Equals(Convert.ToString(row.Cells[GuidColumn].Value), ElementGUID.ToString(), StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// The GUID of the selected row, or null when no row is selected.
        /// </summary>
        public Guid? SelectedPart
        {
            get
            {
                if (PartsGrid.SelectedRows.Count < 1)
                {
                    return null;
                }
                return new Guid(Convert.ToString(PartsGrid.SelectedRows[0].Cells[GuidColumn].Value));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!SelectedPart.HasValue)
            {
                MessageBox.Show("Select a part.", "Select Part", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (SelectedPart.Value == ElementGUID)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            Cursor = Cursors.WaitCursor;
            OperationResult result = ChangePart(SelectedPart.Value, true);
            Cursor = Cursors.Default;
            if (result == null)
            {
                return;
            }
            if (!result.Success)
            {
                MessageBox.Show(result.UserMessage, "Select Part", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Puts the part into the socket: the design engine validates the change (a refusal is
        /// shown and nothing changes; a warning asks first when askUser is set), the socket is
        /// stored locked with at least the recommended quantity, and the compensation and the
        /// other parts are updated for it. Returns null when the change was refused or declined.
        /// </summary>
        public OperationResult ChangePart(Guid newElementGUID, bool askUser)
        {
            DesignEngine designEngine = new DesignEngine();
            ValidationResult validation = designEngine.ValidatePartChangeRequest(DesignID, Position, newElementGUID);
            if (validation.Type == ValidationResult.DialogType.DontAllowChange)
            {
                if (askUser)
                {
                    MessageBox.Show(validation.MessageText, validation.CaptionText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return null;
            }
            if (askUser && validation.Type == ValidationResult.DialogType.AllowChangeDisplayDialog
                && MessageBox.Show(validation.MessageText, validation.CaptionText, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return null;
            }
            byte quantity = (byte)Math.Max(Quantity, validation.QtyRecommend);
            new DesignElementsTableAdapter().UpdateDesignElementByDesignID(DesignID, newElementGUID, Position, quantity, ElementName, true, IsElementVisible, (byte)SocketTypeID, IsReadOnly);
            OperationResult result = designEngine.UpdateCompensationSelectionBasedOnNewPowerStage(DesignID, Position);
            if (result.Success)
            {
                result = designEngine.UpdateOtherComponents(DesignID, Position);
            }
            return result;
        }
    }
}
