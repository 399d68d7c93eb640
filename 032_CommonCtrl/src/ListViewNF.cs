using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Double-buffered list view (NF: no flicker) for lists that are refreshed often.
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
    }
}
