using System;

namespace Common
{
    /// <summary>
    /// The barcode (and BMS barcode and remark) a channel starts with.
    /// </summary>
    public class BarcodeDefine
    {
        public byte DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public string Barcode { get; set; } = "";

        public string BdmsBarcode { get; set; } = "";

        public string Remark { get; set; } = "";

        /// <summary>
        /// The cell is tested again (a retest), not for the first time.
        /// </summary>
        public bool Retest { get; set; }

        /// <summary>
        /// The formation result (or the test the barcode belongs to) the barcode comes with.
        /// </summary>
        public string FormResult { get; set; } = "";

        /// <summary>
        /// The device's number as the database keys it (device type and device ID together).
        /// </summary>
        public uint DevUid
        {
            get { return ValueValidate.MakeDevUid(DevType, DevID); }
        }

        /// <summary>
        /// The cell's place in the tray, from 1.
        /// </summary>
        public int Index { get; set; }
    }
}
