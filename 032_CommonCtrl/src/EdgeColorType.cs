namespace CommonCtrl
{
    /// <summary>
    /// Outline of PieChartControl's slices.
    /// </summary>
    public enum EdgeColorType
    {
        /// <summary>
        /// Slices get no outline.
        /// </summary>
        NoEdge,
        /// <summary>
        /// Each slice is outlined in a darker shade of its colour.
        /// </summary>
        DarkerThanSurface
    }
}
