/*
 * Row model for step parameter requirement flags (global, one step, warn only). Its display text
 * comes from SysStepLimit.Text for the parameter type.
 */
using Common;

namespace WpfCommon.Models.Config
{
    public class DataGridStepParamMustModel
    {
        public bool IsGlobal { get; set; }
        public bool IsOneStep { get; set; }
        public bool WarnOnly { get; set; }

        public SysStepLimit.type ParamType { get; set; }

        public override string ToString()
        {
            return SysStepLimit.Text(ParamType);
        }
    }
}
