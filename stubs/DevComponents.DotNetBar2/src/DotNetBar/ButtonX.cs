// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A button; its sub items open as a menu below it when its expand part (the right edge) is clicked.</summary>
    [ToolboxItem(true)]
    public class ButtonX : Button
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();
        private string _tooltip = "";
        private int _lastMouseX = -1;
        private bool _expanded;

        public ButtonX()
        {
            SubItems = new SubItemsCollection(() => { });
            _menu.Closed += (s, e) => Expanded = false;
        }

        /// <summary>
        /// True while the button's sub-item menu is open; setting it repaints the button.
        /// </summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                _expanded = value;
                Invalidate();
            }
        }

        public SubItemsCollection SubItems { get; }

        public int SubItemsExpandWidth { get; set; } = 12;

        /// <summary>
        /// The colour table and style are only stored here, so this stub paints as a plain Windows
        /// Forms button, while DotNetBar's ButtonX colours itself by the chosen colour table and
        /// style.
        /// </summary>
        public eButtonColor ColorTable { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public ImageList Images { get; set; }

        public string Tooltip
        {
            get { return _tooltip; }
            set
            {
                _tooltip = value ?? "";
                _toolTip.SetToolTip(this, _tooltip);
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _lastMouseX = mevent.X;
            base.OnMouseUp(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            bool expand = SubItems.Count > 0 && _lastMouseX >= Width - SubItemsExpandWidth;
            _lastMouseX = -1;
            if (expand)
            {
                ItemView.FillMenu(_menu.Items, SubItems, this);
                Expanded = true;
                _menu.Show(this, new Point(0, Height));
                return;
            }
            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
                _menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
