namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to the locked-channel query of a tray location: each channel's lock
        /// state.
        /// </summary>
        public class FTSMesLockRet : FTSRet
        {
            public List<ChannelLockStatus> channelStatus { get; set; }
        }
    }
}
