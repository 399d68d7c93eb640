// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of the PopupOpen event.</summary>
    public class PopupOpenEventArgs : EventArgs
    {
        internal PopupOpenEventArgs()
        {
        }
    }
}
