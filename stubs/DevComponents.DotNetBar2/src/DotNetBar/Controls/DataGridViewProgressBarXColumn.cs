// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A column that shows each cell's value (0 to 100) as a progress bar.</summary>
    public class DataGridViewProgressBarXColumn : DataGridViewColumn
    {
        public DataGridViewProgressBarXColumn() : base(new DataGridViewProgressBarXCell())
        {
            ReadOnly = true;
        }

        /// <summary>The text shown on the bars (null shows the percentage).</summary>
        public string Text { get; set; }
    }
}
