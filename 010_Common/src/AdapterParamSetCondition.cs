using System;

namespace Common
{
    /// <summary>
    /// An adapter-setting condition of a step: the write functions it runs and whether the step
    /// has a goto after them.
    /// </summary>
    public class AdapterParamSetCondition
    {
        public AdapterCtrlWriteFunParam AdapterCtrlFun { get; set; } = new AdapterCtrlWriteFunParam();

        public bool HaveGoto { get; set; }
    }
}
