using PropertyChanged;

namespace WpfBTSDALib.Models
{
    /// <summary>
    /// 与信号机版本信息
    /// </summary>

    [AddINotifyPropertyChangedInterface]
    public class ZwjXwjVersionInfoModel
    {
        #region 属性

        /// <summary>
        /// 设备类型
        /// </summary>
        public string DevType { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public string DevId { get; set; }

        /// <summary>
        /// 路口机ID
        /// </summary>
        public string UnitId { get; set; }

        /// <summary>
        /// 主信号机连接的通道ID
        /// </summary>
        public string MainChlId { get; set; }

        /// <summary>
        /// 从信号机连接的通道ID
        /// </summary>
        public string AuxChlId { get; set; }

        /// <summary>
        /// 智位机版本
        /// </summary>
        public string ZwjVersion { get; set; }

        /// <summary>
        /// 客户端版本
        /// </summary>
        public string ClientVersion { get; set; }

        /// <summary>
        /// 服务器版本
        /// </summary>
        public string ServerVersion { get; set; }

        /// <summary>
        /// 主信号机版本
        /// </summary>
        public string MainXwjVersion { get; set; }
        /// <summary>
        /// 从信号机版本
        /// </summary>
        public string AuxXwjVersion { get; set; }

        #endregion

        /// <summary>
        /// Every property is a string that starts null and is filled from outside;
        /// PropertyChanged.Fody adds change notification to each setter, so bindings update on
        /// every assignment.
        /// </summary>
        public ZwjXwjVersionInfoModel()
        {

        }


    }
}
