/*
 * Exports a fixture's test results once its run has ended. ExportDALRONO256Data drives the export:
 * it checks the write and finish flags, creates the formation folder, then runs the per-channel
 * DBF export, the backup, the schedule and cell-name tables, the base data, the pretest and
 * summary CSV files, an optional BTS judgement and the channel status update, in that order.
 * ExportT_CellBaseData reads each channel's NDC file record by record and writes DBF rows, split
 * into files of BaseDataFileCellCount cells. GetPretestDataDALRONO256 fills fix.DicPretestData
 * with DCIR readings and verdicts, and ExportPretestsData writes only the channels found there. In
 * production mode many failures stop the export and raise fix.ExportErrCnt, while other modes log
 * the problem and carry on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Net.NetworkInformation;
using Network;
using Bramedor.BTS.Service;
using BatMes.Service;
using Newtonsoft.Json;


using System.ServiceModel.Channels;
using Newtonsoft.Json.Linq;
using System.Timers;
using Newtonsoft.Json.Serialization;
using System.Runtime.InteropServices;
using System.IO.Compression;
using Newtonsoft.Json.Converters;
using Keyence.AutoID.SDK;
using Upgrade;
using Common;
using Common.DBF;
using Common.Ndc;

namespace AutoLine
{
    /// <summary>
    /// 自动线主控
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 导出文件
        /// </summary>
        private bool ExportT_CellBaseData(FixtureStatus fix)
        {
            // Writes base-data DBF files for every started cell of the fixture, one row per kept
            // NDC record, and returns false on a production-mode open failure or on any exception.
            try
            {
                // FixtureID is 1-based and the config list is 0-based, hence the minus one; every
                // method here applies the same offset. Both accumulation flags are forced on
                // before any row is built, so GetAddCap and GetAddEng below always receive true.
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                _config.IsAddCap = true;
                _config.IsAddEng = true;

                GetTestCount(fix, listFixtureConfig);

                // Integer division plus one covers a remainder. Example: 25 cells with 10 per file
                // gives 25/10+1 = 3 files, holding cells 0-9, 10-19 and 20-24. With exactly 20
                // cells, the third pass has no cell index inside the list.
                for (int iSplitIndex = 0; iSplitIndex < listFixtureConfig.Count / BaseDataFileCellCount + 1; iSplitIndex++)//数据拆分后 可能会出现余数，故多导一个文件
                {
                    // Each split gets a fresh DBF object. It is closed after its cells are
                    // written, or early on the production-mode abort below.
                    DbfFile bIntestData = new DbfFile(Encoding.Default);

                    // When CreateBaseDataDBF returns false, this split index is skipped and none
                    // of its cells are written.
                    if (CreateBaseDataDBF(fix, iSplitIndex, ref bIntestData))
                    {
                        // One record buffer is reused for every row of this file, and each field
                        // is reassigned before each Write. Decimal truncation is enabled so that
                        // values with more decimals than a column defines are cut to fit.
                        DbfRecord record = new DbfRecord(bIntestData.Header);
                        record.AllowDecimalTruncate = true;
                        for (int cellIndex = iSplitIndex * BaseDataFileCellCount; cellIndex < (iSplitIndex + 1) * BaseDataFileCellCount; cellIndex++)
                        {
                            // Each cell is exported twice, with j = 1 and j = 2. GetBaseDataCellNo
                            // receives j to choose the cell number written, and j also decides
                            // below how the voltage is read.
                            for (int j = 1; j <= 2; j++)
                            {
                                //如果超出了总数量 跳出第二层for
                                if (cellIndex >= listFixtureConfig.Count)
                                {
                                    // break leaves only the j loop. Every later cellIndex in this
                                    // split is also past the list and breaks at once, so the last
                                    // file simply ends short.
                                    break;
                                }
                                FixtureConfig cell = listFixtureConfig[cellIndex];
                                dQdVData dQdVData = new dQdVData();

                                // Channels that were not started produce no rows.
                                if (!EliminationNoStartChl(fix, cell))
                                {
                                    continue;
                                }
                                using (NdcFile file = new NdcFile())
                                {
                                    // In production mode a single unreadable NDC file aborts the
                                    // whole export after closing the current DBF. Other modes skip
                                    // just this pass of the cell.
                                    if (!NdcOpen(fix, cell.Index, file))
                                    {
                                        if (fix.Modee == FixtureStatus.Mode.production)
                                        {
                                            bIntestData.Close();
                                            return false;
                                        }
                                        continue;
                                    }
                                    int cycleCount = 0;
                                    // FilterProcess returns the data indices to keep and sets
                                    // cycleCount through ref. While cycleCount stays 0, the record
                                    // loop applies no index filter.
                                    List<uint> stepIndexList = FilterProcess(fix, file, ref cycleCount);

                                    // dQdV data is computed once per cell pass. The same condition
                                    // guards the dQdV columns later, so those values are read only
                                    // when they were computed here.
                                    if (StartModee == SystemSet.StartMode.Formation && _config.bIsDQDV)
                                    {
                                         dQdVData = GetdQdVData(file, cell, stepIndexList);
                                    }

                                    ChargeType chargeType = ChargeType.eUndef;//充电类型
                                    ChargeType dischargeType = ChargeType.eUndef;//放电类型

                                    // lastAddCap and lastAddEng hold the totals of finished steps,
                                    // while addCap and curstepEng hold the step in progress.
                                    // GetAddCap and GetAddEng update all of them through ref.
                                    double lastAddCap = 0, addCap = 0, lastAddEng = 0, curstepEng = 0;//累加容量 工步容量 累加能量 工步能量

                                    uint stepID = 0;
                                    bool isLastStep = false;
                                    uint lastStepID = GetLastStepID(file, ref isLastStep);

                                    // Relative time is measured from the first record actually
                                    // written, not from the first record in the file, because
                                    // isFirstTime is cleared only after the filters below.
                                    DateTime startTime = new DateTime();
                                    bool isFirstTime = true;
                                    // Data indices start at 0 while Seek positions start at 1, so
                                    // index i is read with Seek(..., i + 1, ...).
                                    for (uint curStepDataIndex = 0; curStepDataIndex < file.DataCount(); curStepDataIndex++)
                                    {
                                        // Device types ordered below UBT_1000 write no rows at
                                        // all. The check runs for every record but depends only on
                                        // DeviceType.
                                        if (DeviceType < Common.DevType.type.UBT_1000)
                                        {
                                            continue;
                                        }
                                        file.Seek(Common.DataType.Curr, curStepDataIndex + 1, 0);
                                        // A record that cannot be read as current data is skipped
                                        // without a message.
                                        if (!file.IsOK())
                                        {
                                            continue;
                                        }

                                        int iRange = file.CurStepRange();
                                        // With an active filter (cycleCount not 0), only the
                                        // indices FilterProcess returned are written.
                                        if (cycleCount != 0 && !stepIndexList.Contains(curStepDataIndex))
                                        {
                                            continue;
                                        }

                                        // When the step ID changes, the previous step's totals are
                                        // folded into the running sums before stepID is updated.
                                        // Example: step 1 ends with addCap 500, the first record
                                        // of step 2 arrives, and lastAddCap goes from 0 to 500. On
                                        // the very first record stepID is 0 and addCap is 0, so
                                        // the sums stay unchanged.
                                        if (stepID != file.StepID())
                                        {
                                            lastAddCap += addCap;
                                            lastAddEng += curstepEng;
                                        }

                                        stepID = (uint)file.StepID();

                                        Common.StepType.type stepType = (Common.StepType.type)file.StepType();

                                        int curCell = 0;
                                        // Fields are filled left to right through curCell, so this
                                        // order has to match the columns CreateBaseDataDBF
                                        // defines: cell number, step type, cycle, step, current,
                                        // voltage, capacity, energy, absolute time, relative time,
                                        // temperature, then pressure and dQdV when their modes
                                        // apply.
                                        record[curCell++] = (GetBaseDataCellNo(fix, cell, cellIndex, j)).ToString();
                                        record[curCell++] = GetStepType(stepType);
                                        // The cycle is written one higher than the value CycleID()
                                        // returns.
                                        uint cycleID = (uint)file.CycleID() + 1;
                                        record[curCell++] = cycleID.ToString();
                                        record[curCell++] = GetStepID(fix, file, curStepDataIndex, lastStepID, file.DataCount()).ToString();
                                        record[curCell++] = ToDisplayValue(file.Curr(), Common.Unit.type.cur_rt, iRange);
                                        // For j == 2 the voltage is taken after seeking the Volt
                                        // data type at the same index. The Curr seek is then
                                        // restored, so the capacity, energy and time reads that
                                        // follow come from the current record, as they do for j ==
                                        // 1.
                                        if (j == 2)
                                        {
                                            file.Seek(Common.DataType.Volt, curStepDataIndex + 1, 0);
                                            if (file.IsOK())
                                            {
                                                record[curCell++] = ToDisplayValue(file.Volt(), Common.Unit.type.vol, iRange);
                                            }
                                            file.Seek(Common.DataType.Curr, curStepDataIndex + 1, 0);
                                        }
                                        else
                                        {
                                            record[curCell++] = ToDisplayValue(file.Volt(), Common.Unit.type.vol, iRange);
                                        }
                                        // Both calls return the cumulative or per-step value to
                                        // write, depending on the accumulation flags, and keep the
                                        // charge and discharge types across records of this cell
                                        // through ref. AccuracyProcess then formats each value for
                                        // the configured capacity and energy units.
                                        double cpAddCap = GetAddCap(file, stepType, ref chargeType, ref lastAddCap, ref addCap, iRange, _config.IsAddCap);
                                        double cpAddEng = GetAddEng(file, stepType, ref dischargeType, ref lastAddEng, ref curstepEng, iRange, _config.IsAddEng);
                                        record[curCell++] = (string)AccuracyProcess<string>(cpAddCap, _sysConfig.SysUnit.RadioCap, Common.Unit.type.capacitance, 0);

                                        record[curCell++] = (string)AccuracyProcess<string>(cpAddEng, _sysConfig.SysUnit.RadioEng, Common.Unit.type.energy, 0);
                                        record[curCell++] = file.ATimeStr();
                                        if (isFirstTime)
                                        {
                                            startTime = file.ATime();
                                            isFirstTime = false;
                                        }
                                        // Example: the first written record has ATime 10:00:00.000
                                        // and this record 10:00:02.500, so 2500 ms / 1000 gives
                                        // 2.5 seconds.
                                        double relatime = (file.ATime() - startTime).TotalMilliseconds / 1000;
                                        record[curCell++] = relatime.ToString();
                                        // Temperature and pressure are read after seeking the T2
                                        // data type at the same index.
                                        file.Seek(Common.DataType.T2, curStepDataIndex + 1, 0);
                                        if (file.IsOK())
                                        {
                                            // The temperature text is limited to three characters
                                            // fewer than the length of the value this field
                                            // currently holds in the reused record.
                                            int temperatureLenLimit = record[curCell].Length - 3;
                                            record[curCell++] = JudgeStringLimitLength(GetBaseDataTemp(file, iRange), temperatureLenLimit);
                                            // Pressure is written only outside active-material
                                            // mode. When the T2 seek fails, both the temperature
                                            // and pressure columns are left blank.
                                            if (StartModee != SystemSet.StartMode.ActiveMaterial)
                                            {
                                                int press = GetBaseDataPress(file);
                                                record[curCell++] = press.ToString();
                                            }

                                        }
                                        else
                                        {
                                            record[curCell++] = string.Empty;
                                            if (StartModee != SystemSet.StartMode.ActiveMaterial)
                                            {
                                                record[curCell++] = string.Empty;
                                            }
                                        }


                                        // Per-record dQdV is looked up by data index, and the
                                        // remaining values are per-cell constants repeated on
                                        // every row. Voltages use four decimals, dQdV values six,
                                        // and the last two columns are always written as "0".
                                        if (StartModee == SystemSet.StartMode.Formation && _config.bIsDQDV)
                                        {
                                            record[curCell++] = dQdVData.dicChlDQDV[curStepDataIndex].dQdV.ToString("f6");
                                            record[curCell++] = dQdVData.DTCHECK;
                                            record[curCell++] = dQdVData.dDQDVStartV.ToString("f4");
                                            record[curCell++] = dQdVData.dDQDVStart.ToString("f6");
                                            record[curCell++] = dQdVData.dDQDVMaxV.ToString("f4");
                                            record[curCell++] = dQdVData.dDQDVMax.ToString("f6");
                                            record[curCell++] = dQdVData.dDQDVEndV.ToString("f4");
                                            record[curCell++] = dQdVData.dDQDVEnd.ToString("f6");
                                            record[curCell++] = dQdVData.dAreaDQDV1.ToString("f4");
                                            record[curCell++] = dQdVData.dAreaDQDV2.ToString("f4");
                                            record[curCell++] = "0";
                                            record[curCell++] = "0";
                                        }

                                        // One row is appended for every record that passed the
                                        // filters.
                                        bIntestData.Write(record, true);
                                    }
                                }
                            }
                        }
                        // Closed only after every cell in this split has been written.
                        bIntestData.Close();
                    }

                }
            }
            catch (Exception exp)
            {
                // Any exception abandons all remaining splits and returns false, after logging the
                // full exception and sending its message as an error tip.
                LogFile.LogErr(exp.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format(Common.Resource.Resource1.Export1Send27, exp.Message));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取预测数据 DALRONO256
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetPretestDataDALRONO256(FixtureStatus fix)
        {
            // For each started channel, reads two voltages and two currents at the configured DCIR
            // step from the channel's NDC file, then judges DCIR against the configured limits.
            // Each result is stored in fix.DicPretestData under the config index. Any channel
            // failure returns false for the whole fixture, and entries stored for earlier channels
            // remain.
            try
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.normal, "开始获取预测数据");

                List<FixtureConfig> lstConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (lstConfig == null)
                {
                    return false;
                }
                if (!IsDataOk(fix, lstConfig))
                {
                    return false;
                }

                // Cleared first, so a channel that fails this pass cannot keep a reading from an
                // earlier pass.
                fix.DicPretestData.Clear();

                // The DCIR entry of PretestJudg holds, as strings, the low limit at position 0,
                // the high limit at 1 and the step index at 2. A non-numeric value throws, and the
                // catch then returns false.
                double dLimiteL = double.Parse(_config.PretestJudg[Common.BTSJudgOKNG.PretestJudg.PretestJudgType.DCIR][0]);
                double dLimiteH = double.Parse(_config.PretestJudg[Common.BTSJudgOKNG.PretestJudg.PretestJudgType.DCIR][1]);
                int iIndex = int.Parse(_config.PretestJudg[Common.BTSJudgOKNG.PretestJudg.PretestJudgType.DCIR][2]);

                foreach (FixtureConfig cfg in lstConfig)
                {
                    if (EliminationNoStartChl(fix, cfg))
                    {
                        DcrParam data = new DcrParam();
                        data.ChlID = cfg.ChlID.ToString();

                        // A channel missing from the cabinet stops the pass for every channel
                        // after it.
                        Common.Channel chl = LookForChl(fix.FixtureID, cfg);
                        if (chl == null)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}不存在", cfg.Index + 1));
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                            return false;
                        }
                        else
                        {
                            data.DevID = chl.DevID.ToString();
                            data.UnitID = chl.UnitID.ToString();
                        }

                        uint uTestID = GetTestID(fix, cfg);
                        // A test ID of 0 counts as a failure to find the test.
                        if (uTestID == 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}获取测试ID失败", cfg.Index + 1));
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                            return false;
                        }
                        data.Barcode = GetBarcode(chl, uTestID);

                        using (NdcFile file = new NdcFile())
                        {
                        // The main NDC path is set only when one was recorded for this channel;
                        // otherwise FilePathMain keeps the value NdcFile was constructed with.
                        if (fix.DicMainNdcPath.ContainsKey(cfg.Index))
                        {
                            file.FilePathMain = fix.DicMainNdcPath[cfg.Index];
                        }

                        if (!file.OpenFile(true))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}打开NDC文件失败", cfg.Index + 1));
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                            return false;
                        }

                        // An empty file is reported with the same message as an open failure.
                        if (file.DataCount() <= 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}打开NDC文件失败", cfg.Index + 1));
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                            return false;
                        }
                        // The test time shown is the absolute time of the first current record.
                        file.Seek(Common.DataType.Curr, 1, 0);
                        data.TestTime = file.ATimeStr();

                        // V1 and V2 are read at the DataTime_0 and DataTime_1 points of the
                        // configured step in cycle 1. Every SeekDCIR moves the file position, so
                        // each value is read right after its own seek.
                        Common.SysSet.DcrCndParam cnd0 = new Common.SysSet.DcrCndParam();
                        cnd0.CycleID = 1;
                        cnd0.StepID = iIndex;
                        cnd0.T = Common.SysSet.DcrCndParam.type.DataTime_0;
                        if (!file.SeekDCIR(cnd0))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}找不到V1对应数据", cfg.Index + 1));
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                            return false;
                        }
                        data.V1 = SystemUnit.ToDisplayValue(file.Volt(), Common.Unit.UnitIndex.U);

                        Common.SysSet.DcrCndParam cnd1 = new Common.SysSet.DcrCndParam();
                        cnd1.CycleID = 1;
                        cnd1.StepID = iIndex;
                        cnd1.T = Common.SysSet.DcrCndParam.type.DataTime_1;
                        if (!file.SeekDCIR(cnd1))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}找不到V2对应数据", cfg.Index + 1));
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                            return false;
                        }
                        data.V2 = SystemUnit.ToDisplayValue(file.Volt(), Common.Unit.UnitIndex.U);

                        // The DataTime_0 point is sought again because the V2 seek moved the
                        // position, and I1 must come from the same record as V1.
                        Common.SysSet.DcrCndParam cnd0i = new Common.SysSet.DcrCndParam();
                        cnd0i.CycleID = 1;
                        cnd0i.StepID = iIndex;
                        cnd0i.T = Common.SysSet.DcrCndParam.type.DataTime_0;
                        if (!file.SeekDCIR(cnd0i))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}找不到I1对应数据", cfg.Index + 1));
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                            return false;
                        }
                        data.I1 = SystemUnit.ToDisplayValue(file.Curr(), Common.Unit.UnitIndex.I);
                        // The displayed current is divided by the scale for the record's current
                        // range and the device type.
                        double dScale = Common.Unit.GetCurrScale(file.CurStepRange(), DeviceType);
                        data.I1 = data.I1 / dScale;//显示值去除小数点，激活工序显示值带小数点

                        Common.SysSet.DcrCndParam cnd1i = new Common.SysSet.DcrCndParam();
                        cnd1i.CycleID = 1;
                        cnd1i.StepID = iIndex;
                        cnd1i.T = Common.SysSet.DcrCndParam.type.DataTime_1;

                        // When the two conditions carry the same step ID, I2 is set to 0 and cnd1i
                        // is never sought.
                        if (cnd0.StepID == cnd1.StepID)//工步ID0 = 工步ID1 代表搁置时间为0
                        {
                            data.I2 = 0;
                        }
                        else
                        {
                            if (!file.SeekDCIR(cnd1i))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format("获取预测数据失败，通道{0}找不到I2对应数据", cfg.Index + 1));
                                data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                                return false;
                            }
                            data.I2 = SystemUnit.ToDisplayValue(file.Curr(), Common.Unit.UnitIndex.I);
                            dScale = Common.Unit.GetCurrScale(file.CurStepRange(), DeviceType);
                            data.I2 = data.I2 / dScale;
                        }
                        // DCIR is reported to the operator with two decimals before it is judged.
                        SendTip(fix.FixtureID, Common.Log.Leaver.normal, string.Format("通道{0}，DCIR:{1}", cfg.Index + 1, data.DCIR.ToString("0.00")));
                        // The range is inclusive. With limits 10 and 20, a DCIR of exactly 20.00
                        // is OK and 20.01 is NG. The verdict stored is the label configured in
                        // DicJudgResults.
                        if (data.DCIR >= dLimiteL && data.DCIR <= dLimiteH)
                        {
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK];
                        }
                        else
                        {
                            data.Result = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                        }
                        // Stored by config index; ExportPretestsData reads it back by the same
                        // key.
                        fix.DicPretestData[cfg.Index] = data;
                        }
                    }
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.normal, "获取预测数据完成");
                return true;
            }
            catch (Exception exp)
            {
                // Exceptions are logged only, with no tip, and the pass reports false.
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 导出SBD256数据
        /// </summary>
        /// <param name="fix"></param>
        private void ExportDALRONO256Data(FixtureStatus fix)
        {
            // Runs the whole export for one fixture. Problems before the per-channel DBF export,
            // and the table failures in production mode, raise ExportErrCnt. Failures of the DBF
            // export, backup, base data or BTS judgement return without changing it here.
            try
            {
                List<FixtureConfig> lstConfig = new List<FixtureConfig>();
                lstConfig = _config.GetChlConfig(fix.FixtureID - 1);//夹具0：1-10 ；夹具1：11-20

                // The formation name becomes the output folder name, so it is required before
                // anything is written.
                if (string.IsNullOrWhiteSpace(fix.FormationName))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export0Send3);
                    SendTip(fix.FixtureID, Common.Log.Leaver.error, fix.Errorr);
                    fix.ExportErrCnt++;
                    return;
                }


                //I-5000-110中，FIX1 的通道10 通道选择无效，FIX2 的通道16、通道19、通道20 通道选择无效
                //因为电池不足夸夹具，因此，如果夹具 只开启了指定通道，则只需要判断开启通道的写文件完成标志数量
                //夹具1是从通道11开始的

                bool bRst = true;
                //如果是OneZwjSomeFix模式 和 取完成标志数 失败，IPC模式下退出
                if (_config.OneZwjSomeFix && !CheckSingleFixAllChlWriteTestNote(fix, lstConfig))
                {
                    // In production mode an incomplete count of write flags ends the export here
                    // without raising ExportErrCnt. Other modes log a forced export and continue.
                    if (fix.Modee == FixtureStatus.Mode.production)
                    {
                        return;
                    }
                    LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                }

                string strChlID = string.Empty;//完成标识
                // bRst starts true and comes back as the finish-flag verdict, and strChlID names
                // the channel where a flag was found, if any.
                CheckFinishFlag(fix, lstConfig, ref strChlID, ref bRst);


                if (!string.IsNullOrWhiteSpace(strChlID))
                {
                    LogFile.LogHit(string.Format("夹具{0} 通道{1}查询到完成标志", fix.FixtureID, strChlID));
                }
                else
                {
                    LogFile.LogHit(string.Format("夹具{0} 未查询到完成标志", fix.FixtureID));
                }

                // Production mode requires the finish flag. Other modes continue with a warning
                // tip instead of the normal one.
                if (!bRst && fix.Modee == FixtureStatus.Mode.production)
                {
                    fix.ExportErrCnt++;
                    return;
                }
                if (bRst)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.normal, string.Format(Common.Resource.Resource.Export0Send4));
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.warning, string.Format(Common.Resource.Resource.Export0Send5));
                }


                // The path is DefaultFormPath and the formation name joined directly, so
                // DefaultFormPath has to end with a separator. DirectoryInfo.Create does nothing
                // when the folder already exists.
                DirectoryInfo folder = new DirectoryInfo(DefaultFormPath + fix.FormationName);
                folder.Create();
                // The per-channel DBF export and its backup must both succeed before any table is
                // built.
                if (!ExportEachChlDBFData(lstConfig, fix))
                {
                    return;
                }
                if (!BackUpToCDisc(lstConfig, fix))
                {
                    return;
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.normal, Common.Resource.Resource.Export0Send6);
                // Locks this instance, so schedule and cell-name table work for two fixtures
                // exported at once on separate threads never overlaps. CompressCellNameAndSchedule
                // runs before both table exports.
                lock (this)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.normal, Common.Resource.Resource.Export0Send7);
                    CompressCellNameAndSchedule(fix);

                    // A table failure aborts only in production mode; other modes go on to the
                    // base data.
                    if (!ExportScheduleTable(fix))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, Common.Resource.Resource.Export0Send8);
                            fix.ExportErrCnt++;
                            return;
                        }
                    }
                    if (!ExportCellNameTable(fix))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.error, Common.Resource.Resource.Export0Send9);
                            fix.ExportErrCnt++;
                            return;
                        }
                    }
                }
                // The base data must succeed before the CSV files are written.
                if (!ExportBaseData(fix))
                {
                    return;
                }

                // Both methods catch and log their own exceptions and return nothing, so a failure
                // in either never stops the export.
                ExportPretestsData(fix);
                ExportSummaryData(fix);

                // The BTS result is fetched only when bIsBTSjudgeBar is set, and a failure there
                // ends the export before the channel status update.
                if (_config.bIsBTSjudgeBar)
                {
                    if (!GetTestResultFromBTS800(fix))
                    {
                        return;
                    }
                }

                // Channel NG flags are set before the progress check, so they are updated even
                // when the export is not reported as complete.
                SetChannelStatus(fix);
                // Exported is set, and the error count reset, only while the fixture is still in
                // the Export progress state.
                if (fix.Progres != FixtureStatus.Progress.Export)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.error, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.normal, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
            }
            catch (Exception exp)
            {
                // Any exception is shown with its full text, logged and counted as one export
                // error.
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, exp.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.error, fix.Errorr);
                LogFile.LogErr(exp.ToString());
                fix.ExportErrCnt++;
            }
        }
        /// <summary>
        /// 导出预测数据
        /// </summary>
        /// <param name="fix"></param>
        private void ExportPretestsData(FixtureStatus fix)
        {

            // Writes PretestData.csv into the formation folder: a header row, then one row per
            // channel holding a DicPretestData entry, in config order. The writer's indexer takes
            // [row, column], so line and iLine are rows and row is the column.
            try
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.normal, "开始导出预测数据");

                CsvStreamWriter pretestsFile = new CsvStreamWriter(DefaultFormPath + fix.FormationName + "\\" + "PretestData" + ".csv");
                int line = 1;
                int row = 1;
                pretestsFile[line, row] = "设备单元通道号";
                row++;
                pretestsFile[line, row] = "U1(mV)";
                row++;
                pretestsFile[line, row] = "U2(mV)";
                row++;
                pretestsFile[line, row] = "DCIR(mΩ)";
                row++;
                pretestsFile[line, row] = "结果判断";

                // A null config list returns before Save, so the file is not saved.
                List<FixtureConfig> lstConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (lstConfig == null)
                {
                    return;
                }
                int iLine = 2;
                foreach (FixtureConfig cfg in lstConfig)
                {
                    if (fix.DicPretestData.ContainsKey(cfg.Index))
                    {
                        DcrParam data = fix.DicPretestData[cfg.Index];

                        row = 1;
                        // Column 1 identifies the channel as device_unit_channel.
                        pretestsFile[iLine, row] = string.Format("{0}_{1}_{2}", data.DevID, data.UnitID, data.ChlID);
                        row++;
                        // Voltages and DCIR are written with two decimals, and the verdict as the
                        // stored label.
                        pretestsFile[iLine, row] = data.V1.ToString("0.00");
                        row++;
                        pretestsFile[iLine, row] = data.V2.ToString("0.00");
                        row++;
                        pretestsFile[iLine, row] = data.DCIR.ToString("0.00");
                        row++;
                        pretestsFile[iLine, row] = data.Result.ToString();
                        iLine++;
                    }
                }
                // The file is saved only after every row is filled.
                pretestsFile.Save();
                SendTip(fix.FixtureID, Common.Log.Leaver.normal, "导出预测数据完成");
            }
            catch (Exception exp)
            {
                // Errors are only logged; the export continues.
                LogFile.LogErr(exp.ToString());
            }



        }
        /// <summary>
        /// （DALRONO-256）导出汇总数据
        /// </summary>
        /// <param name="fix"></param>
        private void ExportSummaryData(FixtureStatus fix)
        {
            // Writes SummaryData.csv: for each started channel found in the cabinet, its
            // identifier, barcode, judged cut-off voltage, charge and discharge capacities, step
            // count and test start time.
            try
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.normal, "开始导出汇总数据");
                CsvStreamWriter summaryData = new CsvStreamWriter(DefaultFormPath + fix.FormationName + "\\" + "SummaryData" + ".csv");
                int line = 1;
                int row = 1;

                // The header always has eleven columns, whatever judgements are configured.
                summaryData[line, row] = "设备单元通道号";
                row++;
                summaryData[line, row] = "电池条码";
                row++;
                summaryData[line, row] = "截止电压(mV)";
                row++;
                summaryData[line, row] = "截止电压结果";
                row++;
                summaryData[line, row] = "截止充电容量(mAh)";
                row++;
                summaryData[line, row] = "截止充电容量结果";
                row++;
                summaryData[line, row] = "截止放电容量(mAh)";
                row++;
                summaryData[line, row] = "截止放电容量结果";
                row++;
                summaryData[line, row] = "工步总数";
                row++;
                summaryData[line, row] = "工步总数结果";
                row++;
                summaryData[line, row] = "测试启动时间";

                List<FixtureConfig> lstConfig = GetlistFixtureConfig(fix.FixtureID - 1);

                if (lstConfig == null)
                {
                    return;
                }
                int iLine = 2;

                foreach (FixtureConfig cfg in lstConfig)
                {
                    if (EliminationNoStartChl(fix, cfg))
                    {
                        //从盘里找通道是否存在
                        Common.Channel chl = LookForChl(fix.FixtureID, cfg);

                        // Channels not found in the cabinet get no row.
                        if (chl != null)
                        {
                            row = 1;
                            summaryData[iLine, row] = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                            string _strBarcode = string.Empty;
                            uint uTestID = GetTestID(fix, cfg);
                            // When the finish data cannot be fetched, column 1 is already filled
                            // at iLine but iLine is not advanced, so the next channel's row is
                            // written over the same line.
                            if (!GetBatteryCellFinish(fix.FixtureID, cfg, uTestID, ref _strBarcode))
                            {
                                fix.Errorr = string.Format("通道{0}数据不存在", cfg.Remark);
                                LogFile.LogErr(fix.Errorr);
                            }
                            else
                            {
                                row++;
                                summaryData[iLine, row] = _strBarcode;

                                // The step data is keyed by step number as text. If it cannot be
                                // fetched, the method returns before Save, and no summary file is
                                // saved for any channel.
                                Dictionary<string, string> dicBarStepData = new Dictionary<string, string>(); //获取相应测试工件的BTS数据库数据，已经处理完毕
                                if (!GetBarStepData(fix, cfg, out dicBarStepData))
                                {
                                    LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                                    return;
                                }
                                // Removing control steps changes both the keys present and the
                                // step count judged below.
                                if (_sysConfig.sysSet.HideCtrlStepID)
                                {
                                    EliminationControlStep(ref dicBarStepData);
                                }

                                string strResult = string.Empty; //每项判断结果
                                // Each judgement writes its value and verdict only when BTSjudg
                                // and DicJudgResults both have an entry for it. A skipped
                                // judgement writes nothing, so every later value moves one pair of
                                // columns to the left of its header.
                                if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.Volt)
                                    && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Volt))
                                {
                                    //截止电压判断
                                    string limitLow = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Volt][0];
                                    // The Volt entry holds the low limit, high limit and step key
                                    // at positions 0, 1 and 2.
                                    string limitHigh = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Volt][1];
                                    string indexKey = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Volt][2];
                                    double voltVal = 0;
                                    if (dicBarStepData.ContainsKey(indexKey))
                                    {
                                        // Field 1 of the step data is the voltage in mV, judged on
                                        // an inclusive range. A missing step writes 0.00 with NG.
                                        voltVal = Convert.ToDouble(GetStepDataValue(dicBarStepData[indexKey], 1));//mv
                                        if (voltVal < Convert.ToDouble(limitLow) || voltVal > Convert.ToDouble(limitHigh))
                                        {
                                            strResult = "NG";
                                        }
                                        else
                                        {
                                            strResult = "OK";
                                        }
                                    }
                                    else
                                    {
                                        LogFile.LogErr(string.Format("截止电压-指定工步:{0}，不存在", indexKey));
                                        strResult = "NG";
                                    }
                                    row++;
                                    summaryData[iLine, row] = voltVal.ToString("0.00");
                                    row++;
                                    summaryData[iLine, row] = strResult;
                                }
                                //截止充电容量判断
                                double capChg = 0;
                                if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.ChgCap)
                                    && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.ChgCap))
                                {
                                    strResult = string.Empty;
                                    // The return value is ignored; strResult and capChg carry the
                                    // outcome. capChg stays 0 when the step is missing or of the
                                    // wrong type.
                                    JudgeCapResult(Common.BTSJudgOKNG.BTSJudgOKNG.type.ChgCap, dicBarStepData, ref strResult, ref capChg);

                                    row++;
                                    summaryData[iLine, row] = capChg.ToString("0.00");
                                    row++;
                                    summaryData[iLine, row] = strResult;
                                }
                                //截止放电容量判断
                                if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.DChgCap)
                                    && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.ChgCap))
                                {
                                    strResult = string.Empty;
                                    double capDChg = 0;
                                    JudgeCapResult(Common.BTSJudgOKNG.BTSJudgOKNG.type.DChgCap, dicBarStepData, ref strResult, ref capDChg);
                                    row++;
                                    summaryData[iLine, row] = capDChg.ToString("0.00");
                                    row++;
                                    summaryData[iLine, row] = strResult;
                                }
                                //工步总数判断
                                if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.TotLoopTime)
                                    && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.TotLoopTime))
                                {
                                    string limitTotal = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.TotLoopTime][0];
                                    // Compared as text. Example: 12 steps against a limit of "12"
                                    // is OK, while a limit of "12.0" is NG.
                                    if (dicBarStepData.Count.ToString() != limitTotal)
                                    {
                                        strResult = "NG";
                                    }
                                    else
                                    {
                                        strResult = "OK";
                                    }
                                    row++;
                                    summaryData[iLine, row] = dicBarStepData.Count.ToString();
                                    row++;
                                    summaryData[iLine, row] = strResult;
                                }

                                row++;
                                // The start time is read from the MySQL database at the client's
                                // server IP for this device, unit and channel.
                                summaryData[iLine, row] = Common.MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID,
                                    chl.UnitID, chl.ChlID, 0);

                                iLine++;
                            }

                        }
                    }
                }
                // Saved only after every channel has been processed.
                summaryData.Save();
                SendTip(fix.FixtureID, Common.Log.Leaver.normal, "导出汇总数据完成");
            }
            catch (Exception exp)
            {
                // Errors are only logged; the export continues.
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// Judges a charge or discharge capacity from BTSjudg, which holds the low limit, high
        /// limit, step key and cumulative flag at positions 0 to 3. Sets strResult to OK or NG and
        /// returns true only on OK. dCap receives the capacity whenever the step exists and has the
        /// right type.
        /// </summary>
        private bool JudgeCapResult(Common.BTSJudgOKNG.BTSJudgOKNG.type judgType, Dictionary<string, string> dicBarStepData, ref string strResult, ref double dCap)
        {
            string limitLow = _config.BTSjudg[judgType][0];
            string limitHigh = _config.BTSjudg[judgType][1];
            string indexKey = _config.BTSjudg[judgType][2];
            string isCummalative = _config.BTSjudg[judgType][3];

            // A missing step gives NG and leaves dCap at the caller's value.
            if (!dicBarStepData.ContainsKey(indexKey))
            {
                LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", Common.BTSJudgOKNG.BTSJudgOKNG.Text(judgType), indexKey));
                strResult = "NG";
                return false;
            }


            // Field 0 is the step type. ChgCap requires a charge step, and every other judge type
            // requires a discharge step.
            Common.StepType.type tStpType = Common.StepType.GetStepType(GetStepDataValue(dicBarStepData[indexKey], 0));
            if (judgType == Common.BTSJudgOKNG.BTSJudgOKNG.type.ChgCap)
            {
                if (!Common.StepType.IsCharge(tStpType))
                {
                    LogFile.LogErr(string.Format("{0}--指定工步:{1}，不是充电工步", Common.BTSJudgOKNG.BTSJudgOKNG.Text(judgType), indexKey));
                    strResult = "NG";
                    return false;
                }
            }
            else
            {
                if (!Common.StepType.IsDisCharge(tStpType))
                {
                    LogFile.LogErr(string.Format("{0}--指定工步:{1}，不是放电工步", Common.BTSJudgOKNG.BTSJudgOKNG.Text(judgType), indexKey));
                    strResult = "NG";
                    return false;
                }
            }

            // With the non-cumulative flag ("否"), only field 2 of the chosen step is judged.
            if (isCummalative == "否")
            {

                double pckCapacity = Convert.ToDouble(GetStepDataValue(dicBarStepData[indexKey], 2));
                if (pckCapacity < Convert.ToDouble(limitLow) || pckCapacity > Convert.ToDouble(limitHigh))
                {
                    // dCap is set on both outcomes, so the summary shows the real value next to
                    // NG.
                    dCap = pckCapacity;
                    strResult = "NG";
                    return false;
                }
                else
                {
                    dCap = pckCapacity;
                }
            }
            else if (isCummalative == "是")
            {
                // With the cumulative flag ("是"), the walk runs from the chosen step back to step
                // 1. It adds field 2 of each step in the judged direction, passes over steps of
                // neither direction and stops at the first step of the opposite direction.
                // Example: step 1 charge 100, step 2 rest, step 3 charge 50, key 3: 50 + 100 =
                // 150.
                int iStepIndex = int.Parse(indexKey);
                double pckCapacityTotal = 0;
                for (int i = iStepIndex; i > 0; i--)//从指定工步往前推
                {
                    // Every step number from the key down is looked up. A gap in the keys throws,
                    // and ExportSummaryData's catch logs it.
                    Common.StepType.type tempStpType = Common.StepType.GetStepType(GetStepDataValue(dicBarStepData[i.ToString()], 0));
                    if (judgType == Common.BTSJudgOKNG.BTSJudgOKNG.type.ChgCap)
                    {
                        if (Common.StepType.IsDisCharge(tempStpType))//遇到放电工步停止
                        {
                            break;
                        }
                        else if (Common.StepType.IsCharge(tempStpType))
                        {
                            double tmpCapacityTotal = Convert.ToDouble(GetStepDataValue(dicBarStepData[i.ToString()], 2));
                            pckCapacityTotal += tmpCapacityTotal;
                        }
                    }
                    else
                    {
                        if (Common.StepType.IsCharge(tempStpType))//遇到充电工步停止
                        {
                            break;
                        }
                        else if (Common.StepType.IsDisCharge(tempStpType))
                        {
                            double tmpCapacityTotal = Convert.ToDouble(GetStepDataValue(dicBarStepData[i.ToString()], 2));
                            pckCapacityTotal += tmpCapacityTotal;
                        }
                    }
                }
                if (pckCapacityTotal < Convert.ToDouble(limitLow) || pckCapacityTotal > Convert.ToDouble(limitHigh))
                {
                    dCap = pckCapacityTotal;
                    strResult = "NG";
                    return false;
                }
                else
                {
                    dCap = pckCapacityTotal;
                }
            }
            else
            {
                // Any flag other than the two handled values gives NG without a capacity.
                LogFile.LogErr(string.Format("截止充电容量-是否累加：{0}；类型不符合", isCummalative));
                strResult = "NG";
                return false;
            }

            // Reached only when the capacity is within limits; the return value matches strResult.
            strResult = "OK";
            return true;

        }
        private void SetChannelStatus(FixtureStatus fix)
        {
            // Marks channels NG in the cabinet. A channel never started gets FlowType 2, a started
            // channel whose TestResult is not 1 gets FlowType 0, and every other channel is left
            // unchanged. ListTestResult is indexed by position in the config list, so it needs an
            // entry for each config; an index error ends the loop through the catch.
            try
            {
                List<FixtureConfig> lstConfig = _config.GetChlConfig(fix.FixtureID - 1);
                for (int iFlow = 0; iFlow < lstConfig.Count; iFlow++)
                {
                    FixtureConfig cfg = lstConfig[iFlow];
                    Common.Channel chl = LookForChl(fix.FixtureID, cfg);

                    if (chl != null)
                    {
                        if (!EliminationNoStartChl(fix, cfg))
                        {
                            chl.chlNG = true;
                            chl.FlowType = 2;
                        }
                        else if (fix.ListTestResult[iFlow].TestResult != 1)
                        {
                            chl.chlNG = true;
                            chl.FlowType = 0;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        private void SetPretestBarcodeDALRONO256(FixtureStatus fix)
        {
            // Only for pretest runs: replaces the fixture's barcodes with one generated barcode
            // per config entry, PretestBarcode0, PretestBarcode1 and so on, then sends them
            // through SetFixBarcode.
            try
            {
                if (fix.PretestType)
                {
                    fix.ListBarcode.Clear();
                    List<Common.BarcodeDefine> lstBarcode = new List<Common.BarcodeDefine>();
                    List<FixtureConfig> lstConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                    for (int i = 0; i < lstConfig.Count; i++)
                    {
                        Common.BarcodeDefine define = new Common.BarcodeDefine();
                        define.Barcode = "PretestBarcode" + i.ToString();
                        lstBarcode.Add(define);
                    }
                    // The cleared list is then replaced by the new one; position i belongs to
                    // config entry i.
                    fix.ListBarcode = lstBarcode;//给每个通道设置扫描到的条码 
                    SetFixBarcode(fix, lstBarcode);//返回给盘

                    // Set only after SetFixBarcode returns. An exception earlier leaves
                    // GetBarcodeFinished as it was.
                    fix.GetBarcodeFinished = true;
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }


        }
    }
}
