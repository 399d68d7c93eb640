namespace NWControl
{
    /// <summary>
    /// Where NwGroupBox draws its title bar.
    /// </summary>
    public enum eTitlePosition
    {
        /// <summary>
        /// Across the whole width, text centred.
        /// </summary>
        Center,
        /// <summary>
        /// At the left, as wide as the text.
        /// </summary>
        Left
    }
}
