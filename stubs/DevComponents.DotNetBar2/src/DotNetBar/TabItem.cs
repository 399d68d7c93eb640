// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A tab of a TabControl; its AttachedControl (a TabControlPanel) is shown while it is selected.</summary>
    public class TabItem : BaseItem
    {
        private Control _attachedControl;

        public TabItem(System.ComponentModel.IContainer container)
        {
            container?.Add(this);
        }

        public int ImageIndex { get; set; } = -1;

        public Control AttachedControl
        {
            get { return _attachedControl; }
            set
            {
                _attachedControl = value;
                TabControlPanel panel = value as TabControlPanel;
                if (panel != null && panel.TabItem != this)
                {
                    panel.TabItem = this;
                }
                (ContainerControl as TabControl)?.PanelsChanged();
            }
        }

        public bool IsSelected
        {
            get
            {
                TabControl owner = ContainerControl as TabControl;
                return owner != null && owner.SelectedTab == this;
            }
        }
    }
}
