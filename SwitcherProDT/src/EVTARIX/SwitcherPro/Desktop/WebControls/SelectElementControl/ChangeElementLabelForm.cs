/*
 * Shows one socket's part details and lets the user change its label (element name) in a
 * fixed-layout dialog, then writes that label back to the design. The constructor keeps every
 * socket field it is given so that SaveLabel can pass them back unchanged, and only the element
 * name changes. OK runs btnOK_Click, which either closes with Cancel when nothing needs saving,
 * keeps the dialog open for a blank label, or calls SaveLabel and closes with OK.
 */
using System;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    /// <summary>
    /// Dialog of a controller socket's part: shows the part and lets the user change the label
    /// (element name) the schematic shows for it. OK stores the new label in the design.
    /// </summary>
    public class ChangeElementLabelForm : Form
    {
        /// <summary>
        /// Created when the field is declared, so ElementLabel can be read or set as soon as the
        /// form exists.
        /// </summary>
        private readonly TextBox txtLabel = new TextBox();
        /// <summary>
        /// These socket values are copied from the constructor and never edited; SaveLabel sends
        /// them back as they came, so the update rewrites the row with only the name different.
        /// </summary>
        private readonly int designID;
        private readonly Guid elementGUID;
        private readonly byte quantity;
        private readonly string elementName;
        private readonly int position;
        private readonly bool isElementLocked;
        private readonly bool isVisible;
        private readonly int socketTypeID;
        private readonly bool isReadOnly;

        public ChangeElementLabelForm(int designID, string partNumber, string manufacturerName, string value, string area, string package, Guid elementGUID, byte quantity, string elementName, int position, bool isElementLocked, bool isVisible, int socketTypeID, bool isReadOnly)
        {
            this.designID = designID;
            this.elementGUID = elementGUID;
            this.quantity = quantity;
            this.elementName = elementName;
            this.position = position;
            this.isElementLocked = isElementLocked;
            this.isVisible = isVisible;
            this.socketTypeID = socketTypeID;
            this.isReadOnly = isReadOnly;

            Text = "Change Label";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(420, 200);
            Label info = new Label();
            info.SetBounds(10, 10, 400, 100);
            // Quantity is printed from the byte argument; the other parts are only shown here and
            // are not kept, because SaveLabel does not need them.
            info.Text = string.Format("Part number: {0}\nManufacturer: {1}\nValue: {2}\nQuantity: {3}\nPackage: {4}\nArea: {5}",
                partNumber, manufacturerName, value, quantity, package, area);
            Label caption = new Label();
            caption.Text = "Label";
            caption.SetBounds(10, 123, 60, 20);
            txtLabel.SetBounds(80, 120, 330, 22);
            txtLabel.Text = elementName;
            // A read-only box still opens, but btnOK_Click then always ends with Cancel and never
            // saves.
            txtLabel.ReadOnly = isReadOnly;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(220, 160, 90, 28);
            // OK has no DialogResult of its own, so the dialog stays open until btnOK_Click sets
            // one; this is what lets the blank-label warning keep it open.
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(320, 160, 90, 28);
            Controls.AddRange(new Control[] { info, caption, txtLabel, btnOK, btnCancel });
            // With AcceptButton set, Enter runs the same btnOK_Click checks as a mouse click.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string ElementLabel
        {
            get { return txtLabel.Text; }
            set { txtLabel.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel here means "nothing saved", so callers can treat OK as proof the design
            // changed; the comparison is on the untrimmed text, so "R5 " against a stored "R5"
            // goes on and saves "R5".
            if (isReadOnly || ElementLabel == elementName)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            // A label of only spaces fails here and the dialog stays open for another try.
            if (ElementLabel.Trim().Length == 0)
            {
                MessageBox.Show("Enter a label.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SaveLabel();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stores ElementLabel as the socket's element name; the rest of the socket stays as it is.
        /// </summary>
        public void SaveLabel()
        {
            // The label is trimmed before it is stored, so "  R5 " is saved as "R5".
            new DesignElementsTableAdapter().UpdateDesignElementByDesignID(designID, elementGUID, position, quantity, ElementLabel.Trim(), isElementLocked, isVisible, (byte)socketTypeID, isReadOnly);
        }
    }
}
