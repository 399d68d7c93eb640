namespace Common
{
    /// <summary>
    /// The flows a fixture's cells go through on the auto line; a channel keeps the number of its
    /// last flow (Channel.FlowType: 0 none, 2 exported for the XWD line ...).
    /// </summary>
    public class FixtureFlow
    {
        public static class FixturFlowType
        {
            public const int None = 0;

            /// <summary>
            /// Exported for the XWD line (DCR judged).
            /// </summary>
            public const int eXWDExport = 2;
        }
    }
}
