/*
 * Builds the per-channel cell export for one fixture from each channel's recorded data file,
 * judges each channel, and passes the results on to the fixture's result list and a MySQL table.
 * ExportLw112 runs a chain of gate checks, then calls CustomJudgmentResult and ExportStepData.
 * Getxwd112IntegratedData walks the channel configs and calls GetMELVOFEN112StepIntegratedData for
 * each channel. That method calls GetResult for the verdict and SaveDetailedData for the
 * per-record rows. Getxwd112IntegratedData also refills the shared List112chlinfor field, which
 * SetTestResult and MELVOFEN112SendResultToSQL read, so those two must run after it for the same
 * fixture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace AutoLine
{
    public partial class AutoLine
    {
        #region 获取112数据
        /// <summary>
        /// 获取xwd格式的data测试数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public List<MELVOFEN112CellData> Getxwd112IntegratedData(FixtureStatus fix)
        {
            
            // Every exit, early aborts and the catch included, returns this list, so callers get
            // the channels finished before the point of failure.
            List<MELVOFEN112CellData> dataList = new List<MELVOFEN112CellData>();
            Chlinfor melvofen112chlinfor = new Chlinfor();
            // The shared field is replaced on every call. It holds only this fixture's exported
            // channels, and it stays partial whenever the loop aborts early.
            List112chlinfor = new List<Chlinfor>();
            Common.BTSJudgOKNG.BTSJudgOKNGResult.type ResultValue = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Empty;
            // 细节数据
            List<MELVOFEN112StepData> listDetailedData = new List<MELVOFEN112StepData>();
            // Counts the skipped channels; it is the next key written into DicStart, so skipped
            // channels land under keys 0, 1, 2 in config order.
            int i = 0;
            try
            {
                //开始处理数据
                List<FixtureConfig> listFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
                Common.LogFile.LogHit(string.Format("夹具{0} 导出CellData数据 开始",fix.FixtureID));
                bool flag = false;
                // When the fixture has no step program yet, it is taken from the first exported
                // channel. The step export needs it, because it indexes fix.Step.ListStep by step
                // number.
                if (fix.Step == null)
                {
                    flag = true;
                }
                foreach (FixtureConfig item in listFixCfg)
                {
                    listDetailedData = new List<MELVOFEN112StepData>();
                    // NoExportDataChl is keyed by the 1-based channel number (Index + 1). A listed
                    // channel gets no cell data and no Chlinfor entry.
                    if (fix.NoExportDataChl.ContainsKey(item.Index + 1))
                    {
                        DicStart[i] = item.Index + 1;
                        i++;
                        continue;
                    }


                    if (flag)
                    {
                        // Runs at most once, on the first channel that is not skipped.
                        Common.Step OneStep = GetStepInfo(LookForChl(fix.FixtureID,item, false));
                        fix.Step = OneStep;
                        flag = false;
                    }

                    Common.LogFile.LogHit(string.Format("夹具{0} 通道{1} 导出CellData数据 开始", fix.FixtureID, item.Index + 1));


                    // Starts outside the 2–3 range, so if GetChannelStatus leaves it unchanged the
                    // over flag stays 2.
                    int nCellState = 100;
                    byte bOverFlag = 2; //通道结束标志
                    // This test ID drives both the status lookup and the barcode lookup below.
                    uint numTestID = GetTestID(fix, item);

                    Common.Channel OneChl = LookForChl(fix.FixtureID,item, false);
                    // A missing channel aborts the whole fixture, not just this channel; the cells
                    // and Chlinfor entries already built are kept.
                    if (null == OneChl)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Worker, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                        return dataList;
                    }

                    // A status read failure also aborts the fixture with the partial list.
                    if (!GetChannelStatus(fix, item, numTestID, ref nCellState))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Worker, Common.Resource.Resource.Export0Send26);
                        return dataList;
                    }
                    // State 2 or 3 marks an abnormal end, giving over flag "3"; any other state,
                    // such as the untouched 100, gives "2".
                    if (nCellState == 2 || nCellState == 3)
                    {
                        bOverFlag = 3; //通道异常结束
                    }
                    // A null, empty or whitespace barcode aborts the remaining channels.
                    string str = GetBarcode(OneChl, numTestID);
                    if (string.IsNullOrWhiteSpace(str))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Worker, string.Format(Common.Resource.Resource1.Export1Send13, item.Remark));
                        return dataList;
                    }

                    MELVOFEN112CellData OneCellData = new MELVOFEN112CellData(); //112数据流程一
                    OneCellData.CellIndex = item.Index + 1;     //112数据流程二
                    OneCellData.Barcode = str; //112数据流程三
                    OneCellData.OverFlag = bOverFlag.ToString(); //112数据流程四
                    // Takes the first three characters of the barcode. A barcode shorter than
                    // three characters throws here, and the catch below returns the partial list.
                    OneCellData.ProductNum = str.Substring(0, 3);
                    // 112数据流程五 AllStepData
                    ResultValue = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Empty;
                    // ResultValue is reset just before the call so that a value from the previous
                    // channel cannot leak. listDetailedData is a fresh list per channel and is
                    // filled by ref.
                    OneCellData.AllStepDatas = GetMELVOFEN112StepIntegratedData(fix, item, ref ResultValue, ref listDetailedData);

                    // 上传数据 
                    melvofen112chlinfor = new Chlinfor();
                    // Links channel, barcode and verdict. MELVOFEN112SendResultToSQL later matches
                    // these entries to cells by barcode.
                    melvofen112chlinfor.CellIndex = OneCellData.CellIndex;
                    // ResultValue is set inside the step export only when a step produced data.
                    // Otherwise it stays Empty for this channel.
                    melvofen112chlinfor.Result = ResultValue;
                    melvofen112chlinfor.Barcode = str;
                    // 细节数据写入流程
                    OneCellData.StepDatas = listDetailedData;

                    // 112数据流程一
                    dataList.Add(OneCellData);

                    // 上传数据
                    List112chlinfor.Add(melvofen112chlinfor);

                }
                Common.LogFile.LogHit(string.Format("夹具{0} 导出CellData数据 结束", fix.FixtureID));
                return dataList;
            }
            catch (Exception ex)
            {
                // Any exception, such as a parse error or a bad step index from the step export,
                // ends processing of the remaining channels.
                Common.LogFile.LogErr(string.Format("GetCellData()异常：{0}", ex.ToString()));
                SendTip(fix.FixtureID, Common.Log.Leaver.Worker, string.Format(Common.Resource.Resource1.Export1Send4, ex.ToString()));
                return dataList;
            }
        }
        /// <summary>
        /// 获取xwd格式的data测试数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public List<MELVOFEN112AllStepData> GetMELVOFEN112StepIntegratedData(FixtureStatus fix, FixtureConfig chlItem, ref Common.BTSJudgOKNG.BTSJudgOKNGResult.type ResultValue, ref List<MELVOFEN112StepData> listDetailedData)
        {
            // Receives one summary entry per step that had at least one matching sample. Steps
            // with no samples are left out.
            List<MELVOFEN112AllStepData> listStepData = new List<MELVOFEN112AllStepData>();
            {
                try
                {
                    Common.LogFile.LogHit(string.Format("夹具{0} 导出第{1}通道StepData数据 开始", fix.FixtureID, chlItem.Index + 1));

                    double sumVolt = 0;
                    // 平均电压电流的计算
                    List<double> avgvolt = new List<double>();
                    List<double> avgcurr = new List<double>();
                    // 中值电压的计算
                    List<MiddleVoltage> middlevoltage = new List<MiddleVoltage>();
                    MiddleVoltage middlevolt = new MiddleVoltage();
                    // Set by FilterProcess. A nonzero value means only the record indices in
                    // tempProcesList are used.
                    int CalProcess = 0;

                    //对ndc文件操作
                    Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
                    // If the file cannot be opened, no steps are returned and the caller's
                    // ResultValue stays Empty.
                    if (!NdcOpen(fix, chlItem.Index, ndc))
                    {
                        return listStepData;
                    }

                    List<uint> tempProcesList = FilterProcess(fix, ndc, ref CalProcess);
                    //计算分时算法变量
                    ChargeType lastChgType = ChargeType.eUndef; //充电或放电
                    ChargeType chgType = ChargeType.eUndef;
                    // curAh and mLastAng are running totals for the whole channel. They are never
                    // reset between steps; GetAddCap and GetAddEng update them through ref.
                    double addAh = 0; //mAh
                    double curAh = 0; //mAh
                    double mCurAng = 0;
                    double mLastAng = 0;
                    uint tmpStep = 0;
                    // Set only when a sample was stored for the current step, so avgvolt is never
                    // empty when the summary reads avgvolt[0].
                    Boolean bHavegot = false; // 是否有数据的采集
                    Boolean bCap1Flag = true;
                    Boolean bCap2Flag = true;
                    Boolean bCap3Flag = true;
                    // True only during the pass for step 1, which limits detailed-row collection
                    // to a single pass.
                    Boolean bFirStepFlag = true; // 第一步的压力标记
                    // Shared across all SaveDetailedData calls for this channel, so elapsed times
                    // of earlier steps can be summed.
                    Dictionary<int, double> dDTime = new Dictionary<int, double>(); // 静置时间
                    MELVOFEN112AllStepData StepData = new MELVOFEN112AllStepData(); // 详细数据
                    // Always holds the latest sample of the current step; after the record scan it
                    // supplies the step's end values.
                    MELVOFEN112AllStepData melvofen112AllStepData = new MELVOFEN112AllStepData(); // array的数据
                    MELVOFEN112StepData SingleStepData = new MELVOFEN112StepData(); // 步骤详细数据
                    MELVOFEN112DbfData dbfData = new MELVOFEN112DbfData();
                    Common.StepType.type mStep = (Common.StepType.type)ndc.StepType();
                    Common.BTSJudgOKNG.BTSJudgOKNGResult.type tempOKNG;
                    // The verdict is computed once per channel, before any step is read. With
                    // judging switched off, every step is reported as NG.
                    if (_config.bIsBTSjudgeBar)
                    {
                        tempOKNG = GetResult(fix, chlItem);
                    }
                    else
                    {
                        tempOKNG = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG;
                    }
                    ndc.StepChgCount();
                    Boolean first = true;
                    DateTime Firsttime = new DateTime();
                    // Steps are 1-based up to StepChgCount. Each pass scans every record and keeps
                    // only those whose StepID equals ucStep, so the work grows as steps times
                    // records.
                    for (byte ucStep = 1; ucStep < ndc.StepChgCount() + 1; ucStep++)
                    {
                        bCap1Flag = true;
                        bCap2Flag = true;
                        bCap3Flag = true;

                        // Record indices are 0-based here, while Seek takes i1 + 1.
                        for (uint i1 = 0; i1 < ndc.DataCount(0, 0, 0, 0); i1++)
                        {
                            // 从文件获取数据，判断读取下一LOG数据
                            if (DeviceType >= Common.DevType.type.NHD8TP_300)
                            {
                                ndc.Seek(0, i1 + 1, 0, 0);
                                if (!ndc.IsOK()) //数据库是否到头 移动到丢失数据会返回false
                                {
                                    continue;
                                }

                                int nRange = ndc.CurStepRange();
                                // Records outside the filter are skipped before either the summary
                                // or the detail block.
                                if (CalProcess != 0 && !tempProcesList.Contains(i1))
                                {
                                    continue;
                                }
                                // 第一次初始化赋值
                                if (ucStep == ndc.StepID())
                                {
                                    // On the first sample of a new step, the previous step's final
                                    // increments are folded into the running totals before the new
                                    // values are read.
                                    if (tmpStep != ndc.StepID())
                                    {
                                        curAh += addAh;
                                        mLastAng += mCurAng;
                                    }

                                    bHavegot = true;
                                    // Keeps the previous sample so captured C/T values can be
                                    // carried forward. All three flags are true on a step's first
                                    // sample, so a previous step's values are never carried into
                                    // it.
                                    MELVOFEN112AllStepData prevData = melvofen112AllStepData;
                                    melvofen112AllStepData = new MELVOFEN112AllStepData();

                                    middlevolt = new MiddleVoltage();
                                    Common.StepType.type mTpye = (Common.StepType.type)ndc.StepType();
                                    mStep = mTpye;

                                    // 获取数据
                                    melvofen112AllStepData.Step = GetStepID(fix, ndc);
                                    melvofen112AllStepData.Voltage = (double)GetVolt<double>(ndc, nRange);
                                    avgvolt.Add(melvofen112AllStepData.Voltage);
                                    middlevolt.Voltage = melvofen112AllStepData.Voltage;
                                    melvofen112AllStepData.Current = (double)GetCurr<double>(ndc, nRange);
                                    avgcurr.Add(melvofen112AllStepData.Current);
                                    middlevolt.Current = melvofen112AllStepData.Current;
                                    // Reads the same voltage again for the running sum that
                                    // AverageVoltage uses.
                                    sumVolt += (double)GetVolt<double>(ndc, nRange);
                                    // Returns the cumulative capacity and advances curAh/addAh
                                    // through ref. The energy call below works the same way with
                                    // mLastAng/mCurAng.
                                    double tmpAh = GetAddCap(ndc, mTpye, ref lastChgType, ref curAh, ref addAh, nRange);
                                    double tmpAng = GetAddEng(ndc, mTpye, ref chgType, ref mLastAng, ref mCurAng, nRange);
                                    // AccuracyProcess applies the configured capacity ratio and
                                    // unit; energy on the next lines uses the energy ratio.
                                    melvofen112AllStepData.Capacity = (double)AccuracyProcess<double>(tmpAh, _sysConfig.SysUnit.RadioCap, Common.Unit.type.Ah, 0);
                                    middlevolt.Capacity = melvofen112AllStepData.Capacity;
                                    melvofen112AllStepData.Energy = (double)AccuracyProcess<double>(tmpAng, _sysConfig.SysUnit.RadioEng, Common.Unit.type.Wh, 0);
                                    // DTime is the step's elapsed test time in hours; STime is the
                                    // sample's absolute time.
                                    melvofen112AllStepData.DTime = ndc.TestTime(Common.Unit.UnitIndex.Hours);
                                    melvofen112AllStepData.STime = ndc.ATime();
                                    middlevolt.DTime = melvofen112AllStepData.DTime;
                                    middlevoltage.Add(middlevolt);

                                    // 获取停止电压
                                    if (fix.Step.ListStep[ucStep - 1].Prt.platVolt1 != "" && double.Parse(fix.Step.ListStep[ucStep - 1].Prt.platVolt1) >= melvofen112AllStepData.Voltage * 10 && bCap1Flag)
                                    {
                                        melvofen112AllStepData.C1 = melvofen112AllStepData.Capacity.ToString();
                                        melvofen112AllStepData.T1 = melvofen112AllStepData.STime.ToString();
                                        bCap1Flag = false;
                                    }
                                    else
                                    {
                                        // Before capture the fields are empty. After capture, the
                                        // values from the capturing sample are copied forward.
                                        melvofen112AllStepData.C1 = bCap1Flag ? "" : prevData.C1;
                                        melvofen112AllStepData.T1 = bCap1Flag ? "" : prevData.T1;
                                    }
                                    // Each flag is cleared after its first capture, so C1/C2/C3 are
                                    // filled only once per step and carried on to later samples.
                                    // All three flags are reset at the start of each step.
                                    if (fix.Step.ListStep[ucStep - 1].Prt.platVolt2 != "" && double.Parse(fix.Step.ListStep[ucStep - 1].Prt.platVolt2) >= melvofen112AllStepData.Voltage * 10 && bCap2Flag)
                                    {
                                        melvofen112AllStepData.C2 = melvofen112AllStepData.Capacity.ToString();
                                        melvofen112AllStepData.T2 = melvofen112AllStepData.STime.ToString();
                                        bCap2Flag = false;
                                    }
                                    else
                                    {
                                        melvofen112AllStepData.C2 = bCap2Flag ? "" : prevData.C2;
                                        melvofen112AllStepData.T2 = bCap2Flag ? "" : prevData.T2;
                                    }
                                    if (fix.Step.ListStep[ucStep - 1].Prt.platVolt3 != "" && double.Parse(fix.Step.ListStep[ucStep - 1].Prt.platVolt3) >= melvofen112AllStepData.Voltage * 10 && bCap3Flag)
                                    {
                                        melvofen112AllStepData.C3 = melvofen112AllStepData.Capacity.ToString();
                                        melvofen112AllStepData.T3 = melvofen112AllStepData.STime.ToString();
                                        bCap3Flag = false;
                                    }
                                    else
                                    {
                                        melvofen112AllStepData.C3 = bCap3Flag ? "" : prevData.C3;
                                        melvofen112AllStepData.T3 = bCap3Flag ? "" : prevData.T3;
                                    }
                                    tmpStep = ndc.StepID();

                                    // The same record index in table 1 holds the auxiliary
                                    // temperature and the pressure. If it is missing, those fields
                                    // are left unset for this sample.
                                    ndc.Seek(1, i1 + 1, 0, 0);
                                    if (ndc.IsOK())
                                    {
                                        melvofen112AllStepData.Temp = (double)GetAuxTemp<double>(ndc, nRange);
                                        // The pressure is the CEng reading divided by ten.
                                        melvofen112AllStepData.Pressure = ndc.CEng() / 10.0;
                                    }
                                }
                                // 以上数据为数据表1的数据  以下数据为数据表的数据


                                //详细数据记录
                                if (bFirStepFlag)
                                {
                                    // Firsttime is the absolute time of the first record reaching
                                    // the detail block. It is passed to every SaveDetailedData
                                    // call.
                                    if (first)
                                    {
                                        Firsttime = ndc.ATime();
                                        first = false;
                                    }
                                    SaveDetailedData(fix, ndc, i1, ref listDetailedData, ref SingleStepData, dbfData, nRange, Firsttime, ref dDTime);
                                    // After each call, the SingleStepData that SaveDetailedData
                                    // left in place is appended.
                                    listDetailedData.Add(SingleStepData);
                                }
                            }
                        }
                        // Detailed rows are gathered only during the step-1 pass, which already
                        // visited every record of every step.
                        bFirStepFlag = false;
                        // 每个step总数据的存储~


                        if (bHavegot)
                        {
                            bHavegot = false;
                            StepData = new MELVOFEN112AllStepData();
                            // The opening voltage is the step's first sample and the end voltage
                            // its last; the end current is likewise the last sample.
                            StepData.OpenVolt = avgvolt[0];
                            StepData.EndVolt = avgvolt[avgvolt.Count - 1];
                            StepData.EndCurrent = avgcurr[avgcurr.Count - 1];
                            // Example: samples 3.0, 3.5 and 4.0 V give a sumVolt of 10.5, divided
                            // by 3 = 3.5 V.
                            StepData.AverageVoltage = sumVolt / avgvolt.Count;
                            // Energy, time, capacity, temperature, pressure and step come from the
                            // step's last sample only.
                            StepData.Energy = melvofen112AllStepData.Energy;
                            StepData.DTime = melvofen112AllStepData.DTime;
                            StepData.Capacity = melvofen112AllStepData.Capacity;
                            StepData.ChgdchgEfficiency = melvofen112AllStepData.ChgdchgEfficiency;
                            StepData.Pressure = melvofen112AllStepData.Pressure;
                            StepData.Temp = melvofen112AllStepData.Temp;
                            StepData.Step = melvofen112AllStepData.Step;
                            // mStep holds the type of the last sample read, which also selects the
                            // median rule below.
                            StepData.Status = GetStepType(mStep);
                            foreach (MiddleVoltage mv in middlevoltage)
                            {
                                // For charging steps the median voltage is taken from the first
                                // sample whose capacity is at least half of the final sample's
                                // capacity. For other steps it is the last sample at or below half
                                // of the final sample's capacity.
                                if (mStep == Common.StepType.type.CC充电 || mStep == Common.StepType.type.CCCV充电 ||
                                    mStep == Common.StepType.type.CV充电)
                                {
                                    // Example: capacities 0.5, 1.0, 1.5 and 2.0 give a half of
                                    // 1.0. Charging takes the second sample (first ≥ 1.0);
                                    // discharging also ends on the second sample (last ≤ 1.0). If
                                    // nothing matches, MedianVoltage keeps its default.
                                    if (mv.Capacity >= middlevoltage[middlevoltage.Count - 1].Capacity / 2)
                                    {
                                        StepData.MedianVoltage = mv.Voltage;
                                        break;
                                    }
                                    continue;
                                }
                                if (mv.Capacity <= middlevoltage[middlevoltage.Count - 1].Capacity / 2)
                                {
                                    StepData.MedianVoltage = mv.Voltage;
                                }
                            }
                            StepData.T1 = melvofen112AllStepData.T1;
                            StepData.C1 = melvofen112AllStepData.C1;
                            StepData.T2 = melvofen112AllStepData.T2;
                            StepData.C2 = melvofen112AllStepData.C2;
                            StepData.T3 = melvofen112AllStepData.T3;
                            StepData.C3 = melvofen112AllStepData.C3;
                            // The same channel verdict is written for every step, not a per-step
                            // judgment.
                            ResultValue = tempOKNG;

                            // Only the per-step voltage lists and sums are cleared. The capacity
                            // and energy totals carry on into the next step.
                            avgvolt.Clear();
                            avgcurr.Clear();
                            sumVolt = 0;
                            // Only OK becomes "OK"; VOLGAP, CAPGAP, Empty and every other verdict
                            // become "NG".
                            if (tempOKNG == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK)
                            {
                                StepData.Result = "OK";
                            }
                            else
                            {
                                StepData.Result = "NG";
                            }
                            middlevoltage.Clear();
                            listStepData.Add(StepData);
                        }

                    }
                    Common.LogFile.LogHit(string.Format("夹具{0} 导出第{1}通道StepData数据 结束", fix.FixtureID, chlItem.Index + 1));
                    return listStepData;
                }
                catch (Exception ex)
                {
                    // Steps already summarised are still returned, so a failure part-way through
                    // yields a shorter list.
                    Common.LogFile.LogErr(string.Format("GetStepData()异常：{0}", ex.ToString()));
                    SendTip(fix.FixtureID, Common.Log.Leaver.Worker, string.Format(Common.Resource.Resource1.Export1Send4, ex.ToString()));
                    return listStepData;
                }

            }
        }
        /// <summary>
        /// Reads the record at index i, converts it into one detail row and returns false when the
        /// record is missing or filtered out. The accumulators below are locals that restart at
        /// zero on each call, so capacity and energy are computed from zero state for every record.
        /// </summary>
        public bool SaveDetailedData(FixtureStatus fix, Common.Ndc.NdcFile ndc, uint i, ref List<MELVOFEN112StepData> listStepData, ref MELVOFEN112StepData SingleStepData, MELVOFEN112DbfData dbfData, int nCurrRange, DateTime StartTime, ref Dictionary<int, double> dDTime)
        {
            //比较时间保存
            int calPolicy = 0;
            // The filter is rebuilt on every call, using the same rule as the caller's scan.
            List<uint> tempProcesList = FilterProcess(fix, ndc, ref calPolicy);
            //计算分时算法变量
            ChargeType lastChgType = ChargeType.eUndef; //充电或放电
            ChargeType chgType = ChargeType.eUndef;
            double addAh = 0; //mAh
            double curAh = 0; //mAh
            double mCurAng = 0;
            double mLastAng = 0;
            uint tmpStep = 0;
            Boolean bSaveCycle = false;
            int nStepID = 0;

            // 详细数据的计算
            // 判断读取下一LOG数据
            if (DeviceType >= Common.DevType.type.NHD8TP_300)
            {
                ndc.Seek(0, i + 1, 0, 0);

                if (!ndc.IsOK()) //数据库是否到头 移动到丢失数据会返回false
                {
                    return false;
                }
                if (calPolicy != 0 && !tempProcesList.Contains(i))
                {
                    return false;
                }
                // tmpStep is always 0 at this point, so the test is true for any record with a
                // nonzero StepID. The append inside is then skipped, because tmpStep is still 0.
                if (tmpStep != ndc.StepID())
                {
                    curAh += addAh;
                    mLastAng += mCurAng;
                    bSaveCycle = true;//step改变，数据保存一次
                    if (tmpStep != 0)//不是第一次改变
                    {
                        listStepData.Add(SingleStepData);
                    }
                }

                Common.StepType.type mStep = (Common.StepType.type)ndc.StepType();

                // A fresh row object is built, and the dbfData passed in is not filled.
                dbfData = new MELVOFEN112DbfData();
                nStepID = GetStepID(fix, ndc);
                dbfData.Current = (double)GetCurr<double>(ndc, nCurrRange);
                dbfData.Voltage = (double)GetVolt<double>(ndc, nCurrRange);
                double tmpAh = GetAddCap(ndc, mStep, ref lastChgType, ref curAh, ref addAh, nCurrRange);
                double tmpAng = GetAddEng(ndc, mStep, ref chgType, ref mLastAng, ref mCurAng, nCurrRange);
                dbfData.Capacity = (double)AccuracyProcess<double>(tmpAh, _sysConfig.SysUnit.RadioCap, Common.Unit.type.Ah, 0);
                dbfData.Energy = (double)AccuracyProcess<double>(tmpAng, _sysConfig.SysUnit.RadioEng, Common.Unit.type.Wh, 0);
                // Each step of each cycle keeps its latest elapsed seconds, so a step that
                // repeats in a later cycle gets its own entry.
                int nTimeKey = (int)ndc.CycleID() * 256 + (int)ndc.StepID();
                // Example: cycle 2, step 3 gives key 2*256+3 = 515. Keys stay distinct while
                // StepID is below 256.
                if (dDTime.ContainsKey(nTimeKey))
                {
                    dDTime[nTimeKey] = ndc.TestTime(Common.Unit.UnitIndex.Seconds);
                }
                else
                {
                    dDTime.Add(nTimeKey, ndc.TestTime(Common.Unit.UnitIndex.Seconds));
                }


                // The test's first step uses its own elapsed seconds as the running total, because
                // there is no earlier step to add (step 1 may run again in a later cycle).
                if (dDTime.Count == 1)
                {
                    dbfData.DTime = ndc.TestTime(Common.Unit.UnitIndex.Seconds);
                }
                else
                {
                    // Sums all stored times, subtracts the value enumerated last, then adds the
                    // current time. Example: {key 1: 600 s} plus a new key 2 at 120 s gives 720 −
                    // 120 + 120 = 720 s, the total elapsed time across steps.
                    dbfData.DTime = ((dDTime.Select(x => x.Value).Sum() - dDTime.Values.Last()) + ndc.TestTime(Common.Unit.UnitIndex.Seconds));

                }
                dbfData.STime = ndc.ATime();


                tmpStep = ndc.StepID();

                // 存储详细数据DetailedData
                if (bSaveCycle)
                {
                    SingleStepData = new MELVOFEN112StepData();
                    SingleStepData.Step = GetStepID(fix, ndc);
                    SingleStepData.Status = GetStepType(mStep);
                    SingleStepData.CyclicTime = (int)ndc.CycleID() + 1;//循环数，这个字段比较特殊 ，从0开始，要加1
                    SingleStepData.DbfDatas = new List<MELVOFEN112DbfData>();
                    bSaveCycle = false;
                }
                // Temperature and pressure come from table 1 at the same index. When that record
                // is missing they are left unset.
                ndc.Seek(1, i + 1, 0, 0);
                if (ndc.IsOK())
                {
                    dbfData.Temp = (double)GetAuxTemp<double>(ndc, nCurrRange);
                    dbfData.Pressure = ndc.CEng() / 10.0;
                }
                // The row joins whichever SingleStepData is current, which the caller holds by
                // ref.
                SingleStepData.DbfDatas.Add(dbfData);
            }
            // Also returns true for device types below NHD8TP_300, in which case nothing was read.
            return true;
        }
        #endregion
        /// <summary>
        /// Returns the channel's OK or failure type. It reads the voltage and capacity limits for
        /// the fixture's FORM or CAP mode from _config.BTSjudg, scans the channel's data file once
        /// per step, and checks the last voltage and capacity seen up to each step. It ends by
        /// checking that the file's final step matches the configured last step. If the file cannot
        /// be opened, the result is Empty.
        /// </summary>
        public Common.BTSJudgOKNG.BTSJudgOKNGResult.type GetResult(FixtureStatus fix, FixtureConfig chlItem)
        {
            double dPass1 = 0;
            double dPass2 = 0;
            double dULimit = 0;
            double dDLimit = 0;
            int iPassStep = 0;
            int iULimitStep = 0;
            int iLastStep = 0;
            {// 改成无论如何都先得出电压范围，再计算容量范围
                // These flags turn false when no last step is configured, which disables the final
                // TIME/STEP override.
                bool PassFlag = true;
                bool CapFlag = true;
                // The judge mode is chosen per fixture. Any mode other than FORM or CAP leaves
                // every limit at zero and the result at Empty.
                if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.FORM)
                {
                    //化成步骤有变化
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.No化成充电步骤))
                    {
                        // Each setting is a list of strings; index 0 here is the step number the
                        // test should end on.
                        iLastStep = int.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.No化成充电步骤][0]);
                    }
                    else
                    {
                        PassFlag = false;
                        Common.LogFile.LogHit("未设置化成判断条件");
                    }
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.化成电压范围))
                    {
                        // Index 0 is the lower voltage bound, 1 the upper bound and 2 the step at
                        // which the voltage is checked.
                        dPass1 = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.化成电压范围][0]);
                        dPass2 = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.化成电压范围][1]);
                        iPassStep = int.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.化成电压范围][2]);

                    }
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.充电容量范围))
                    {
                        // Index 0 is the lower capacity bound, 1 the upper bound and 2 the step at
                        // which the capacity is checked. In FORM mode, without this setting
                        // iULimitStep stays 0 and never matches a step, so OK cannot be reached.
                        dDLimit = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.充电容量范围][0]);
                        dULimit = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.充电容量范围][1]);
                        iULimitStep = int.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.充电容量范围][2]);
                    }

                }
                else if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.CAP)
                {
                    //容量步骤有变化
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.No化成容量步骤))
                    {
                        iLastStep = int.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.No化成容量步骤][0]);
                    }
                    else
                    {
                        CapFlag = false;
                        Common.LogFile.LogHit("未设置容量判断条件");
                    }
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.充电电压范围))
                    {
                        dPass1 = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.充电电压范围][0]);
                        dPass2 = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.充电电压范围][1]);
                        iPassStep = int.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.充电电压范围][2]);
                    }
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.容量范围))
                    {
                        dDLimit = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.容量范围][0]);
                        dULimit = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.容量范围][1]);
                    }
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.容量范围))
                    {
                        iULimitStep = int.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.容量范围][2]);
                    }
                    else
                    {
                        // 99 is the sentinel the judge uses to treat the capacity check as always
                        // passed.
                        iULimitStep = 99;
                    }
                }



                double dVolt = 0;
                double dCap = 0;
                uint tmpStep = 0;
                Common.BTSJudgOKNG.BTSJudgOKNGResult.type btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Empty;
                Boolean bPass = false;
                Boolean bUlimit = false;
                // Cleared once OK is reached; the remaining steps are then no longer judged.
                bool bJudgeDone = true;//判断定在Step上，判断结束后跳过该通道数据转换

                ChargeType chgType = ChargeType.eUndef;
                int calPolicy = 0;
                //查找、打开文件
                Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
                if (!NdcOpen(fix, chlItem.Index, ndc))
                {
                    return btsResult;
                }

                List<uint> tempProcesList = FilterProcess(fix, ndc, ref calPolicy);
                for (byte ucStep = 1; ucStep < ndc.StepChgCount() + 1; ucStep++)
                {
                    // Capacity is rebuilt from zero on each pass.
                    double addAh = 0; //mAh
                    double curAh = 0; //mAh

                    for (uint i1 = 0; i1 < ndc.DataCount(0, 0, 0, 0); i1++)
                    {
                        if (DeviceType >= Common.DevType.type.NHD8TP_300)
                        {
                            ndc.Seek(0, i1 + 1, 0, 0);
                            if (!ndc.IsOK()) //数据库是否到头 移动到丢失数据会返回false
                            {
                                continue;
                            }
                            int nRange = ndc.CurStepRange();

                            if (calPolicy != 0 && !tempProcesList.Contains(i1))
                            {
                                continue;
                            }
                            // Checked for every valid record, not only those of this pass.
                            if (tmpStep != ndc.StepID())
                            {
                                curAh += addAh;
                            }

                            Common.StepType.type mStep = (Common.StepType.type)ndc.StepType();
                            // Records from steps up to ucStep overwrite dVolt and dCap, so after
                            // the scan they hold the last such record in file order. Example: for
                            // ucStep 2 and records of steps 1, 1, 2, 2, 3, the values come from
                            // the fourth record.
                            if (ndc.StepID() <= ucStep)
                            {
                                dVolt = (double)GetVolt<double>(ndc, nRange);
                                //计算分时算法

                                double tmpAh = GetAddCap(ndc, mStep, ref chgType, ref curAh, ref addAh, nRange);

                                dCap = (double)AccuracyProcess<double>(tmpAh, _sysConfig.SysUnit.RadioCap, Common.Unit.type.Ah, 0);
                            }
                            // Updated for every record read, so after the last pass it holds the
                            // StepID of the file's last valid, unfiltered record.
                            tmpStep = ndc.StepID();
                        }

                    }
                    if (bJudgeDone)
                    {
                                // bPass and bUlimit persist across passes. Example: voltage
                                // checked at step 2 and capacity at step 4 sets bPass on pass 2
                                // and bUlimit on pass 4, which gives OK on pass 4.
                                if (dVolt >= dPass1 && dVolt <= dPass2 && iPassStep == ucStep)
                                {
                                    bPass = true;
                                }

                                if (iULimitStep == 99 || (dCap >= dDLimit && dCap <= dULimit && iULimitStep == ucStep ))
                                {

                                    bUlimit = true;
                                }

                                if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.FORM)
                                {
                                    if (bPass && bUlimit)//检出通过默认为OK
                                    {
                                        bPass = false;
                                        bUlimit = false;
                                        bJudgeDone = false;//终止判断
                                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK;
                                    }
                                    else if (!bPass && (iPassStep == ucStep))
                                    {
                                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.VOLGAP;
                                    }
                                    else if (!bUlimit && (iPassStep == ucStep))
                                    {
                                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.CAPGAP;
                                    }
                                }
                                else if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.CAP)
                                {
                                    if (bPass & bUlimit)//检出通过默认为OK
                                    {
                                        bPass = false;
                                        bUlimit = false;
                                        bJudgeDone = false;//终止判断
                                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK;
                                    }
                                    else if (!bPass && iPassStep == ucStep)
                                    {
                                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.CVGAP;
                                    }
                                    else if (!bUlimit && iPassStep == ucStep)
                                    {
                                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.DCAPGAP;
                                    }
                                }

                    }
                }

                // Runs after all passes and overrides any earlier result, OK included, when the
                // file did not end on the configured last step.
                if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.FORM)
                {
                    if (tmpStep != iLastStep && PassFlag)
                    {
                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.TIME;
                    }



                }
                else if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.CAP)
                {
                    if (tmpStep != iLastStep && CapFlag)
                    {
                        btsResult = Common.BTSJudgOKNG.BTSJudgOKNGResult.type.STEP;
                    }
                }
                return btsResult;
            }
        }
        /// <summary>
        /// Rebuilds fix.ListTestResult from List112chlinfor, mapping each channel's verdict to its
        /// configured result entry in DicJudgResults. It must run after Getxwd112IntegratedData for
        /// this fixture.
        /// </summary>
        public void SetTestResult(FixtureStatus fix)
        {
            try
            {
                // Cleared first, so the list reflects only the latest export.
                fix.ListTestResult.Clear();
                foreach (Chlinfor item in List112chlinfor)
                {
                    FormationResult one = new FormationResult();
                    one.ChlNo = item.CellIndex;
                    one.strBarcode = item.Barcode;

                    // 测试结果Test Result

                    if (item.Result == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK)
                    {
                        // Each listed verdict maps to its own entry. Anything else, including
                        // Empty and NG, falls through to the NG entry below.
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK];
                    }
                    else if (item.Result == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.VOLGAP)
                    {
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.VOLGAP];
                    }
                    else if (item.Result == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.CAPGAP)
                    {
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.CAPGAP];
                    }
                    else if (item.Result == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.CVGAP)
                    {
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.CVGAP];
                    }
                    else if (item.Result == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.DCAPGAP)
                    {
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.DCAPGAP];
                    }
                    else if (item.Result == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.TIME)
                    {
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.TIME];
                    }
                    else if (item.Result == Common.BTSJudgOKNG.BTSJudgOKNGResult.type.STEP)
                    {
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.STEP];
                    }
                    else
                    {
                        one.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                    }

                    fix.ListTestResult.Add(one);
                }

            }
            catch (Exception ex)
            {
                // A missing dictionary entry or any other exception is only logged; the list keeps
                // the channels added before the failure.
                Common.LogFile.LogErr(string.Format("GetCsvPath()异常：{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Writes each exported cell's verdict text to the cells table. It matches cells from
        /// fixData to List112chlinfor entries by barcode and picks the result column by the
        /// fixture's FORM or CAP mode.
        /// </summary>
        public void MELVOFEN112SendResultToSQL(FixtureStatus fix)
        {
            try
            {
                string updateSql = string.Empty;
                // Cells with no Chlinfor entry carrying the same barcode produce no update.
                foreach (MELVOFEN112CellData str in fixData)
                {
                    foreach (Chlinfor item in List112chlinfor)
                    {
                        if (str.Barcode == item.Barcode)
                        {
                            // The verdict is looked up directly with no NG fallback, so every
                            // verdict in List112chlinfor needs an entry. A missing one throws, and
                            // the remaining updates are skipped.
                            string TestResult = _config.DicJudgResults[item.Result].ToString();
                            if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.FORM)
                            {
                                // FORM fixtures write ICResult. The row is matched by serial
                                // number and by the channel column compared with the fixture ID.
                                updateSql = string.Format("UPDATE cells SET ICResult = '{0}' WHERE sn = '{1}' AND channel = '{2}'", EscapeSqlLiteral(TestResult), EscapeSqlLiteral(item.Barcode), fix.FixtureID);
                                
                            }
                            else if (_config.DicFixFormOrCap[fix.FixtureID] == AutoLine.FORM_TYPE.CAP)
                            {
                                // CAP fixtures write AGResult under the same row match.
                                updateSql = string.Format("UPDATE cells SET AGResult = '{0}' WHERE sn = '{1}' AND channel = '{2}'", EscapeSqlLiteral(TestResult), EscapeSqlLiteral(item.Barcode), fix.FixtureID);
                                
                            }
                            Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, updateSql);
                            // Only the first Chlinfor with a matching barcode is used for each
                            // cell.
                            break;
                        }

                    }
                }
                Common.LogFile.LogHit(Common.Resource.Resource.Thread0Send31);
            }
            catch (Exception ex)
            {
                // Any failure is logged; updates already executed remain.
                Common.LogFile.LogHit(Common.Resource.Resource.Updatedatabase + string.Format("{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 转义SQL字符串常量中的特殊字符
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // A null value is returned unchanged, and string.Format renders it as an empty string
            // in the statement.
            if (value == null)
            {
                return null;
            }
            // Backslashes are doubled and single quotes doubled. Example: it's → it''s, and a\b →
            // a\\b.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }


        #region MELVOFEN112
        /// <summary>
        /// 导出合肥LW112MELVOFEN112数据
        /// </summary>
        /// <param name="fix"></param>
        private void ExportLw112(FixtureStatus fix)
        {
            try
            {


                // The fixture's channel configs feed the notes and completion checks below.
                List<FixtureConfig> listFixCfg = GetlistFixtureConfig(fix.FixtureID - 1);

                //判断工步类型
                if (!CheckFormationName(fix))
                {
                    return;
                }

                // When one fixture group shares a single setting, incomplete test notes stop the
                // export. A nonzero Modee forces it to continue, and that is logged.
                if (_config.OneZwjSomeFix && !CheckSingleFixAllChlWriteTestNote(fix, listFixCfg))
                {
                    if (0 == fix.Modee)
                    {
                        return;
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                    }
                }

                if (!CheckFinsh(fix, listFixCfg))
                {
                    return;
                }

                if (!CheckFormOrCap(fix))
                {
                    return;
                }

                if (!ExportN2BaseData(fix))
                {
                    return;
                }
                // Judging runs before ExportStepData.
                CustomJudgmentResult(fix); //自定义判断BTS结果


                ExportStepData(fix);
            }
            catch (Exception ex)
            {
                // An exception anywhere in the chain is logged and ends this export.
                Common.LogFile.LogErr("ExportLw112()" + ex.ToString());
            }
        }
        /// <summary>
        /// 通过计算得出通道结果判定（依据Chlinfor判定）
        /// （依据仓库绑定的检测设备）工装编码（依据工装类型变化）--电压范围
        /// 如果是容量还要加上--容量范围
        /// </summary>
        private void CustomJudgmentResult(FixtureStatus fix)
        {

            // A fresh dictionary is created on each call and passed only to the AP112 judge.
            Dictionary<int, double> dDTime = new Dictionary<int, double>();
            //计算容量
            if (StartModee == Common.SystemSet.StartMode.AP112)
            {
                GetJudgeResult(fix, ref dDTime);
            }
            else if (StartModee == Common.SystemSet.StartMode.Kelw112)
            {
                //计算容量
                if (fix.FormOrCap == (int)Common.ZwjList.Method.FORM)
                {

                    GetFromJudgeResultMELVOFEN112(fix); //合肥Kelw112取容量数据
                }
                else if (fix.FormOrCap == (int)Common.ZwjList.Method.CAP)
                {
                    GetCapJudgeResultMELVOFEN112(fix);
                }
                else
                {
                    // An unrecognised test type is reported to the worker, and no judgment is
                    // made.
                    SendTip(fix.FixtureID, Common.Log.Leaver.Worker, "未知的测试类型");
                }

            }
            else if (StartModee == Common.SystemSet.StartMode.CTE)
            {
                GetJudgeResultCTE(fix);
            }
        }


        #endregion



    }
}
