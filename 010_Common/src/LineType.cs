namespace Common
{
    /// <summary>
    /// How a chart's curve joins its points: straight lines between them, steps holding each value
    /// until the next point, or a line broken into segments where the points stop following on.
    /// </summary>
    public class LineType
    {
        public enum type : int
        {
            Line = 0,
            Invariant_Step = 1,
            ManySegLine = 2,
        }
    }
}
