namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// What a fixture's channels run (FixtureStatus.FormOrCap): formation (1) or capacity
        /// grading (2).
        /// </summary>
        public enum ChannelType
        {
            Form = 1,
            Cap = 2,
        }
    }
}
