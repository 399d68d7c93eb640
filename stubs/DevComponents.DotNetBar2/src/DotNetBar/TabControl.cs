// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A tab control: the visible tabs of Tabs as headers along the top (or left), the selected tab's panel beside them.
    /// Selecting a tab by a click or in code raises SelectedTabChanging (which may cancel it) and SelectedTabChanged.
    /// </summary>
    [ToolboxItem(true)]
    public class TabControl : Control, ISupportInitialize
    {
        private TabItem _selectedTab;
        private eTabStripAlignment _tabAlignment = eTabStripAlignment.Top;
        private TabItem _pendingTab;
        private int _pendingIndex = -1;

        public TabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Tabs = new SubItemsCollection(TabsChanged);
        }

        /// <summary>
        /// Only the changed event exists here. DotNetBar's TabControl also raises
        /// SelectedTabChanging, whose Cancel can stop the change.
        /// </summary>
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public SubItemsCollection Tabs { get; }

        public ColorScheme ColorScheme { get; } = new ColorScheme();

        public ImageList ImageList { get; set; }

        /// <summary>
        /// Only stored. This stub has no dragging to reorder tabs.
        /// </summary>
        public bool CanReorderTabs { get; set; }

        /// <summary>
        /// Style, TabLayoutType, ImageList and ColorScheme are only stored. Headers are drawn in
        /// system colours, with no images and with fixed spacing, unlike DotNetBar, where these set
        /// the look and layout of the tabs.
        /// </summary>
        public eTabStripStyle Style { get; set; }

        public eTabLayoutType TabLayoutType { get; set; }

        public Font SelectedTabFont { get; set; }

        private Font TabFont
        {
            get { return Font; }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return _tabAlignment; }
            set { _tabAlignment = value; PerformLayout(); Invalidate(); }
        }

        private List<TabItem> VisibleTabs
        {
            get
            {
                List<TabItem> list = new List<TabItem>();
                foreach (BaseItem item in Tabs)
                {
                    TabItem tab = item as TabItem;
                    if (tab != null && tab.Visible)
                    {
                        list.Add(tab);
                    }
                }
                return list;
            }
        }

        public TabItem SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                _pendingTab = value != null && !Tabs.Contains(value) ? value : null;
                _pendingIndex = -1;
                Select(value);
            }
        }

        /// <summary>The index in Tabs of the selected tab; set before the tabs are added, it is applied once they are.</summary>
        public int SelectedTabIndex
        {
            get { return _selectedTab == null ? -1 : Tabs.IndexOf(_selectedTab); }
            set
            {
                _pendingIndex = value >= Tabs.Count ? value : -1;
                _pendingTab = null;
                Select(value >= 0 && value < Tabs.Count ? Tabs[value] as TabItem : null);
            }
        }

        /// <summary>A panel or a tab was linked to the other: show the selected tab's panel.</summary>
        internal void PanelsChanged()
        {
            ShowSelectedPanel();
        }

        public override Rectangle DisplayRectangle
        {
            get { return TabHeaders.ContentArea(this, ClientRectangle, Texts(VisibleTabs), _tabAlignment, TabFont, 6); }
        }

        private static List<string> Texts(List<TabItem> tabs)
        {
            return tabs.ConvertAll(t => Markup.StripTags(t.Text));
        }

        private void Select(TabItem tab)
        {
            if (tab == _selectedTab || (tab != null && !Tabs.Contains(tab)))
            {
                return;
            }
            _selectedTab = tab;
            ShowSelectedPanel();
            // The args carry no old or new tab here, unlike DotNetBar, where they name both.
            SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs());
        }

        /// <summary>Begins the designer's initialization (nothing is held back here).</summary>
        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>Ends the designer's initialization: shows what was set.</summary>
        void ISupportInitialize.EndInit()
        {
            TabsChanged();
        }

        private void TabsChanged()
        {
            foreach (BaseItem item in Tabs)
            {
                item.ContainerControl = this;
                item.ViewSync = it => { EnsureSelection(); ShowSelectedPanel(); };
            }
            if (_pendingTab != null && Tabs.Contains(_pendingTab))
            {
                TabItem tab = _pendingTab;
                _pendingTab = null;
                Select(tab);
            }
            else if (_pendingIndex >= 0 && _pendingIndex < Tabs.Count)
            {
                int index = _pendingIndex;
                _pendingIndex = -1;
                Select(Tabs[index] as TabItem);
            }
            EnsureSelection();
            ShowSelectedPanel();
        }

        private void EnsureSelection()
        {
            if (_selectedTab == null || !Tabs.Contains(_selectedTab) || !_selectedTab.Visible)
            {
                List<TabItem> visible = VisibleTabs;
                Select(visible.Count > 0 ? visible[0] : null);
                if (visible.Count == 0)
                {
                    _selectedTab = null;
                }
            }
        }

        private void ShowSelectedPanel()
        {
            foreach (Control control in Controls)
            {
                TabControlPanel panel = control as TabControlPanel;
                if (panel != null)
                {
                    bool shown = panel.TabItem != null && panel.TabItem == _selectedTab && Tabs.Contains(panel.TabItem);
                    panel.Visible = shown;
                    if (shown)
                    {
                        panel.BringToFront();
                    }
                }
            }
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            TabControlPanel panel = e.Control as TabControlPanel;
            if (panel != null)
            {
                panel.Visible = panel.TabItem != null && panel.TabItem == _selectedTab;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<TabItem> visible = VisibleTabs;
            TabHeaders.Paint(e.Graphics, this, Texts(visible), visible.IndexOf(_selectedTab), _tabAlignment, TabFont, SelectedTabFont, 6, 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            List<TabItem> visible = VisibleTabs;
            int index = TabHeaders.HitTest(this, Texts(visible), _tabAlignment, TabFont, 6, 0, e.Location);
            if (index >= 0)
            {
                Select(visible[index]);
            }
        }
    }
}
