/*
 * Row model marking whether a step parameter type is editable. Its display text comes from
 * SysStepLimit.Text.
 */
using Common;

namespace WpfCommon.Models.Config
{
    public class DataGridStepParamDisplayModel
    {
        public bool IsEditable { get; set; }

        public SysStepLimit.type ParamType { get; set; }

        public override string ToString()
        {
            return SysStepLimit.Text(ParamType);
        }
    }
}
