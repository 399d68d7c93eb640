using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A write function of an adapter: a named command (with the unit of its values) made of the
    /// write elements chosen for it.
    /// </summary>
    public class WriteFunItems
    {
        public int Index { get; set; }

        public string FunName { get; set; } = "";

        public string Unit { get; set; } = "";

        public List<AdapterWriteActionElement> ListWriteItem { get; set; } = new List<AdapterWriteActionElement>();

        /// <summary>
        /// How many values a step gives the function: one per value its write elements fill in.
        /// </summary>
        public int GetWriteDataCount()
        {
            int count = 0;
            if (ListWriteItem == null)
            {
                return count;
            }
            foreach (AdapterWriteActionElement item in ListWriteItem)
            {
                if (item.ListValue != null)
                {
                    count += item.ListValue.Count;
                }
            }
            return count;
        }
    }
}
