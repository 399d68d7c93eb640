// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A scrollable panel that shows its items one below the other (or side by side) as buttons.</summary>
    [ToolboxItem(true)]
    public class ItemPanel : Panel, IItemHost
    {
        /// <summary>
        /// Hosts one ToolStrip docked to the top. Whenever Items changes or LayoutOrientation is
        /// set, ItemView.Fill rebuilds the strip's buttons. EnsureVisible offsets the view's bounds
        /// by the strip's position and scrolls until the item lies in the client area.
        /// </summary>
        private readonly ToolStrip _strip;
        private eOrientation _layoutOrientation = eOrientation.Horizontal;

        public ItemPanel()
        {
            _strip = new ToolStrip();
            _strip.GripStyle = ToolStripGripStyle.Hidden;
            _strip.CanOverflow = false;
            _strip.Dock = DockStyle.Top;
            _strip.AutoSize = true;
            _strip.RenderMode = ToolStripRenderMode.System;
            Controls.Add(_strip);
            Items = new SubItemsCollection(() => ItemView.Fill(_strip, Items, this, false));
            ApplyOrientation();
        }

        public SubItemsCollection Items { get; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        public bool ContainerControlProcessDialogKey { get; set; }

        public bool DragDropSupport { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return _layoutOrientation; }
            set { _layoutOrientation = value; ApplyOrientation(); }
        }

        /// <summary>Scrolls the panel so that the item is in view.</summary>
        public void EnsureVisible(BaseItem item)
        {
            ToolStripItem view = item?.View;
            if (view == null || view.Owner != _strip)
            {
                return;
            }
            Rectangle bounds = view.Bounds;
            bounds.Offset(_strip.Location);
            int top = -AutoScrollPosition.Y;
            if (bounds.Top < 0)
            {
                AutoScrollPosition = new Point(-AutoScrollPosition.X, top + bounds.Top);
            }
            else if (bounds.Bottom > ClientSize.Height)
            {
                AutoScrollPosition = new Point(-AutoScrollPosition.X, top + bounds.Bottom - ClientSize.Height);
            }
        }

        private void ApplyOrientation()
        {
            if (_layoutOrientation == eOrientation.Vertical)
            {
                _strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                _strip.Dock = DockStyle.Top;
            }
            else
            {
                _strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                _strip.Dock = DockStyle.Top;
            }
            ItemView.Fill(_strip, Items, this, false);
        }
    }
}
