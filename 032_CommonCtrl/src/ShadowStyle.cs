namespace CommonCtrl
{
    /// <summary>
    /// Shading of PieChartControl's side (its height band).
    /// </summary>
    public enum ShadowStyle
    {
        /// <summary>
        /// The side is the slice colour, a little darker.
        /// </summary>
        NoShadow,
        /// <summary>
        /// The side fades from the slice colour at the top to a dark shade at the bottom.
        /// </summary>
        FadedBottom
    }
}
