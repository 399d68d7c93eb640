/*
 * Collects each channel's test result for a finished fixture as SQL statements for a monthly
 * OutputStatistics table. It hands that SQL to one background saver thread, which commits it and
 * then runs the lock, alarm, capacity, channel-state and BIS checks for each queued fixture. It
 * also works out each channel's NG count since a start time kept in the NG table, and uses that
 * count to lock channels or raise alarms. WxJtDcirSaveToOutput and the saver share _listOutPutSql,
 * SaveOutFix and _listSaveOutFix under _lockOutPutSql, so a fixture's SQL is committed before its
 * checks read the tables. Popup-tip helpers, thread UI-culture refresh, fixture-number conversion,
 * start-readiness checks, export paths and an export launcher sit alongside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using System.Timers;

using System.Web;
using System.Web.Services.Protocols;

using System.Web.UI;

using Newtonsoft.Json;


using System.Runtime.InteropServices;

using WCFManager;

using Network;
using Upgrade;

using Common;


using ZwjList;

using Bramedor.BTS.Service;

using NetworkBase;

using ThirdParty.Json.LitJson;
using System.Diagnostics;
using DorveMex;

using NPOI.SS.Formula.Functions;

using AutoLine;

using Keyence.AutoID.SDK;
using BTSJudgOKNG = Common.BTSJudgOKNG;




namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 将化成容量JT存入到产线统计数据库
        /// </summary>
        private void WxJtDcirSaveToOutput(FixtureStatus fix)
        {
            // The whole body is wrapped so that any exception is only logged; if it is thrown
            // before the lock below, none of this fixture's SQL is queued.
            try
            {
                // Every StartMode other than 泊柏_静侧直流 returns here, so nothing is written for those
                // modes.
                if (this.StartModee != SystemSet.StartMode.泊柏_静侧直流)
                    return;
                //检查信息是否完整
                if (string.IsNullOrWhiteSpace(fix.FormationName))
                {
                    Common.LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，化成名为空", fix.FixtureID));
                    return;
                }
                // A null result list means nothing to save; it returns without a log line, unlike
                // the empty-name case above.
                if (fix.ListTestResult == null) { return; }
                // The suffix is an underscore plus a four-digit year and a two-digit month, so
                // each month gets its own table; TotalCountQueryTable depends on this naming when
                // it picks which tables to scan.
                string strTableName = "OutputStatistics" + DateTime.Now.ToString("_yyyyMM");
                this.CreateOutPutTable(strTableName);

                string strTableName_2 = "OutputStatistics_2" + DateTime.Now.ToString("_yyyyMM");
                this.CreateOutPutTable_2(strTableName_2);

                // Fixture IDs are 1-based and the config index is 0-based. listFixConfig[i] below
                // assumes the config holds at least as many channels as ListTestResult; if it
                // holds fewer, the catch logs the exception and nothing of this fixture is queued.
                List<FixtureConfig> listFixConfig = _config.GetChlConfig(fix.FixtureID - 1);
                var SqlTmp = new List<string>();
                // The start time is looked up once, from the first channel that gets this far, and
                // is reused for every later channel of the same fixture.
                string strStartTime = string.Empty;
                for (int i = 0; i < fix.ListTestResult.Count(); i++)
                {
                     FixtureConfig Chl = listFixConfig[i];
                    uint nTestID = GetTestID(fix, Chl);
                    // A test ID of 0 marks a failed lookup; only this channel is skipped and the
                    // loop goes on with the rest.
                    if (nTestID == 0)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取测试ID失败", fix.FixtureID, Chl.Remark));
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, Chl, false);
                    if (chl == null)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, Chl.Remark));
                        continue;
                    }
                    if (string.IsNullOrWhiteSpace(fix.ListTestResult[i].strBarcode))
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取条码失败", fix.FixtureID, Chl.Remark));
                        continue;
                    }

                    // Once a start time is found it is not fetched again; if the lookup returns
                    // blank, the next channel makes another attempt.
                    if (string.IsNullOrWhiteSpace(strStartTime))
                    {
                        strStartTime = Common.MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        if (string.IsNullOrWhiteSpace(strStartTime))
                        {
                            Common.LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取启动时间失败", fix.FixtureID, Chl.Remark));
                            continue;
                        }
                    }

                    // Despite its name, SaveToOutputSingle only appends an insert or update to
                    // SqlTmp. It does run its existence query right away on this thread.
                    this.SaveToOutputSingle(strTableName, fix.FormationName, fix.FixtureID, i, fix.ListTestResult[i].strBarcode,
                    strStartTime,
                     chl, nTestID, fix.ListTestResult[i].TestResult, SqlTmp);
                }
                // The saver thread is created and started only on the first fixture that reaches
                // this point, and it runs as a background thread from then on.
                if (_threadSaveOutPut == null)
                {
                    this._threadSaveOutPut = new Thread(RunThreadSaveOutPut);
                    this._threadSaveOutPut.IsBackground = true;
                    this._threadSaveOutPut.Start();
                }
                // The SQL and the fixture are swapped in together under the lock so the saver
                // thread pairs this batch with this fixture; every fixture queued before the
                // thread drains is kept so the checks run for each of them.
                lock (_lockOutPutSql)
                {
                    this._listOutPutSql.AddRange(SqlTmp);
                    // SaveOutFix holds only the latest fixture; the saver falls back to it when
                    // the list it drained is empty.
                    this.SaveOutFix = fix;
                    this._listSaveOutFix.Add(fix);
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Holds the fixtures that still wait for their post-commit checks. WxJtDcirSaveToOutput
        /// fills it and the saver thread empties it, both under _lockOutPutSql.
        /// </summary>
        private readonly List<FixtureStatus> _listSaveOutFix = new List<FixtureStatus>();

        /// <summary>
        /// Long-running background loop: every 500 ms it drains the queued SQL, runs it as one
        /// transaction, then runs the per-fixture checks. An exception is logged and the loop
        /// carries on with the next pass.
        /// </summary>
        private void RunThreadSaveOutPut()
        {
                // These locals live across passes. tmpFixInfo carries the last fixture forward,
                // tmpSql keeps statements that have not been committed, and tmpCapSql keeps
                // capacity SQL until a pass reaches the ATL branch.
                FixtureStatus tmpFixInfo = new FixtureStatus();
                List<string> tmpSql = new List<string>();
                List<string> tmpCapSql = new List<string>();
                List<FixtureStatus> tmpFixList = new List<FixtureStatus>();
                while (true)
                {
                try
                {
                    // The count is read before the lock is taken, and the lock covers only the
                    // swap into the local lists, so WxJtDcirSaveToOutput is blocked only briefly.
                    if (this._listOutPutSql.Count > 0)
                    {
                        lock (_lockOutPutSql)
                        {
                            tmpSql.AddRange(this._listOutPutSql);
                            this._listOutPutSql.Clear();
                            tmpFixInfo = this.SaveOutFix;
                            tmpFixList.AddRange(this._listSaveOutFix);
                            this._listSaveOutFix.Clear();
                        }
                        
                        
                    }
                    // Capacity SQL is drained on every pass but runs only inside the fixture loop
                    // in ATL modes. If no output SQL arrives, or the mode is not ATL, it keeps
                    // piling up in tmpCapSql.
                    if(this._listOutPutCapSql.Count > 0)
                    {
                        lock (_lockOutPutCapSql)
                        {
                            tmpCapSql.AddRange(this._listOutPutCapSql);
                            this._listOutPutCapSql.Clear();
                        }
                    }

                    // The return values of the statements are not checked. If one throws, COMMIT
                    // is skipped and tmpSql is not cleared, so the same statements, plus any newly
                    // drained ones, run again on the next pass.
                    if (tmpSql.Count > 0)
                    {
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "START TRANSACTION;");
                        foreach (string itSql in tmpSql)
                        {
                            MySqlHelper.ExecuteNonQuery(_client.SvrIP, itSql);
                        }
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "COMMIT;");

                        tmpSql.Clear();
                        // When SQL was drained without a fixture in the list, the checks run on
                        // the fixture from the last swap, which may be one that has already been
                        // checked.
                        if (tmpFixList.Count == 0)
                        {
                            tmpFixList.Add(tmpFixInfo);
                        }
                        // Each fixture is checked in this order: auto lock, then the WX NG-count
                        // lock, then the 泊柏 alarm, then ATL capacity SQL and scatter, then channel
                        // state, then BIS. All of these run after COMMIT, so the queries see this
                        // batch's results.
                        foreach (FixtureStatus itFix in tmpFixList)
                        {
                        tmpFixInfo = itFix;
                        this.autoJudLock(tmpFixInfo);  //自动锁

                        if (SystemSet.IsWX(this.StartModee))
                        {
                            this.TotalNGCountAutoLockChl(tmpFixInfo);                                       //累计破点自动锁
                        }
                        if (this.StartModee == SystemSet.StartMode.泊柏_静侧直流)
                        {
                            this.AutoJudgeAlarm(tmpFixInfo);                       //自动判定报表警告
                        }
                        
                        if (SystemSet.IsAtl(this.StartModee))
                        {
                            // Because tmpCapSql is cleared after it runs, the capacity statements
                            // run only during the first fixture of the loop. The 100 ms pause per
                            // statement means 50 statements keep the loop inside the open
                            // transaction for about 5 s.
                            if (tmpCapSql.Count > 0)
                            {
                                MySqlHelper.ExecuteNonQuery(_client.SvrIP, "START TRANSACTION;");
                                foreach (string itSql in tmpCapSql)
                                {
                                    //补偿数据不需要这么快存储 没毫秒保存一条
                                    MySqlHelper.ExecuteNonQuery(_client.SvrIP, itSql);
                                    Thread.Sleep(100);
                                }
                                MySqlHelper.ExecuteNonQuery(_client.SvrIP, "COMMIT;");
                                tmpCapSql.Clear();
                            }
                            this.CapacityScatterCalculat(tmpFixInfo);                         //容量散差计算;
                        }

                        //需要统计的C2
                        this.ChannelState(tmpFixInfo, this.StartModee);
                        //需要统计的BIS结果提示
                        if (this.StartModee == SystemSet.StartMode.Bramedor || this.StartModee == SystemSet.StartMode.ATL_化成 || 
                            this.StartModee == SystemSet.StartMode.ATL_无夹具C2 || this.StartModee == SystemSet.StartMode.ATL_无夹具C2拣选 ||
                            this.StartModee == SystemSet.StartMode.ATL_叠片C2拣选)
                        {
                            if (this._config.IsBisReslutJudge)
                            {
                                this.JudgeBisReslut(tmpFixInfo);
                            }
                        }
                        }
                        // The list is cleared so the next pass does not check the same fixtures
                        // again.
                        tmpFixList.Clear();
                    }
                }
                catch (Exception e)
                {
                    Common.LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", e.ToString()));
                    // After an error, the checks for the drained fixtures are dropped, but tmpSql
                    // still holds its statements for a retry.
                    tmpFixList.Clear();
                }
                // The loop waits 500 ms between passes, including after an error.
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// 创建一个表， lockchannel类型工站创建， 此表用于记录ng次数
        /// </summary>
        public void CreateChlExceptionCountNGTable(int fixId)
        {
            // IF NOT EXISTS makes repeated calls harmless. The primary key allows one row per
            // dev/unit/chl, and update_time marks the start of the NG counting window that
            // TotalCountQueryTable reads.
            string strSQL = "CREATE TABLE IF NOT EXISTS " + m_strNgTableName +
                                " ( " +
                                       "`dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                      "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                      "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                      "`update_time` datetime DEFAULT NULL," +
                                       "PRIMARY KEY(`dev_id`,`unit_id`,`chl_id`)," +
                                       "  KEY `dev_id` (`dev_id`), " +
                                       "KEY `unit_id` (`unit_id`)," +
                                       "KEY `chl_id` (`chl_id`), " +
                                       "KEY `update_time` (`update_time`)) ENGINE = InnoDB;";
            // A negative result from ExecuteNonQuery is treated as failure; fixId is used only to
            // route the tip.
            if (MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSQL) < 0)
            {
                SendTip(fixId, Common.Log.Leaver.Error, m_strNgTableName + "数据库表创建失败！！！");
                Common.LogFile.LogErr(string.Format("CreateChlExceptionCountNGTable: sql语句:{0},  数据库表创建失败！！！", strSQL));
                return;
            }
        }
        /// <summary>
        /// 记录通道ng到数据库
        /// </summary>
        /// <param name="chl">AutoAllLockChl ? argActivieNg : judgeResult)</param>
        public void RecordChlNGCountToSql(int iFixId, Channel chl, int iRestult)
        {
            try
            {
                // A result equal to TotalProductNumbel is treated as OK and nothing is recorded.
                if (iRestult == _config.TotalProductNumbel)
                {
                    return;
                }
                // The table is ensured on every call, so this method also works on a fresh
                // database.
                CreateChlExceptionCountNGTable(iFixId);
                string strSQL = string.Format("select * from " + m_strNgTableName + " where dev_id = '{0}' and unit_id = '{1}' and chl_id = '{2}'",
                                                                                     chl.DevID, chl.UnitID, chl.ChlID);
                DataView dataView = MySqlHelper.Execute(_client.SvrIP, strSQL); 
                if (dataView.Count < 0)
                {
                    SendTip(iFixId, Common.Log.Leaver.Error, m_strNgTableName + "数据库表查询失败！！！");
                    Common.LogFile.LogErr(string.Format("RecordChlNGCountToSql: sql语句:{0},  数据库表查询失败！！！", strSQL));
                    return;
                }
                // A row is inserted with the current time only when none exists, and an existing
                // row's time is left as it is. The row only anchors the time; NG counts are
                // derived later from the output tables, not stored here.
                if (dataView.Count == 0)
                {
                    strSQL = string.Format("insert into " + m_strNgTableName + " (dev_id, unit_id, chl_id, update_time) values ( '{0}', '{1}', '{2}', '{3}')",
                    chl.DevID, chl.UnitID, chl.ChlID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    if (MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSQL) < 0)
                    {
                        SendTip(iFixId, Common.Log.Leaver.Error, m_strNgTableName + "数据库表插入行失败！！！");
                        Common.LogFile.LogErr(string.Format("RecordChlNGCountToSql: sql语句:{0},  数据库表插入行失败！！！", strSQL));
                        return;
                    }
                }
                else if (dataView.Count > 1)
                {
                    SendTip(iFixId, Common.Log.Leaver.Error, m_strNgTableName + "表出现多余数据，请查明原因！！！");
                    Common.LogFile.LogErr(string.Format("RecordChlNGCountToSql: sql语句:{0},  {1}表出现多余数据，请查明原因！！！", strSQL, m_strNgTableName));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("RecordChlNGCountToSql: 记录通道异常NG到数据库:" + ex.ToString());
            }
        }
        /// <summary>
        /// 根据累计ng次数自动锁定通道
        /// </summary>
        public void TotalNGCountAutoLockChl(FixtureStatus fix)
        {
            try
            {
                // listOkValue collects the result codes that count as OK and are excluded from the
                // NG count. For example, TotalProductNumbel 1 and TotalProductNumbel2 2 give
                // "result not in (1,2)".
                bool bLock = false; //默认为false
                List<int> listOkValue = new List<int>();
                if (SystemSet.IsWX(StartModee)) {
                    if (StartModee == SystemSet.StartMode.泊柏_静侧直流)
                    {
                        // In 泊柏_静侧直流 the configured OK code is used only when bar judging is on
                        // and the OK entry exists; otherwise 0 is taken as OK.
                        if (_config.bIsBTSjudgeBar && _config.DicJudgResults.ContainsKey(BTSJudgOKNG.BTSJudgOKNGResult.type.OK))
                        {
                            listOkValue.Add(_config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK]);
                        }
                        else
                        {
                            listOkValue.Add(0);
                        }
                    }
                    else
                    {
                        listOkValue.Add(0);
                    }
                }
                else
                {
                    listOkValue.Add(_config.TotalProductNumbel);
                    // In non-WX modes, only Bramedor, ATL_化成 and ATL_叠片C2拣选 add the second OK
                    // value.
                    if(StartModee == SystemSet.StartMode.Bramedor || StartModee == SystemSet.StartMode.ATL_化成 || StartModee == SystemSet.StartMode.ATL_叠片C2拣选)
                    {
                        listOkValue.Add(_config.TotalProductNumbel2);
                    }
                }
                bool bAlarm = false;
                // The alarm path exists only in 泊柏_静侧直流, with its switch on and a threshold above
                // zero.
                if ((this.StartModee == SystemSet.StartMode.泊柏_静侧直流)
                    &&_config.IsSingleChlAddNgAlarm
                    && this._config.SingleChlAddNgAlarm > 0)
                {
                    bAlarm = true;
                }

                if (_config.TotalLock && _config.NgTotalCount > 0)
                {
                    bLock = true;
                }
                // With neither locking nor alarming enabled, no tables are queried at all.
                if(!bLock && !bAlarm)
                {
                    return ;
                }
                using (new Common.FuncTime(string.Format("夹具{0}执行AllAllLockChl函数", fix.FixtureID), 1000, true))
                {
                    FindTableTotalLockChl(fix, listOkValue, bLock, bAlarm);
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, "TotalNGCountAutoLockChl: 累计n次ng自动锁定通道异常");
                Common.LogFile.LogErr("TotalNGCountAutoLockChl: 累计n次ng自动锁定通道:" + ex.ToString());
            }
        }
        /// <summary>
        /// 根据累计ng次数自动锁定通道
        /// </summary>
        public void FindTableTotalLockChl(FixtureStatus fix, List<int> listOkValue, bool bOpenAutoLock,bool bAlarm)
        {
            try
            {
                // Every channel configured for the fixture is visited; the device ID is mapped
                // through GetZwjDevID before the channel lookup.
                foreach (var fixconfig in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    ushort iDevId = GetZwjDevID(fix.FixtureID, fixconfig.DevID);
                    Channel chlTmp = _client.LookForChl(DeviceType, iDevId, fixconfig.UnitID, fixconfig.ChlID);
                    if (chlTmp == null)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, fixconfig.Remark));
                        continue;
                    }
                    // An already locked channel is skipped only when locking is on and alarming is
                    // off; with alarming on it is still counted so the alarm can fire.
                    if (bOpenAutoLock && chlTmp.Locked && !bAlarm)//已锁
                    {
                        continue;
                    }
                    using (new Common.FuncTime(string.Format("通过表{0}检查设备号{1}-单元号{2}-通道号{3}是否需要自动锁定;", m_strNgTableName, chlTmp.DevID, chlTmp.UnitID, chlTmp.ChlID), 3000, true))
                    {
                        // TotalCountQueryTable returns 0 when there is no data and -1 on an
                        // exception. Because both thresholds are required to be above zero before
                        // this runs, neither value can lock a channel or raise an alarm.
                        int iNgValue = TotalCountQueryTable(fix, chlTmp, listOkValue);
                        if (bOpenAutoLock && iNgValue >= _config.NgTotalCount)
                        {
                            if (chlTmp != null)
                            {
                                // Lock reason, CSV record and tip are produced only on the
                                // transition from unlocked to locked, so an already locked channel
                                // is not re-recorded.
                                if (chlTmp.Locked == false)
                                {
                                    chlTmp.Locked = true;
                                    chlTmp.ChlLockReason = string.Format("通道：{0}累计ng次数达到{1}，超过设置次数{2}，通道锁定！", fixconfig.Remark, iNgValue, _config.NgTotalCount);
                                    SaveLockCSV(fix.FixtureID - 1, iDevId, fixconfig.UnitID, fixconfig.ChlID, "通道：{0}累计ng次数达到{1}，通道锁定！");
                                    SendTip(fix.FixtureID, Common.Log.Leaver.Info, chlTmp.ChlLockReason);
                                }
                            }
                        }
                        // The alarm has no memory between passes: it is sent, with the fixed code
                        // "Z2" and -1, every time this check runs and the count is at or above
                        // SingleChlAddNgAlarm.
                        if (bAlarm)
                        {
                            if (iNgValue >= this._config.SingleChlAddNgAlarm)
                            {
                                string strNeedStop = string.Format("通道：{0}累计ng次数达到{1}，超过设置次数{2}", fixconfig.Remark, iNgValue, _config.SingleChlAddNgAlarm);
                                _WxInterfaceCall.fnAlarmValue(fix.FixtureID, "Z2", strNeedStop, -1);
                                SendTip(fix.FixtureID, Common.Log.Leaver.Info, strNeedStop);    
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, "FindTableTotalLockChl: 查询累计ng次数异常");
                Common.LogFile.LogErr("FindTableTotalLockChl: 查询累计ng次数异常:" + ex.ToString());
            }
        }
        /// <summary>
        /// 通过查询数据库表得到通道开始时间后所有的ng次数
        /// </summary>
        public int TotalCountQueryTable(FixtureStatus fix, Channel chl, List<int> listOkValue)
        {
            try
            {
                string strSQL = string.Empty;
                int NGCount = 0;
                string strStartTime = "";
                // The rows are ordered newest first, so row 0 below is the latest update_time.
                strSQL = string.Format("select * from {0} where dev_id = '{1}' AND unit_id = '{2}' AND chl_id = '{3}' ORDER BY update_time DESC",
                                        m_strNgTableName, chl.DevID, chl.UnitID, chl.ChlID);
                DataView dataView = MySqlHelper.Execute(_client.SvrIP, strSQL);
                if (dataView.Count < 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, m_strNgTableName + "数据库表查询时间失败！！！");
                    Common.LogFile.LogErr(string.Format("TotalCountQueryTable: sql语句:{0},  数据库表查询时间失败！！！", strSQL));
                    return 0;
                }
                if (dataView.Count == 0)
                {
                    return 0;
                }


                strStartTime = Sql.ParseStr(dataView, 0, "update_time");
                // If TryParse fails, dtOuput stays DateTime.MinValue, whose year 1 and month 1 are
                // caught by the check below.
                DateTime.TryParse(strStartTime, out DateTime dtOuput);
                int year = dtOuput.Year;
                int month = dtOuput.Month;
                if(year == 1 && month == 1)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, m_strNgTableName + "数据库表查询时间格式错误！！！");
                    Common.LogFile.LogErr(string.Format("TotalCountQueryTable: sql语句:{0},  数据库表查询时间格式错误！！！", strSQL));
                    return 0;
                }


                // The counting window runs from the stored update_time up to now.
                string strEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                //找到所有的数据
                strSQL = "SHOW TABLES LIKE 'outputstatistics_%'";
                DataView dataView2 = MySqlHelper.Execute(_client.SvrIP, strSQL);
                if (dataView2.Count <= 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, "outputstatistics_ 没有所记录表！！！");
                    Common.LogFile.LogErr(string.Format("TotalCountQueryTable: sql语句:{0},  没有所记录表！！！", strSQL));
                    return 0;
                }
                for (int i = 0; i < dataView2.Count; i++)
                {
                    string tableName = dataView2[i][0].ToString();
                    // This builds the name of the start month's table, so a start in month 7 of
                    // year yyyy gives outputstatistics_yyyy07.
                    string outputTbName = "outputstatistics_" + string.Format("{0:D4}{1:D2}", year, month);
                    // The suffix has fixed-width digits, so comparing names ignoring case skips
                    // tables of earlier months. Every later table is scanned, and upd_dt narrows
                    // the rows within each.
                    if (string.Compare(tableName, outputTbName, true) < 0)
                    {
                        continue;
                    }
                    // Each row whose result is not in the OK list and whose upd_dt falls inside
                    // the window counts as one NG. For example, 3 matching rows in one table and 2
                    // in another give 5.
                    strSQL = string.Format("select * from {0} where dev_id = '{1}' AND unit_id = '{2}' AND chl_id = '{3}' AND result not in ({4}) AND (upd_dt between '{5}' and '{6}')",
                    tableName, chl.DevID, chl.UnitID, chl.ChlID, string.Join<int>(",", listOkValue), strStartTime, strEndTime);
                    DataView dataView3 = MySqlHelper.Execute(_client.SvrIP, strSQL);
                    // A negative count is taken to mean the table is missing; it is logged at
                    // debug level and skipped without failing the total.
                    if (dataView3.Count < 0)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Debug, tableName + "数据库表不存在，跳过查询！！！");
                        Common.LogFile.LogHit(string.Format("TotalCountQueryTable: sql语句:{0},  数据库表不存在，跳过查询！！！", strSQL));
                        continue;
                    }
                    NGCount +=  dataView3.Count;
                }
                return NGCount;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, "TotalCountQueryTable: 返回查询“chlExceptionCountNG”表语句异常");
                Common.LogFile.LogErr("TotalCountQueryTable: 返回查询“chlExceptionCountNG”表语句:" + ex.ToString());
            }
            // -1 is reached only through the catch; every other path returns a count of 0 or more.
            return -1;
        }
        /// <summary>
        /// 更新自动解锁时间del
        /// </summary>
        public void UpdateTableTimeValue(ushort sDevId, byte bUnitId, int iChlId)
        {
            try
            {
                // Moving update_time to now restarts the window in TotalCountQueryTable, so
                // earlier NG results no longer count. If no row exists, nothing is created.
                string strSQL = string.Format("update " + m_strNgTableName + " set update_time = '{0}' where dev_id = '{1}' and unit_id = '{2}' and chl_id = '{3}'",
                                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sDevId, bUnitId, iChlId);
                if (MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSQL) < 0)
                {
                    Common.LogFile.LogErr(string.Format("UpdateTableTimeValue: sql语句:{0},  更新解锁通道表的时间失败！！！", strSQL));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("UpdateTableTimeValue: 更新解锁通道表的时间异常:" + ex.ToString());
            }
        }


        void SaveToOutputSingle(string strTableName, string strFormation, int nFixID, int nChlIndexInFix, string strBarcode, string strStartTime, Channel chl, uint nTestID, int btResult, List<string> listSql)
        {
            // Only the two text values are escaped; every other value is numeric and goes into the
            // SQL as it is.
            strFormation = EscapeSqlText(strFormation);
            strBarcode = EscapeSqlText(strBarcode);
            string strSelectCurrentProduct = "select * from " + strTableName +
                " where formation_name = '" + strFormation + "' and barcode = '" + strBarcode + "'";

            string strSQL;
            // A row keyed by formation name and barcode gets only its result updated. Its fixture,
            // channel, test ID and start time stay as they were first inserted, even when the same
            // barcode is tested on another channel.
            if (MySqlHelper.Execute(_client.SvrIP, strSelectCurrentProduct).Count > 0)
            {
                strSQL = "update " + strTableName +
                    " set result = " + btResult.ToString() +
                    " where formation_name = '" + strFormation +
                    "' and barcode = '" + strBarcode +
                    "'";

            }
            else
            {
                strSQL = "insert into " + strTableName +
                    " (formation_name,barcode,fix_id,fix_chl_id,dev_type,dev_id,unit_id,chl_id,test_id,result,start_time) " +
                    "values ('" + strFormation +
                    "','" + strBarcode +
                    "'," + nFixID.ToString() +
                    "," + (nChlIndexInFix + 1).ToString() +
                    "," + ((byte)chl.DevType).ToString() +
                    "," + chl.DevID.ToString() +
                    "," + chl.UnitID.ToString() +
                    "," + chl.ChlID.ToString() +
                    "," + nTestID.ToString() +
                    "," + btResult.ToString() +
                    ",'" + strStartTime +
                    "')";
            }
            listSql.Add(strSQL);
        }

        void SaveToOutputSingle_2(string strTableName_2, Channel chl, uint nTestID, SaveToOutputSingleInfo stosinfo, List<string> listSql)
        {
            // Only L52 auto project modes write this second table; every other mode returns
            // without adding SQL.
            if (!SystemSet.IsL52AutoProject(this._sysConfig.sysSet.StartModee))
            {
                return;
            }

            // Here the row key is dev_type, dev, unit, chl and test ID rather than barcode.
            string strSelectCurrentProduct = "select * from " + strTableName_2 +
                " where dev_type = '" + ((byte)chl.DevType).ToString() +
                "' and dev_id = '" + chl.DevID.ToString() +
                "' and unit_id = '" + chl.UnitID.ToString() +
                "' and chl_id = '" + chl.ChlID.ToString() +
                "' and test_id = '" + nTestID.ToString() +
                "'";

            string strSQL;
            if (MySqlHelper.Execute(_client.SvrIP, strSelectCurrentProduct).Count > 0)
            {
                // An update refreshes the tray, NG reason and remarks but leaves end_time
                // unchanged. The text is converted with StrChg.UnicodeToUtf8Str and then escaped.
                strSQL = "update " + strTableName_2 +
                    " set tray = '" + EscapeSqlText(stosinfo.TrayCode) +
                    "',  chl_ng_reason = '" + EscapeSqlText(StrChg.UnicodeToUtf8Str(stosinfo.strChlNgReason)) +
                    "',  chl_remarks = '" + EscapeSqlText(StrChg.UnicodeToUtf8Str(stosinfo.strChlRemarks)) +
                    "' where dev_type = '" + ((byte)chl.DevType).ToString() +
                    "' and dev_id = '" + chl.DevID.ToString() +
                    "' and unit_id = '" + chl.UnitID.ToString() +
                    "' and chl_id = '" + chl.ChlID.ToString() +
                    "' and test_id = '" + nTestID.ToString() +
                    "'";

            }
            else
            {
                strSQL = "insert into " + strTableName_2 +
                    " (dev_type,dev_id,unit_id,chl_id,test_id,tray,end_time,chl_ng_reason,chl_remarks) " +
                    "values ('" + ((byte)chl.DevType).ToString() +
                    "','" + chl.DevID.ToString() +
                    "','" + chl.UnitID.ToString() +
                    "','" + chl.ChlID.ToString() +
                    "','" + nTestID.ToString() +
                    "','" + EscapeSqlText(stosinfo.TrayCode) +
                    "','" + EscapeSqlText(stosinfo.strEndTime) +
                    "','" + EscapeSqlText(StrChg.UnicodeToUtf8Str(stosinfo.strChlNgReason)) +
                    "','" + EscapeSqlText(StrChg.UnicodeToUtf8Str(stosinfo.strChlRemarks)) +
                    "')";
            }
            listSql.Add(strSQL);
        }


        /// <summary>
        /// The four overloads differ only in defaults: 10 seconds when no time is given and no
        /// dialog when no flag is given. Each raises MainThread with this object as the sender.
        /// </summary>
        public void SendPopupTip(string strMSG)
        {
            EventPopupTip ev = new EventPopupTip();
            ev.Msg = strMSG;
            ev.Time = 10;
            ev.IsShowDlg = false;
            this.MainThread(this, ev);
        }

        public void SendPopupTip(string strMSG, int iSecond)
        {
            EventPopupTip ev = new EventPopupTip();
            ev.Msg = strMSG;
            ev.Time = iSecond;
            ev.IsShowDlg = false;
            this.MainThread(this, ev);
        }

        public void SendPopupTip(string strMSG, int iSecond, bool bShowDlg)
        {
            EventPopupTip ev = new EventPopupTip();
            ev.Msg = strMSG;
            ev.Time = iSecond;
            ev.IsShowDlg = bShowDlg;
            this.MainThread(this, ev);
        }

        public void SendPopupTip(string strMSG, bool bShowDlg)
        {
            EventPopupTip ev = new EventPopupTip();
            ev.Msg = strMSG;
            ev.Time = 10;
            ev.IsShowDlg = bShowDlg;
            this.MainThread(this, ev);
        }

        /// <summary>
        /// Applies the configured language to the UI culture of every worker thread that has been
        /// created.
        /// </summary>
        public void RefreshLanguage()
        {
            if (this._thread != null)
            {
                RefreshThreadLanguage(ref this._thread);
            }
            if (this._threadTempPress != null)
            {
                RefreshThreadLanguage(ref this._threadTempPress);
            }
            // The loop bound is SendSingleStartCmdTimeOut, so both _threadReports and
            // _AnalyticThrowThreads must be at least that long.
            for (int i = 0; i < SendSingleStartCmdTimeOut; i++)
            {
                if (this._threadReports[i] != null)
                {
                    RefreshThreadLanguage(ref this._threadReports[i]);
                }
                if (this._AnalyticThrowThreads[i] != null)
                {
                    RefreshThreadLanguage(ref this._AnalyticThrowThreads[i]);
                }
            }
            if (_threadGetDPLLocation != null)
            {
                RefreshThreadLanguage(ref this._threadGetDPLLocation);
            }
            if (_threadAnalyticThrow != null)
            {
                RefreshThreadLanguage(ref this._threadAnalyticThrow);
            }
            if (this._threadResult != null)
            {
                RefreshThreadLanguage(ref this._threadResult);
            }
            if (this._threadCompress != null)
            {
                RefreshThreadLanguage(ref this._threadCompress);
            }
            if (this._threadSendStartStep != null)
            {
                RefreshThreadLanguage(ref this._threadSendStartStep);
            }
            if (this._threadSendOutPutTray != null)
            {
                RefreshThreadLanguage(ref this._threadSendOutPutTray);
            }
            if (this._thReadDBF != null)
            {
                RefreshThreadLanguage(ref this._thReadDBF);
            }
            if (this._threadSaveOutPut != null)
            {
                RefreshThreadLanguage(ref this._threadSaveOutPut);
            }
            if (this._threadCheckRuning != null)
            {
                RefreshThreadLanguage(ref this._threadCheckRuning);
            }

            // The client's receive thread gets the same language mapping as RefreshThreadLanguage,
            // written out inline.
            if (this._client != null)
            {
                if (this._client.RecThread != null)
                {
                    switch (this._sysConfig.Language)
                    {
                        case SysConfigParam.Language_Tpye.简体中文:
                            this._client.RecThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                            break;
                        case SysConfigParam.Language_Tpye.English:
                            this._client.RecThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
                            break;
                        case SysConfigParam.Language_Tpye.繁体中文:
                            this._client.RecThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                            break;
                        case SysConfigParam.Language_Tpye.Korea:
                            this._client.RecThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ko");
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The ref parameter is never reassigned. Any language value other than the four listed
        /// leaves the thread's culture as it is.
        /// </summary>
        private void RefreshThreadLanguage(ref Thread _specThread)
        {
            if (_specThread != null)
            {
                switch (this._sysConfig.Language)
                {
                    case SysConfigParam.Language_Tpye.简体中文:
                        _specThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                        break;
                    case SysConfigParam.Language_Tpye.English:
                        _specThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
                        break;
                    case SysConfigParam.Language_Tpye.繁体中文:
                        _specThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case SysConfigParam.Language_Tpye.Korea:
                        _specThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ko");
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 夹具编号转换
        /// </summary>
        /// <param name="fixid"></param>
        /// <param name="mode">前端传入0 小车传入1</param>
        /// <returns></returns>
        public int Calculation(int fixid, int mode = 0)
        {
            // A fixid of 0 maps to 0. A disabled fixture gives -1 in both modes. In mode 1, every
            // fixture that is not disabled (including one missing from DicFixDisable, or when
            // DicFixDisable is null) gives -2. Mode 0 returns fixid unchanged.
            if (fixid == 0) return 0;
            int n = DevFixNumConversion(fixid - 1);      //转换对应的夹具编号
            if (Config.DicFixDisable != null)
            {
                if (Config.DicFixDisable.ContainsKey(n))
                {
                    //无论如何 被屏蔽的不可用
                    if (Config.DicFixDisable[n])
                    {
                        return -1;
                    }
                    else if (mode == 1)
                    {
                        return -2;
                    }
                }
                else if (mode == 1)
                {
                    return -2;
                }
            }
            else if (mode == 1)
            {
                return -2;
            }

            return fixid;
        }
        /// <summary>
        /// 夹具编号转换
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public int DevFixNumConversion(int num)
        {
            // num is 0-based. With FixCountEachDev 4 and num 5: devnum 5/4+1=2, fixnum 5%4+1=2,
            // ret 2*255+2=512. A FixCountEachDev of 0 throws DivideByZeroException.
            int devnum = num / Config.FixCountEachDev + 1;
            int fixnum = num % Config.FixCountEachDev + 1;
            int ret = devnum * 255 + fixnum;
            return ret;
        }
        /// <summary>
        /// 夹具是否禁用
        /// </summary>
        /// <param name="fixid"></param>
        /// <returns></returns>
        public bool DetermineWhetherBlock(int fixid)
        {
            // Blocking applies only when OneZwjSomeFix is set. fixid goes to the conversion
            // unchanged, whereas Calculation passes fixid - 1 to build the same kind of key.
            if (!_config.OneZwjSomeFix)
            {
                return false;
            }
            int DevFixNum = DevFixNumConversion(fixid);
            if (Config.DicFixDisable != null && Config.DicFixDisable.ContainsKey(DevFixNum) && Config.DicFixDisable[DevFixNum])
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否可发起启动
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        public bool CheckFixesIsRunning(List<Channel> listChl)
        {
            // ATL_DCIR拣选 may always start, whatever the fixture states are.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ATL_DCIR拣选)
            {
                return true;
            }
            if (_config.OneZwjSomeFix)
            {
                // Channels are reduced to one per distinct dev-unit pair, keeping the first
                // channel seen, and each pair's fixture is checked once.
                List<string> lstDevIDUnit = new List<string>();
                List<Channel> lstDevUnit = new List<Channel>();
                foreach (Channel itTest in listChl)
                {
                    string devunit = $"{itTest.DevID}-{itTest.UnitID}";
                    if (!lstDevIDUnit.Contains(devunit))
                    {
                        lstDevIDUnit.Add(devunit);
                        lstDevUnit.Add(itTest);
                    }
                }
                foreach (Channel itTest in lstDevUnit)
                {
                    int fixid = this.FindFixNo(itTest.DevID, itTest.UnitID, itTest.ChlID);
                    // A fixture that cannot be found is skipped here, and debug fixtures are
                    // skipped too. Any other fixture that is not Running, RunningDCR or RunningSOC
                    // blocks the start. An empty list returns true.
                    if (fixid > 0 && fixid <= this._listFistureStatus.Count)
                    {
                        FixtureStatus fix = this._listFistureStatus[fixid - 1];
                        if (fix.Modee == FixtureStatus.Mode.debug)
                        {
                            continue;
                        }
                        if (fix.Progres != FixtureStatus.Progress.Running && fix.Progres != FixtureStatus.Progress.RunningDCR && fix.Progres != FixtureStatus.Progress.RunningSOC)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Only the first channel decides this branch. An empty list throws
                // ArgumentOutOfRangeException, and a fixture that cannot be found returns false,
                // unlike the branch above.
                Channel itTest = listChl[0];
                int fixid = this.FindFixNo(itTest.DevID, itTest.UnitID, itTest.ChlID);
                if (fixid <= 0 || fixid > this._listFistureStatus.Count)
                {
                    return false;
                }
                FixtureStatus fix = this._listFistureStatus[fixid - 1];
                if (fix.Modee == FixtureStatus.Mode.debug)
                {
                    return true;
                }
                if (fix.Progres != FixtureStatus.Progress.Running && fix.Progres != FixtureStatus.Progress.RunningDCR && fix.Progres != FixtureStatus.Progress.RunningSOC)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 压缩文件存放地址
        /// </summary>
        private string CompressFilePath
        {
            get
            {
                // A blank BackUpPath falls back to D:\backupdata, giving
                // D:\backupdata\CompressFile\ with a trailing backslash.
                string path = string.IsNullOrWhiteSpace(Config.BackUpPath) ? @"D:\backupdata" : Config.BackUpPath;
                return string.Format("{0}{1}", path, "\\CompressFile\\");
            }
        }

        /// <summary>
        /// 压缩文件名称
        /// </summary>
        private string CompressFileName
        {
            get
            {
                // The date part is only yyyy-MM-dd, so every export on the same day gets the same
                // name.
                return string.Format("{0}_{1}", Common.ComputerName.GetAtlName(false), DateTime.Now.ToString("yyyy-MM-dd"));
            }
        }
        /// <summary>
        /// 开启导出线程
        /// </summary>
        /// <param name="fix"></param>
        public void StartExportThread(FixtureStatus fix)
        {
            // This method only reads _lstCurrExportFixID; it never adds the fixture to it.
            // Exporting is set before the thread starts.
            if (_lstCurrExportFixID.Contains(fix.FixtureID))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send1, fix.FixtureID));
                return;
            }

            fix.Exporting = true;
            Thread thSaveToCSV = new Thread(new ParameterizedThreadStart(ExportDataThread));
            // 刷新线程 语言 
            RefreshLanguage();
            thSaveToCSV.IsBackground = true;
            thSaveToCSV.Start(fix);
        }
    }
}
