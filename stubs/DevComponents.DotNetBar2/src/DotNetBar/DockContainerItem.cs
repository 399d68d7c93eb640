// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A page of a dock window (a Bar with LayoutType DockContainer): its Control is shown while it is selected.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control _control;

        public DockContainerItem()
        {
        }

        public Control Control
        {
            get { return _control; }
            set { _control = value; OnChanged(); }
        }

        public Size DefaultFloatingSize { get; set; }
    }
}
