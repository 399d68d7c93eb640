/*
 * Row model for a checkable list of bottom status-bar items. ToString maps each item type to a
 * fixed Chinese label.
 */
using Common;

namespace WpfCommon.Models.Config
{
    public class DataGridStatusItemModel
    {
        public bool IsChecked { get; set; }

        public BottomStatusType StatusItemType { get; set; }

        public override string ToString()
        {
            // Five types have labels. Any other BottomStatusType value falls through to the
            // default and shows as an empty string.
            switch (StatusItemType)
            {
                case BottomStatusType.Notice:
                    return "通知";
                case BottomStatusType.Fan:
                    return "风扇状态";
                case BottomStatusType.Download:
                    return "下载";
                case BottomStatusType.BeepStatus:
                    return "警报状态";
                case BottomStatusType.CloudStatus:
                    return "云盘";
                default: return string.Empty;
            }
        }
    }
}
