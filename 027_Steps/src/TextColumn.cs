using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// A plain text column of the 9s step list's simple edit mode (time, voltage, current, rate,
    /// cut-off and capacity shown as their own columns).
    /// </summary>
    public class TextColumn : DataGridViewTextBoxColumn
    {
        public TextColumn()
        {
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }
}
