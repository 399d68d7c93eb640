using System.Collections.Generic;

namespace Common
{
    public partial class Grouping
    {
        /// <summary>
        /// The signals of all the packages.
        /// </summary>
        public static int GetAllDbcSignalCount(List<DBC> listDbc)
        {
            int count = 0;
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    foreach (DBCMessage msg in dbc.messages)
                    {
                        count += msg.vSignals.Count;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// The signals of all the packages that are read (read-only or read and written), the
        /// ones whose values come back as data.
        /// </summary>
        public static int GetAllDbcReadCount(List<DBC> listDbc)
        {
            int count = 0;
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    foreach (DBCMessage msg in dbc.messages)
                    {
                        count += msg.vSignals.FindAll(s => s.ReadWrite == DBC.ReadWrite.RADOnly || s.ReadWrite == DBC.ReadWrite.ReadAndWrite).Count;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Every signal and custom variable a channel's data carries (as GetAllIfStr lists them).
        /// </summary>
        public static int GetAllSignalAndVarCount(List<DBC> listDbc, SMBUS smbus, Grouping cusVarGroups)
        {
            return GetAllIfStr(listDbc, smbus, cusVarGroups).Count;
        }
    }
}
