using System;

namespace Common
{
    /// <summary>
    /// One fault a step file's check found: the step it is in (its StepID and type; an empty StepID
    /// for a fault of the whole file) and what is wrong.
    /// </summary>
    public class StepErr
    {
        public string StepID { get; set; } = "";

        public StepType.type StepType { get; set; }

        public string Error { get; set; } = "";
    }
}
