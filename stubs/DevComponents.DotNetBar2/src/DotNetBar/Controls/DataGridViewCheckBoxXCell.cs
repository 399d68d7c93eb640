// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box cell.</summary>
    public class DataGridViewCheckBoxXCell : DataGridViewCheckBoxCell
    {
    }
}
