using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Popup that shows a control (usually a RegionControlAboveLeft) above an item of another
    /// control, its left edge at the item's left; it closes when the user clicks elsewhere.
    /// </summary>
    public class PopupControlHostAboveLeft : ToolStripDropDown
    {
        private readonly Control _content;
        private readonly ToolStripControlHost _host;

        public PopupControlHostAboveLeft(Control content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }
            _content = content;
            AutoSize = false;
            DoubleBuffered = true;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            DropShadowEnabled = false;
            _host = new ToolStripControlHost(content);
            _host.AutoSize = false;
            _host.Padding = Padding.Empty;
            _host.Margin = Padding.Empty;
            Items.Add(_host);
            Size = content.Size;
            content.SizeChanged += (sender, e) => Size = _content.Size;
            content.RegionChanged += (sender, e) => ApplyRegion();
        }

        /// <summary>
        /// The popup takes the shape (Region) of its control, such as a bubble with its tail.
        /// </summary>
        public bool ChangeRegion { get; set; }

        public Control Content
        {
            get { return _content; }
        }

        /// <summary>
        /// Shows the popup above area (in control's client coordinates), its left edge at the
        /// area's left; where there is no room above, it goes below.
        /// </summary>
        public void Show(Control control, Rectangle area)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            ApplyRegion();
            Point screen = control.PointToScreen(new Point(area.Left, area.Top));
            Rectangle work = Screen.FromControl(control).WorkingArea;
            int x = Math.Max(work.Left, Math.Min(screen.X, work.Right - Width));
            int y = screen.Y - Height;
            if (y < work.Top)
            {
                y = screen.Y + area.Height;
            }
            Show(new Point(x, y), ToolStripDropDownDirection.BelowRight);
            _content.Focus();
        }

        private void ApplyRegion()
        {
            if (ChangeRegion && _content.Region != null)
            {
                Region = _content.Region.Clone();
            }
        }
    }
}
