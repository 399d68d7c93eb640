using System.Drawing.Text;

namespace Common.FontGra
{
    /// <summary>
    /// The icon font the channel views draw their glyphs with (the lock pattern of a locked
    /// cell). The font is not shipped, so the collection holds no family and the views skip
    /// what they would draw with it.
    /// </summary>
    public static class FontImages
    {
        public static readonly PrivateFontCollection FontCollection = new PrivateFontCollection();
    }
}
