using System;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// One custom result check of a Plus auto line: its kind, the runs it applies to, the values
    /// of its kind, and the result a cell failing it gets.
    /// </summary>
    [Serializable]
    public class CustomGetResultsParameter
    {
        public CustomGetResults.CheckTypeName checkTypeName { get; set; } = CustomGetResults.CheckTypeName.Voltage;

        public CustomGetResults.DiffeProcessTypes DistProcessType { get; set; } = CustomGetResults.DiffeProcessTypes.全部版本进行判断;

        public int NgjudgmentResult { get; set; } = 0;

        public VoltageValues voltageValues { get; set; } = new VoltageValues();

        public CapValues capValues { get; set; } = new CapValues();

        public StepNumValues stepNumValues { get; set; } = new StepNumValues();

        public DCRValues dcrValues { get; set; } = new DCRValues();
    }
}
