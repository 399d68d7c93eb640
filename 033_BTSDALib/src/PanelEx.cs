using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BTSDALib
{
    /// <summary>
    /// The light strip beside a record list: a short bar at each height (in pixels from the top)
    /// where a record, tip, warning, error or DCIR row sits, in that kind's colour, and a marker at
    /// PosThis (the current row; -1: none). Later kinds are drawn over earlier ones.
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            DoubleBuffered = true;
        }

        public List<int> ListPosRecord { get; set; } = new List<int>();
        public List<int> ListPosTip { get; set; } = new List<int>();
        public List<int> ListPosWarning { get; set; } = new List<int>();
        public List<int> ListPosError { get; set; } = new List<int>();
        public List<int> ListPosDcir { get; set; } = new List<int>();
        public int PosThis { get; set; } = -1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawPos(e.Graphics, ListPosRecord, Color.SteelBlue);
            DrawPos(e.Graphics, ListPosDcir, Color.MediumPurple);
            DrawPos(e.Graphics, ListPosTip, Color.Green);
            DrawPos(e.Graphics, ListPosWarning, Color.Orange);
            DrawPos(e.Graphics, ListPosError, Color.Red);
            if (PosThis >= 0)
            {
                using (Pen pen = new Pen(Color.Black, 2))
                {
                    e.Graphics.DrawLine(pen, 0, PosThis, Width, PosThis);
                }
            }
        }

        private void DrawPos(Graphics g, List<int> list, Color color)
        {
            if (list == null)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                foreach (int y in list)
                {
                    g.FillRectangle(brush, 2, y - 1, Width - 4, 3);
                }
            }
        }
    }
}
