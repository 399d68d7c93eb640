// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.AdvTree
{
    /// <summary>The width of a tree column.</summary>
    public class ColumnWidth
    {
        internal ColumnWidth()
        {
        }

        public int Absolute { get; set; } = 100;
    }
}
