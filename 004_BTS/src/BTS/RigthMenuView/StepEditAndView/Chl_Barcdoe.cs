namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// 将需要保存到config文件的通道条码对应的类
    /// </summary>
    class Chl_Barcdoe
    {
        #region 成员属性...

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
        /// 有效性
        /// </summary>
        public string ChannelValidity { get; set; }

        #endregion
    }
}
