/*
 * Builds the standardized per-channel export for a fixture and writes it to CSV.
 * GetStandardTempData walks the fixture's channel configs, resolves each channel and test ID, and
 * hands them to GetChllistStanTempItemItemvalues. That method loads the step table into
 * fix.ListStepInfo, opens the channel's NDC file and turns the records chosen by GetSaveNumList
 * into StanTempItemItemvalues rows. GetStepID renumbers raw step IDs from that cached step table,
 * so the table has to be loaded before rows are built. SaveStandardTempData_csv then writes the
 * resulting dictionary as one CSV per channel, with columns ordered by the caller's
 * StanTempItemName list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer.OfferSql;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.Ndc;
using Common.Resource;
using static Common.Unit;
using Convert = System.Convert;

namespace AutoLineLogistics.Process.Export
{
    /// <summary>
    /// Holds no fields. The only state shared between calls is fix.ListStepInfo on the
    /// FixStatusPlus passed in, plus the global ConfigVariable.Instance settings and logger.
    /// </summary>
    public static class StandardTemplatecs
    {
        /// <summary>
        /// 获取标准化配置数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="actionMainNdc"></param>
        /// <param name="actionAuxNdc"></param>
        /// <returns></returns>
        public static Dictionary<FixtureConfig, List<StanTempItemItemvalues>> GetStandardTempData(FixStatusPlus fix,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionMainNdc = null,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionAuxNdc = null)
        {
            // Keyed by channel config, so each exported channel of the fixture contributes one
            // list.
            Dictionary<FixtureConfig, List<StanTempItemItemvalues>> diclistData =
                new Dictionary<FixtureConfig, List<StanTempItemItemvalues>>();
            // The channel configs are looked up with FixtureID - 1, the zero-based position of
            // fixture number FixtureID.
            foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                // Channels rejected by EliminationNoStartChl are skipped and get no dictionary
                // entry.
                if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item)) continue;
                Channel chl = GetChannel.LookForChl(fix, item);
                // A channel that cannot be resolved aborts the whole fixture. Null is returned
                // rather than a partial dictionary, so callers must test for null before saving.
                if (chl == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, string.Format(Resource1.Export1Send6, item.Remark));
                    return null;
                }
                uint testID = GetTestIDClass.GetTestID(fix, item);
                // A test ID of 0 is treated as no test found and likewise aborts with null.
                if (testID == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, string.Format(Resource1.Export1Send7, item.Remark));
                    return null;
                }
                // An empty list is still stored when the NDC path or file cannot be opened,
                // because that method logs and returns an empty list instead of failing.
                List<StanTempItemItemvalues> ndcData = GetChllistStanTempItemItemvalues(fix, chl, testID, item, actionMainNdc, actionAuxNdc);
                diclistData[item] = ndcData;
            }
            return diclistData;
        }

        /// <summary>
        /// 获取标准化通道数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <param name="item"></param>
        /// <param name="actionMainNdc"></param>
        /// <param name="actionAuxNdc"></param>
        /// <returns></returns>
        public static List<StanTempItemItemvalues> GetChllistStanTempItemItemvalues(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionMainNdc = null,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionAuxNdc = null)
        {
            // Returned empty, not null, on every early exit below.
            List<StanTempItemItemvalues> ndcData = new List<StanTempItemItemvalues>();
            // Loads fix.ListStepInfo only if it is empty. The bool result is not checked here;
            // without a step table GetStepID returns raw step IDs unchanged.
            GetfixListStepInfo(fix, chl, nTestID);
            // The using block disposes the NDC reader on every return path, including the early
            // returns after a failed lookup or open.
            using (NdcFile ndc = new NdcFile())
            {
                string filePath;
                // The file path is looked up from the database by channel and test ID.
                if (!MysqlBts.GetNDCFilePath(chl, nTestID, out filePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, string.Format("导出数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return ndcData;
                }
                ndc.FilePathMain = filePath;
                if (!ndc.OpenFile())
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, string.Format(Resource1.Byd8CH1Send3, item.Remark));
                    return ndcData;
                }
                // Running state for the cumulative columns: the last charge direction seen, the
                // capacity and energy of the last saved record of the current step, and the totals
                // carried over from earlier steps of the same direction.
                ChargeType lastChargeType = ChargeType.eUndef;
                double ngLastCAP = 0;
                double GrandTotalCAPACITYNum = 0;
                double ngLastENERGY = 0;
                double GrandTotalENERGY = 0;
                uint lastStepID = 0;
                //获取需要保存的点数列表
                var saveNumList = GetSaveNumList(ndc);

                for (uint i = 0; i < ndc.DataCount(); i++)
                {
                    StanTempItemItemvalues stanTempItemItemvalues = new StanTempItemItemvalues();
                    // Only device types at or above eCellDetect fill the item. In that branch,
                    // indices missing from saveNumList produce no row at all.
                    if (ConfigVariable.Instance.devType >= Common.DevType.type.eCellDetect)//单芯通道数据
                    {
                        // 判断当前值的SeqID是否是需要保存的SeqID
                        if (!saveNumList.Contains(i)) continue;

                        // Seek takes a 1-based record number, so index i reads record i + 1.
                        // Stream 0 carries the main channel values.
                        ndc.Seek(0, i + 1);
                        // If the main record is not readable, the item keeps its default values
                        // but is still added, possibly with only TEMP filled.
                        if (ndc.IsOK())
                        {
                            Common.StepType.type stepType = (Common.StepType.type)ndc.StepType();
                            stanTempItemItemvalues.SeqID = ndc.SeqID();//序号
                            // Index is zero-based, so the first channel is exported as cell 1.
                            stanTempItemItemvalues.CELLNO = item.Index + 1;
                            stanTempItemItemvalues.STATUS = Common.StepType.TextShorthand(stepType); //状态
                            // CycleID is shifted by one so the first cycle exports as 1.
                            stanTempItemItemvalues.CYCLICTIME = ndc.CycleID() + 1;//循环
                            // The raw step ID is renumbered through the cached step table, so
                            // dummy steps do not consume step numbers.
                            stanTempItemItemvalues.STEP = GetStepID(fix, (int)ndc.StepID());//工步
                            stanTempItemItemvalues.CURRENT = ndc.Curr(UnitIndex.eAmp_2);
                            stanTempItemItemvalues.VOLTAGE = ndc.Volt(UnitIndex.eVolt_2);
                            stanTempItemItemvalues.CAPACITY = ndc.Cap(UnitIndex.eAmph_2);
                            stanTempItemItemvalues.ENERGY = ndc.Eng(UnitIndex.eWattHour_2);
                            stanTempItemItemvalues.STIME = ndc.ATimeStr();
                            // TestTime is converted through its string form and divided by 1000.
                            // For example, 12345 exports as 12.345.
                            stanTempItemItemvalues.DTIME = Convert.ToDouble(ndc.TestTime().ToString()) / 1000;

                            // On a step change, the final capacity and energy of the previous step
                            // are folded into the running totals before this record is classified.
                            // Because GetSaveNumList keeps the record just before each step
                            // change, ngLastCAP holds that step's end value.
                            if (lastStepID != ndc.StepID())
                            {
                                GrandTotalCAPACITYNum += ngLastCAP;
                                GrandTotalENERGY += ngLastENERGY;
                            }
                            lastStepID = ndc.StepID();

                            if (Common.StepType.IsCharge(stepType))
                            {
                                // Switching into charge from discharge or from the undefined start
                                // restarts the totals, so they only sum consecutive steps of one
                                // direction. Example: a charge step ending at 2 Ah followed by a
                                // charge step now at 0.5 Ah gives a total of 2.5.
                                if (ChargeType.eCharge != lastChargeType)
                                {
                                    GrandTotalCAPACITYNum = 0;
                                    GrandTotalENERGY = 0;
                                }
                                lastChargeType = ChargeType.eCharge;
                                ngLastCAP = ndc.Cap(UnitIndex.eAmph_2);
                                ngLastENERGY = ndc.Eng(UnitIndex.eWattHour_2);
                                stanTempItemItemvalues.GrandTotalCAPACITY = GrandTotalCAPACITYNum + ndc.Cap(UnitIndex.eAmph_2);
                                stanTempItemItemvalues.GrandTotalENERGY = GrandTotalENERGY + ndc.Eng(UnitIndex.eWattHour_2);
                            }
                            else if (Common.StepType.IsDisCharge(stepType))
                            {
                                // Same restart rule as for charge, applied to the discharge
                                // direction.
                                if (ChargeType.eDisCharge != lastChargeType)
                                {
                                    GrandTotalCAPACITYNum = 0;
                                    GrandTotalENERGY = 0;
                                }
                                lastChargeType = ChargeType.eDisCharge;
                                ngLastCAP = ndc.Cap(UnitIndex.eAmph_2);
                                ngLastENERGY = ndc.Eng(UnitIndex.eWattHour_2);
                                stanTempItemItemvalues.GrandTotalCAPACITY = GrandTotalCAPACITYNum + ndc.Cap(UnitIndex.eAmph_2);
                                stanTempItemItemvalues.GrandTotalENERGY = GrandTotalENERGY + ndc.Eng(UnitIndex.eWattHour_2);
                            }
                            else
                            {
                                // Other step types add nothing when they end and leave
                                // lastChargeType unchanged, so charge, other, charge keeps
                                // accumulating. Example: totals read 2 at the end of the first
                                // charge, stay 2 during the other step, then become 2 plus the new
                                // step's capacity.
                                ngLastCAP = 0;
                                ngLastENERGY = 0;
                                stanTempItemItemvalues.GrandTotalCAPACITY = GrandTotalCAPACITYNum;
                                stanTempItemItemvalues.GrandTotalENERGY = GrandTotalENERGY;
                            }
                            // The main-channel callback runs after all standard fields are set and
                            // while the reader is still on this record, so it can add values to
                            // dicExtendedValue.
                            actionMainNdc?.Invoke(ndc, stanTempItemItemvalues, item);
                        }
                        //温度辅助通道数据
                        ndc.Seek(1, i + 1);
                        // Auxiliary data is read whether or not the main record was readable.
                        if (ndc.IsOK())
                        {
                            // Temperature is scaled by one tenth. For example, a raw 253 exports
                            // as 25.3.
                            stanTempItemItemvalues.TEMP = Convert.ToDouble(ndc.Temp().ToString()) / 10;
                            actionAuxNdc?.Invoke(ndc, stanTempItemItemvalues, item);
                        }
                    }
                    // Reached only for indices not skipped above. The item is added even when
                    // neither stream was readable.
                    ndcData.Add(stanTempItemItemvalues);
                }
            }
            return ndcData;
        }

        /// <summary>
        /// 获取需要保存的SeqID的列表
        /// </summary>
        /// <param name="ndc"></param>
        /// <returns></returns>
        public static List<uint> GetSaveNumList(NdcFile ndc)
        {
            // An interval of zero or below falls back to 1, which keeps every accepted record.
            int exportInterval = ConfigVariable.Instance.ConfigPlus.ExportInterval;
            if (exportInterval <= 0) exportInterval = 1;
            // Entries are zero-based record indices matching the loop index in
            // GetChllistStanTempItemItemvalues. The list may contain duplicates and is not sorted.
            var saveNumList = new List<uint>();
            try
            {
                uint lastSeqId = 0;
                uint lastStepId = 0;
                uint lastCycleId = 0;
                bool isInitSameTimePassed = false;
                for (uint i = 0; i < ndc.DataCount(); i++)
                {
                    ndc.Seek(0, i + 1);
                    // Unreadable records and dummy-step records are never selected.
                    if (!ndc.IsOK() || ndc.StepType() == (int)Common.StepType.type.eStepDummy) continue;
                    // Leading records with zero test time are dropped until the first record that
                    // passes that check.
                    if (IsInitSameTime(ndc, i, ref isInitSameTimePassed)) continue;

                    // 第一个必须添加
                    if (saveNumList.Count == 0)
                    {
                        // The first accepted record is always kept, whatever its index.
                        saveNumList.Add(i);
                    }
                    // 后面每隔 exportInterval 个添加一个
                    else if (i % (uint)exportInterval == 0)
                    {
                        // The interval is measured on the absolute index, not on records kept.
                        // With an interval of 10 and the first accepted record at index 3, indices
                        // 3, 10, 20 and so on are kept.
                        saveNumList.Add(i);
                    }

                    // 工步/循环变化前一个也保留
                    if (lastSeqId != 0 && (ndc.StepID() != lastStepId || ndc.CycleID() != lastCycleId))
                    {
                        // On a step or cycle change, both the previous accepted record and this
                        // one are kept, using SeqID - 1 as the index; this treats SeqID as the
                        // 1-based record number. A lastSeqId of 0 means nothing has been accepted
                        // yet.
                        saveNumList.Add(lastSeqId - 1);
                        saveNumList.Add(ndc.SeqID() - 1);
                    }

                    // Tracks the last accepted record only; skipped records do not update these
                    // values.
                    lastSeqId = ndc.SeqID();
                    lastStepId = ndc.StepID();
                    lastCycleId = ndc.CycleID();
                }

                // 处理最后一点
                if (ndc.IsOK() && ndc.StepType() != (int)Common.StepType.type.eStepDummy)
                {
                    // After the loop the reader is still on the last record seeked. That record is
                    // kept if it is readable and not a dummy; otherwise the last accepted record
                    // is kept instead.
                    saveNumList.Add(ndc.SeqID() - 1);
                }
                else if (lastSeqId != 0)
                {
                    saveNumList.Add(lastSeqId - 1);
                }
            }
            catch (Exception ee)
            {
                // Any exception is logged and the list built so far is returned, so the export
                // continues with fewer points rather than failing.
                LogFile.LogErr($"生成间隔列表时发生错误： {ee}");
            }
            return saveNumList;
        }

        /// <summary>
        /// Returns true while a record and the one after it both show a zero test time. Once any
        /// record fails that test, the flag is set and later calls return false without reading.
        /// Calling it moves the reader's position as a side effect.
        /// </summary>
        private static bool IsInitSameTime(NdcFile ndc, uint i, ref bool isInitSameTimePassed)
        {
            /*
             * bug情形 ：SeqID:0	StepID:0	StepType:21	TestTime:0	A-time:2023-12-01	14:33:20
             * 验证 ：当前点和下一点的时间是0， 则认定此点需要忽略
             */
            if (!isInitSameTimePassed)
            {
                ndc.Seek(0, i + 1);
                if (ndc.TestTime() == 0)
                {
                    ndc.Seek(0, i + 2);
                    if (ndc.TestTime() == 0)
                    {
                        return true;
                    }
                }
            }

            // Set on the first call that does not skip, so the check runs only at the start of
            // each list build.
            isInitSameTimePassed = true;
            return false;
        }

        /// <summary>
        /// 保存标准化数据到csv
        /// </summary>
        /// <param name="csvTitles"></param>
        /// <param name="dataItems"></param>
        /// <param name="diclistData"></param>
        /// <param name="funcsvPath"></param>
        public static void SaveStandardTempData_csv(string[] csvTitles, StanTempItemName[] dataItems, Dictionary<FixtureConfig, List<StanTempItemItemvalues>> diclistData, Func<FixtureConfig, string> funcsvPath)
        {
            // One output file per channel config, with funcsvPath supplying each path.
            foreach (var kv in diclistData)
            {
                FixtureConfig fixtureConfig = kv.Key;
                List<StanTempItemItemvalues> listD = kv.Value;
                CsvStreamWriter f = new CsvStreamWriter(funcsvPath(fixtureConfig));
                for (int j = 0; j < csvTitles.Length; j++)
                {
                    // CsvStreamWriter is indexed by 1-based row and column, and row 1 holds the
                    // titles.
                    f[1, j + 1] = csvTitles[j];
                }
                // Data item k goes to CSV row k + 2, and column n follows dataItems[n], so
                // csvTitles and dataItems must line up by position.
                for (int k = 0; k < listD.Count; k++)
                {
                    for (int n = 0; n < dataItems.Length; n++)
                    {
                        switch (dataItems[n])
                        {
                            case StanTempItemName.CELLNO:
                                f[k + 2, n + 1] = listD[k].CELLNO.ToString();
                                break;
                            case StanTempItemName.STATUS:
                                f[k + 2, n + 1] = listD[k].STATUS;
                                break;
                            case StanTempItemName.CYCLICTIME:
                                f[k + 2, n + 1] = listD[k].CYCLICTIME.ToString();
                                break;
                            case StanTempItemName.STEP:
                                f[k + 2, n + 1] = listD[k].STEP.ToString();
                                break;
                            case StanTempItemName.CURRENT:
                                f[k + 2, n + 1] = listD[k].CURRENT.ToString();
                                break;
                            case StanTempItemName.VOLTAGE:
                                f[k + 2, n + 1] = listD[k].VOLTAGE.ToString();
                                break;
                            case StanTempItemName.CAPACITY:
                                f[k + 2, n + 1] = listD[k].CAPACITY.ToString();
                                break;
                            case StanTempItemName.ENERGY:
                                f[k + 2, n + 1] = listD[k].ENERGY.ToString();
                                break;
                            case StanTempItemName.STIME:
                                f[k + 2, n + 1] = listD[k].STIME;
                                break;
                            case StanTempItemName.DTIME:
                                f[k + 2, n + 1] = listD[k].DTIME.ToString();
                                break;
                            case StanTempItemName.TEMP:
                                f[k + 2, n + 1] = listD[k].TEMP.ToString();
                                break;
                            default:
                                // Any item without a fixed property, including Extended_1 to
                                // Extended_10, is read from dicExtendedValue and written as an
                                // empty cell when absent. GrandTotalCAPACITY and GrandTotalENERGY
                                // have no enum entry, so they reach the file only through this
                                // dictionary.
                                if (listD[k].dicExtendedValue.ContainsKey(dataItems[n]))
                                {
                                    f[k + 2, n + 1] = listD[k].dicExtendedValue[dataItems[n]];
                                }
                                else
                                {
                                    f[k + 2, n + 1] = "";
                                }
                                break;
                        }
                    }
                }
                // Save runs once per channel, after all of its cells are set.
                f.Save();
            }
        }

        /// <summary>
        /// 获取工步
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        private static void GetStepInfo(FixStatusPlus fix, Channel chl, uint nTestID)
        {
            Network.Client client = ConfigVariable.Instance.Client;
            Common.DevType.type devType = ConfigVariable.Instance.devType;
            string mysqlTableName = string.Empty;
            // On servers at or above this version, step rows live in a per-test table whose name
            // suffix is looked up first. If none is found, the method returns without touching
            // ListStepInfo. On older servers the suffix stays empty and the base step table is
            // queried.
            if (client.SvrVersion >= Network.SvrVersionDefine.StartIncludeFinishTime)
            {
                mysqlTableName = Common.MySql.LookForTableName(client.SvrIP, devType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(mysqlTableName))
                {
                    return;
                }
            }

            // Device types at or above MaintenanceCabinet read steps through the proto step
            // conversion instead of the SQL query.
            if (devType >= DevType.type.MaintenanceCabinet)
            {
                List<SqlStep> lstsqlstep = Common.MySql.GetStepInfo(client.SvrIP, (byte)devType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                Step step = new Step();
                Proto.ProtoStep.StepFromProto(lstsqlstep, chl.ChgCurrRange, devType, step);
                StepType.type stepType = StepType.type.eStepDummy;
                // count is the running number of non-dummy steps, stored as Item3. A dummy step
                // repeats the previous count.
                int count = 0;
                for (int i = 0; i < step.ListStep.Count; i++)
                {
                    stepType = step.ListStep[i].StepTypee;
                    if (stepType != StepType.type.eStepDummy)
                    {
                        count++;
                    }
                    fix.ListStepInfo.Add(new Tuple<int, StepType.type, int>(step.ListStep[i].StepID, stepType, count));
                }
            }
            else
            {
                // Rows are ordered by step_id, so list position i holds step i + 1 when step IDs
                // run from 1 without gaps; GetStepID relies on that.
                string strSql = "select step_type, step_id from h_bts613_step" + mysqlTableName
                                    + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)devType, chl.DevID)
                                    + " and unit_id = " + chl.UnitID
                                    + " and chl_id = " + chl.ChlID
                                    + " and test_id = " + nTestID
                                    + " order by step_id asc";
                DataView ret = MySqlHelper.Execute(client.SvrIP, strSql);
                // No rows leaves the existing list untouched.
                if (ret == null || ret.Count <= 0)
                {
                    return;
                }
                // Cleared only after a non-empty result, so a failed query keeps the previous
                // table.
                fix.ListStepInfo.Clear();
                StepType.type stepType = StepType.type.eStepDummy;
                int count = 0;
                for (int i = 0; i < ret.Count; i++)
                {
                    stepType = (StepType.type)Convert.ToInt32(ret[i]["step_type"]);
                    if (stepType != StepType.type.eStepDummy)
                    {
                        count++;
                    }
                    fix.ListStepInfo.Add(new Tuple<int, StepType.type, int>(Convert.ToInt32(ret[i]["step_id"]), stepType, count));
                }
            }
        }

        /// <summary>
        /// 获取工步表
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="bReset"></param>
        /// <returns></returns>
        public static bool GetfixListStepInfo(FixStatusPlus fix, Channel chl, uint nTestID, bool bReset = false)
        {
            // Reloads only when the cached table is empty or bReset is set. The table loaded for
            // one test is reused by later calls unless bReset is true.
            if (fix.ListStepInfo.Count <= 0 || bReset)
            {
                GetStepInfo(fix, chl, nTestID);
                LogFile.LogHit($"获取工步数为{fix.ListStepInfo.Count}");
                if (fix.ListStepInfo.Count <= 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, "获取工步失败");
                    return false;
                }
            }
            // Also returns true when the cached table was reused without a reload.
            return true;
        }
        /// <summary>
        /// Maps a 1-based raw step ID to Item3 of fix.ListStepInfo, the count of non-dummy steps up
        /// to it. Example: step types charge, dummy, discharge give counts 1, 1, 2, so raw step 3
        /// exports as 2. IDs of 0 or below, or beyond the table, are returned unchanged.
        /// </summary>
        public static int GetStepID(FixStatusPlus fix, int rawStepID)
        {
            int af_stepid = 0;
            try
            {
                if (rawStepID > 0 && rawStepID <= fix.ListStepInfo.Count)
                {
                    af_stepid = fix.ListStepInfo[rawStepID - 1].Item3;
                }
                else
                {
                    af_stepid = rawStepID;
                }
                return af_stepid;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetStepID()异常：{0}", ex.ToString()));
                return af_stepid;
            }
        }

        /// <summary>
        /// 充放电
        /// </summary>
        public enum ChargeType
        {
            /// <summary>
            /// eUndef is the starting state, so the first charge or discharge step always resets
            /// the totals.
            /// </summary>
            eUndef = 0,
            eCharge,//充电
            eDisCharge,//放电
        }

        /// <summary>
        /// 标准化数据项
        /// </summary>
        public enum StanTempItemName
        {
            /// <summary>
            /// Values 0 to 10 map to fixed properties of StanTempItemItemvalues in the CSV writer.
            /// </summary>
            CELLNO = 0,
            STATUS = 1,
            CYCLICTIME = 2,
            STEP = 3,
            CURRENT = 4,
            VOLTAGE = 5,
            CAPACITY = 6,
            ENERGY = 7,
            STIME = 8,
            DTIME = 9,
            TEMP = 10,
            /// <summary>
            /// Extended_1 to Extended_10 have no property and are only looked up in
            /// dicExtendedValue.
            /// </summary>
            Extended_1 = 11,
            Extended_2 = 12,
            Extended_3 = 13,
            Extended_4 = 14,
            Extended_5 = 15,
            Extended_6 = 16,
            Extended_7 = 17,
            Extended_8 = 18,
            Extended_9 = 19,
            Extended_10 = 20,
        }

        /// <summary>
        /// 标准化数据值
        /// </summary>
        public class StanTempItemItemvalues
        {
            /// <summary>
            /// 序号
            /// </summary>
            public uint SeqID { get; set; }
            /// <summary>
            /// 通道号
            /// </summary>
            public double CELLNO { get; set; }
            /// <summary>
            /// 工步状态
            /// </summary>
            public string STATUS { get; set; }
            /// <summary>
            /// 工步循环
            /// </summary>
            public double CYCLICTIME { get; set; }
            /// <summary>
            /// 工步id
            /// </summary>
            public double STEP { get; set; }
            /// <summary>
            /// 电流
            /// </summary>
            public double CURRENT { get; set; }
            /// <summary>
            /// 电压
            /// </summary>
            public double VOLTAGE { get; set; }
            /// <summary>
            /// 容量
            /// </summary>
            public double CAPACITY { get; set; }
            /// <summary>
            /// 充放电总容量
            /// </summary>
            public double GrandTotalCAPACITY { get; set; }
            /// <summary>
            /// 能量
            /// </summary>
            public double ENERGY { get; set; }
            /// <summary>
            /// 充放电总能量
            /// </summary>
            public double GrandTotalENERGY { get; set; }
            /// <summary>
            /// 所处工序时间
            /// </summary>
            public string STIME { get; set; }
            /// <summary>
            /// 工步运行时间
            /// </summary>
            public double DTIME { get; set; }
            /// <summary>
            /// 温度
            /// </summary>
            public double TEMP { get; set; }
            /// <summary>
            /// Initialized per instance so the CSV writer can call ContainsKey without a null
            /// check. Callers fill it through the NDC callbacks.
            /// </summary>
            public Dictionary<StanTempItemName, string> dicExtendedValue { get; set; } = new Dictionary<StanTempItemName, string>();
        }
    }
}
