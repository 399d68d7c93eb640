/*
 * Row model for a checkable list of step-editor hide items. Its display text comes from
 * SysHideItem.Text.
 */
using Common;

namespace WpfCommon.Models.Config
{
    public class DataGridStepEditorViewModel
    {
        public bool IsChecked { get; set; }

        public SysHideItem.HideType ViewType { get; set; }

        public override string ToString()
        {
            return SysHideItem.Text(ViewType);
        }
    }
}
