using System.Collections.Generic;

namespace Common
{
    public partial class PlcStatus
    {
        /// <summary>
        /// The first columns of an auto-line status grid (the fixture's id and name, the PLC's
        /// connection, the line's mode and status): always shown and kept in their places; the
        /// signal-field settings tick them and do not move them.
        /// </summary>
        public static readonly List<type> NeedTreatment = new List<type>
        {
            type.ColumnID,
            type.ColumnName,
            type.PlcConnectStatus,
            type.LineMode,
            type.LineStatus,
        };
    }
}
