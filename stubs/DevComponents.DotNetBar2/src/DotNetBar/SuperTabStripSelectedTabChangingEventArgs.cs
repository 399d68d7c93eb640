// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of SuperTabControl.SelectedTabChanging; Cancel keeps the old tab.</summary>
    public class SuperTabStripSelectedTabChangingEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangingEventArgs(BaseItem oldValue, BaseItem newValue, eEventSource eventSource)
        {
            OldValue = oldValue;
            NewValue = newValue;
            EventSource = eventSource;
        }

        public BaseItem OldValue { get; }

        public BaseItem NewValue { get; }

        public eEventSource EventSource { get; }

        public bool Cancel { get; set; }
    }
}
