// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of the PopupOpen event; Cancel keeps the popup closed.</summary>
    public class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
