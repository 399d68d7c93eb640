using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What the Telletia protection window edits: the protection sections and the names of the
    /// protection flows that are ticked.
    /// </summary>
    public class StepTelletiaPrt
    {
        public List<string> ListFlow { get; set; } = new List<string>();

        public StepTelletiaPrtItem Telletia { get; set; } = new StepTelletiaPrtItem();
    }
}
