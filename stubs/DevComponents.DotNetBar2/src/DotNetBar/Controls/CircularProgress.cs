// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A round progress indicator: while IsRunning it turns (dots go round), otherwise it shows Value (0 to 100) as a
    /// share of the circle, with the value as text when ProgressTextVisible.
    /// </summary>
    [ToolboxItem(true)]
    public class CircularProgress : Control
    {
        private readonly Timer _timer = new Timer();
        /// <summary>
        /// Fixed at 100 here, unlike the real control, whose Minimum and Maximum are settable
        /// properties.
        /// </summary>
        private const int Maximum = 100;
        private int _value;
        private int _angle;
        private bool _isRunning;

        public CircularProgress()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            _timer.Interval = 100;
            _timer.Tick += (s, e) => { _angle = (_angle + 30) % 360; Invalidate(); };
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// Only Pie is drawn its own way here; every other type shows as an arc, and a running
        /// control shows turning dots whatever the type, while the real control draws each type
        /// differently.
        /// </summary>
        public eCircularProgressType ProgressBarType { get; set; }

        public Color ProgressColor { get; set; } = Color.DarkSlateGray;

        public Color ProgressTextColor { get; set; } = Color.Empty;

        public bool ProgressTextVisible { get; set; }

        public Color PieBorderLight { get; set; } = Color.White;

        public int Value
        {
            get { return _value; }
            set
            {
                _value = Math.Max(0, Math.Min(Maximum, value));
                Invalidate();
            }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
            set
            {
                _isRunning = value;
                _timer.Enabled = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int size = Math.Min(ClientSize.Width, ClientSize.Height) - 4;
            if (size <= 4)
            {
                return;
            }
            Rectangle circle = new Rectangle((ClientSize.Width - size) / 2, (ClientSize.Height - size) / 2, size, size);
            float share = (float)_value / Maximum;
            using (SolidBrush brush = new SolidBrush(ProgressColor))
            using (Pen pen = new Pen(ProgressColor, Math.Max(2, size / 10)))
            {
                if (_isRunning)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        double rad = (_angle + i * 45) * Math.PI / 180;
                        int dot = Math.Max(2, size / 10) * (i + 2) / 9;
                        float x = circle.X + size / 2f + (float)Math.Cos(rad) * (size / 2f - dot);
                        float y = circle.Y + size / 2f + (float)Math.Sin(rad) * (size / 2f - dot);
                        g.FillEllipse(brush, x - dot / 2f, y - dot / 2f, dot, dot);
                    }
                }
                else if (ProgressBarType == eCircularProgressType.Pie)
                {
                    using (Pen border = new Pen(PieBorderLight == Color.White ? Color.DarkGray : PieBorderLight))
                    {
                        g.DrawEllipse(border, circle);
                    }
                    if (share > 0)
                    {
                        g.FillPie(brush, circle, -90, 360 * share);
                    }
                }
                else if (share > 0)
                {
                    Rectangle ring = Rectangle.Inflate(circle, -(int)pen.Width, -(int)pen.Width);
                    g.DrawArc(pen, ring, -90, 360 * share);
                }
            }
            if (ProgressTextVisible)
            {
                Color color = ProgressTextColor.IsEmpty ? ForeColor : ProgressTextColor;
                TextRenderer.DrawText(g, _value + "%", Font, circle, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
