/*
 * Gathers per-channel capacity readings for a fixture from monthly MySQL tables named
 * step_vol_data1_ plus a yyyyMM suffix, searching from the current month back through eleven
 * earlier months, and reduces them to per-channel averages and a mean/sigma pair. GetStepSigma
 * drives that path: GetTestCount and GetTsetCountLock supply each channel's latest test_count
 * baseline, GetCapQuerySql builds the row query, QueryStepCap appends matching capacities into a
 * shared dictionary until more than half the channels are satisfied, and GetSingleStepCapSigma
 * computes the statistics. The file also keeps two in-memory record lists mirrored in DBF files
 * under the backup folder. The Read methods load those lists, the Insert methods merge and trim
 * them, and the Save methods rewrite the files. It also queues result-update SQL and checks the
 * online flags of auxiliary channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Common;
using Network;
using Interface;
using System.ServiceModel;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Fills dicCap with each channel's rounded average capacity, keyed by 1-based channel
        /// number. When either cap formula flag is set, it also fills dicCapSigma[step] with the
        /// mean and sigma of those averages. Returns false when IsUpperFormula is set and no
        /// channel yielded data, or when any step throws.
        /// </summary>
        public bool GetStepSigma(FixtureStatus fix, Dictionary<int, Tuple<double, double>> dicCapSigma,Dictionary<int,double> dicCap)
        {
            try
            {
                string strFileType = string.Empty;
                // int.Parse throws on non-numeric CapStep or TestCount text; the catch below then
                // logs and returns false.
                int nStepID = int.Parse(this._config.CapStep);
                int nTestCount = int.Parse(this._config.TestCount);
                // Takes the three characters after the last '-' in StepFile as the MI. For
                // example, "ST-X-ABC1" gives "ABC". With no '-', LastIndexOf returns -1, so the MI
                // is the first three characters. Fewer than three characters after the dash
                // throws.
                string strMi = fix.StepFile.Substring(fix.StepFile.LastIndexOf("-") + 1, 3);
                // GetChlConfig is indexed from zero, hence FixtureID - 1; its entry count is also
                // passed to QueryStepCap as the channel count.
                List<FixtureConfig> listChlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                // The first two characters of StepFile are matched against the test_type column.
                strFileType = fix.StepFile.Substring(0, 2);

                // Baselines are keyed by fix_chl_id. The dictionary is empty outside the line
                // start modes, which sends every channel in QueryStepCap to the per-channel
                // GetTsetCountLock lookup.
                Dictionary<int, int> dicTestCount = GetTestCount(fix, listChlConfig);

                // QueryStepCap appends to lists already in this dictionary, so one channel can
                // collect values from several monthly tables before the loop stops.
                Dictionary<int, List<double>> dicChlCap = new Dictionary<int, List<double>>();
                List<double> listCap = new List<double>();
                // Iteration i selects the table for the calendar month i months before today: i =
                // 0 is the current month and i = 11 is the oldest searched. Months without a table
                // are skipped.
                for (int i = 0; i < 12; i++)
                {
                    string strTable = @"step_vol_data1_";
                    DateTime timeNow = DateTime.Today;
                    timeNow = timeNow.AddMonths(-i);
                    strTable = strTable + timeNow.ToString("yyyyMM");

                    if (CheckTableExist(strTable))
                    {
                        string strStepQuerySql = GetCapQuerySql(strTable, nStepID, strMi, strFileType, fix.FixtureID);
                        // Older months are only consulted while QueryStepCap reports that half or
                        // fewer of the channels are satisfied.
                        if (QueryStepCap(fix, strStepQuerySql, dicChlCap, listChlConfig.Count, dicTestCount, nTestCount, strTable))
                        {
                            break;
                        }
                    }
                }

                foreach (FixtureConfig config in listChlConfig)
                {
                    // Configuration indices are zero-based while dictionary keys are 1-based, so
                    // Index 0 reads key 1.
                    if (dicChlCap.ContainsKey(config.Index + 1))
                    {
                        // A channel key that is present but holds an empty list makes Average
                        // throw, which ends the method through the catch with false.
                        double dCap = Math.Round(dicChlCap[config.Index + 1].Average(), 4);
                        listCap.Add(dCap);
                        dicCap[config.Index + 1] = dCap;
                    }
                    else
                    {
                        LogFile.LogHit(string.Format("夹具:{0}通道({1})电芯MI:{2}的容量数据个数为{3}", fix.FixtureID, config.Index + 1, strMi, 0));
                    }
                }
                // The count logged is the number of channels that produced an average, not the
                // number of raw readings.
                LogFile.LogHit(string.Format("夹具:{0}电芯MI:{1}的容量数据个数为{2}", fix.FixtureID, strMi, listCap.Count));


                double dMax = 0;
                double dMin = 0;
                // listCap holds one average per channel, so the sigma computed here measures
                // spread between channels rather than within one channel.
                if (this._config.IsCapUpperFormula || this._config.IsCapLowerFormula)
                {
                    if (listCap.Count != 0)
                    {
                        if (GetSingleStepCapSigma(listCap, out dMin, out dMax))
                        {
                            // GetSingleStepCapSigma writes Mean into dMin and Sigma into dMax, so
                            // Item1 of the stored tuple is the mean and Item2 is the sigma.
                            dicCapSigma[nStepID] = new Tuple<double, double>(dMin, dMax);
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.BMS, Common.Resource.Resource.CalculationFailed);
                        }
                    }
                }
                // This check uses IsUpperFormula, a different flag from the IsCapUpperFormula and
                // IsCapLowerFormula pair tested above. With no channel data it fails even when no
                // sigma was attempted.
                if (this._config.IsUpperFormula && listCap.Count == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.CA, Common.Resource.Resource.CalculationFailed);
                    return false;
                }

                // Completion is reported whenever the failure check above passes, including when
                // the sigma step was skipped or failed.
                SendTip(fix.FixtureID, Common.Log.Leaver.Client, string.Format(Common.Resource.Resource1.FixCalculationComplete, fix.FixtureID));
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetStepSigma {0}", ex.ToString()));
                return false;
            }
        }
        public string GetCapQuerySql(string strTable, int nStepID, string strMi, string strTestType, int nFixID)
        {
            // Selects every capacity row for one step, MI, test type and fixture, newest first
            // (table_id DESC). QueryStepCap depends on that order when it stops at a channel's
            // test_count 1 row. MI and test type go through EscapeSqlString; the table name and
            // integers are inserted as given.
            string strSql = string.Empty;
            try
            {
                strSql = "select step_cap,table_id, step_bad,fix_chl_id,test_count,is_Retest,result from " + strTable + " where ";
                strSql += string.Format("step_id ={0} and mi ='{1}'and test_type = '{2}'and fix_id = '{3}'", nStepID, EscapeSqlString(strMi), EscapeSqlString(strTestType), nFixID);
                strSql += "ORDER BY table_id DESC";
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetQuerySql {0}", ex.ToString()));
            }
            return strSql;
        }

        //获取夹具起始数值
        public Dictionary<int, int> GetTestCount(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            
            // Maps each fix_chl_id to the test_count of its newest row for the current MI, fixture
            // and step. Only the four line start modes run the query; every other mode gets an
            // empty dictionary.
            Dictionary<int, int> dicChlTestCount = new Dictionary<int, int>();
            try
            {
                if (StartModee != SystemSet.StartMode.LINE && StartModee != SystemSet.StartMode.OCVLINE && StartModee != SystemSet.StartMode.BARLINE && StartModee != SystemSet.StartMode.ATL_LINE)
                {
                    return dicChlTestCount;
                }

                // Only channels accepted by EliminationNoStartChl are counted. The count becomes
                // the LIMIT below, so the query fetches roughly one newest row per active channel.
                int nTotalChlCount = 0;  //计算夹具起始数值所有通道的容量数据个数
                
                foreach (FixtureConfig config in listFixtureConfig)
                {
                    if (EliminationNoStartChl(fix, config))
                    {
                        nTotalChlCount++;
                    }
                }

                string strMi = fix.StepFile.Substring(fix.StepFile.LastIndexOf("-") + 1, 3);  //从Step文件尾部获取Mi
                string strChlTestType = fix.StepFile.Substring(0, 2);   //从Step文件头部获取TestType ST
                // The fix_id used in this query comes from GetFixtureID, not directly from
                // FixtureID.
                int nNowFixID = GetFixtureID(fix.FixtureID);
                int nNowStep = 1;
                // If CapStep does not parse, TryParse sets nNowStep to 0, so the default of 1 does
                // not survive a failed parse.
                int.TryParse(Config.CapStep, out nNowStep);
                
                // Only the newest month table that exists is queried. Later iterations still check
                // table existence but run no query.
                bool bFirsetFlag = true;
                for (int i = 0; i < 12; i++)
                {
                    string strTable = @"step_vol_data1_";
                    DateTime timeNow = DateTime.Today;
                    timeNow = timeNow.AddMonths(-i);
                    strTable = strTable + timeNow.ToString("yyyyMM");

                    if (CheckTableExist(strTable))
                    {
                        
                        if (bFirsetFlag)
                        {
                            bFirsetFlag = false;
                            string strResultSql = string.Format("select test_count,fix_chl_id,mi from {0} where test_type = '{1}' ", strTable, EscapeSqlString(strChlTestType));
                            strResultSql += string.Format("and fix_id = {0} and step_id = {1} ", nNowFixID, nNowStep);
                            strResultSql += string.Format("order by table_id DESC limit {0}", nTotalChlCount);
                            DataView viewResult = MySqlHelper.Execute(_client.SvrIP, strResultSql);

                            // If there are no rows, or the newest row belongs to another MI, every
                            // counted channel gets baseline 0. For example, three active channels
                            // give {1:0, 2:0, 3:0}.
                            if (viewResult.Count <= 0 || Sql.ParseStr(viewResult, 0, "mi") != strMi)
                            {
                                for (int k = 0; k < nTotalChlCount; k++)
                                {
                                    dicChlTestCount.Add(k + 1, 0);
                                }
                            }
                            else
                            {
                                for (int k = 0; k < viewResult.Count; k++)
                                {
                                    // Rows arrive newest first, so the first row kept per channel
                                    // is its latest test_count. Rows for other MIs, and repeats of
                                    // a channel, are ignored.
                                    if (!dicChlTestCount.ContainsKey(Sql.ParseInt32(viewResult, k, "fix_chl_id")) && Sql.ParseStr(viewResult, k, "mi") == strMi)
                                    {
                                        dicChlTestCount.Add(Sql.ParseInt32(viewResult, k, "fix_chl_id"), Sql.ParseInt32(viewResult, k, "test_count"));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On an exception the entries added so far are returned rather than an empty
                // dictionary.
                LogFile.LogErr(string.Format("GetTestCount {0}", ex.ToString()));
            }

            return dicChlTestCount;
        }

        //获取夹具某个通道的起始数值
        public int GetTsetCountLock(FixtureStatus fix,int nChlID, string strTable = "")
        {
            // Returns one channel's latest test_count for the current MI, fixture and step. It
            // searches monthly tables from the current month backwards and returns 0 when no month
            // has a row.
            int nTestCount = 0;
            try
            {
                string strMi = fix.StepFile.Substring(fix.StepFile.LastIndexOf("-") + 1, 3);  //从Step文件尾部获取Mi
                string strChlTestType = fix.StepFile.Substring(0, 2);   //从Step文件头部获取TestType ST
                int nNowFixID = GetFixtureID(fix.FixtureID);
                int nNowStep = 1;
                // A failed parse leaves nNowStep at 0, as TryParse resets its output.
                int.TryParse(Config.CapStep, out nNowStep);
                for (int i = 0; i < 12; i++)
                {
                    string strTablett = @"step_vol_data1_";
                    DateTime timeNow = DateTime.Today;
                    timeNow = timeNow.AddMonths(-i);
                    strTable = strTablett + timeNow.ToString("yyyyMM");

                    if (CheckTableExist(strTable))
                    {
                        string strResultSql = string.Format("select test_count,fix_chl_id,mi from {0} where test_type = '{1}' ", strTable, EscapeSqlString(strChlTestType));
                        strResultSql += string.Format("and fix_id = {0} and step_id = {1} and fix_chl_id = {2} ", nNowFixID, nNowStep,nChlID);
                        strResultSql += string.Format("order by table_id DESC limit 1");
                        DataView viewResult = MySqlHelper.Execute(_client.SvrIP, strResultSql);

                        // No row in this month means the search moves on to the previous month's
                        // table.
                        if (viewResult.Count <= 0)
                        {
                            nTestCount = 0;
                        }
                        else
                        {
                            // A newest row with a different MI ends the search at 0 instead of
                            // looking further back.
                            if (Sql.ParseStr(viewResult, 0, "mi") != strMi)
                            {
                                nTestCount = 0;
                                break;
                            }
                            nTestCount = Sql.ParseInt32(viewResult, 0, "test_count");
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetTsetCount2 {0}", ex.ToString()));
            }

            return nTestCount;
        }

        public bool QueryStepCap(FixtureStatus fix, string strSql,Dictionary<int,List<double>> dicChlCap, int nChlCount,Dictionary<int,int> dicMaxCount, int nTestCount,string strTable,bool bTrimRetest = true,bool bTrimPrt = true)
        {
            try
            {
                DataView view = MySqlHelper.Execute(_client.SvrIP, strSql);
                // Counts channels that are satisfied. A channel is satisfied either because its
                // walk reached a row with test_count 1, or because its baseline is not above
                // nTestCount.
                int nChlTotalCount = 0;              //记录通道正常的通道数目
                for (int i = 1; i < nChlCount + 1; i++)
                {
                    // A channel collects data only when its baseline exceeds nTestCount. For
                    // example, with nTestCount 5, a baseline of 8 collects here, while a baseline
                    // of 3 or a missing key falls to the else branch and asks GetTsetCountLock
                    // instead.
                    if(dicMaxCount.ContainsKey(i) && dicMaxCount[i] > nTestCount)
                    {
                        List<double> listChlCap = new List<double>();
                        if (dicChlCap.ContainsKey(i))
                        {
                            // The existing list is reused so readings from newer monthly tables,
                            // gathered on earlier calls, are kept.
                            listChlCap = dicChlCap[i];
                        }

                        // Rows are walked in the query's table_id DESC order, newest run first.
                        for (int j = 0; j < view.Count; j++)
                        {
                            double dChlCap = Sql.ParseDouble(view, j, "step_cap");
                            int chlId = Sql.ParseInt32(view, j, "fix_chl_id");

                            if (bTrimRetest)
                            {
                                if (Sql.ParseInt32(view, j, "is_Retest") == 1)
                                {
                                    continue;
                                }
                            }

                            if (bTrimPrt)
                            {
                                // In this branch a row is dropped when step_bad is 1 or result is
                                // non-zero.
                                if (Sql.ParseUInt32(view, j, "step_bad") == 1 || Sql.ParseUInt32(view, j, "result") != 0)
                                {
                                    continue;
                                }
                            }

                            if (chlId == i)
                            {
                                int nChlTestCount = Sql.ParseInt32(view, j, "test_count");
                                listChlCap.Add(dChlCap);
                                // The walk for this channel stops at its test_count 1 row, whose
                                // capacity is included. For example, rows with counts 8 down to 1
                                // add eight values and mark the channel satisfied. If that row was
                                // skipped by the filters above, or lies in an older table, the
                                // channel stays unsatisfied and the caller may search another
                                // month.
                                if (nChlTestCount == 1)
                                {
                                    nChlTotalCount++;
                                    break;
                                }
                            }
                        }
                        // When the key already existed, listChlCap is that same list, so this
                        // assignment leaves it in place.
                        if (dicChlCap.ContainsKey(i))
                        {
                            dicChlCap[i] = listChlCap;
                        }
                        else
                        {
                            dicChlCap.Add(i, listChlCap);
                        }
                    }
                    else
                    {
                        // The baseline is looked up per channel from the database. A baseline
                        // above nTestCount collects values exactly as above.
                        if(GetTsetCountLock(fix,i,strTable) > nTestCount)
                        {
                            List<double> listChlCap = new List<double>();
                            if (dicChlCap.ContainsKey(i))
                            {
                                listChlCap = dicChlCap[i];
                            }

                            for (int j = 0; j < view.Count; j++)
                            {
                                double dChlCap = Sql.ParseDouble(view, j, "step_cap");
                                int chlId = Sql.ParseInt32(view, j, "fix_chl_id");

                                if (bTrimRetest)
                                {
                                    if(Sql.ParseInt32(view, j, "is_Retest") == 1)
                                    {
                                        continue;
                                    }
                                }

                                if (bTrimPrt)
                                {
                                    // In this branch rows are dropped only for step_bad; the
                                    // result column is not checked.
                                    if (Sql.ParseUInt32(view, j, "step_bad") == 1)
                                    {
                                        continue;
                                    }
                                }

                                if (chlId == i)
                                {
                                    int nChlTestCount = Sql.ParseInt32(view, j, "test_count");
                                    listChlCap.Add(dChlCap);
                                    if (nChlTestCount == 1)
                                    {
                                        nChlTotalCount++;
                                        break;
                                    }
                                }
                            }

                            if (dicChlCap.ContainsKey(i))
                            {
                                dicChlCap[i] = listChlCap;
                            }
                            else
                            {
                                dicChlCap.Add(i, listChlCap);
                            }
                        }
                        else
                        {
                            // A channel whose baseline is not above nTestCount counts as satisfied
                            // without contributing any readings.
                            nChlTotalCount++;
                        }
                    }
                }

                // Integer division sets the threshold. With 8 channels, 8 / 2 = 4, so at least 5
                // must be satisfied; with 7 channels, 7 / 2 = 3, so at least 4 are needed.
                if(nChlTotalCount > nChlCount / 2)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("QueryStepCap {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Returns the mean rounded to 4 places and the square root of the mean squared
        /// deviation, rounded to 6. For example, {1, 3} gives mean 2, deviations ±1, squares
        /// 1 + 1 = 2, then 2/2 = 1 and sqrt gives 1. An empty list makes Average throw, so the
        /// method returns false with both outputs 0.
        /// </summary>
        public bool GetSingleStepCapSigma(List<double> listMinVol, out double Mean, out double Sigma)
        {
            Mean = 0;
            Sigma = 0;
            try
            {
                double avg = Math.Round(listMinVol.Average(), 4);
                // Deviations are measured from the already rounded mean. The sum is divided by the
                // full count, giving the population form rather than the sample form.
                double sum = listMinVol.Sum(p => Math.Pow((p - avg), 2));
                Sigma = Math.Sqrt(sum / listMinVol.Count);
                Sigma = Math.Round(Sigma, 6);
                Mean = avg;
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetSingleStepSigma {0}", ex.ToString()));
                return false;
            }
        }

        #region 使用自定义SQL语句进行数据修改
        /// <summary>
        /// 在step_vol_data或更新step_vol_data,成功或失败信息
        /// </summary> 
        private void UpdateResultTostep_vol_data(string FormationName, int nResult, Channel chl, List<string> listSql)
        {
            // Queues an UPDATE that sets result for one unit and channel of the named test into
            // listSql; nothing is executed here. Outside the four line start modes, listSql is
            // left unchanged.
            if (StartModee == SystemSet.StartMode.LINE || StartModee == SystemSet.StartMode.OCVLINE || StartModee == SystemSet.StartMode.BARLINE || StartModee == SystemSet.StartMode.ATL_LINE)
            {
                string strSql = string.Empty;
                string strTable = string.Empty;
                string strFormationName = EscapeSqlString(FormationName);
                for (int i = 0; i < 12; i++)
                {
                    string strTablett = @"step_vol_data1_";
                    //获取时间
                    DateTime timeNow = DateTime.Today;
                    timeNow = timeNow.AddMonths(-i);
                    strTable = strTablett + timeNow.ToString("yyyyMM");

                    // The search stops at the newest month table that has any row with this
                    // test_name.
                    if (CheckTableExist(strTable))
                    {
                        strSql = "select * from " + strTable + " where test_name = '" + strFormationName + "'";
                        if (MySqlHelper.Execute(_client.SvrIP, strSql).Count > 0)
                        {
                            break;
                        }
                    }
                }
                // If no table in the twelve months matched, strTable still holds the name built on
                // the last iteration, the month eleven months back, and the update targets that
                // table.
                strSql = "update " + strTable + " set result = " + nResult.ToString() + " where test_name = '" + strFormationName + "' and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString() + ";";
                listSql.Add(strSql);
            }
        }
        #endregion
        #region OCV导出文件

        /// <summary>
        /// 配置文件保存固定仓表记录数
        /// </summary>
        private int SaveFixtureTableCount
        {
            // This is the number of fixture-sized record blocks kept before trimming; the
            // Delete...Data methods combine it with SaveFixtureTableReserveCount.
            get { return Config.BisExportTableDataCount; }
        }

        /// <summary>
        /// 电芯资料导出文件全路径
        /// </summary>
        private string CellNameTableFilePath
        {
            get
            {
                // A null, empty or whitespace BackUpPath falls back to a fixed default folder. The
                // file name is then appended with a backslash.
                return string.Format("{0}\\{1}", string.IsNullOrWhiteSpace(Config.BackUpPath) ? @"D:\backupdata" : Config.BackUpPath, CellNameTableFileName);
            }
        }

        /// <summary>
        /// 测试参数记录文件全路径
        /// </summary>
        private string ScheduleTableFilePath
        {
            get
            {
                // Uses the same folder rule as CellNameTableFilePath, with the schedule file name.
                return string.Format("{0}\\{1}", string.IsNullOrWhiteSpace(Config.BackUpPath) ? @"D:\backupdata" : Config.BackUpPath, ScheduleTableFileName);
            }
        }

        /// <summary>
        /// 保存线5固定仓记录文件的全部电芯记录
        /// </summary>
        public List<CellNameTable> ListSaveAllCellNameTable { get { return _listSaveAllCellNameTable; } }

        /// <summary>
        /// 保存线5固定仓记录文件的全部参数记录
        /// </summary>
        public List<ScheduleTable> ListSaveAllScheduleTable { get { return _listSaveAllScheduleTable; } }

        /// <summary>
        /// 从本地DBF文件中读取数据
        /// </summary>
        public void ReadTableFromDBF()
        {
            // Loads both in-memory lists from their DBF files. Each reader clears its list first,
            // so a missing file leaves that list empty.
            LogFile.LogHit("<==ReadCellNameTableFromDBF() Start");
            ReadCellNameTableFromDBF(CellNameTableFilePath);
            LogFile.LogHit("<==ReadCellNameTableFromDBF() End");
            ReadScheduleTableFromDBF(ScheduleTableFilePath);
        }

        /// <summary>
        /// 读取导出电芯记录文件记录
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public bool ReadCellNameTableFromDBF(string sFilePath)
        {
            // The list is cleared before the file check. A missing file therefore returns false
            // with an empty list and sends no tip.
            bool bRet = false;
            Common.DBF.DbfFile dbfFile = new Common.DBF.DbfFile(Encoding.Default);
            _listSaveAllCellNameTable.Clear();

            try
            {
                if (File.Exists(sFilePath))
                {
                    dbfFile.Open(sFilePath, FileMode.Open);
                }
                else
                {
                    return false;
                }

                Common.DBF.DbfRecord dbfRecord = dbfFile.ReadNext();
                while (dbfRecord != null)
                {
                    // Fields are read by position. This order must match the writes in
                    // SaveCellNameTableToDBF, or values land in the wrong properties.
                    int index = 0;
                    CellNameTable tabRecord = new CellNameTable();
                    tabRecord.CellName = dbfRecord[index++].Trim();
                    // Unparsable numeric text becomes 0 through StringConvertToInt.
                    tabRecord.CellNo = StringConvertToInt(dbfRecord[index++].Trim());
                    tabRecord.DeviceNo = StringConvertToInt(dbfRecord[index++].Trim());
                    tabRecord.Path = dbfRecord[index++].Trim();
                    tabRecord.TableName = dbfRecord[index++].Trim();
                    tabRecord.Schedule = dbfRecord[index++].Trim();
                    tabRecord.CreatTime = dbfRecord[index++].Trim();
                    tabRecord.TestName = dbfRecord[index++].Trim();
                    tabRecord.FileName = dbfRecord[index++].Trim();

                    //将DBF文件读取加到集合中
                    _listSaveAllCellNameTable.Add(tabRecord);
                    //继续读取下一条
                    dbfRecord = dbfFile.ReadNext();
                }

                bRet = true;
                SendTip(0, Common.Log.Leaver.Client, Common.Resource.Resource.ExportMinicell0Send1);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(0, Common.Log.Leaver.BMS, string.Format(Common.Resource.Resource1.ExportMinicell1Send1, ex.Message));
                bRet = false;
            }
            finally
            {
                // Runs on every exit path, including the early return for a missing file.
                dbfFile.Close();
            }

            return bRet;
        }

        /// <summary>
        /// 读取导出参数记录文件记录
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public bool ReadScheduleTableFromDBF(string sFilePath)
        {
            RefreshLanguage();
            bool bRet = false;
            Common.DBF.DbfFile dbfFile = new Common.DBF.DbfFile(Encoding.Default);
            // Cleared before the file check, just as in ReadCellNameTableFromDBF.
            _listSaveAllScheduleTable.Clear();

            try
            {
                if (File.Exists(sFilePath))
                {
                    dbfFile.Open(sFilePath, FileMode.Open);
                }
                else
                {
                    return false;
                }

                Common.DBF.DbfRecord dbfRecord = dbfFile.ReadNext();
                while (dbfRecord != null)
                {
                    // Positions here must match the write order in SaveScheduleTableToDBF.
                    int index = 0;
                    ScheduleTable tabRecord = new ScheduleTable();
                    tabRecord.MachineID = dbfRecord[index++].Trim();
                    tabRecord.DeviceNo = StringConvertToByte(dbfRecord[index++].Trim());
                    tabRecord.ZoneNo = StringConvertToByte(dbfRecord[index++].Trim());
                    tabRecord.TestName = dbfRecord[index++].Trim();
                    tabRecord.FileName = dbfRecord[index++].Trim();
                    tabRecord.Path = dbfRecord[index++].Trim();
                    tabRecord.Schedule = dbfRecord[index++].Trim();
                    tabRecord.StartTime = dbfRecord[index++].Trim();
                    tabRecord.EndTime = dbfRecord[index++].Trim();
                    tabRecord.OverFlag = StringConvertToByte(dbfRecord[index++].Trim());

                    //将DBF文件读取加到集合中
                    _listSaveAllScheduleTable.Add(tabRecord);
                    //继续读取下一条
                    dbfRecord = dbfFile.ReadNext();
                }

                // Keeps only the first record for each FileName. That key is narrower than the
                // FileName plus TestName match used by JudgeRepeatScheduleTable.
                DistinctScheduleTable(ref _listSaveAllScheduleTable);

                bRet = true;
                SendTip(0, Common.Log.Leaver.Client, string.Format(Common.Resource.Resource.ExportMinicell0Send2));
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(0, Common.Log.Leaver.BMS, string.Format(Common.Resource.Resource1.ExportMinicell1Send2, ex.Message));
                bRet = false;
            }
            finally
            {
                dbfFile.Close();
            }

            return bRet;
        }

        /// <summary>
        /// 将List中的数据保存到DBF文件
        /// </summary>
        /// <returns></returns>
        public bool SaveCellNameTableToDBF()
        {
            // Rewrites the whole cell-name file from _listSaveAllCellNameTable. If an exception
            // follows the delete, the old file is already gone.
            bool bRet = false;
            Common.DBF.DbfFile dbfFile = new Common.DBF.DbfFile(Encoding.Default);
            string filepath = CellNameTableFilePath;

            try
            {
                //如果目标路径下存在文件，先删除
                if (File.Exists(filepath))
                {
                    // Deleting first means the new file is built from scratch rather than appended
                    // to.
                    File.Delete(filepath);
                }

                CreateCellNameTableFile(dbfFile, filepath);

                //开始向DBF文件输入数据
                Common.DBF.DbfRecord rec = new Common.DBF.DbfRecord(dbfFile.Header);
                rec.AllowDecimalTruncate = true;

                foreach (CellNameTable tabRecord in _listSaveAllCellNameTable)
                {
                    int index = 0;
                    // Write order must stay in step with the read order in
                    // ReadCellNameTableFromDBF. Numbers are stored as text.
                    rec[index++] = tabRecord.CellName;
                    rec[index++] = tabRecord.CellNo.ToString();
                    rec[index++] = tabRecord.DeviceNo.ToString();
                    rec[index++] = tabRecord.Path;
                    rec[index++] = tabRecord.TableName;
                    rec[index++] = tabRecord.Schedule;
                    rec[index++] = tabRecord.CreatTime;
                    rec[index++] = tabRecord.TestName;
                    rec[index++] = tabRecord.FileName;

                    dbfFile.Write(rec, true);
                }

                bRet = true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(0, Common.Log.Leaver.BMS, string.Format(Common.Resource.Resource1.ExportMinicell1Send3, ex.Message));
                bRet = false;
            }
            finally
            {
                dbfFile.Close();
            }
            
            return bRet;
        }

        /// <summary>
        /// 将List中的数据保存到DBF文件
        /// </summary>
        /// <returns></returns>
        public bool SaveScheduleTableToDBF()
        {
            bool bRet = false;
            Common.DBF.DbfFile dbfFile = new Common.DBF.DbfFile(Encoding.Default);
            // Rewrites the whole schedule file from _listSaveAllScheduleTable; the old file is
            // deleted first, as in SaveCellNameTableToDBF.
            string filepath = ScheduleTableFilePath;

            try
            {
                //如果目标路径下存在文件，先删除
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }

                CreateScheduleTableFile(dbfFile, filepath);

                //开始向DBF文件输入数据
                Common.DBF.DbfRecord rec = new Common.DBF.DbfRecord(dbfFile.Header);
                rec.AllowDecimalTruncate = true;

                foreach (ScheduleTable tabRecord in _listSaveAllScheduleTable)
                {
                    int index = 0;
                    // Field order mirrors ReadScheduleTableFromDBF, with the byte fields written
                    // as decimal text.
                    rec[index++] = tabRecord.MachineID;
                    rec[index++] = tabRecord.DeviceNo.ToString();
                    rec[index++] = tabRecord.ZoneNo.ToString();
                    rec[index++] = tabRecord.TestName;
                    rec[index++] = tabRecord.FileName;
                    rec[index++] = tabRecord.Path;
                    rec[index++] = tabRecord.Schedule;
                    rec[index++] = tabRecord.StartTime;
                    rec[index++] = tabRecord.EndTime;
                    rec[index++] = tabRecord.OverFlag.ToString();

                    dbfFile.Write(rec, true);
                }

                bRet = true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(0, Common.Log.Leaver.BMS, string.Format(Common.Resource.Resource1.ExportMinicell1Send4, ex.Message));
                bRet = false;
            }
            finally
            {
                dbfFile.Close();
            }
            return bRet;
        }

        /// <summary>
        /// 删除多余旧的电芯记录数据
        /// </summary>
        private void DeleteReserveCellNameTableData()
        {
            // One fixture block holds FloorChlCount * FloorCountEachFix records. For example, with
            // 4 × 2 = 8, a keep count of 10 and a reserve of 2, reaching 96 records removes the
            // first 16.
            int MaxCellNameTableCount = Config.FloorChlCount * Config.FloorCountEachFix;
            if (_listSaveAllCellNameTable.Count >= (SaveFixtureTableCount + SaveFixtureTableReserveCount) * MaxCellNameTableCount)
            {
                // New records are appended at the end, so removing from index 0 drops the oldest.
                _listSaveAllCellNameTable.RemoveRange(0, SaveFixtureTableReserveCount * MaxCellNameTableCount);
            }
        }

        /// <summary>
        /// 删除多余旧的参数记录数据
        /// </summary>
        private void DeleteReserveScheduleTableData()
        {
            // A schedule block is FloorCountEachFix records per fixture. Trimming follows the same
            // threshold and front-removal rule as the cell-name list.
            int MaxScheduleTableCount = Config.FloorCountEachFix;
            if (_listSaveAllScheduleTable.Count >= (SaveFixtureTableCount + SaveFixtureTableReserveCount) * MaxScheduleTableCount)
            {
                _listSaveAllScheduleTable.RemoveRange(0, SaveFixtureTableReserveCount * MaxScheduleTableCount);
            }
        }

        /// <summary>
        /// 复制电芯资料列表
        /// </summary>
        /// <param name="listCellTable"></param>
        /// <returns></returns>
        private List<CellNameTable> SortCellNameTableByCreatTime(List<CellNameTable> listCellTable)
        {
            // Returns a shallow copy in the incoming order; no ordering is applied despite the
            // method name.
            List<CellNameTable> listCell = new List<CellNameTable>();
            listCell.AddRange(listCellTable);

            return listCell;
        }

        /// <summary>
        /// 复制参数记录资料列表
        /// </summary>
        /// <param name="listScheduleTable"></param>
        /// <returns></returns>
        private List<ScheduleTable> SortScheduleTableByStartTime(List<ScheduleTable> listScheduleTable)
        {
            // Copies the list in its existing order without sorting.
            List<ScheduleTable> listSchedule = new List<ScheduleTable>();
            listSchedule.AddRange(listScheduleTable);

            return listSchedule;
        }

        /// <summary>
        /// 将转移的电芯数据插入资料表
        /// </summary>
        /// <param name="listCellTable"></param>
        /// <returns></returns>
        public bool InsertExportDataToCellNameTable(List<CellNameTable> listCellTable)
        {
            // Trims first, then removes at most one stored record per incoming record that matches
            // on CellName and FileName, then appends the whole batch. Only the in-memory list
            // changes; SaveCellNameTableToDBF must be called to persist it. The method always
            // returns true.
            DeleteReserveCellNameTableData();

            List<CellNameTable> listCell = SortCellNameTableByCreatTime(listCellTable);

            for (int i = 0; i < listCell.Count; i++)
            {
                //去掉重复的记录
                int nRetDistinct = JudgeRepeatCellNameTable(listCell[i]);
                if(-1 != nRetDistinct)
                {
                    _listSaveAllCellNameTable.RemoveAt(nRetDistinct);
                }
            }

            // Appending at the end keeps the newest records last, which is the order
            // DeleteReserveCellNameTableData relies on.
            _listSaveAllCellNameTable.AddRange(listCell);

            return true;
        }

        /// <summary>
        /// 将转移的参数数据插入资料表
        /// </summary>
        /// <param name="listScheduleTable"></param>
        /// <returns></returns>
        public bool InsertExportDataToScheduleTable(List<ScheduleTable> listScheduleTable)
        {
            // Follows the same trim, remove-match and append sequence as the cell-name insert,
            // matching on FileName and TestName.
            DeleteReserveScheduleTableData();
                
            List<ScheduleTable> listSchedule = SortScheduleTableByStartTime(listScheduleTable);

            for (int i = 0; i < listSchedule.Count; i++)
            {
                //去掉重复的记录
                int nRetDistinct = JudgeRepeatScheduleTable(listSchedule[i]);
                if (-1 != nRetDistinct)
                {
                    _listSaveAllScheduleTable.RemoveAt(nRetDistinct);
                }
            }

            _listSaveAllScheduleTable.AddRange(listSchedule);

            return true;
        }

        /// <summary>
        /// 判断电芯记录资料数据是否重复
        /// </summary>
        /// <param name="cellNameTable"></param>
        /// <returns></returns>
        public int JudgeRepeatCellNameTable(CellNameTable cellNameTable)
        {
            //重复的话，返回集合中的索引，否则返回-1
            int nRet = -1;
            // A linear scan returns the index of the first stored record with the same CellName
            // and FileName, or -1 when none matches.
            for (int i = 0; i < _listSaveAllCellNameTable.Count; i++)
            {
                if (_listSaveAllCellNameTable[i].CellName == cellNameTable.CellName && _listSaveAllCellNameTable[i].FileName == cellNameTable.FileName)
                {
                    nRet = i;
                    break;
                }
            }
            return nRet;
        }

        /// <summary>
        /// 判断参数记录资料数据是否重复
        /// </summary>
        /// <param name="scheduleTable"></param>
        /// <returns></returns>
        public int JudgeRepeatScheduleTable(ScheduleTable scheduleTable)
        {
            //重复的话，返回集合中的索引，否则返回-1
            int nRet = -1;
            // Returns the first index whose FileName and TestName both match, or -1.
            for (int i = 0; i < _listSaveAllScheduleTable.Count; i++)
            {
                if (_listSaveAllScheduleTable[i].FileName == scheduleTable.FileName && _listSaveAllScheduleTable[i].TestName == scheduleTable.TestName)
                {
                    nRet = i;
                    break;
                }
            }
            return nRet;
        }

        /// <summary>
        /// 去除参数记录资料中重复的参数
        /// </summary>
        /// <param name="listScheduleTable"></param>
        private void DistinctScheduleTable(ref List<ScheduleTable> listScheduleTable)
        {
            // Keeps the first occurrence of each FileName and removes later ones in place. j--
            // makes the inner loop re-check the position that the removal shifted into.
            for (int i = 0; i < listScheduleTable.Count; i++)
            {
                for (int j = i + 1; j < listScheduleTable.Count; j++)
                {
                    if (listScheduleTable[i].FileName == listScheduleTable[j].FileName)
                    {
                        listScheduleTable.Remove(listScheduleTable[j]);
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// 去除电芯记录资料中重复的数据
        /// </summary>
        /// <param name="listCellNameTable"></param>
        private void DistinctCellNameTable(ref List<CellNameTable> listCellNameTable)
        {
            // Same in-place pass as DistinctScheduleTable, keyed on CellName plus FileName.
            for (int i = 0; i < listCellNameTable.Count; i++)
            {
                for (int j = i + 1; j < listCellNameTable.Count; j++)
                {
                    if (listCellNameTable[i].CellName == listCellNameTable[j].CellName && listCellNameTable[i].FileName == listCellNameTable[j].FileName)
                    {
                        listCellNameTable.Remove(listCellNameTable[j]);
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// 字符串转换为int
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        private int StringConvertToInt(string sText)
        {
            // TryParse overwrites the initial -1, so unparsable text returns 0.
            int nRet = -1;
            int.TryParse(sText, out nRet);
            return nRet;
        }

        /// <summary>
        /// 字符串转换为byte
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        private byte StringConvertToByte(string sText)
        {
            // Non-numeric text, or a value outside 0–255, returns 0.
            byte b = 0;
            byte.TryParse(sText, out b);
            return b;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        private static string EscapeSqlString(string sText)
        {
            // Null becomes an empty string, which the callers then place inside quotes.
            if (sText == null)
            {
                return string.Empty;
            }
            // Backslashes are doubled before quotes are prefixed, so the added escape characters
            // are not doubled again. For example, O'Ne\l becomes O\'Ne\\l.
            return sText.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// 下位机掉线检测
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool DeleteXwjOnline(FixtureStatus fix)
        {
            // Walks every configured channel of the fixture and the auxiliary channels found for
            // it. The first auxiliary channel with IsXwjOnline true sends a tip naming the device,
            // unit and channel and returns false. Returns true only if none is flagged, and false
            // on any exception.
            try
            {
                List<FixtureConfig> listFixConfig = _config.GetChlConfig(fix.FixtureID - 1);
                for (int i = 0; i < listFixConfig.Count; i++)
                {
                    List<AuxChl> listAuxChl = Client.LookForChl(DeviceType, (int)listFixConfig[i].DevID, (int)listFixConfig[i].UnitID, listFixConfig[i].ChlID).ListAuxChl;
                    foreach (AuxChl auxChl in listAuxChl)
                    {
                        if (auxChl.IsXwjOnline)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.BMS, string.Format("设备{0}-单元{1}-通道{2}  下位机掉线", listFixConfig[i].DevID, listFixConfig[i].UnitID, listFixConfig[i].ChlID));
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DeleteXwjOnline()" + ex.ToString());
                return false;
            }
        }
    }
}
