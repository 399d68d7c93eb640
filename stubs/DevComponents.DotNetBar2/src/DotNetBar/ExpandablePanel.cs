// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A panel with a title bar; its content lies below the title.</summary>
    [ToolboxItem(true)]
    public class ExpandablePanel : PanelEx
    {
        /// <summary>
        /// A PanelEx with a fixed 26-pixel title band painted from TitleStyle; DisplayRectangle
        /// starts below the band so children stay under the title, so a 100-pixel display area
        /// leaves 74.
        /// </summary>
        private const int TitleHeight = 26;
        private string _titleText = "";

        public ItemStyle TitleStyle { get; } = new ItemStyle();

        public bool ExpandButtonVisible { get; set; } = true;

        public bool HideControlsWhenCollapsed { get; set; }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value ?? ""; Invalidate(); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                return new Rectangle(rect.X, rect.Y + TitleHeight, rect.Width, Math.Max(0, rect.Height - TitleHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            Color back1 = TitleStyle.BackColor1.GetColor(SystemColors.Control);
            StyleDraw.Fill(e.Graphics, title, back1, TitleStyle.BackColor2.GetColor(back1), TitleStyle.GradientAngle);
            using (Pen pen = new Pen(TitleStyle.BorderColor.GetColor(SystemColors.ControlDark)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, TitleHeight - 1);
            }
            TextRenderer.DrawText(e.Graphics, Markup.StripTags(_titleText), TitleStyle.Font ?? Font, Rectangle.Inflate(title, -4, 0),
                TitleStyle.ForeColor.GetColor(ForeColor), TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
