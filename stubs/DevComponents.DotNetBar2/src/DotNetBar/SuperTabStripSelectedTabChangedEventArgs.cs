// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of SuperTabControl.SelectedTabChanged.</summary>
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue, eEventSource eventSource)
        {
            OldValue = oldValue;
            NewValue = newValue;
            EventSource = eventSource;
        }

        public BaseItem OldValue { get; }

        public BaseItem NewValue { get; }

        public eEventSource EventSource { get; }
    }
}
