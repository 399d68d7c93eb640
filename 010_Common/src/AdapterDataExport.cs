using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The statistic variables the adapter's data export gives.
    /// </summary>
    public class AdapterDataExport
    {
        public List<AdapterVar> ListAdapterVar { get; set; } = new List<AdapterVar>();

        public bool HasValue()
        {
            return ListAdapterVar != null && ListAdapterVar.Count > 0;
        }

        /// <summary>
        /// Brings the variables' elements up to date with the adapter's read elements: an element
        /// still there (same PLC, layer and name) takes its current form, one gone is dropped.
        /// </summary>
        public void RefreshElementInfo(List<AdapterReadElement> listElement)
        {
            if (ListAdapterVar == null || listElement == null)
            {
                return;
            }
            foreach (AdapterVar var in ListAdapterVar)
            {
                List<AdapterReadElement> list = new List<AdapterReadElement>();
                foreach (AdapterReadElement item in var.ListReadItem)
                {
                    AdapterReadElement found = listElement.Find(p => p.PlcIndex == item.PlcIndex && p.LevelIndex == item.LevelIndex && p.Name == item.Name);
                    if (found != null)
                    {
                        list.Add(found);
                    }
                }
                var.ListReadItem = list;
            }
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterDataExport Clone()
        {
            return StepXml.FromElement<AdapterDataExport>(StepXml.ToElement("AdapterDataExport", this));
        }
    }
}
