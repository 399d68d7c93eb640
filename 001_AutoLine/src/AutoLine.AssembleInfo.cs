namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// A tray (container) in an FTS answer: its code, type, location, process, whether it is
        /// empty, and its cells (materials).
        /// </summary>
        public class AssembleInfo
        {
            public string containerCode { get; set; }

            public string containerType { get; set; }

            public string row { get; set; }

            public int column { get; set; }

            public int layer { get; set; }

            public string processCode { get; set; }

            public string processName { get; set; }

            public string productLot { get; set; }

            public string channelPolicy { get; set; }

            public bool isEmpty { get; set; }

            public List<TrayCellInfo> materials { get; set; }
        }
    }
}
