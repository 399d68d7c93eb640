// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    /// <summary>The place of one bar in a dock site's layout.</summary>
    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int layoutWidth, int layoutHeight)
        {
            Bar = bar;
            LayoutWidth = layoutWidth;
            LayoutHeight = layoutHeight;
        }

        internal Bar Bar { get; }
    }
}
