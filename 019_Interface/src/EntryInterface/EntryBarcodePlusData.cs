namespace Interface.EntryInterface
{
    /// <summary>
    /// One imported Excel row. nRowsIndex keeps the row's position in the sheet, and every other
    /// column is kept as raw text, so no value is parsed or checked here.
    /// </summary>
    public class EntryBarcodePlusData
    {
        /// <summary>
        /// 对应Excel中文件显示位置
        /// </summary>
        public int nRowsIndex { get; set; }

        /// <summary>
        /// Excel中SerialNumber列数据
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Excel中barcode列数据
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Excel中Retest列数据
        /// </summary>
        public string Retest { get; set; }

        /// <summary>
        /// Excel中unit列数据
        /// </summary>
        public string unit { get; set; }

        /// <summary>
        /// Excel中Channel列数据
        /// </summary>
        public string Chl { get; set; }

        /// <summary>
        /// Excel中other列数据
        /// </summary>
        public string oter1 { get; set; }

        /// <summary>
        /// Excel中other2列数据
        /// </summary>
        public string oter2 { get; set; }

        /// <summary>
        /// Excel中other3列数据
        /// </summary>
        public string oter3 { get; set; }
    }


}
