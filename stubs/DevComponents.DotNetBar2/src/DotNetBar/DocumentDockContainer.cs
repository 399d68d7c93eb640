// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.Generic;

namespace DevComponents.DotNetBar
{
    /// <summary>The layout of a dock site: its parts side by side (Horizontal) or one above the other (Vertical).</summary>
    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            Documents.AddRange(documents);
            Orientation = orientation;
        }

        internal List<DocumentBaseContainer> Documents { get; } = new List<DocumentBaseContainer>();

        internal eOrientation Orientation { get; }
    }
}
