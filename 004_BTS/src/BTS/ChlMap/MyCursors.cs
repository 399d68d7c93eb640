using System.Windows.Forms;

namespace BTS.ChlMap
{
    /// <summary>
    /// Cursors of the channel map's drag: a main or aux channel picked up (Select*), and the
    /// cursor over a place it cannot be dropped (No*).
    /// </summary>
    public static class MyCursors
    {
        public static Cursor SelectMain { get { return Cursors.Hand; } }
        public static Cursor NoMain { get { return Cursors.No; } }
        public static Cursor SelectAux { get { return Cursors.Cross; } }
        public static Cursor NoAux { get { return Cursors.No; } }
    }
}
