// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A tab of a SuperTabControl; its AttachedControl (a SuperTabControlPanel) is shown while it is selected.</summary>
    public class SuperTabItem : BaseItem
    {
        private Control _attachedControl;

        public Control AttachedControl
        {
            get { return _attachedControl; }
            set
            {
                _attachedControl = value;
                SuperTabControlPanel panel = value as SuperTabControlPanel;
                if (panel != null && panel.TabItem != this)
                {
                    panel.TabItem = this;
                }
                (ContainerControl as SuperTabControl)?.PanelsChanged();
            }
        }
    }
}
