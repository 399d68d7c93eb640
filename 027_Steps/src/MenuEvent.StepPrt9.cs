using System.Collections.Generic;

namespace Steps
{
    public partial class MenuEvent
    {
        /// <summary>
        /// The 9S step protections and records the action is about (OtherParamWnd9's rows).
        /// </summary>
        public List<StepValueParam> ListStepPrt9 { get; set; } = new List<StepValueParam>();
    }
}
