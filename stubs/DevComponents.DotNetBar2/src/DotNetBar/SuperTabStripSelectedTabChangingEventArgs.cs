// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of SuperTabControl.SelectedTabChanging (raised before the selection moves).</summary>
    public class SuperTabStripSelectedTabChangingEventArgs : EventArgs
    {
        internal SuperTabStripSelectedTabChangingEventArgs()
        {
        }
    }
}
