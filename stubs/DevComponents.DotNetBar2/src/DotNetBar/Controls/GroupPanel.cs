// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A panel painted with its style (background, borders); its text is a title above its client area, so that its
    /// child controls lie below the title.
    /// </summary>
    [ToolboxItem(true)]
    public class GroupPanel : Panel
    {
        /// <summary>
        /// A user-painted panel whose Text, when not empty, takes a title band the font height plus
        /// 4 pixels high, which NonClient.WndProc handles through PaintTitle. Changing Text between
        /// empty and not empty calls NonClient.Recalc. The background and borders come from Style
        /// through StyleDraw.
        /// </summary>
        public GroupPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public Color CanvasColor { get; set; } = SystemColors.Control;

        public Color DisabledBackColor { get; set; } = Color.Empty;

        public bool DrawTitleBox { get; set; } = true;

        /// <summary>The height of the title band (none without a text).</summary>
        private int TitleHeight
        {
            get { return string.IsNullOrEmpty(Text) ? 0 : Font.Height + 4; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                bool hadTitle = TitleHeight > 0;
                base.Text = value;
                if (hadTitle != TitleHeight > 0)
                {
                    NonClient.Recalc(this);
                }
                Invalidate(true);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (!NonClient.WndProc(this, ref m, TitleHeight, PaintTitle, msg => base.WndProc(ref msg)))
            {
                base.WndProc(ref m);
            }
        }

        private void PaintTitle(Graphics g, Rectangle band)
        {
            using (SolidBrush brush = new SolidBrush(CanvasColor.IsEmpty ? SystemColors.Control : CanvasColor))
            {
                g.FillRectangle(brush, band);
            }
            Color fore = StyleDraw.Resolve(Style.TextColor, Style.TextColorSchemePart, ForeColor);
            TextRenderer.DrawText(g, Markup.StripTags(Text), Font, new Rectangle(band.X + 4, band.Y, band.Width - 8, band.Height), fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(CanvasColor.IsEmpty ? BackColor : CanvasColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            Color fallback = !Enabled && !DisabledBackColor.IsEmpty ? DisabledBackColor : BackColor;
            StyleDraw.Background(e.Graphics, Style, ClientRectangle, fallback);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StyleDraw.Border(e.Graphics, Style, ClientRectangle);
        }
    }
}
