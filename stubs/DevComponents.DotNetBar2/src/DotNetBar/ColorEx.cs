// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour given directly or by a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
        public int Alpha { get; set; } = 255;

        public ColorEx()
        {
        }

        public ColorEx(Color color)
        {
            Color = color;
        }

        /// <summary>The colour to paint with: the direct colour, else the scheme part's, else the fallback.</summary>
        public Color GetColor(Color fallback)
        {
            if (!Color.IsEmpty)
            {
                return Color;
            }
            Color part = ColorScheme.Default(ColorSchemePart);
            return part.IsEmpty ? fallback : part;
        }
    }
}
