namespace AutoLine
{
    /// <summary>
    /// Whether a fixture runs formation, written from its callers (no engine file declares it).
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// True when the fixture's channels run formation (FormOrCap 1), false for capacity
        /// grading (2) or a flow not set yet.
        /// </summary>
        public bool IsFormation(FixtureStatus fix)
        {
            return fix.FormOrCap == (int)ChannelType.Form;
        }
    }
}
