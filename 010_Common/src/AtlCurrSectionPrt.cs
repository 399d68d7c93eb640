using System;

namespace Common
{
    /// <summary>
    /// An ATL current rise-speed section protection: as a voltage section, on current.
    /// </summary>
    public class AtlCurrSectionPrt : AtlVoltSectionPrt
    {
    }
}
