using System.Collections.Generic;

namespace Common
{
    public partial class DBC
    {
        /// <summary>
        /// A copy whose messages (and their signals) are copies.
        /// </summary>
        public DBC Clone()
        {
            DBC copy = (DBC)MemberwiseClone();
            copy.messages = messages.ConvertAll(m => m.Clone());
            return copy;
        }

        /// <summary>
        /// The signals of the package.
        /// </summary>
        public int GetAllCount()
        {
            int count = 0;
            foreach (DBCMessage msg in messages)
            {
                count += msg.vSignals.Count;
            }
            return count;
        }

        /// <summary>
        /// The signals of the package that are read back (read-only or read and written).
        /// </summary>
        public int GetReadCount()
        {
            return Grouping.GetAllDbcReadCount(new List<DBC> { this });
        }

        /// <summary>
        /// The interface strings of the package's signals whose direction is one of listRw, under
        /// the package's prefix followed by strAdd.
        /// </summary>
        public List<string> GetPrefixSignalStr(List<ReadWrite> listRw, string strAdd)
        {
            List<string> list = new List<string>();
            string strPrefix = GetPrefix(strAdd);
            foreach (DBCMessage msg in messages)
            {
                foreach (DBCSignal sig in msg.vSignals)
                {
                    if (listRw == null || listRw.Contains(sig.ReadWrite))
                    {
                        list.Add(sig.GetIfStr(strPrefix));
                    }
                }
            }
            return list;
        }
    }
}
