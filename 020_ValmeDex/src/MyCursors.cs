using System.Windows.Forms;

namespace ValmeDex
{
    /// <summary>
    /// Cursors of the graph control's gestures: pan, stretch, zoom and the axis drag and stretch
    /// bands.
    /// </summary>
    public static class MyCursors
    {
        public static Cursor PalmArrow { get { return Cursors.Hand; } }
        public static Cursor ZoomFlex { get { return Cursors.SizeAll; } }
        public static Cursor ZoomDrag { get { return Cursors.Cross; } }
        public static Cursor PalmDragV { get { return Cursors.SizeNS; } }
        public static Cursor PalmDragH { get { return Cursors.SizeWE; } }
        public static Cursor ArrowFlex { get { return Cursors.SizeAll; } }
    }
}
