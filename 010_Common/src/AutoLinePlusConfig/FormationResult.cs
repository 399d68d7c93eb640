using System;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The formation result of one channel of a Plus auto-line fixture: its place (from 1), its
    /// barcode and the result code sent on (the line's OK code or a check's NG code).
    /// </summary>
    [Serializable]
    public class FormationResult
    {
        public int ChlID { get; set; }

        public string strBarcode { get; set; } = string.Empty;

        public int TestResult { get; set; }
    }
}
