namespace Common
{
    /// <summary>
    /// The flows a fixture's cells go through on the auto line.
    /// </summary>
    public class FixtureFlow
    {
        public enum FixturFlowType
        {
            None = 0,
            /// <summary>
            /// Exported for the XWD line (DCR judged).
            /// </summary>
            eXWDExport = 1,
        }
    }
}
