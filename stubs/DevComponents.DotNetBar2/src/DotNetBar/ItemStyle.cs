// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>The style of a panel (colours, border, text alignment, background image).</summary>
    public class ItemStyle
    {
        internal ItemStyle()
        {
        }

        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
        public Font Font { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
    }
}
