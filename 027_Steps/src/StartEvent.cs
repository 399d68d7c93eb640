using System;
using System.Collections.Generic;

namespace Steps
{
    /// <summary>
    /// 按层启动事件：启动一层时所用的工步、条码及设备
    /// </summary>
    public class StartEvent : EventArgs
    {
        /// <summary>
        /// 要启动的工步
        /// </summary>
        public Common.Step Stepp { get; set; }

        /// <summary>
        /// 这一层的条码
        /// </summary>
        public List<Common.BarcodeDefine> ListBarcode { get; set; }

        /// <summary>
        /// 发送启动的连接
        /// </summary>
        public Network.Client Client { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public Common.DevType.type DevTypee { get; set; }

        /// <summary>
        /// 设备号
        /// </summary>
        public UInt16 DevID { get; set; }
    }
}
