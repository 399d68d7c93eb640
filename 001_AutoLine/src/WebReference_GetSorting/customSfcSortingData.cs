namespace AutoLine.WebReference_GetSorting
{
    /// <summary>
    /// One cell of the MES sorting-info reply (ctiGetSortingInfo): its barcode, where it sits
    /// (tier, channel), its tray, channel state, step file and step.
    /// </summary>
    public class customSfcSortingData
    {
        public string sfc { get; set; }

        public string tier { get; set; }

        public string channel { get; set; }

        public string channelStatus { get; set; }

        public string processLot { get; set; }

        public string filePath { get; set; }

        public string step { get; set; }
    }
}
