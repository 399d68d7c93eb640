using System.Collections.Generic;
using System.Data;
using Common;
using MySql.Data.MySqlClient;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The run of consecutive failures of one channel in an output table (the auto alarm,
        /// AutoJudgeAlarm): the channel's newest nLockCount records (fix_id, fix_chl_id, newest
        /// upd_dt first) are counted from the newest until the first whose result is one of
        /// listOkValue, which ends the run. As the lock check's QueryTable counts, without its
        /// rest-step rule (the alarm has no step table): 0 when the newest record passed, -1 when
        /// the table holds no record of the channel. Each failing record's formation name is added
        /// to strNGForm, followed by a comma.
        /// </summary>
        private int QueryTable(string strMon, int fixID, int chlID, int nLockCount, List<int> listOkValue, ref string strNGForm)
        {
            int nFailtimes = -1;
            string sqlCmd = "select * from " + strMon + " where fix_id = @fix AND fix_chl_id = @chl ORDER BY upd_dt DESC LIMIT @cnt";
            DataSet ds = Common.MySqlHelper.GetDataSet(_client.SvrIP, sqlCmd,
                new MySqlParameter("@fix", fixID), new MySqlParameter("@chl", chlID), new MySqlParameter("@cnt", nLockCount));
            if (ds == null || ds.Tables.Count == 0)
            {
                return nFailtimes;
            }
            DataView dv = ds.Tables[0].DefaultView;
            if (dv.Count > 0)
            {
                nFailtimes = 0;
                for (int j = 0; j < dv.Count; j++)
                {
                    if (listOkValue.Contains(Sql.ParseInt32(dv, j, "result")))
                    {
                        nFailtimes = 0;
                        break;
                    }
                    nFailtimes++;
                    strNGForm += Sql.ParseStr(dv, j, "formation_name");
                    strNGForm += ',';
                }
            }
            return nFailtimes;
        }
    }
}
