/*
 * Holds one scanned channel's record: its computer, device, unit and channel identifiers, its
 * barcode, a validity flag and the scan time as text. It has no logic of its own.
 */
namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// Plain data holder: nothing here parses ScanTime or ties Barcode to ChannelValidity.
    /// </summary>
    class BarCodeContent
    {
        #region 成员属性...

        /// <summary>
        /// 电脑号
        /// </summary>
        public  string ComputerNumber { get; set; }

        /// <summary>
        /// 设备号
        /// </summary>
        public string DevNumbel { get; set; }

        /// <summary>
        /// 机器单元号
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 通道号
        /// </summary>
        public string chl { get; set; }

        /// <summary>
        /// 通道条码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        ///  通道是否有效
        /// </summary>
        public bool ChannelValidity { get; set; }

        /// <summary>
        /// 扫码时间
        /// </summary>
        public string ScanTime { get; set; }



        #endregion
    }
}
