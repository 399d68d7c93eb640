// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A panel painted with its style: background (a gradient between two colours), border and centred text.</summary>
    [ToolboxItem(false)]
    public class PanelControl : Panel
    {
        /// <summary>
        /// A user-painted panel. Its background is a gradient from Style.BackColor1 to BackColor2,
        /// or DisabledBackColor when disabled and that colour is set, unless BackColor is
        /// transparent and Style has no first colour. It then draws the Style border on the chosen
        /// sides and the text aligned by Style.Alignment.
        /// </summary>
        internal PanelControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ItemStyle Style { get; } = new ItemStyle();

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public Color CanvasColor { get; set; } = SystemColors.Control;

        public Color DisabledBackColor { get; set; } = Color.Empty;

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackColor == Color.Transparent && Style.BackColor1.Color.IsEmpty && Style.BackColor1.ColorSchemePart == eColorSchemePart.None)
            {
                base.OnPaintBackground(e);
                return;
            }
            Color back1 = Style.BackColor1.GetColor(BackColor);
            Color back2 = Style.BackColor2.GetColor(back1);
            if (!Enabled && !DisabledBackColor.IsEmpty)
            {
                back1 = back2 = DisabledBackColor;
            }
            StyleDraw.Fill(e.Graphics, ClientRectangle, back1, back2, Style.GradientAngle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = ClientRectangle;
            if (Style.Border != eBorderType.None && rect.Width > 0 && rect.Height > 0)
            {
                using (Pen pen = new Pen(Style.BorderColor.GetColor(SystemColors.ControlDark)))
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
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | ToFlags(Style.Alignment);
                TextRenderer.DrawText(e.Graphics, Markup.StripTags(Text), Style.Font ?? Font, rect, Style.ForeColor.GetColor(ForeColor), flags);
            }
        }

        internal static TextFormatFlags ToFlags(StringAlignment alignment)
        {
            return alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                : alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
        }
    }
}
