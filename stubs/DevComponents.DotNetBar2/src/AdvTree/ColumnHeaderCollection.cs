// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.ObjectModel;

namespace DevComponents.AdvTree
{
    /// <summary>The columns of a tree.</summary>
    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        internal ColumnHeaderCollection()
        {
        }
    }
}
