// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    /// <summary>Data of a click on a link of an item's text markup.</summary>
    public class MarkupLinkClickEventArgs : EventArgs
    {
        internal MarkupLinkClickEventArgs()
        {
        }
    }
}
