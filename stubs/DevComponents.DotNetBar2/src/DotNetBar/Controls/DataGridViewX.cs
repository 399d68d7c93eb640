// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A data grid view with the suite's styling switches.</summary>
    [ToolboxItem(true)]
    public class DataGridViewX : DataGridView
    {
        public bool PaintEnhancedSelection { get; set; } = true;

        public bool HighlightSelectedColumnHeaders { get; set; } = true;
    }
}
