namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A fixture side's location as its device status is posted to the FTS
        /// (postDeviceStatusByLocation): row, column, layer, tier, the status text and its number.
        /// </summary>
        public class Location
        {
            public Location()
            {
            }

            public Location(FTSLocationInfo location)
            {
                row = location.row;
                column = location.column;
                layer = location.layer;
            }

            public string row { get; set; }

            public int column { get; set; }

            public int layer { get; set; }

            public int tier { get; set; }

            public string deviceStatus { get; set; }

            public int statusType { get; set; }
        }
    }
}
