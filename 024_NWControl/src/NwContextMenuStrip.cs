/*
 * Swaps in its own renderer so item backgrounds are painted by NwMenuRenderer instead of the
 * professional renderer's highlight.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NWControl
{
    /// <summary>
    /// Context menu that paints each item in its own back colour, and a highlighted
    /// NwToolStripMenuItem in its SelectColor.
    /// </summary>
    public class NwContextMenuStrip : ContextMenuStrip
    {
        public NwContextMenuStrip(IContainer container)
            : base(container)
        {
            Renderer = new NwMenuRenderer();
        }

        private class NwMenuRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                // Plain menu items give null here and always keep their BackColor.
                NwToolStripMenuItem item = e.Item as NwToolStripMenuItem;
                Color color = e.Item.BackColor;
                // A disabled item keeps its BackColor even while selected.
                if (item != null && item.Selected && item.Enabled)
                {
                    color = item.SelectColor;
                }
                using (Brush brush = new SolidBrush(color))
                {
                    // The rectangle starts at Point.Empty because item painting uses coordinates
                    // local to the item.
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }
        }
    }
}
