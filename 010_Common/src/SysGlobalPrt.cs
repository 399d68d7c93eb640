using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The global protection a step file carries (fire temperature, fixture error voltages, release pressures and times, zero record ...).
    /// </summary>
    public class SysGlobalPrt
    {
        public string FireTempH { get; set; } = "";

        public string FireTempL { get; set; } = "";

        public string FixErrAuxVoltH { get; set; } = "";

        public string FixErrAuxVoltL { get; set; } = "";

        public string FixErrVoltH { get; set; } = "";

        public string FixErrVoltL { get; set; } = "";

        public string ReleaseP1 { get; set; } = "";

        public string ReleaseP2 { get; set; } = "";

        public string ReleaseT1 { get; set; } = "";

        public string ReleaseT2 { get; set; } = "";

        public int ZeroRecord { get; set; }
    }
}
