using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One node of a step parameter file (XML) as a tree: its attributes by name (DicValues) and
    /// its child nodes by name (DicItems; a repeated name keeps the last).
    /// </summary>
    public class StepParamItem
    {
        public Dictionary<string, string> DicValues { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, StepParamItem> DicItems { get; set; } = new Dictionary<string, StepParamItem>();
    }
}
