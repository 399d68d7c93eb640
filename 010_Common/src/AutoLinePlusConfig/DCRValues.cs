using System;
using System.Collections.Generic;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// A DCR check: the records of its four sample points and the range a good cell's DCR lies in
    /// (or outside, when IsOutofRange is set).
    /// </summary>
    [Serializable]
    public class DCRValues
    {
        public Dictionary<DCRAttributes, GetResultAttributesValues> dcrAttributesValues { get; set; } = new Dictionary<DCRAttributes, GetResultAttributesValues>();

        public bool IsOutofRange { get; set; } = false;

        public int MinValue { get; set; } = 0;

        public int MaxValue { get; set; } = 0;

        /// <summary>The DCR of this number (from 1) in a test is the one checked.</summary>
        public int DCIRExportID { get; set; } = 1;

        public override string ToString()
        {
            return string.Format("DCR [{0}, {1}]{2}", MinValue, MaxValue, IsOutofRange ? " out" : string.Empty);
        }
    }
}
