using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// One channel's records read from its data file: where the channel is, its work type and
    /// protection, and the records (Onechndcdata).
    /// </summary>
    public class Informationone
    {
        /// <summary>
        /// Records read.
        /// </summary>
        public List<oneInformation> Onechndcdata { get; set; }

        /// <summary>
        /// Number of records in the file.
        /// </summary>
        public uint counter { get; set; }

        /// <summary>
        /// Channel index in its fixture (0-based).
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Channel work type (100 when its data could not be read).
        /// </summary>
        public uint AuWorkTypee { get; set; }

        /// <summary>
        /// Protection code of a protected channel.
        /// </summary>
        public uint AuPrtCode { get; set; }

        /// <summary>
        /// Text of the protection.
        /// </summary>
        public string Prtinfo { get; set; }

        public string DevType { get; set; }

        public string DevID { get; set; }

        public string UnitID { get; set; }

        public string ChlID { get; set; }

        public Common.DevType.type _devType;

        public ushort _devID;

        public byte _unitID;

        public int _chlID;

        /// <summary>
        /// The channel's cell barcode.
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// The channel's row of the DFD export by time.
        /// </summary>
        public AutoLine.DFDdcrExportByTime DFDExportData { get; set; }
    }
}
