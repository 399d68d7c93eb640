using System;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// A voltage check: the record it reads and the range a good cell's value lies in (or outside,
    /// when IsOutofRange is set).
    /// </summary>
    [Serializable]
    public class VoltageValues
    {
        public GetResultAttributesValues attributesValues { get; set; } = new GetResultAttributesValues();

        public bool IsOutofRange { get; set; } = false;

        public int MinValue { get; set; } = 0;

        public int MaxValue { get; set; } = 0;

        public override string ToString()
        {
            return string.Format("{0} [{1}, {2}]{3}", attributesValues, MinValue, MaxValue, IsOutofRange ? " out" : string.Empty);
        }

        /// <summary>The export ID the custom report picks this voltage check by.</summary>
        public int VoltageExportID { get; set; } = 1;
    }
}
