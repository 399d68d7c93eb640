namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A tray's codes in a result upload: the tray, the channel and the cells' barcodes.
        /// </summary>
        public class AllCodeInfo
        {
            public string trayCode { get; set; }

            public string chlId { get; set; }

            public string batteryCodes { get; set; }
        }
    }
}
