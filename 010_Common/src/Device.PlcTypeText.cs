using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The PLC types a Plus auto line is set up with (its PLC type page lists them) and the text each
    /// is shown and chosen by.
    /// </summary>
    public partial class Device
    {
        /// <summary>
        /// The PLC types the Plus line reads its status for (PlcState, GetPlcStatus), the plain
        /// MiniCell type a new configuration starts with, and the one-controller, many-fixture type
        /// (XMEG0F64) FixOnline checks, in the order the page lists them.
        /// </summary>
        public static readonly HashSet<PlcType> HsPlcTypeAndOnezwjMFix = new HashSet<PlcType>
        {
            PlcType.MiniCell,
            PlcType.plcMiniCell,
            PlcType.plcM2AU,
            PlcType.plc3PT,
            PlcType.plc112,
            PlcType.iPlcLYJG,
            PlcType.plcGZgyy,
            PlcType.MitsubiShi,
            PlcType.XMEG0F64,
        };

        /// <summary>The text a PLC type is shown by: its name.</summary>
        public static string PlcTypeText(PlcType plcType)
        {
            return plcType.ToString();
        }

        /// <summary>The PLC type whose text is the given one; an unknown text throws.</summary>
        public static PlcType TextToPlcType(string text)
        {
            return (PlcType)Enum.Parse(typeof(PlcType), (text ?? string.Empty).Trim());
        }
    }
}
