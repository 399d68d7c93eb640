// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The page a SuperTabItem shows.</summary>
    [ToolboxItem(false)]
    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem _tabItem;

        public SuperTabItem TabItem
        {
            get { return _tabItem; }
            set
            {
                _tabItem = value;
                if (value != null && value.AttachedControl != this)
                {
                    value.AttachedControl = this;
                }
                (Parent as SuperTabControl)?.PanelsChanged();
            }
        }
    }
}
