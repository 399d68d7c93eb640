// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour at a position of a gradient.</summary>
    public class BackgroundColorBlend
    {
        public BackgroundColorBlend(Color color, float position)
        {
            Color = color;
            Position = position;
        }

        internal Color Color { get; }

        internal float Position { get; }
    }
}
