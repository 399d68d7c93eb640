// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>The page a TabItem shows.</summary>
    [ToolboxItem(false)]
    public class TabControlPanel : PanelControl
    {
        private TabItem _tabItem;

        public TabItem TabItem
        {
            get { return _tabItem; }
            set
            {
                _tabItem = value;
                if (value != null && value.AttachedControl != this)
                {
                    value.AttachedControl = this;
                }
                (Parent as TabControl)?.PanelsChanged();
            }
        }
    }
}
