using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The step file one channel starts with, when the channels of a start get different step
    /// files. The channel is found by its key "DevID-UnitID-ChlID".
    /// </summary>
    public class StepDefine
    {
        public Step ChlStep { get; set; }

        public byte DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        /// <summary>
        /// The channel key, set by SetChlInfo.
        /// </summary>
        public string ChlInfo { get; private set; } = "";

        public static string MakeKey(int devID, int unitID, int chlID)
        {
            return string.Format("{0}-{1}-{2}", devID, unitID, chlID);
        }

        /// <summary>
        /// Builds the channel key from DevID, UnitID and ChlID.
        /// </summary>
        public void SetChlInfo()
        {
            ChlInfo = MakeKey(DevID, UnitID, ChlID);
        }

        /// <summary>
        /// The index of the entry whose channel key is keyChl, or -1.
        /// </summary>
        public static int CheckIfChlExist(List<StepDefine> list, string keyChl)
        {
            if (list == null)
                return -1;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null && list[i].ChlInfo == keyChl)
                    return i;
            }
            return -1;
        }
    }
}
