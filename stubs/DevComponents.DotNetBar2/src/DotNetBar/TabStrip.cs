// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The tab strip of a TabControl (here only the holder of its event handler type).</summary>
    [ToolboxItem(false)]
    public class TabStrip : Control
    {
        private TabStrip()
        {
        }

        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
    }
}
