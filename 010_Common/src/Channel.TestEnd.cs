namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// The work type the main frame's test-end watch saw last on this channel: a change from
        /// workRun to workStart marks the test finished (TestFinish), and each change is counted
        /// once because the watch then takes the new work type here.
        /// </summary>
        public WorkType.type BeforeWorkTypee { get; set; }

        /// <summary>
        /// The watch saw the channel's test finish (BeforeWorkTypee); cleared once the finish has
        /// been reported.
        /// </summary>
        public bool TestFinish { get; set; }
    }
}
