using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An associated protection of the adapter: a PLC (0-based index) and layer whose fault stops
    /// the channels, the kinds of fault it is enabled for, how fool-proofing goes on after it and
    /// the write elements sent when it trips.
    /// </summary>
    public class AssociationProtect
    {
        public int PlcIndex { get; set; }

        public string LevelIndex { get; set; } = "";

        public List<string> ListEnableType { get; set; } = new List<string>();

        public AdapterEnum.ContinueFoolProofingTypes ContinueFoolProofingType { get; set; }

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();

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
            PlcIndex = AdapterUploadInfo.ParsePlcIndex(text, PlcIndex);
        }

        /// <summary>
        /// The enabled kinds as the grid shows them: joined with ",".
        /// </summary>
        public string GetEnableTypeStr()
        {
            return string.Join(",", ListEnableType);
        }

        public string GetExtraActionStr()
        {
            return AdapterWriteElement.GetExtraActionStr(ListExtraAction);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AssociationProtect Clone()
        {
            return StepXml.FromElement<AssociationProtect>(StepXml.ToElement("AssociationProtect", this));
        }
    }
}
