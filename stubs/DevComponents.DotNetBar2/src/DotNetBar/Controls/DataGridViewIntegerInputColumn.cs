// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A column of whole numbers (edited as text).</summary>
    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewIntegerInputColumn()
        {
            ValueType = typeof(int);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }
}
