using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// The step file a test was started with (modify index nModifyIndex, below 0 the newest),
        /// from bts_step_modify85, else the test's history table h_bts85_step&lt;suffix&gt;; null
        /// when the server has none. Test 0 is the channel's current test.
        /// </summary>
        public static StepStartXmlInfo GetXmlInfoFromSql(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
                }
                uint uid = ValueValidate.MakeDevUid(btDevType, sDevID);
                string where = " where dev_uid = @uid and chl_id = @chl and test_id = @test";
                if (nModifyIndex >= 0)
                {
                    where += " and modify_index = @modify";
                }
                where += " order by modify_index desc limit 1";
                MySqlParameter[] ps =
                {
                    new MySqlParameter("@uid", uid), new MySqlParameter("@chl", nChlID),
                    new MySqlParameter("@test", nTestID), new MySqlParameter("@modify", nModifyIndex)
                };
                DataSet ds = MySqlHelper.GetDataSet(strSvrIP, "select modify_index, step_data from bts_step_modify85" + where, ps);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    string suffix = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(suffix))
                    {
                        return null;
                    }
                    ps = new MySqlParameter[]
                    {
                        new MySqlParameter("@uid", uid), new MySqlParameter("@chl", nChlID),
                        new MySqlParameter("@test", nTestID), new MySqlParameter("@modify", nModifyIndex)
                    };
                    ds = MySqlHelper.GetDataSet(strSvrIP, "select modify_index, step_data from h_bts85_step" + suffix + where, ps);
                }
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                DataRow row = ds.Tables[0].Rows[0];
                StepStartXmlInfo info = new StepStartXmlInfo();
                info.ModifyIndex = Convert.ToInt32(row["modify_index"]);
                byte[] data = row["step_data"] as byte[];
                info.StepXml = data == null ? Convert.ToString(row["step_data"]) : StrChg.ByteToStr(data, true);
                return info;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetXmlInfoFromSql {0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// The adapter a test was started with (its start step file's AdapterInfo); null: none.
        /// </summary>
        public static AdapterInfo GetAdapterInfoFromSql(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            StepStartXmlInfo info = GetXmlInfoFromSql(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
            return info == null ? null : info.GetAdapterInfo();
        }

        /// <summary>
        /// The adapter's data items a test was started with (its start step file's AdapterDf, XML
        /// text); empty: none.
        /// </summary>
        public static string GetAdapterDfFromSqlStepStartXml(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            StepStartXmlInfo info = GetXmlInfoFromSql(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
            return info == null ? string.Empty : info.GetAdapterDf();
        }

        /// <summary>
        /// Whether a data file's log says the test's data are all in: its newest finishing entry
        /// (a record-level entry, or code 1, 2, 298) comes after its newest resume entry (code 6,
        /// 123, 124). The codes' levels are looked up in the log list of the device's kind.
        /// strColumn names the log code line read (log_code).
        /// </summary>
        public static bool IsNdcUploadFinsh(Ndc.NdcFile ndc, string strChl, string strSvrIP, DevType.type devType, string strColumn)
        {
            if (ndc == null)
            {
                return false;
            }
            uint lastFinished;
            uint lastResume;
            LastFinishAndResume(ndc, devType, out lastFinished, out lastResume);
            if (lastFinished <= lastResume)
            {
                LogFile.LogHit(string.Format("{0} {1}: {2} <= {3}, not finished ({4})", strSvrIP, strChl, lastFinished, lastResume, strColumn));
                return false;
            }
            return true;
        }

        static void LastFinishAndResume(Ndc.NdcFile ndc, DevType.type devType, out uint lastFinished, out uint lastResume)
        {
            lastFinished = 0;
            lastResume = 0;
            Nda.Curve.CurveDatas codes = new Nda.Curve.CurveDatas(new CurveLineParam() { AxisType = Nda.Curve.AxisType.LogCode });
            Nda.Curve.CurveDatas seqs = new Nda.Curve.CurveDatas(new CurveLineParam() { AxisType = Nda.Curve.AxisType.StepIndex });
            ndc.GetAllLogDataEx(new List<Nda.Curve.CurveDatas> { codes, seqs });
            Dictionary<uint, DevLogItem> dic = DevType.IsPlus(devType) ? DevLog.GetInstance().DicLogsPlus
                : DevType.Is9S(devType) ? DevLog.GetInstance().DicLogs9 : DevLog.GetInstance().DicLogs;
            for (int i = 0; i < codes.ListData.Count && i < seqs.ListData.Count; i++)
            {
                uint code = (uint)codes.ListData[i];
                uint seq = (uint)seqs.ListData[i];
                DevLogItem log;
                bool levelRecord = dic.TryGetValue(code, out log) && (int)log.LogLeaverr >= (int)Log.Leaver.Record;
                if (levelRecord || code == 1 || code == 2 || code == 298)
                {
                    lastFinished = Math.Max(lastFinished, seq);
                }
                if (code == 6 || code == 123 || code == 124)
                {
                    lastResume = Math.Max(lastResume, seq);
                }
            }
        }

        /// <summary>
        /// Whether a channel's data file holds the whole test (as the auto line's CheckFinish):
        /// the file the test names (strMainNdcPath) opens, its log's newest finishing entry comes
        /// after its newest resume entry, and the 20 data records up to it read back. The reason
        /// it does not goes to strErrCode. bFinished is left as it is.
        /// </summary>
        public static bool CheckFinish(Channel chl, uint nTestID, string strChl, string strFix, ref string strErrCode, ref string strMainNdcPath, ref bool bFinished, bool bExtract = true)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strChl))
                {
                    strChl = chl.ToString();
                }
                strMainNdcPath = GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strMainNdcPath))
                {
                    strErrCode = string.Format(Resource.Resource1.Export1Send8, strChl);
                    return false;
                }
                using (Ndc.NdcFile ndcFile = new Ndc.NdcFile())
                {
                    ndcFile.FilePathMain = strMainNdcPath;
                    if (!ndcFile.OpenFile(true, bExtract))
                    {
                        strErrCode = string.Format(Resource.Resource1.Export1Send9, strChl);
                        return false;
                    }
                    uint lastFinished;
                    uint lastResume;
                    LastFinishAndResume(ndcFile, chl.DevType, out lastFinished, out lastResume);
                    if (lastFinished <= lastResume)
                    {
                        LogFile.LogHit(string.Format("{0} {1}: finished log {2} <= resumed log {3}, data not all uploaded", strFix, strChl, lastFinished, lastResume));
                        return false;
                    }
                    for (uint m = 0; m < Math.Min(lastFinished, 20u); m++)
                    {
                        ndcFile.Seek(0, lastFinished - m, 0, 0);
                        if (!ndcFile.IsOK())
                        {
                            LogFile.LogHit(string.Format("{0} {1}: data record {2} does not read, data not all uploaded", strFix, strChl, lastFinished - m));
                            return false;
                        }
                    }
                    LogFile.LogHit(string.Format("{0} {1}: log {2}, {3} records, all uploaded", strFix, strChl, lastFinished, ndcFile.DataCount(0, 0, 0, 0)));
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CheckFinish {0}", ex.ToString()));
            }
            return false;
        }
    }
}
