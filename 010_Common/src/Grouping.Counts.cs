using System.Collections.Generic;

namespace Common
{
    public partial class Grouping
    {
        /// <summary>
        /// The signals of all the packages.
        /// </summary>
        public static int GetAllGarravexSignalCount(List<GARRAVEX> listGarravex)
        {
            int count = 0;
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    foreach (GARRAVEXMessage msg in garravex.messages)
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
        public static int GetAllGarravexReadCount(List<GARRAVEX> listGarravex)
        {
            int count = 0;
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    foreach (GARRAVEXMessage msg in garravex.messages)
                    {
                        count += msg.vSignals.FindAll(s => s.ReadWrite == GARRAVEX.ReadWrite.RADOnly || s.ReadWrite == GARRAVEX.ReadWrite.ReadAndWrite).Count;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Every signal and custom variable a channel's data carries (as GetAllIfStr lists them).
        /// </summary>
        public static int GetAllSignalAndVarCount(List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            return GetAllIfStr(listGarravex, smbus, cusVarGroups).Count;
        }
    }
}
