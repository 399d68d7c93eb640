using System;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// Where a result check takes its value: the step (by number), and which of its records (see
    /// DCRAttributesValuesType; the Nth from 1, or the one at msRecord milliseconds).
    /// </summary>
    [Serializable]
    public class GetResultAttributesValues
    {
        public int stepsNumber { get; set; } = 1;

        public DCRAttributesValuesType dcrValuesType { get; set; } = DCRAttributesValuesType.尾笔数据;

        public int articleRecords { get; set; } = 1;

        public int msRecord { get; set; } = 0;

        public override string ToString()
        {
            return string.Format("{0}:{1}", stepsNumber, dcrValuesType);
        }
    }
}
