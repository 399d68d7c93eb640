// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A panel painted with its style (background, border) and its text as a title at the top.</summary>
    [ToolboxItem(true)]
    public class GroupPanel : Panel
    {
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

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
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
            Rectangle rect = ClientRectangle;
            StyleDraw.Border(e.Graphics, Style, rect);
            if (!string.IsNullOrEmpty(Text))
            {
                Color fore = StyleDraw.Resolve(Style.TextColor, Style.TextColorSchemePart, ForeColor);
                Rectangle title = new Rectangle(rect.X + 4, rect.Y + 1, rect.Width - 8, Font.Height + 2);
                TextRenderer.DrawText(e.Graphics, Markup.StripTags(Text), Font, title, fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
