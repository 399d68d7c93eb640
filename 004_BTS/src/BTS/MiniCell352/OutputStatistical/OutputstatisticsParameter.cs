/*
 * Holds twelve string properties describing one channel's record (device, unit, channel, tray,
 * barcode, start and end time, result, failure reason, remarks, last step and last voltage), with
 * no logic of its own.
 */
namespace BTS.MiniCell352.OutputStatistical
{
    public class OutputstatisticsParameter
    {
        public string tray { get; set; }
        public string endTime { get; set; }
        public string chlNgReason { get; set; }
        public string chlRemarks { get; set; }
        public string devID { get; set; }
        public string unitID { get; set; }
        public string chlID { get; set; }
        public string barcode { get; set; }
        public string result { get; set; }
        public string startTime { get; set; }

        public string LastStep { get; set; }

        public string lastVoltage { get; set; }
    }
}
