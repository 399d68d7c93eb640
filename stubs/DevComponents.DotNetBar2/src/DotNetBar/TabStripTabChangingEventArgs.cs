// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of TabControl.SelectedTabChanging; Cancel keeps the old tab.</summary>
    public class TabStripTabChangingEventArgs : EventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab, eEventSource eventSource)
        {
            OldTab = oldTab;
            NewTab = newTab;
            EventSource = eventSource;
        }

        public TabItem OldTab { get; }

        public TabItem NewTab { get; }

        public eEventSource EventSource { get; }

        public bool Cancel { get; set; }
    }
}
