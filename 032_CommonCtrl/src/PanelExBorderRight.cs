using System.Drawing;

namespace CommonCtrl
{
    /// <summary>
    /// PanelExBorder whose line is drawn on its right edge only (a side bar next to the content).
    /// </summary>
    public class PanelExBorderRight : PanelExBorder
    {
        protected override void DrawBorder(Graphics g)
        {
            using (Pen pen = new Pen(BorderColor))
            {
                g.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
            }
        }
    }
}
