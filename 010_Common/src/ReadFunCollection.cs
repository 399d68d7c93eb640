using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The read functions of an adapter.
    /// </summary>
    public class ReadFunCollection
    {
        public List<ReadFunItems> ListReadFunItem { get; set; } = new List<ReadFunItems>();

        /// <summary>
        /// True when the adapter has at least one read function.
        /// </summary>
        public bool HasValue()
        {
            return ListReadFunItem != null && ListReadFunItem.Count > 0;
        }

        /// <summary>
        /// Brings the functions' elements up to date with the adapter's read elements: an element
        /// still there (same PLC, layer and name) takes its current form, one gone is dropped.
        /// </summary>
        public void RefreshElementInfo(List<AdapterReadElement> listElement)
        {
            if (ListReadFunItem == null || listElement == null)
            {
                return;
            }
            foreach (ReadFunItems fun in ListReadFunItem)
            {
                List<AdapterReadElement> list = new List<AdapterReadElement>();
                foreach (AdapterReadElement item in fun.ListReadItem)
                {
                    AdapterReadElement found = listElement.Find(p => p.PlcIndex == item.PlcIndex && p.LevelIndex == item.LevelIndex && p.Name == item.Name);
                    if (found != null)
                    {
                        list.Add(found);
                    }
                }
                fun.ListReadItem = list;
            }
        }

        public ReadFunCollection Clone()
        {
            return StepXml.FromElement<ReadFunCollection>(StepXml.ToElement("ReadFunCollection", this));
        }
    }
}
