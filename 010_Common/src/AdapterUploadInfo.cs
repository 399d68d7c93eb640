using System;

namespace Common
{
    /// <summary>
    /// What the adapter reports to a third system for a PLC (0-based index) and layer: the
    /// external device type, the run status count and the error code sent.
    /// </summary>
    public class AdapterUploadInfo
    {
        public int PlcIndex { get; set; }

        public string LevelIndex { get; set; } = "";

        public AdapterEnum.ExternalDevTypes ExtDevType { get; set; }

        public string RunStatusNum { get; set; } = "";

        public string RunCode { get; set; } = "";

        public string GetPlcString()
        {
            return string.Format("PLC{0}", PlcIndex + 1);
        }

        public void SetPlcIndex(string text)
        {
            PlcIndex = ParsePlcIndex(text, PlcIndex);
        }

        /// <summary>
        /// The PLC index a grid text names ("PLC2" gives 1); a text that names no PLC gives
        /// current.
        /// </summary>
        public static int ParsePlcIndex(string text, int current)
        {
            int n;
            if (!string.IsNullOrWhiteSpace(text) && text.Trim().StartsWith("PLC", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(text.Trim().Substring(3), out n) && n > 0)
            {
                return n - 1;
            }
            return current;
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterUploadInfo Clone()
        {
            return StepXml.FromElement<AdapterUploadInfo>(StepXml.ToElement("AdapterUploadInfo", this));
        }
    }
}
