// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    /// <summary>The styles a tree holds.</summary>
    public class ElementStyleCollection : Collection<ElementStyle>
    {
        internal ElementStyleCollection()
        {
        }
    }
}
