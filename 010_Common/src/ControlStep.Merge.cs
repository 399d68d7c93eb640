using System;
using Common.CommonRecData;

namespace Common
{
    public partial class ControlStep
    {
        /// <summary>
        /// The line's control settings merged into this control step by MergeCtrl.MergeCtrlStep
        /// (null: none merged).
        /// </summary>
        public MergeCtrlParameter MergedCtrl { get; set; }
    }
}
