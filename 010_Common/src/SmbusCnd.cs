using System;

namespace Common
{
    /// <summary>
    /// A step condition on an SMBus register value: when the register named Name compares to Value by
    /// CompareType, the step jumps to JumpLine.
    /// </summary>
    public class SmbusCnd : ICloneable
    {
        public BmsTriggerSendSignal BmsSendSignal { get; set; }

        public string Comment { get; set; } = "";

        public CompareBase.compareType CompareType { get; set; } = CompareBase.compareType.Larger;

        public ConditionStep.type ConditionType { get; set; }

        public ConditionStep.SetType GlobleType { get; set; }

        public ConditionStep.jumpType JumpLine { get; set; }

        public string JumpLineName { get; set; } = "";

        public string Name { get; set; } = "";

        public string Unit { get; set; } = "";

        public double Value { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The global variable the condition's value is set from (as ConditionStep.GlobleVarUserID).
        /// </summary>
        public Expression.ValueType GlobleVarUserID { get; set; }
    }
}
