// Stand-in for the simple Telerik WinForms controls (label, button, text box, check box, radio
// button, combo box), each built on its Windows Forms twin with the extra members the code sets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Each control wraps its Windows Forms base: the Telerik-named properties read and write the
    /// base members, RootElement is made on first use, and the check box and radio button raise
    /// ToggleStateChanged from the base change handlers, with CheckState or Checked mapped to
    /// ToggleState.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; private set; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class RadLabel : Label, ISupportInitialize
    {
        private RootRadElement root;

        public RadLabel()
        {
            AutoSize = true;
        }

        /// <summary>
        /// Only stored, here and in the other controls of this stub: no theme is applied, whereas
        /// in Telerik's controls this name picks the theme the control is drawn with.
        /// </summary>
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize, IButtonControl
    {
        private RootRadElement root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }

        /// <summary>Also as the form's accept button; a button whose root element is hidden still clicks.</summary>
        public new void PerformClick()
        {
            if (RootElement.Visibility == ElementVisibility.Hidden ? Enabled : CanSelect)
                OnClick(EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        /// <summary>This control cannot draw through to its parent; a see-through colour shows the window colour.</summary>
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value.A == 255 ? value : SystemColors.Window; } }
        private RootRadElement root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private RootRadElement root;

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }

        public ToggleState ToggleState
        {
            get { return CheckState == CheckState.Checked ? ToggleState.On : CheckState == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate; }
            set { CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate; }
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            if (ToggleStateChanged != null)
                ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        private RootRadElement root;

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public ContentAlignment RadioCheckAlignment { get { return CheckAlign; } set { CheckAlign = value; } }

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (ToggleStateChanged != null)
                ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadComboBoxItem : RadItem
    {
        internal RadComboBox Owner { get; set; }

        protected override void OnChanged()
        {
            if (Owner != null)
                Owner.ShowItem(this);
        }
    }

    /// <summary>A drop-down list whose entries are the texts of its items.</summary>
    public class RadComboBox : ComboBox, ISupportInitialize
    {
        /// <summary>This control cannot draw through to its parent; a see-through colour shows the window colour.</summary>
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value.A == 255 ? value : SystemColors.Window; } }
        private readonly RadItemCollection items = new RadItemCollection();
        private RootRadElement root;
        private string wantedText;

        public RadComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            items.Changed += delegate
            {
                base.Items.Clear();
                foreach (RadItem item in items)
                {
                    if (item is RadComboBoxItem)
                        ((RadComboBoxItem)item).Owner = this;
                    base.Items.Add(item);
                }
                SelectWanted();
            };
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public new RadItemCollection Items { get { return items; } }

        /// <summary>Selects the item of that text, also when the item gets its text later.</summary>
        public new string Text
        {
            get { return base.Text; }
            set { wantedText = value; SelectWanted(); }
        }

        /// <summary>The text of the chosen item.</summary>
        public new string SelectedText
        {
            get { return SelectedItem == null ? Text : SelectedItem.ToString(); }
        }

        internal void ShowItem(RadItem item)
        {
            int index = base.Items.IndexOf(item);
            if (index >= 0)
                RefreshItem(index);
            SelectWanted();
        }

        private void SelectWanted()
        {
            if (SelectedIndex >= 0 || wantedText == null)
                return;
            for (int i = 0; i < items.Count; i++)
                if (items[i].Text == wantedText && i < base.Items.Count)
                {
                    SelectedIndex = i;
                    return;
                }
        }

        private bool initializing;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; }

        /// <summary>No change events while designer code sets the box up between BeginInit and EndInit.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!initializing)
                base.OnSelectedIndexChanged(e);
        }
    }
}
