using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One message an adapter writes: a write message of one of its PLCs, by the PLC it goes to,
    /// the layer (floor) it belongs to, its name and the values filled in when it is sent (none
    /// for a message sent as it is).
    /// </summary>
    public class AdapterWriteElement
    {
        /// <summary>
        /// The PLC the message is written to, 0-based (shown as PLC1 for 0).
        /// </summary>
        public int PlcIndex { get; set; }

        public int LevelIndex { get; set; }

        public string Name { get; set; } = "";

        public List<SingleDataWrite> ListValue { get; set; } = new List<SingleDataWrite>();

        /// <summary>
        /// The PLC as the grids show it: "PLC1" for index 0.
        /// </summary>
        public string GetPlcString()
        {
            return string.Format("PLC{0}", PlcIndex + 1);
        }

        /// <summary>
        /// The element as an extra-action list shows it: "PLC1-name".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}", GetPlcString(), Name);
        }

        public AdapterWriteElement Clone()
        {
            return StepXml.FromElement<AdapterWriteElement>(StepXml.ToElement("AdapterWriteElement", this));
        }

        /// <summary>
        /// The extra actions as the grids show them: the elements joined with ";".
        /// </summary>
        public static string GetExtraActionStr(List<AdapterWriteElement> list)
        {
            if (list == null || list.Count <= 0)
            {
                return string.Empty;
            }
            List<string> names = new List<string>();
            foreach (AdapterWriteElement item in list)
            {
                names.Add(item.ToString());
            }
            return string.Join(";", names);
        }
    }
}
