using System;

namespace WCFManager
{
    /// <summary>
    /// 设备设备信息
    /// </summary>
    [Serializable]
    public class btsCalibrationInfo
    {
        /// <summary>
        /// 校准设备仪表编码
        /// </summary>
        public string MeterCode { get; set; }
        /// <summary>
        /// 设备仪表IP地址
        /// </summary>
        public string MeterIP { get; set; }
        /// <summary>
        /// 设备工装编码
        /// </summary>
        public string[] ToolingCodes { get; set; }
        /// <summary>
        /// 设备工装IP地址
        /// </summary>
        public string ToolingIP { get; set; }
    }
}
