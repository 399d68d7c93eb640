using System;
using System.Collections.Generic;
using System.Data;
using Common;
using MySql.Data.MySqlClient;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Readies a channel's step-voltage tracker before its records are read (base-data export
        /// of the TwoCycle, TwoCycleOCV, CabAgingOCVandR50 and ACIRTest lines): the tracker names
        /// the channel (its position in the fixture, unit and channel) and this test's count for
        /// the cell's MI, its last count (dicTestCount by fix_chl_id, else the channel's own
        /// newest row, GetTsetCountLock) plus one; the voltage extremes start empty. False when
        /// the channel is not found: its steps are then not tracked.
        /// </summary>
        public bool SetChlStepVol(FixtureStatus fix, ref StepVolt chlStepVol, FixtureConfig item, int nFixChlID, Dictionary<int, int> dicTestCount)
        {
            Channel chl = LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                return false;
            }
            int nLastCount = 0;
            if (dicTestCount.ContainsKey(nFixChlID))
            {
                nLastCount = dicTestCount[nFixChlID];
            }
            else
            {
                nLastCount = GetTsetCountLock(fix, nFixChlID);
            }
            chlStepVol = new StepVolt();
            chlStepVol.FixChlID = nFixChlID;
            chlStepVol.UnitID = chl.UnitID;
            chlStepVol.ChlID = chl.ChlID;
            chlStepVol.TestCount = nLastCount + 1;
            chlStepVol.MaxVol = int.MinValue;
            chlStepVol.MinVol = int.MaxValue;
            return true;
        }

        /// <summary>
        /// Saves the steps' voltage extremes of the fixture's channels (one StepVolt a step, in
        /// record order per channel, as the base-data export collects them) into this month's
        /// step table (step_vol_data1_yyyyMM, the table GetTestCount, GetStepSigma and the NG
        /// lock read): a row a step with the formation name, fixture and its channel position,
        /// unit and channel, step number (counted per channel from 1), the MI and test type of
        /// the step file (cut as GetTestCount cuts them), the test count, whether the tray is a
        /// retest, and the step's highest and lowest voltage. Nothing is saved while this month's
        /// table does not exist; a step without a voltage read is left out. Each row is written
        /// on its own; a failed row is logged and the others go on.
        /// </summary>
        public bool SaveStepVolInfo(FixtureStatus fix, List<StepVolt> lstChlStepVol)
        {
            if (lstChlStepVol.Count == 0)
            {
                return true;
            }
            string strTable = "step_vol_data1_" + DateTime.Today.ToString("yyyyMM");
            if (!CheckTableExist(strTable))
            {
                LogFile.LogHit(string.Format("SaveStepVolInfo() 表{0}不存在,夹具{1}工步电压未保存", strTable, fix.FixtureID));
                return false;
            }
            string strMi = string.Empty;
            string strTestType = string.Empty;
            string strStepFile = fix.StepFile ?? string.Empty;
            int nMiPos = strStepFile.LastIndexOf("-") + 1;
            if (nMiPos > 0 && nMiPos + 3 <= strStepFile.Length)
            {
                strMi = strStepFile.Substring(nMiPos, 3);
            }
            if (strStepFile.Length >= 2)
            {
                strTestType = strStepFile.Substring(0, 2);
            }
            int nFixID = GetFixtureID(fix.FixtureID);
            string strSql = "insert into " + strTable
                + " (test_name, fix_id, fix_chl_id, unit_id, chl_id, step_id, mi, test_type, test_count, is_Retest, max_vol, min_vol)"
                + " values (@name, @fix, @fixchl, @unit, @chl, @step, @mi, @type, @count, @retest, @max, @min)";
            bool bOk = true;
            Dictionary<int, int> dicStepNo = new Dictionary<int, int>();
            lock (lockSaveStepVolSql)
            {
                foreach (StepVolt vol in lstChlStepVol)
                {
                    int nStep = 0;
                    dicStepNo.TryGetValue(vol.FixChlID, out nStep);
                    dicStepNo[vol.FixChlID] = ++nStep;
                    if (vol.MaxVol == int.MinValue || vol.MinVol == int.MaxValue)
                    {
                        continue;
                    }
                    DataSet ds = Common.MySqlHelper.GetDataSet(_client.SvrIP, strSql,
                        new MySqlParameter("@name", fix.FormationName ?? string.Empty),
                        new MySqlParameter("@fix", nFixID),
                        new MySqlParameter("@fixchl", vol.FixChlID),
                        new MySqlParameter("@unit", vol.UnitID),
                        new MySqlParameter("@chl", vol.ChlID),
                        new MySqlParameter("@step", nStep),
                        new MySqlParameter("@mi", strMi),
                        new MySqlParameter("@type", strTestType),
                        new MySqlParameter("@count", vol.TestCount),
                        new MySqlParameter("@retest", fix.Retest ? 1 : 0),
                        new MySqlParameter("@max", vol.MaxVol),
                        new MySqlParameter("@min", vol.MinVol));
                    if (ds == null)
                    {
                        bOk = false;
                        LogFile.LogErr(string.Format("SaveStepVolInfo() 夹具{0}通道{1}工步{2}保存失败:{3}", fix.FixtureID, vol.FixChlID, nStep, Common.MySqlHelper.ErrorCode));
                    }
                }
            }
            return bOk;
        }
    }
}
