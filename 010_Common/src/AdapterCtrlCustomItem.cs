using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What a control step writes to one PLC of the adapter: the PLC (0-based index), its layer,
    /// its protocol and the messages, custom-protocol frames or register writes.
    /// </summary>
    public class AdapterCtrlCustomItem
    {
        public AdapterCtrlCustomItem()
        {
        }

        public AdapterCtrlCustomItem(AdapterEnum.ProtocolTypes protoType)
        {
            ProtoType = protoType;
        }

        public int PlcIndex { get; set; }

        public string LevelIndex { get; set; } = "";

        public AdapterEnum.ProtocolTypes ProtoType { get; set; }

        public List<AdapterCtrlCustomMsg> ListCtrlCustomMsg { get; set; } = new List<AdapterCtrlCustomMsg>();

        public List<AdapterCtrlSpecifyMsg> ListCtrlSpecifyMsg { get; set; } = new List<AdapterCtrlSpecifyMsg>();

        /// <summary>
        /// The PLC as the grids show it: "PLC1" for index 0.
        /// </summary>
        public string GetPlcString()
        {
            return string.Format("PLC{0}", PlcIndex + 1);
        }

        /// <summary>
        /// Takes the PLC from its grid text ("PLC2" gives index 1); a text that names no PLC
        /// leaves the index as it is.
        /// </summary>
        public void SetPlcIndex(string text)
        {
            int n;
            if (!string.IsNullOrWhiteSpace(text) && text.Trim().StartsWith("PLC", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(text.Trim().Substring(3), out n) && n > 0)
            {
                PlcIndex = n - 1;
            }
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterCtrlCustomItem Clone()
        {
            return StepXml.FromElement<AdapterCtrlCustomItem>(StepXml.ToElement("AdapterCtrlCustomItem", this));
        }
    }
}
