using System;
using System.Collections.Generic;

namespace Common
{
    public partial class SystemSet
    {
        /// <summary>
        /// The step values the step list shows as columns, in their order.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysStepLimit.type> ListSysStepLimit { get; set; } = new List<SysStepLimit.type>(SysStepLimit.DefaultShowLimitType);

        /// <summary>
        /// The step values every step must set.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysStepLimit.type> ListMustSetSingleStep { get; set; } = new List<SysStepLimit.type>();

        /// <summary>
        /// The step values a step file must set once for all its steps.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysStepLimit.type> ListMustSetGloble { get; set; } = new List<SysStepLimit.type>();

        /// <summary>
        /// The step values whose absence is only pointed out, not refused.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysStepLimit.type> ListMustSetTipOnly { get; set; } = new List<SysStepLimit.type>();
    }
}
