// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>The panel a dock container item shows inside its bar.</summary>
    [ToolboxItem(false)]
    public class PanelDockContainer : PanelControl
    {
        public PanelDockContainer()
        {
        }
    }
}
