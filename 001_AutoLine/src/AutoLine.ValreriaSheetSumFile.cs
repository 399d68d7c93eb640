namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// A channel's row of the Valreria summary file: device, fixture, station (unit-channel),
        /// barcode, start time and its steps.
        /// </summary>
        public class ValreriaSheetSumFile
        {
            public string DevID { get; set; }

            public string FixID { get; set; }

            public string StationNumber { get; set; }

            public string Barcode { get; set; }

            public string StartTime { get; set; }

            public List<ValreriaSheetSumFile_Step> listValreriaSheetSumFile_Step { get; set; } = new List<ValreriaSheetSumFile_Step>();
        }
    }
}
