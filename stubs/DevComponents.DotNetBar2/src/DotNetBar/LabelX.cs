// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A label that paints its text (markup tags taken out) with the alignment, wrapping and background style it is given.</summary>
    [ToolboxItem(true)]
    public class LabelX : Label
    {
        /// <summary>
        /// A Label painted by hand. It draws the BackgroundStyle background and border, then the
        /// text without markup tags, with the alignments, WordWrap, AutoEllipsis and UseMnemonic
        /// turned into TextFormatFlags. The text is grey when disabled, and any Image is drawn at
        /// the left, centred vertically.
        /// </summary>
        private StringAlignment _textAlignment = StringAlignment.Near;
        private StringAlignment _textLineAlignment = StringAlignment.Center;
        private bool _wordWrap;

        public LabelX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public bool AntiAlias { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public StringAlignment TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; Invalidate(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return _textLineAlignment; }
            set { _textLineAlignment = value; Invalidate(); }
        }

        public bool WordWrap
        {
            get { return _wordWrap; }
            set { _wordWrap = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            StyleDraw.Background(e.Graphics, BackgroundStyle, rect, Color.Empty);
            StyleDraw.Border(e.Graphics, BackgroundStyle, rect);
            TextFormatFlags flags = PanelControl.ToFlags(_textAlignment)
                | (_textLineAlignment == StringAlignment.Center ? TextFormatFlags.VerticalCenter
                    : _textLineAlignment == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.Top);
            flags |= _wordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            if (AutoEllipsis)
            {
                flags |= TextFormatFlags.EndEllipsis;
            }
            if (!UseMnemonic)
            {
                flags |= TextFormatFlags.NoPrefix;
            }
            Color fore = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Markup.StripTags(Text), Font, rect, fore, flags);
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, rect.X, rect.Y + (rect.Height - Image.Height) / 2);
            }
        }
    }
}
