using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The temperature-follow settings of an external PLC: one item per temperature it is sent.
    /// </summary>
    public class AdapterTempFollow
    {
        public List<AdapterTempFollowItem> ListTempFollowItem { get; set; } = new List<AdapterTempFollowItem>();
    }
}
