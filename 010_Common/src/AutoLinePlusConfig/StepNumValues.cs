using System;

namespace Common.AutoLinePlusConfig
{
    /// <summary>A step count check: the last step a good cell's test reached.</summary>
    [Serializable]
    public class StepNumValues
    {
        public int StepNum { get; set; } = 1;

        public override string ToString()
        {
            return StepNum.ToString();
        }

        /// <summary>The export ID the custom report picks this step count check by.</summary>
        public int TotalstepsExportID { get; set; } = 1;
    }
}
