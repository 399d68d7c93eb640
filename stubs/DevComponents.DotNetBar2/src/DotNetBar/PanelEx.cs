// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>A panel with a styled background, border and text.</summary>
    [ToolboxItem(true)]
    public class PanelEx : PanelControl
    {
        public PanelEx()
        {
        }
    }
}
