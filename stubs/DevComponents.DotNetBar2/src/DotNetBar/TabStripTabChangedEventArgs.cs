// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of TabControl.SelectedTabChanged.</summary>
    public class TabStripTabChangedEventArgs : EventArgs
    {
        internal TabStripTabChangedEventArgs()
        {
        }
    }
}
