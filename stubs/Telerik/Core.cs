// Stand-in for the Telerik WinControls core (elements, items, item collections, themes and the
// shared enums), written on plain Windows Forms from what the desktop code calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum RadAutoSizeMode { WrapAroundChildren, FitToAvailableSize }

    /// <summary>A visual part of a control; owners read its state when they lay out or draw.</summary>
    public class RadElement : Component
    {
        private ElementVisibility visibility;
        private Color foreColor = Color.Empty;
        private List<RadElement> children;

        public string Name { get; set; }
        public string Class { get; set; }
        public object Tag { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size DefaultSize { get; set; }
        public Rectangle Bounds { get; set; }
        public bool AutoSize { get; set; }
        public bool CanFocus { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }

        public virtual ElementVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public virtual Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public IList<RadElement> Children
        {
            get { return children ?? (children = new List<RadElement>()); }
        }

        public RadElement GetChildAt(int index)
        {
            return Children[index];
        }

        /// <summary>Called when a shown property changes, so the owner can update its native part.</summary>
        protected virtual void OnChanged()
        {
        }
    }

    /// <summary>
    /// The root element of a control: its visibility and colour go to the control itself. A hidden
    /// control is only not drawn: it keeps its place, and a button still clicks. It is drawn again
    /// when the page or panel holding it is next shown, as the root element follows the control's
    /// visibility (the designer writes Hidden for controls on a page not shown at design time).
    /// </summary>
    public class RootRadElement : RadElement
    {
        private readonly Control owner;

        internal RootRadElement(Control owner)
        {
            this.owner = owner;
            owner.ParentChanged += delegate { WatchParent(); };
        }

        public override ElementVisibility Visibility
        {
            get { return owner.Visible ? ElementVisibility.Visible : base.Visibility == ElementVisibility.Hidden ? ElementVisibility.Hidden : ElementVisibility.Collapsed; }
            set { base.Visibility = value; owner.Visible = value == ElementVisibility.Visible; WatchParent(); }
        }

        private void WatchParent()
        {
            if (owner.Parent == null)
                return;
            owner.Parent.VisibleChanged -= ParentVisibleChanged;
            if (base.Visibility == ElementVisibility.Hidden)
                owner.Parent.VisibleChanged += ParentVisibleChanged;
        }

        private void ParentVisibleChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Visible && sender == owner.Parent)
                Visibility = ElementVisibility.Visible;
        }

        public override Color ForeColor
        {
            get { return owner.ForeColor; }
            set { owner.ForeColor = value; }
        }
    }

    /// <summary>An item of a menu, tab strip, combo box or panel bar.</summary>
    public partial class RadItem : RadElement
    {
        private string text = "";
        private Image image;
        private bool enabled = true;

        public event EventHandler Click;

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; OnChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public string AccessibleName { get; set; }
        public bool RightToLeft { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public ContentAlignment Alignment { get; set; }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>Items of an owner; the owner rebuilds its native items on every change.</summary>
    public class RadItemCollection : Collection<RadItem>
    {
        public event EventHandler Changed;

        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items)
                Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, RadItem item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public enum ThemeStorageType { File, Resource }

    /// <summary>A theme file named by the designer; the plain Windows Forms look is kept.</summary>
    public class ThemeSource : Component
    {
        public string ThemeLocation { get; set; }
        public ThemeStorageType StorageType { get; set; }
    }

    public class ThemeSourceCollection : List<ThemeSource>
    {
    }

    public class RadThemeManager : Component
    {
        private readonly ThemeSourceCollection loadedThemes = new ThemeSourceCollection();

        public ThemeSourceCollection LoadedThemes
        {
            get { return loadedThemes; }
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}
