// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A panel painted with a PanelEx style (background gradient, border, centred text).</summary>
    [ToolboxItem(false)]
    public class PanelControl : Panel
    {
        public PanelControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ItemStyle Style { get; } = new ItemStyle();

        public ItemStyle StyleMouseDown { get; } = new ItemStyle();

        public ItemStyle StyleMouseOver { get; } = new ItemStyle();

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public Color CanvasColor { get; set; } = SystemColors.Control;

        public Color DisabledBackColor { get; set; } = Color.Empty;

        public bool AntiAlias { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color back1 = Style.BackColor1.GetColor(BackColor);
            Color back2 = Style.BackColor2.GetColor(back1);
            if (!Enabled && !DisabledBackColor.IsEmpty)
            {
                back1 = back2 = DisabledBackColor;
            }
            if (BackColor == Color.Transparent && Style.BackColor1.Color.IsEmpty && Style.BackColor1.ColorSchemePart == eColorSchemePart.None)
            {
                base.OnPaintBackground(e);
                return;
            }
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (Brush brush = back1 == back2
                ? (Brush)new SolidBrush(back1)
                : new System.Drawing.Drawing2D.LinearGradientBrush(rect, back1, back2, Style.GradientAngle))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            if (Style.BackgroundImage != null)
            {
                e.Graphics.DrawImage(Style.BackgroundImage, ImageBounds(Style.BackgroundImage, rect));
            }
        }

        private Rectangle ImageBounds(Image image, Rectangle rect)
        {
            switch (Style.BackgroundImagePosition)
            {
                case eBackgroundImagePosition.Center:
                    return new Rectangle(rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
                case eBackgroundImagePosition.TopLeft:
                    return new Rectangle(rect.Location, image.Size);
                case eBackgroundImagePosition.TopRight:
                    return new Rectangle(rect.Right - image.Width, rect.Y, image.Width, image.Height);
                case eBackgroundImagePosition.BottomLeft:
                    return new Rectangle(rect.X, rect.Bottom - image.Height, image.Width, image.Height);
                case eBackgroundImagePosition.BottomRight:
                    return new Rectangle(rect.Right - image.Width, rect.Bottom - image.Height, image.Width, image.Height);
                default:
                    return rect;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = ClientRectangle;
            if (Style.Border != eBorderType.None && rect.Width > 0 && rect.Height > 0)
            {
                Color border = Style.BorderColor.GetColor(SystemColors.ControlDark);
                using (Pen pen = new Pen(border, Style.BorderWidth))
                {
                    int right = rect.Right - 1;
                    int bottom = rect.Bottom - 1;
                    if ((Style.BorderSide & eBorderSide.Top) != 0) e.Graphics.DrawLine(pen, rect.Left, rect.Top, right, rect.Top);
                    if ((Style.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(pen, rect.Left, bottom, right, bottom);
                    if ((Style.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, bottom);
                    if ((Style.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(pen, right, rect.Top, right, bottom);
                }
            }
            if (!string.IsNullOrEmpty(Text))
            {
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | ToFlags(Style.Alignment, Style.LineAlignment);
                if (Style.WordWrap)
                {
                    flags |= TextFormatFlags.WordBreak;
                }
                Color fore = Style.ForeColor.GetColor(ForeColor);
                TextRenderer.DrawText(e.Graphics, Markup.StripTags(Text), Style.Font ?? Font, rect, fore, flags);
            }
        }

        internal static TextFormatFlags ToFlags(StringAlignment alignment, StringAlignment lineAlignment)
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            flags |= alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                : alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= lineAlignment == StringAlignment.Center ? TextFormatFlags.VerticalCenter
                : lineAlignment == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            return flags;
        }
    }
}
