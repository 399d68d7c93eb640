namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A tray (container) at an FTS location, as an apply lists it and the FTS approves it.
        /// </summary>
        public class TrayContainerInfo
        {
            public TrayContainerInfo()
            {
            }

            /// <summary>
            /// The tray at a location (row, column, layer).
            /// </summary>
            public TrayContainerInfo(FTSLocationInfo location, string containerCode)
            {
                row = location.row;
                column = location.column;
                layer = location.layer;
                this.containerCode = containerCode;
            }

            public string containerCode { get; set; }

            public string row { get; set; }

            public int column { get; set; }

            public int layer { get; set; }

            public int tier { get; set; }
        }
    }
}
