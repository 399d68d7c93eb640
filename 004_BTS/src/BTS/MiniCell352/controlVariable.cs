namespace BTS.MiniCell352
{
    /// <summary>
    /// 控件的值
    /// </summary>
    public class controlVariable
    {
        /// <summary>
        /// 资源钢的下拉框的值
        /// </summary>
        public string cmbResource_Text { get; set; }

        /// <summary>
        /// 用户等级
        /// </summary>
        public string txtTier_Text { get; set; }

        /// <summary>
        /// 通道框的值
        /// </summary>
        public string txtMinDevNo_Text { get; set; }

        /// <summary>
        /// 通道框的值
        /// </summary>
        public string txtMaxDevNo_Text { get; set; }

        /// <summary>
        /// 资源框的值
        /// </summary>
        public bool rbResource_Checked { get; set; }

        /// <summary>
        /// 通道框的值
        /// </summary>
        public bool rbDevNo_Checked { get; set; }

        /// <summary>
        /// 手动
        /// </summary>
        public bool ckbManualLock_Checked { get; set; }

        /// <summary>
        /// mes
        /// </summary>
        public bool ckbMesLock_Checked { get; set; }

        /// <summary>
        /// 库位
        /// </summary>
        public bool ckbStorageLock_Checked { get; set; }
    }
}
