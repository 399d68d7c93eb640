namespace UPGRADE_ZWJ {
    /// <summary>
    /// The result every upgrade reply is checked by (0 = done, above 0 = failed). The replies
    /// written beside RenveNixRN121Proto.cs carry it as their first payload byte; the six replies
    /// in that file carry none on the wire, so theirs stays 0.
    /// </summary>
    public abstract partial class PacketResp {
        protected byte _result;
        /// <summary>
        /// 结果 0-成功
        /// </summary>
        public byte Result {
            get { return _result; }
            set { _result = value; }
        }
    }
}
