// Stand-in for the Telerik menus (RadMenu, RadMenuItem, separators, combo items, drop-down menus)
// and the small button elements, on MenuStrip, ContextMenuStrip and ToolStrip items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls
{
    public partial class RadItem
    {
        /// <summary>The Windows Forms item that shows this item in a menu, or null.</summary>
        internal virtual ToolStripItem ToolStripItem { get { return null; } }

        internal static void Fill(ToolStripItemCollection target, RadItemCollection items)
        {
            target.Clear();
            foreach (RadItem item in items)
                if (item.ToolStripItem != null)
                    target.Add(item.ToolStripItem);
        }

        /// <summary>Copies the shown state to the menu item.</summary>
        internal void SyncToolStripItem()
        {
            ToolStripItem native = ToolStripItem;
            native.Text = Text;
            native.Image = Image;
            native.Enabled = Enabled;
            native.Visible = Visibility == ElementVisibility.Visible;
            if (!ForeColor.IsEmpty)
                native.ForeColor = ForeColor;
        }
    }
}

namespace Telerik.WinControls.UI
{
    public enum ClickMode { Release, Press, Hover }

    public class RadMenu : MenuStrip, ISupportInitialize
    {
        private readonly RadItemCollection items = new RadItemCollection();
        private RootRadElement root;

        public RadMenu()
        {
            items.Changed += delegate { RadItem.Fill(base.Items, items); };
        }

        /// <summary>
        /// ThemeName is only stored in this stub and no theme is applied, unlike Telerik, where
        /// setting it restyles the menu with the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public new RadItemCollection Items { get { return items; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        private readonly ToolStripMenuItem native = new ToolStripMenuItem();
        private readonly RadItemCollection items = new RadItemCollection();
        private readonly RadItemCollection rightColumnItems = new RadItemCollection();

        public RadMenuItem()
        {
            native.Click += delegate { OnClick(EventArgs.Empty); };
            items.Changed += delegate { Fill(native.DropDownItems, items); };
        }

        internal override ToolStripItem ToolStripItem { get { return native; } }
        public RadItemCollection Items { get { return items; } }
        /// <summary>
        /// RightColumnItems and DescriptionText are kept but never shown here, while Telerik puts
        /// the right column items in the second column of a two-column drop-down and draws the
        /// description under the item text.
        /// </summary>
        public RadItemCollection RightColumnItems { get { return rightColumnItems; } }
        public string DescriptionText { get; set; }
        public bool HasTwoColumnDropDown { get; set; }
        public bool IsMainMenuItem { get; set; }
        public ClickMode ClickMode { get; set; }

        public string HintText
        {
            get { return native.ShortcutKeyDisplayString; }
            set { native.ShortcutKeyDisplayString = value; }
        }

        public ToggleState ToggleState
        {
            get { return native.Checked ? ToggleState.On : ToggleState.Off; }
            set { native.Checked = value == ToggleState.On; }
        }

        protected override void OnChanged()
        {
            SyncToolStripItem();
        }
    }

    public class RadMenuSeparatorItem : RadItem
    {
        private readonly ToolStripSeparator native = new ToolStripSeparator();

        internal override ToolStripItem ToolStripItem { get { return native; } }
        public bool HasTwoColumnDropDown { get; set; }
        public bool IsMainMenuItem { get; set; }
        public SizeF PositionOffset { get; set; }
        public int SweepAngle { get; set; }

        protected override void OnChanged()
        {
            native.Visible = Visibility == ElementVisibility.Visible;
        }
    }

    public class RadComboBoxElement : RadElement
    {
        /// <summary>
        /// The width is only stored, so the combo box arrow keeps its Windows Forms size, unlike
        /// Telerik, which keeps the arrow button at least this wide.
        /// </summary>
        public int ArrowButtonMinWidth { get; set; }
    }

    public class RadMenuComboItem : RadItem
    {
        private readonly ToolStripComboBox native = new ToolStripComboBox();
        private readonly RadComboBoxElement comboBoxElement = new RadComboBoxElement();

        public RadMenuComboItem()
        {
            // The designer reaches the combo box element as child 1 of child 1.
            RadElement box = new RadElement();
            box.Children.Add(new RadElement());
            box.Children.Add(comboBoxElement);
            Children.Add(new RadElement());
            Children.Add(box);
        }

        internal override ToolStripItem ToolStripItem { get { return native; } }
        public RadComboBoxElement ComboBoxElement { get { return comboBoxElement; } }
        public bool HasTwoColumnDropDown { get; set; }
        public bool IsMainMenuItem { get; set; }
    }

    /// <summary>A context menu whose items are menu items.</summary>
    public class RadDropDownMenu : ContextMenuStrip
    {
        private readonly RadItemCollection items = new RadItemCollection();

        public RadDropDownMenu()
        {
            items.Changed += delegate { RadItem.Fill(base.Items, items); };
        }

        public new RadItemCollection Items { get { return items; } }
    }

    /// <summary>An image button put into a grid cell; the grid draws it and raises its Click.</summary>
    public class RadImageButtonElement : RadItem
    {
    }

    public class RadToggleButtonElement : RadItem
    {
        public bool IsChecked { get; set; }
    }
}
