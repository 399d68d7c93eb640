// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    /// <summary>A part of a dock site's layout.</summary>
    public abstract class DocumentBaseContainer
    {
        /// <summary>The size the part asks for (width across a horizontal layout, height across a vertical one).</summary>
        public int LayoutWidth { get; set; }

        public int LayoutHeight { get; set; }
    }
}
