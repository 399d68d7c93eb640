using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtRest.
    /// </summary>
    public class TelletiaPrtRest
    {
        public string P2Press { get; set; } = "";

        public string prtVoltDrop { get; set; } = "";

        public string RestVoltDrop { get; set; } = "";

        public string RestVoltRise { get; set; } = "";

        public string RestVoltRiseDropTime { get; set; } = "";

        public string T4Temp { get; set; } = "";
    }
}
