// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of TabControl.SelectedTabChanged.</summary>
    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource eventSource)
        {
            OldTab = oldTab;
            NewTab = newTab;
            EventSource = eventSource;
        }

        public TabItem OldTab { get; }

        public TabItem NewTab { get; }

        public eEventSource EventSource { get; }
    }
}
