namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The PLC signal type byte (PLCDeviceType of the formation-result packet) the Mini300
        /// OCV/PCM and Mini1200 PCMCoat lines send with an error code (SendErrCodeToPLC) and with
        /// the export-finished notice (SendExportFinishToPLC). The values lie past the result
        /// formats the other lines use (3, 8, 10, 12, 13, 14).
        /// </summary>
        public enum plcSignaType : byte
        {
            GetScheduleFinish = 15,
            errcode = 16,
        }
    }
}
