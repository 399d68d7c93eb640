using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The write functions of an adapter, and the write elements that carry extra actions (kept
    /// whether or not a function uses them, so the actions survive reopening the editor).
    /// </summary>
    public class WriteFunCollection
    {
        public List<WriteFunItems> ListWriteFunItem { get; set; } = new List<WriteFunItems>();

        public List<AdapterWriteActionElement> ListHaveActionElement { get; set; } = new List<AdapterWriteActionElement>();

        public bool HasValue()
        {
            return ListWriteFunItem != null && ListWriteFunItem.Count > 0;
        }

        /// <summary>
        /// Brings the functions' elements up to date with the adapter's write elements: an
        /// element still there (same PLC, layer and name) takes its current values and keeps its
        /// extra actions, one gone is dropped.
        /// </summary>
        public void RefreshElementInfo(List<AdapterWriteElement> listElement)
        {
            if (ListWriteFunItem == null || listElement == null)
            {
                return;
            }
            foreach (WriteFunItems fun in ListWriteFunItem)
            {
                List<AdapterWriteActionElement> list = new List<AdapterWriteActionElement>();
                foreach (AdapterWriteActionElement item in fun.ListWriteItem)
                {
                    AdapterWriteElement found = listElement.Find(p => p.PlcIndex == item.PlcIndex && p.LevelIndex == item.LevelIndex && p.Name == item.Name);
                    if (found != null)
                    {
                        AdapterWriteActionElement fresh = new AdapterWriteActionElement(found);
                        fresh.ListExtraAction = item.ListExtraAction;
                        list.Add(fresh);
                    }
                }
                fun.ListWriteItem = list;
            }
        }

        public WriteFunCollection Clone()
        {
            return StepXml.FromElement<WriteFunCollection>(StepXml.ToElement("WriteFunCollection", this));
        }
    }
}
