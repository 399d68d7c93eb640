/*
 * Hosts a device's channel items as an ItemsControl and exposes layout and display settings as
 * dependency properties for its style and template to bind to. ChannelItem searches upward for
 * this type to find the sibling channels that share an auxiliary-hook state. None of the
 * properties has metadata or a change callback, so each one starts at its type's default and only
 * affects whatever binds to it.
 */
using System.Windows;
using System.Windows.Controls;
using WpfCommon;

namespace WpfBTS.Controls
{
    /// <summary>
    /// 设备箱子
    /// </summary>
    public class DeviceUnit : ItemsControl
    {
        #region "IsShowDevInfo"

        /// <summary>
        /// No metadata is given, so it defaults to false and device info is hidden until set.
        /// </summary>
        public static readonly DependencyProperty IsShowDevInfoProperty =
            DependencyProperty.Register("IsShowDevInfo",
                                        typeof(bool),
                                        typeof(DeviceUnit));

        /// <summary>
        /// 是否显示设备信息
        /// </summary>
        public bool IsShowDevInfo
        {
            get { return (bool)GetValue(IsShowDevInfoProperty); }
            set { SetValue(IsShowDevInfoProperty, value); }
        }

        #endregion

        #region "DisplayItemType"

        /// <summary>
        /// With no metadata, the default is the enum member whose value is zero.
        /// </summary>
        public static readonly DependencyProperty DisplayItemTypeProperty =
            DependencyProperty.Register("DisplayItemType",
                                        typeof(DisplayItemType),
                                        typeof(DeviceUnit));

        /// <summary>
        /// 全显示 大框 大框+辅助框
        /// </summary>
        public DisplayItemType DisplayItemType
        {
            get { return (DisplayItemType)GetValue(DisplayItemTypeProperty); }
            set { SetValue(DisplayItemTypeProperty, value); }
        }

        #endregion

        #region "Columns"

        /// <summary>
        /// Defaults to 0, so a layout bound to it must cope with zero columns until a value is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register("Columns",
                                        typeof(int),
                                        typeof(DeviceUnit));

        /// <summary>
        /// 通道绘制列数
        /// </summary>
        public int Columns
        {
            get { return (int)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        #endregion

        #region "PanelWidth"

        /// <summary>
        /// Defaults to 0.0, the same as an unset width.
        /// </summary>
        public static readonly DependencyProperty PanelWidthProperty =
            DependencyProperty.Register("PanelWidth",
                                        typeof(double),
                                        typeof(DeviceUnit));

        /// <summary>
        /// 设备面板的宽度
        /// </summary>
        public double PanelWidth
        {
            get { return (double)GetValue(PanelWidthProperty); }
            set { SetValue(PanelWidthProperty, value); }
        }

        #endregion

        /// <summary>
        /// Ties the default style lookup to DeviceUnit, so its look comes from a style keyed to
        /// this type rather than the plain ItemsControl one.
        /// </summary>
        static DeviceUnit()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DeviceUnit), new FrameworkPropertyMetadata(typeof(DeviceUnit)));
        }
    }
}
