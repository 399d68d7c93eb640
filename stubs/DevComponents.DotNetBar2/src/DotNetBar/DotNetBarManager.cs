// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Ties the dock sites of a form together; the sites lay out their own bars.</summary>
    public class DotNetBarManager : Component
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

        public DotNetBarManager(IContainer container)
        {
            container?.Add(this);
        }

        public bool AllowUserBarCustomize { get; set; } = true;

        public bool MdiSystemItemVisible { get; set; } = true;

        public Form ParentForm { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public DockSite TopDockSite { get; set; }

        public DockSite BottomDockSite { get; set; }

        public DockSite LeftDockSite { get; set; }

        public DockSite RightDockSite { get; set; }

        public DockSite FillDockSite { get; set; }

        public DockSite ToolbarTopDockSite { get; set; }

        public DockSite ToolbarBottomDockSite { get; set; }

        public DockSite ToolbarLeftDockSite { get; set; }

        public DockSite ToolbarRightDockSite { get; set; }
    }
}
