/*
 * Declares a colored log-append callback for a rich text box and three export modes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public delegate void LogAppendDelegate(Color color, string text, RichTextBox richTestBox, int nFixID);

    public enum SigmaType
    {
        TestNameExport = 0,
        ChannelExport = 1,
        BarcodeExport = 2,
    }
}
