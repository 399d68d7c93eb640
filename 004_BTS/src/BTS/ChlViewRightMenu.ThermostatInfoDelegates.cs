using Common;
using System.Windows.Forms;

namespace BTS
{
    partial class ChlViewRightMenu
    {
        /// <summary>
        /// Climate chamber reading shown in the channel view menu. Status and ErrorAlarm are
        /// separate flags: Status 1 means a value went past its warning limit, while ErrorAlarm 1
        /// means the chamber raised an alarm, with AlarmText holding its message.
        /// </summary>
        public struct ThermostatInfo
        {
            /// <summary>
            /// 0-正常 1-超过警戒值
            /// </summary>
            public int Status;

            /// <summary>
            /// 设定温度
            /// </summary>
            public float SetTemperature;

            /// <summary>
            /// 当前温度
            /// </summary>
            public float NowTemperature;

            /// <summary>
            /// 设定湿度
            /// </summary>
            public float SetHumidity;

            /// <summary>
            /// 当前湿度
            /// </summary>
            public float NowHumidity;

            /// <summary>
            /// 是否报警(0-否 1-是)
            /// </summary>
            public int ErrorAlarm;

            /// <summary>
            /// 报警文本
            /// </summary>
            public string AlarmText;
        }

        /// <summary>
        /// 获取移动第二路基本信息委托
        /// </summary>
        /// <param name="dev">设备</param>
        /// <returns>true:成功  false:失败</returns>
        public delegate bool DelegateGetDeviceMove_2Info(Device dev);

        /// <summary>
        /// 查询设备工装的状态
        /// </summary>
        /// <param name="chl">通道</param>
        /// <returns>FixtureStatus对象</returns>
        public delegate AutoLine.FixtureStatus DelegateLookForFixStatus(Channel chl);

        /// <summary>
        /// Callback that hands over the automated production line object; the signature takes no
        /// arguments, so the handler must already know which line to return.
        /// </summary>
        public delegate AutoLine.AutoLine DelegateTransferAutoLine();
    }
}
