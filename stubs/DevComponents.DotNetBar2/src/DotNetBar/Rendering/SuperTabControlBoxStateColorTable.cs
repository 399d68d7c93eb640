// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>The colours of a tab strip's control box in one state.</summary>
    public class SuperTabControlBoxStateColorTable
    {
        public Color Background { get; set; } = Color.Empty;
    }
}
