// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of SuperTabControl.SelectedTabChanged.</summary>
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        internal SuperTabStripSelectedTabChangedEventArgs()
        {
        }
    }
}
