// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;

namespace DevComponents.AdvTree
{
    /// <summary>A column of a tree.</summary>
    public class ColumnHeader : Component
    {
        public string Name { get; set; }

        public string Text { get; set; } = "";

        public ColumnWidth Width { get; } = new ColumnWidth();
    }
}
