using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An error found in an adapter's settings: its text and where it is (the PLC index first,
    /// then the indexes within it; none for an error of the whole adapter).
    /// </summary>
    public class AdapterErr
    {
        public AdapterErr()
        {
        }

        public AdapterErr(string err)
        {
            Err = err;
        }

        public string Err { get; set; } = "";

        public List<int> ListSubIndex { get; set; } = new List<int>();
    }
}
