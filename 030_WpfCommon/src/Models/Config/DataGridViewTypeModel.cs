/*
 * Row model for a checkable list of view types. Its display text comes from SysConfigParam.Text.
 */
using Common;

namespace WpfCommon.Models.Config
{
    public class DataGridViewTypeModel
    {
        public bool IsChecked { get; set; }

        public SysConfigParam.View_Type ViewType { get; set; }

        public override string ToString()
        {
            return SysConfigParam.Text(ViewType);
        }
    }
}
