using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A write function a step runs on the adapter, with the values it is given.
    /// </summary>
    public class AdapterCtrlFunItem
    {
        public WriteFunItems WriteFun { get; set; } = new WriteFunItems();

        public List<string> ListSetValue { get; set; } = new List<string>();

        /// <summary>
        /// The values, as the grid shows them: joined with commas.
        /// </summary>
        public string GetSetValueStr()
        {
            return string.Join(",", ListSetValue);
        }
    }
}
