/*
 * Extends a write element with ListExtraAction. The copying constructor takes the source's PLC
 * index, level and name and the Clone of each of its values, and leaves the extra actions empty.
 * Clone copies the whole object, extra actions included, by a round trip through StepXml.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A write element chosen in a write function, with the extra actions (other write elements)
    /// sent after it.
    /// </summary>
    public class AdapterWriteActionElement : AdapterWriteElement
    {
        public AdapterWriteActionElement()
        {
        }

        public AdapterWriteActionElement(AdapterWriteElement element)
        {
            if (element == null)
            {
                // A null source gives the same empty element as the parameterless constructor.
                return;
            }
            PlcIndex = element.PlcIndex;
            LevelIndex = element.LevelIndex;
            Name = element.Name;
            ListValue = new List<SingleDataWrite>();
            foreach (SingleDataWrite value in element.ListValue)
            {
                ListValue.Add(value.Clone());
            }
        }

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();

        public string GetExtraActionStr()
        {
            return GetExtraActionStr(ListExtraAction);
        }

        /// <summary>
        /// new hides the base Clone instead of overriding it. Called through a variable typed
        /// AdapterWriteElement, the base method runs instead.
        /// </summary>
        public new AdapterWriteActionElement Clone()
        {
            return StepXml.FromElement<AdapterWriteActionElement>(StepXml.ToElement("AdapterWriteActionElement", this));
        }
    }
}
