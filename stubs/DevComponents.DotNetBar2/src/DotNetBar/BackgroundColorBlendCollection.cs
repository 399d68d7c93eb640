// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    /// <summary>The colours of a gradient.</summary>
    public class BackgroundColorBlendCollection : Collection<BackgroundColorBlend>
    {
        internal BackgroundColorBlendCollection()
        {
        }

        public void AddRange(BackgroundColorBlend[] blends)
        {
            foreach (BackgroundColorBlend blend in blends)
            {
                Add(blend);
            }
        }
    }
}
