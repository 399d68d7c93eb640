using System.Collections.Generic;

namespace Steps
{
    /// <summary>
    /// The bus counts of the BMS editors (BinDataWnd.DicCount, BinDataHistory.DicCount) are ints;
    /// the system settings keep them as uint (SystemSet.CanDbcCount, Rs485Count), and the
    /// channel menu fills the dictionary from them directly. This takes such a count as it is.
    /// </summary>
    public static class NetCommCountDictionary
    {
        public static void Add(this Dictionary<NetCommItem.Type, int> dicCount, NetCommItem.Type type, uint nCount)
        {
            dicCount.Add(type, (int)nCount);
        }
    }
}
