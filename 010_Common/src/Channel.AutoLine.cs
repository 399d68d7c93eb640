namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// What the auto line last found wrong with the channel (no barcode, bad channel ...),
        /// shown with it.
        /// </summary>
        public string AutoLineStatus { get; set; } = "";

        /// <summary>
        /// The auto line judged the channel's cell NG.
        /// </summary>
        public bool chlNG { get; set; }

        /// <summary>
        /// A mail is due about the channel; cleared once its start is confirmed.
        /// </summary>
        public bool MailRemind { get; set; }

        /// <summary>
        /// The flow the auto line last took the channel's cell through (FixtureFlow.FixturFlowType).
        /// </summary>
        public int FlowType { get; set; }

        /// <summary>
        /// The channel's DCIR the auto line judged last (null when none).
        /// </summary>
        public ChlDcrInfo DcrInfo { get; set; }

        /// <summary>
        /// The channel's name on its fixture (the fixture config's remark).
        /// </summary>
        public string Remark { get; set; } = "";
    }
}
