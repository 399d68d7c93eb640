using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholePanelDfRecord.
    /// </summary>
    public class TelletiaPrtWholePanelDfRecord
    {
    }
}
