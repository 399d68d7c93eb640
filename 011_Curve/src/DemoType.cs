namespace Curve
{
    /// <summary>
    /// The kind of chart a DemoBase draws.
    /// </summary>
    public enum DemoType
    {
        Line,
        Bar,
        Pie,
        Special,
    }
}
