/*
 * Holds device, unit, channel, tray and barcode as strings plus a start and end DateTime, with no
 * logic of its own.
 */
using System;

namespace BTS.MiniCell352.OutputStatistical
{
    public class SortingConditions
    {
        public string devID { get; set; }
        public string unitID { get; set; }
        public string chlID { get; set; }
        public string tray { get; set; }
        public string barcode { get; set; }
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
    }
}
