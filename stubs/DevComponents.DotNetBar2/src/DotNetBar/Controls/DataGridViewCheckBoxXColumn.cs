// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box column of DataGridViewCheckBoxXCell cells.</summary>
    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxXColumn()
        {
            CellTemplate = new DataGridViewCheckBoxXCell();
        }

        public CheckState CheckState { get; set; }

        public object CheckValue { get; set; }

        public bool Checked { get; set; }
    }
}
