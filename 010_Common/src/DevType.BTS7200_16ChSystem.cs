namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// The first cabinet whose channels are shown without their unit and whose protection
        /// codes are Plus log codes (the channel protection view switches at it): the first Plus
        /// type.
        /// </summary>
        public const type BTS7200_16ChSystem = type.DevTypeMin;
    }
}
