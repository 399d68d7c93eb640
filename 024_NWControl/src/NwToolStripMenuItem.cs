using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NWControl
{
    /// <summary>
    /// Menu item whose background turns SelectColor while it is highlighted (drawn by
    /// NwContextMenuStrip).
    /// </summary>
    public class NwToolStripMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// 选中颜色
        /// </summary>
        [Category("自定义")]
        [Description("选中颜色")]
        public Color SelectColor { get; set; } = Color.Yellow;
    }
}
