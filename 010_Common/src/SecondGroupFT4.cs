using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFT4.
    /// </summary>
    public class SecondGroupFT4
    {
        public string Temp { get; set; } = "";

        public string Time { get; set; } = "";
    }
}
