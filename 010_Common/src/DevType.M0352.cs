namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// The MiniCell 352 cabinet under the name the auto line's lock query knows it by: its
        /// logs are read from the log_mid table of this type.
        /// </summary>
        public const type M0352 = type.MiniCell352;

        /// <summary>
        /// The first cabinet whose logs are Plus logs (the lock query reads their texts from
        /// DevLog's Plus dictionary from this type up): the first Plus type.
        /// </summary>
        public const type M0355 = type.DevTypeMin;
    }
}
