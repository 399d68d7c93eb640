using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The write functions a step runs on the adapter, in order.
    /// </summary>
    public class AdapterCtrlWriteFunParam
    {
        public List<AdapterCtrlFunItem> ListCtrlFunItem { get; set; } = new List<AdapterCtrlFunItem>();
    }
}
