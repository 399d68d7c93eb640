// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour given directly or by a part of the colour scheme.</summary>
    public class ColorEx
    {
        internal ColorEx()
        {
        }

        public Color Color { get; set; } = Color.Empty;

        public eColorSchemePart ColorSchemePart { get; set; }

        /// <summary>The colour to paint with: the direct colour, else the scheme part's, else the fallback.</summary>
        internal Color GetColor(Color fallback)
        {
            return StyleDraw.Resolve(Color, ColorSchemePart, fallback);
        }
    }
}
