// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A page of a dock window (Bar with LayoutType DockContainer): its Control is shown while it is selected.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control _control;

        public DockContainerItem()
        {
        }

        public DockContainerItem(string name, string text) : base(name, text)
        {
        }

        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                PanelDockContainer panel = value as PanelDockContainer;
                if (panel != null)
                {
                    panel.DockContainerItem = this;
                }
                OnChanged();
            }
        }

        public Size DefaultFloatingSize { get; set; }

        public Size MinimumSize { get; set; }

        public Image Image { get; set; }
    }
}
