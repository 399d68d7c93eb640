namespace Common.BTSJudgOKNG
{
    /// <summary>
    /// The values the dQ/dV judgement reads from the line's config (AutoLineSysConfig.DicDQDVValue).
    /// </summary>
    public partial class DQDVJudgValue
    {
        /// <summary>
        /// dQ/dV value.
        /// </summary>
        public enum type
        {
            Start,
            ChargeArea,
            DisChargeArea,
        }
    }
}
