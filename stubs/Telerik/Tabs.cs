// Stand-in for the Telerik tab strip (RadTabStrip, TabItem) and the panel bar (RadPanelBar,
// RadPanelBarGroupElement), on TabControl/TabPage and on a panel of caption buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum TabScrollButtonsPosition { Standard, RightBottom, RightFar, LeftBottomRightTop, BothSides, BothAtRight }

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(TabItem tabItem)
        {
            TabItem = tabItem;
        }

        public TabItem TabItem { get; private set; }
    }

    public delegate void TabEventHandler(object sender, TabEventArgs args);

    /// <summary>A tab; its ContentPanel is the page the strip shows when the tab is selected.</summary>
    public class TabItem : RadItem
    {
        private readonly TabPage contentPanel = new TabPage();

        internal RadTabStrip Owner { get; set; }

        public TabPage ContentPanel { get { return contentPanel; } }

        /// <summary>Set before the tab is on a strip, it is selected when the strip takes it.</summary>
        public bool IsSelected
        {
            get { return Owner != null ? Owner.SelectedTab == this : SelectWhenShown; }
            set
            {
                if (Owner == null)
                    SelectWhenShown = value;
                else if (value)
                    Owner.SelectedTab = this;
            }
        }

        internal bool SelectWhenShown { get; set; }

        protected override void OnChanged()
        {
            contentPanel.Text = Text;
            if (Owner != null)
                Owner.SyncPages();
        }

        internal void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }
    }

    /// <summary>Shows the visible tabs of Items as pages of a TabControl.</summary>
    public class RadTabStrip : TabControl, ISupportInitialize
    {
        /// <summary>This control cannot draw through to its parent; a see-through colour shows the control colour.</summary>
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value.A == 255 ? value : SystemColors.Control; } }
        private readonly RadItemCollection items = new RadItemCollection();
        private bool syncing;

        public event TabEventHandler TabSelected;

        public RadTabStrip()
        {
            items.Changed += delegate { SyncPages(); };
        }

        /// <summary>
        /// ThemeName is only stored in this stub and no theme is applied, unlike Telerik, where
        /// setting it restyles the strip with the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RadItemCollection Items { get { return items; } }
        /// <summary>
        /// These scroll and offset settings are only stored, so the tab headers are laid out by the
        /// Windows Forms TabControl alone, while Telerik's strip scrolls and places its tabs by
        /// them.
        /// </summary>
        public int ScrollOffsetStep { get; set; }
        public TabScrollButtonsPosition TabScrollButtonsPosition { get; set; }
        public int ItemsOffset { get; set; }
        public bool AllTabsEqualHeight { get; set; }
        public bool AutoScroll { get; set; }
        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }

        public RadItem SelectedTab
        {
            get { return base.SelectedTab == null ? null : ItemOf(base.SelectedTab); }
            set
            {
                TabItem tab = value as TabItem;
                if (tab != null && TabPages.Contains(tab.ContentPanel))
                    base.SelectedTab = tab.ContentPanel;
            }
        }

        /// <summary>Puts the pages of the visible tabs in item order, keeping the selected one.</summary>
        internal void SyncPages()
        {
            TabPage selected = base.SelectedTab;
            syncing = true;
            try
            {
                int index = 0;
                foreach (RadItem item in items)
                {
                    TabItem tab = item as TabItem;
                    if (tab == null)
                        continue;
                    tab.Owner = this;
                    if (tab.Visibility != ElementVisibility.Visible)
                    {
                        TabPages.Remove(tab.ContentPanel);
                        continue;
                    }
                    if (TabPages.IndexOf(tab.ContentPanel) != index)
                    {
                        TabPages.Remove(tab.ContentPanel);
                        TabPages.Insert(index, tab.ContentPanel);
                    }
                    if (tab.SelectWhenShown)
                        selected = tab.ContentPanel;
                    tab.SelectWhenShown = false;
                    index++;
                }
                while (TabPages.Count > index)
                    TabPages.RemoveAt(index);
                // With every tab hidden the strip still shows the first tab's content.
                TabItem first = items.Count > 0 ? items[0] as TabItem : null;
                if (index == 0 && first != null)
                    TabPages.Add(selected = first.ContentPanel);
                if (selected != null && TabPages.Contains(selected))
                    base.SelectedTab = selected;
            }
            finally
            {
                syncing = false;
            }
            if (base.SelectedTab != selected)
                OnSelectedIndexChanged(EventArgs.Empty);
        }

        private TabItem ItemOf(TabPage page)
        {
            foreach (RadItem item in items)
            {
                TabItem tab = item as TabItem;
                if (tab != null && tab.ContentPanel == page)
                    return tab;
            }
            return null;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing && TabSelected != null && base.SelectedTab != null)
                TabSelected(this, new TabEventArgs(ItemOf(base.SelectedTab)));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(e.Location) && ItemOf(TabPages[i]) != null)
                    ItemOf(TabPages[i]).RaiseClick();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelBarGroupEventArgs : EventArgs
    {
        public PanelBarGroupEventArgs(RadPanelBarGroupElement group)
        {
            Group = group;
        }

        public RadPanelBarGroupElement Group { get; private set; }
    }

    public delegate void PanelBarGroupEventHandler(object sender, PanelBarGroupEventArgs args);

    /// <summary>A group of the panel bar: a caption button and the panel shown under it.</summary>
    public class RadPanelBarGroupElement : RadItem
    {
        private readonly Panel contentPanel = new Panel();
        private readonly Button captionButton = new Button();
        private bool expanded;

        internal RadPanelBar Owner { get; set; }

        public RadPanelBarGroupElement()
        {
            captionButton.TextAlign = ContentAlignment.MiddleLeft;
            captionButton.Click += delegate { if (Owner != null) Owner.Select(this, true); };
        }

        internal Button CaptionButton { get { return captionButton; } }
        public Panel ContentPanel { get { return contentPanel; } }
        public bool EnableHostControlMode { get; set; }
        /// <summary>
        /// The expand and collapse images are only stored and the caption button shows none of
        /// them, unlike Telerik, which draws them on the group caption in the matching bar style.
        /// </summary>
        public Image GroupCollapseExplorerBarImage { get; set; }
        public Image GroupCollapseVSImage { get; set; }
        public Image GroupExpandExplorerBarImage { get; set; }
        public Image GroupExpandVSImage { get; set; }

        public string Caption
        {
            get { return captionButton.Text; }
            set { captionButton.Text = value; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; if (value && Owner != null) Owner.Select(this, false); }
        }

        public bool Selected
        {
            get { return Owner != null && Owner.SelectedGroup == this; }
            set { if (value && Owner != null) Owner.Select(this, false); }
        }
    }

    /// <summary>
    /// An outlook-style bar: the caption buttons of all groups stacked, with the panel of the
    /// selected group filling the space between them.
    /// </summary>
    public class RadPanelBar : Panel, ISupportInitialize
    {
        private const int CaptionHeight = 26;
        private readonly RadItemCollection items = new RadItemCollection();
        private RootRadElement root;

        public event PanelBarGroupEventHandler PanelBarGroupSelected;

        public RadPanelBar()
        {
            items.Changed += delegate
            {
                Controls.Clear();
                foreach (RadItem item in items)
                {
                    RadPanelBarGroupElement group = item as RadPanelBarGroupElement;
                    if (group == null)
                        continue;
                    group.Owner = this;
                    Controls.Add(group.CaptionButton);
                    Controls.Add(group.ContentPanel);
                    if (group.Expanded && SelectedGroup == null)
                        SelectedGroup = group;
                }
                PerformLayout();
            };
        }

        /// <summary>
        /// ThemeName is only stored in this stub and no theme is applied, unlike Telerik, where
        /// setting it restyles the panel bar with the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public string Caption { get; set; }
        public Font CaptionTextFont { get; set; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public RadItemCollection Items { get { return items; } }
        internal RadPanelBarGroupElement SelectedGroup { get; private set; }

        internal void Select(RadPanelBarGroupElement group, bool raise)
        {
            SelectedGroup = group;
            PerformLayout();
            if (raise && PanelBarGroupSelected != null)
                PanelBarGroupSelected(this, new PanelBarGroupEventArgs(group));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int groups = 0;
            foreach (RadItem item in items)
                if (item is RadPanelBarGroupElement)
                    groups++;
            int y = 0;
            int contentHeight = Math.Max(0, ClientSize.Height - groups * CaptionHeight);
            foreach (RadItem item in items)
            {
                RadPanelBarGroupElement group = item as RadPanelBarGroupElement;
                if (group == null)
                    continue;
                group.CaptionButton.SetBounds(0, y, ClientSize.Width, CaptionHeight);
                y += CaptionHeight;
                group.ContentPanel.Visible = group == SelectedGroup;
                if (group == SelectedGroup)
                {
                    group.ContentPanel.SetBounds(0, y, ClientSize.Width, contentHeight);
                    y += contentHeight;
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
