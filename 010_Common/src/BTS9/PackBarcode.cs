namespace BTS9
{
    /// <summary>
    /// A barcode as the 9-series system keeps it.
    /// </summary>
    public static class PackBarcode
    {
        /// <summary>
        /// The longest barcode (in bytes: the input boxes count a wide character twice). The
        /// 9-series protocol's barcode field is not in the repo; its logs keep a product SN in
        /// 32 bytes (NdaLog9.vcbtPrdSN), and so does this.
        /// </summary>
        public const int MaxBarcodeLength = 32;
    }
}
