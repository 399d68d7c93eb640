// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    /// <summary>A part of a dock site's layout.</summary>
    public abstract class DocumentBaseContainer
    {
        internal DocumentBaseContainer()
        {
        }

        /// <summary>The width the part asks for (across a horizontal layout).</summary>
        internal int LayoutWidth { get; set; }

        /// <summary>The height the part asks for (across a vertical layout).</summary>
        internal int LayoutHeight { get; set; }
    }
}
