namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The channels' records the export reads from their data files: all channels, the current
        /// tests' and the history's by channel, how many channels were read and which has the most
        /// records.
        /// </summary>
        public class ExportInformationndc
        {
            public List<Informationone> ALLndcdata { get; set; } = new List<Informationone>();

            public Dictionary<int, Informationone> TestNdcData { get; set; } = new Dictionary<int, Informationone>();

            public Dictionary<int, Informationone> HisNdcData { get; set; } = new Dictionary<int, Informationone>();

            public int Chcounter { get; set; }

            public int Maxcounter { get; set; }

            public int MaxChID { get; set; }
        }
    }
}
