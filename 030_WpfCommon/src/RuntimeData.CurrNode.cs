using WpfCommon.Models;

namespace WpfCommon
{
    public partial class RuntimeData
    {
        /// <summary>
        /// 当前选中的设备树节点 (the node of the device tree the channel panel shows; null until
        /// one is picked)
        /// </summary>
        public static DeviceTreeNode CurrNode;
    }
}
