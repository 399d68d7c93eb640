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
    }
}
