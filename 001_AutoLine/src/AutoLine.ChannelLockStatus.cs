namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's lock state in an FTS answer: the channel number (as text) and its status
        /// ("0" = not locked).
        /// </summary>
        public class ChannelLockStatus
        {
            public string channel { get; set; }

            public string status { get; set; }

            /// <summary>
            /// The lock the client itself holds on the channel ("手动锁定" when locked by hand),
            /// shown beside the line system's lock.
            /// </summary>
            public string lockstatus { get; set; }
        }
    }
}
