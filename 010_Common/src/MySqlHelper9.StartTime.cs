using System;

namespace Common
{
    public partial class MySqlHelper9
    {
        /// <summary>
        /// The start time of the channel's current test: the four-argument form with test number 0,
        /// which it reads as the channel's current test (GetCurrTestID).
        /// </summary>
        public static DateTime GetStartTime(string strIP, uint nZwjNuid, int nRealChlID)
        {
            return GetStartTime(strIP, nZwjNuid, nRealChlID, 0);
        }
    }
}
