using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Common.Log;
using Common.SystemSet;

namespace AutoLine
{
    /// <summary>
    /// Members the engine files AutoLine.5x-8x, AutoLine_*.cs, AutoLine112 and the other unnumbered
    /// files call but no file declared, written from their callers.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The status text shown for a WX pretest status (AutoLine.73: chl.AutoLineStatus). No file
        /// names the statuses, so the text is the value's own name, which is its number.
        /// </summary>
        private string WxStatusTypeToString(WxStatusType status)
        {
            return status.ToString();
        }
    }
}
