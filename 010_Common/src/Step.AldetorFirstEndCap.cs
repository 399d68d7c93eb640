using System.Collections.Generic;

namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// The steps whose first end capacity is reported upward; null when the step file names none.
        /// </summary>
        public List<AldetorFirstEndCap> AldetorFirstEndCapStepList { get; set; }
    }
}
