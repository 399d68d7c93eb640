namespace WpfCommon.Models
{
    /// <summary>
    /// The key of one style entry of a channel tooltip item (ToolTipStyleConverter takes it by
    /// index from the item's style dictionary).
    /// </summary>
    public enum ToolTipStyleType
    {
        /// <summary>
        /// The brush of the item's glyph (protect, pause ...).
        /// </summary>
        GlyphBrush
    }
}
