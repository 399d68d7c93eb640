using System.Collections.Generic;

namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// The step rows of the channel's test, as GetStepInfo. With bCurrTest a test ID of 0 is
        /// first taken as the channel's current test (GetCurrTestID), so that test's own step
        /// rows are read; without it a test ID of 0 reads the live step table.
        /// </summary>
        public static List<SqlStep> GetStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, bool bCurrTest)
        {
            if (bCurrTest && nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }
            return GetStepInfo(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
        }
    }
}
