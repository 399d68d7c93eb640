/*
 * Picks the measuring range that a voltage falls into from a list of range limits.
 */
using System.Collections.Generic;

namespace MSA
{
    /// <summary>
    /// 量程处理
    /// </summary>
    public class DVrangeDealWith
    {
        /// <summary>
        /// 获取电压量程
        /// </summary>
        /// <param name="dCurrVol">当前电压</param>
        /// <param name="listRange">电压量程</param>
        /// <returns></returns>
        public static double GetCurrVolRange(double dCurrVol, List<double> listRange)
        {
            // Returns the first limit not below the voltage, in list order, so the list must be
            // sorted ascending to get the tightest range. For example, 2.5 in [1, 10, 100] gives
            // 10. Returns -1 when the list is empty or no limit fits.
            foreach (double itip in listRange)
            {
                if (dCurrVol <= itip)
                {
                    return itip;
                }
            }
            return -1;
        }
    }
}
