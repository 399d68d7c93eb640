namespace WpfBTS
{
    /// <summary>
    /// How the channel panel draws its channels: large, middle or small boxes, a list, a chart
    /// (NONE: not chosen yet).
    /// </summary>
    public enum DisplayItemType
    {
        NONE,
        Large,
        Middle,
        Small,
        List,
        Chart
    }
}
