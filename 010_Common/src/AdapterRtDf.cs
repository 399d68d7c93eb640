using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The adapter values a channel's real-time data carries: the read values mapped to it.
    /// </summary>
    public class AdapterRtDf
    {
        public List<AdapterReadElement> ListItem { get; set; } = new List<AdapterReadElement>();
    }
}
