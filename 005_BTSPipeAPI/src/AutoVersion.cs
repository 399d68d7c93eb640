/*
 * Holds the build-date string that PacketGetDevInfoResp puts into its client version attribute.
 */
namespace BTS.PipeAPI
{
    class AutoVersion
    {
        /// <summary>
        /// 如：2018.07.11
        /// </summary>
        public const string BUILD_DATA = "2024.07.11";
    }
}
