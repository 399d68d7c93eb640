using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Double-buffered panel (NF: no flicker) for views that are redrawn often.
    /// </summary>
    public class PanelNF : Panel
    {
        public PanelNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }
    }
}
