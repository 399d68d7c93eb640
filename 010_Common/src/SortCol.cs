using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A grid column holding the ranges (or values) of one capacity sort type.
    /// </summary>
    public class SortCol : DataGridViewTextBoxColumn
    {
        public CapSort.type SortType { get; set; }
    }
}
