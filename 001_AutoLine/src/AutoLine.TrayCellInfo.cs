namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell (material) of a tray in an FTS answer: its channel, barcode (skuCode), lot,
        /// category, quality, and whether it is a dummy cell (isFake).
        /// </summary>
        public class TrayCellInfo
        {
            public int channel { get; set; }

            public string skuCode { get; set; }

            public string productLot { get; set; }

            public string skuCategoryName { get; set; }

            public string quality { get; set; }

            public bool isFake { get; set; }
        }
    }
}
