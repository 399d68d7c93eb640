/*
 * A plain property bag with no logic that stores values as given, without range checks or defaults
 * beyond false, zero and null.
 */
namespace Interface.EntryInterface
{
    /// <summary>
    /// Entry barcode 接口函数
    /// </summary>
    public class MEntrybarcode
    {
        public bool bManualChkRetest { get; set; }
        public bool bManualchkLength { get; set; }
        public int nManualtxtLength { get; set; }
        public int nManualSliderFormSize { get; set; }
        public int TotalChlCountEachFix { get; set; }
        /// <summary>
        /// Stays null until a caller assigns it, so readers must handle a missing path.
        /// </summary>
        public string BarcodeFolder { get; set; }
        public int FixID { get; set; }
    }
}
