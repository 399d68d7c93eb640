using System.Collections.Generic;

namespace Common
{
    public partial class Grouping
    {
        /// <summary>
        /// Whether a channel's bus definitions still have to be read from the database (its
        /// DBC packages hold no message and its SMBus no chip yet).
        /// </summary>
        public static bool QueryDecodeDbcSmbus(List<DBC> listDbc, SMBUS smbus)
        {
            bool bDbc = listDbc == null || listDbc.TrueForAll(p => p.messages.Count == 0);
            bool bSmbus = smbus == null || smbus.listChip.Count == 0;
            return bDbc && bSmbus;
        }
    }
}
