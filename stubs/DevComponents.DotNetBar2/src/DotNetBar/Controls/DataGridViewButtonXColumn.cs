// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A button column.</summary>
    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
    }
}
