using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A read function of an adapter: a named value (with its unit) made of the read elements
    /// chosen for it.
    /// </summary>
    public class ReadFunItems
    {
        public int Index { get; set; }

        public string FunName { get; set; } = "";

        public string Unit { get; set; } = "";

        public List<AdapterReadElement> ListReadItem { get; set; } = new List<AdapterReadElement>();
    }
}
