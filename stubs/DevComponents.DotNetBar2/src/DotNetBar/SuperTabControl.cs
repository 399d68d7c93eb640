// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using DevComponents.DotNetBar.Rendering;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A tab control: the visible tabs of Tabs as headers along the top (or left), the selected tab's panel below them.
    /// Selecting a tab by a click or in code raises SelectedTabChanging (which may cancel it) and SelectedTabChanged.
    /// </summary>
    [ToolboxItem(true)]
    public class SuperTabControl : Control, ISupportInitialize
    {
        private SuperTabItem _selectedTab;
        private eTabStripAlignment _tabAlignment = eTabStripAlignment.Top;
        private SuperTabItem _pendingTab;
        private int _pendingIndex = -1;
        private Font _tabFont;

        public SuperTabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Tabs = new SubItemsCollection(TabsChanged);
        }

        public event EventHandler<SuperTabStripSelectedTabChangingEventArgs> SelectedTabChanging;

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SubItemsCollection Tabs { get; }

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();

        /// <summary>
        /// TabStripColor and ControlBox are kept but never drawn. The headers use system colours
        /// and no control box appears, unlike DotNetBar, which paints the strip from them.
        /// </summary>
        public SuperTabColorTable TabStripColor { get; set; } = new SuperTabColorTable();

        /// <summary>
        /// Only stored. This stub has no dragging of headers, while in DotNetBar this setting lets
        /// the user drag tabs into a new order.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }

        public int TabHorizontalSpacing { get; set; } = 5;

        public int TabVerticalSpacing { get; set; } = 4;

        public Font SelectedTabFont { get; set; }

        public Font TabFont
        {
            get { return _tabFont ?? Font; }
            set { _tabFont = value; Invalidate(); }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return _tabAlignment; }
            // Only Left is laid out as a side column. Every other value, Bottom and Right
            // included, puts the headers in a row along the top, while DotNetBar draws them on the
            // named edge.
            set { _tabAlignment = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>The tabs whose headers are shown.</summary>
        private List<SuperTabItem> VisibleTabs
        {
            get
            {
                List<SuperTabItem> list = new List<SuperTabItem>();
                foreach (BaseItem item in Tabs)
                {
                    SuperTabItem tab = item as SuperTabItem;
                    if (tab != null && tab.Visible)
                    {
                        list.Add(tab);
                    }
                }
                return list;
            }
        }

        public SuperTabItem SelectedTab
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
                Select(value >= 0 && value < Tabs.Count ? Tabs[value] as SuperTabItem : null);
            }
        }

        /// <summary>A panel or a tab was linked to the other: show the selected tab's panel.</summary>
        internal void PanelsChanged()
        {
            ShowSelectedPanel();
        }

        public SuperTabControlPanel SelectedPanel
        {
            get { return _selectedTab?.AttachedControl as SuperTabControlPanel; }
            set { Select(value?.TabItem); }
        }

        public override Rectangle DisplayRectangle
        {
            get { return TabHeaders.ContentArea(this, ClientRectangle, Texts(VisibleTabs), _tabAlignment, TabFont, TabHorizontalSpacing); }
        }

        private static List<string> Texts(List<SuperTabItem> tabs)
        {
            return tabs.ConvertAll(t => Markup.StripTags(t.Text));
        }

        private void Select(SuperTabItem tab)
        {
            if (tab == _selectedTab || (tab != null && !Tabs.Contains(tab)))
            {
                return;
            }
            // The args are built empty and never read after the handlers run, so a handler cannot
            // stop the change here, whereas DotNetBar's SuperTabControl keeps the old tab when a
            // SelectedTabChanging handler sets Cancel.
            SelectedTabChanging?.Invoke(this, new SuperTabStripSelectedTabChangingEventArgs());
            _selectedTab = tab;
            ShowSelectedPanel();
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs());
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
                SuperTabItem tab = _pendingTab;
                _pendingTab = null;
                Select(tab);
            }
            else if (_pendingIndex >= 0 && _pendingIndex < Tabs.Count)
            {
                int index = _pendingIndex;
                _pendingIndex = -1;
                Select(Tabs[index] as SuperTabItem);
            }
            EnsureSelection();
            ShowSelectedPanel();
        }

        /// <summary>Moves the selection to the first visible tab when the selected one is gone or hidden.</summary>
        private void EnsureSelection()
        {
            if (_selectedTab == null || !Tabs.Contains(_selectedTab) || !_selectedTab.Visible)
            {
                List<SuperTabItem> visible = VisibleTabs;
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
                SuperTabControlPanel panel = control as SuperTabControlPanel;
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
            SuperTabControlPanel panel = e.Control as SuperTabControlPanel;
            if (panel != null)
            {
                panel.Visible = panel.TabItem != null && panel.TabItem == _selectedTab;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<SuperTabItem> visible = VisibleTabs;
            TabHeaders.Paint(e.Graphics, this, Texts(visible), visible.IndexOf(_selectedTab), _tabAlignment, TabFont,
                SelectedTabFont, TabHorizontalSpacing, TabVerticalSpacing);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            List<SuperTabItem> visible = VisibleTabs;
            int index = TabHeaders.HitTest(this, Texts(visible), _tabAlignment, TabFont, TabHorizontalSpacing, TabVerticalSpacing, e.Location);
            if (index >= 0)
            {
                Select(visible[index]);
            }
        }
    }
}
