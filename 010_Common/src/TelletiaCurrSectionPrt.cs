using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A current section protection: as a voltage section, on current.
    /// </summary>
    public class TelletiaCurrSectionPrt : TelletiaVoltSectionPrt
    {
    }
}
