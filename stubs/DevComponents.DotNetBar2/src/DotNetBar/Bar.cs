// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A tool bar, menu bar or status bar (its items shown on a tool strip), or a dock window whose dock container items
    /// show their panels one at a time, with a caption above and tabs below when it has more than one.
    /// </summary>
    [ToolboxItem(true)]
    public class Bar : Control, IItemHost, ISupportInitialize
    {
        private const int CaptionHeight = 22;
        private const int TabHeight = 22;

        private readonly ToolStrip _strip;
        private eLayoutType _layoutType = eLayoutType.Toolbar;
        private int _selectedDockTab = -1;
        private bool _filling;
        private eBarType _barType;
        private bool _menuBar;

        public Bar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Items = new SubItemsCollection(ItemsChanged);
            // Items are shown as entries of a Windows Forms ToolStrip in this stub, whereas the
            // real bar lays out and draws its items itself.
            _strip = new ToolStrip();
            _strip.GripStyle = ToolStripGripStyle.Hidden;
            _strip.Dock = DockStyle.Fill;
            _strip.RenderMode = ToolStripRenderMode.System;
            Controls.Add(_strip);
        }

        public SubItemsCollection Items { get; }

        public ColorScheme ColorScheme { get; } = new ColorScheme();

        public eBarType BarType
        {
            get { return _barType; }
            set { _barType = value; RefreshItems(); }
        }

        public bool MenuBar
        {
            get { return _menuBar; }
            set { _menuBar = value; RefreshItems(); }
        }

        public bool Stretch { get; set; }

        /// <summary>
        /// Only stored: the look does not change with the style here, as it does in DotNetBar.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        public bool AntiAlias { get; set; }

        /// <summary>
        /// Only stored: the bar never goes into auto-hide here, unlike the real bar, which does
        /// when this is set.
        /// </summary>
        public bool AutoHide { get; set; }

        /// <summary>
        /// These Can flags are only stored; nothing here lets the user auto-hide, customize, move,
        /// dock or undock the bar, which the real bar allows when they are true.
        /// </summary>
        public bool CanAutoHide { get; set; } = true;

        public bool CanCustomize { get; set; } = true;

        public bool CanDockBottom { get; set; } = true;

        public bool CanDockDocument { get; set; }

        public bool CanDockLeft { get; set; } = true;

        public bool CanDockRight { get; set; } = true;

        public bool CanDockTop { get; set; } = true;

        public bool CanMove { get; set; } = true;

        public bool CanUndock { get; set; } = true;

        public bool AlwaysDisplayDockTab { get; set; }

        public bool AutoSyncBarCaption { get; set; }

        public eGrabHandleStyle GrabHandleStyle { get; set; }

        /// <summary>
        /// Only stored: setting it does not dock the bar at that side here, as it does in the real
        /// bar.
        /// </summary>
        public eDockSide DockSide { get; set; }

        public eTabStripAlignment DockTabAlignment { get; set; }

        public Color SingleLineColor { get; set; }

        public eLayoutType LayoutType
        {
            get { return _layoutType; }
            set { _layoutType = value; _strip.Visible = value != eLayoutType.DockContainer; RefreshItems(); }
        }

        /// <summary>The dock container items of the bar that are visible.</summary>
        private List<DockContainerItem> DockItems
        {
            get
            {
                List<DockContainerItem> list = new List<DockContainerItem>();
                foreach (BaseItem item in Items)
                {
                    DockContainerItem dock = item as DockContainerItem;
                    if (dock != null && dock.Visible)
                    {
                        list.Add(dock);
                    }
                }
                return list;
            }
        }

        /// <summary>The index among the visible dock container items of the one shown.</summary>
        public int SelectedDockTab
        {
            get { return _selectedDockTab; }
            set
            {
                List<DockContainerItem> items = DockItems;
                int index = items.Count == 0 ? -1 : Math.Max(0, Math.Min(value, items.Count - 1));
                _selectedDockTab = index;
                ShowSelectedDockItem();
            }
        }

        public DockContainerItem SelectedDockContainerItem
        {
            get
            {
                List<DockContainerItem> items = DockItems;
                return _selectedDockTab >= 0 && _selectedDockTab < items.Count ? items[_selectedDockTab] : null;
            }
            set
            {
                int index = DockItems.IndexOf(value);
                if (index >= 0)
                {
                    SelectedDockTab = index;
                }
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = ClientRectangle;
                if (_layoutType != eLayoutType.DockContainer)
                {
                    return rect;
                }
                int top = CaptionVisible ? CaptionHeight : 0;
                int bottom = TabsVisible ? TabHeight : 0;
                return new Rectangle(rect.X, rect.Y + top, rect.Width, Math.Max(0, rect.Height - top - bottom));
            }
        }

        private bool CaptionVisible
        {
            get { return GrabHandleStyle == eGrabHandleStyle.Caption || GrabHandleStyle == eGrabHandleStyle.ResizeHandle; }
        }

        private bool TabsVisible
        {
            get { return DockItems.Count > 1 || (AlwaysDisplayDockTab && DockItems.Count > 0); }
        }

        /// <summary>Begins the designer's initialization (nothing is held back here).</summary>
        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>Ends the designer's initialization: shows what was set.</summary>
        void ISupportInitialize.EndInit()
        {
            RefreshItems();
        }

        private void ItemsChanged()
        {
            RefreshItems();
        }

        private void RefreshItems()
        {
            if (_filling)
            {
                return;
            }
            _filling = true;
            try
            {
                foreach (BaseItem item in Items)
                {
                    item.ContainerControl = this;
                    DockContainerItem dock = item as DockContainerItem;
                    if (dock != null)
                    {
                        dock.ViewSync = it => ShowSelectedDockItem();
                    }
                }
                if (_layoutType == eLayoutType.DockContainer)
                {
                    if (_selectedDockTab < 0 && DockItems.Count > 0)
                    {
                        _selectedDockTab = 0;
                    }
                    ShowSelectedDockItem();
                }
                else
                {
                    ItemView.Fill(_strip, Items, this, MenuBar || BarType == eBarType.MenuBar);
                }
            }
            finally
            {
                _filling = false;
            }
        }

        private void ShowSelectedDockItem()
        {
            List<DockContainerItem> items = DockItems;
            if (_selectedDockTab >= items.Count)
            {
                _selectedDockTab = items.Count - 1;
            }
            DockContainerItem selected = _selectedDockTab >= 0 ? items[_selectedDockTab] : null;
            foreach (BaseItem item in Items)
            {
                DockContainerItem dock = item as DockContainerItem;
                if (dock != null && dock.Control != null)
                {
                    if (dock.Control.Parent != this)
                    {
                        Controls.Add(dock.Control);
                    }
                    dock.Control.Dock = DockStyle.Fill;
                    dock.Control.Visible = dock == selected;
                }
            }
            if (selected != null && AutoSyncBarCaption)
            {
                Text = selected.Text;
            }
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PanelDockContainer panel = e.Control as PanelDockContainer;
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                DockContainerItem selected = SelectedDockContainerItem;
                panel.Visible = selected == null || selected.Control == panel;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color back = ColorScheme.BarBackground2.IsEmpty ? BackColor : ColorScheme.BarBackground2;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            if (_layoutType != eLayoutType.DockContainer)
            {
                return;
            }
            if (CaptionVisible)
            {
                Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
                using (SolidBrush brush = new SolidBrush(ColorScheme.BarCaptionBackground))
                {
                    e.Graphics.FillRectangle(brush, caption);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, caption, SystemColors.ActiveCaptionText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (TabsVisible)
            {
                List<DockContainerItem> items = DockItems;
                for (int i = 0; i < items.Count; i++)
                {
                    Rectangle tab = TabBounds(i, items.Count);
                    Color tabBack = i == _selectedDockTab ? SystemColors.Window : SystemColors.Control;
                    using (SolidBrush brush = new SolidBrush(tabBack))
                    {
                        e.Graphics.FillRectangle(brush, tab);
                    }
                    ControlPaint.DrawBorder(e.Graphics, tab, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                    TextRenderer.DrawText(e.Graphics, items[i].Text, Font, tab, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        private Rectangle TabBounds(int index, int count)
        {
            int width = Math.Max(1, Width / Math.Max(1, count));
            return new Rectangle(index * width, Height - TabHeight, width, TabHeight);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (_layoutType == eLayoutType.DockContainer && TabsVisible)
            {
                int count = DockItems.Count;
                for (int i = 0; i < count; i++)
                {
                    if (TabBounds(i, count).Contains(e.Location))
                    {
                        SelectedDockTab = i;
                        return;
                    }
                }
            }
        }
    }
}
