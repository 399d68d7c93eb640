/*
 * Writes one CSV per started channel of a fixture from that channel's NDC test file, with one row
 * per exported data point. Export10PPMBaseData keeps the rows listed by GetSaveNumList: the first
 * point, every interval point, both sides of each step or cycle change, and the last point.
 * Export10PPMBaseData_DCR writes every readable point under a fixed 12-column header.
 * GetSaveNumList uses IsInitSameTime to drop leading points with zero test time, and uses
 * Deduplication to cut trailing points off the last step in CATL modes. All of these move one
 * shared NdcFile cursor with Seek, so every field a step needs must be read before the next Seek.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Common.Ndc;
using Common.Resource;

namespace AutoLine
{
    public partial class AutoLine//设备类
    {
        #region 导出10PPM统一工步数据

        /// <summary>
        /// 导出10PPM统一工步数据（CSV）
        /// </summary>
        /// <param name="fix">工装</param>
        /// <returns>是否正常</returns>
        private bool Export10PPMBaseData(FixtureStatus fix)
        {
            try
            {
                #region 初始化

                // Cleared so that a fixture exported again does not keep CV durations from an
                // earlier run; only the 磐宇科技_2C branch below refills it.
                fix.DictTCCCV.Clear();
                int totalPageCount = this.SplitChlCount;
                double chlCount = (double)(this._config.FloorCountEachFix * this._config.FloorChlCount);
                double splitNum = chlCount / totalPageCount;
                // The config is indexed by FixtureID - 1, so fixture 1 uses entry 0. Index i of
                // this list must match key i of fix.DicCellName.
                List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                LogFile.LogHit(string.Format("需要导出{0}个文件", chlConfig.Count));
                SendTip(fix.FixtureID, Common.Log.Leaver.电芯, string.Format(Resource1.IntervalConfigValue, Config.ExportInterval));
                #endregion

                // Each channel is handled on its own. A missing barcode, a channel that was not
                // started or an NDC file that fails to open only skips that channel, but any
                // exception ends the whole fixture in the catch below.
                for (int i = 0; i < chlConfig.Count; i++)
                {
                    #region 找到对应通道信息

                    // Without a cell entry there is no barcode, path or channel number to build
                    // the file from, so the channel is logged and skipped.
                    if (!fix.DicCellName.ContainsKey(i))
                    {
                        LogFile.LogErr(string.Format("序号{0}找不到对应电池条码,条码数为{1}", i, fix.DicCellName.Count));
                        continue;
                    }
                    if (!Directory.Exists(fix.DicCellName[i].Path))
                    {
                        Directory.CreateDirectory(fix.DicCellName[i].Path);
                    }
                    // CellNo is the physical channel number; CellNo - 1 is the key into
                    // DicMainNdcPath further down.
                    int localChlID = fix.DicCellName[i].CellNo;
                    int rowIndex = 0;
                    int unitChlID = 0;
                    var curChlConfig = chlConfig[i];

                    #endregion

                    //剔除未启动的通道
                    if (!EliminationNoStartChl(fix, curChlConfig))
                    {
                        // Reached when EliminationNoStartChl returns false. The device ID is
                        // resolved only so the log line names the device, unit and channel that
                        // had no result.
                        ushort devID = GetZwjDevID(fix.FixtureID, curChlConfig.DevID);
                        LogFile.LogHit(string.Format("剔除未启动通道查询语句：{0}-{1}-{2}（设备-单元-通道）时未找到结果，跳过该通道", devID, curChlConfig.UnitID, curChlConfig.ChlID));
                        continue;
                    }

                    #region 生成excel文件

                    DateTime dateTime = new DateTime();
                    dateTime = DateTime.Now;
                    int yearNum = dateTime.Year;
                    int monthNum = dateTime.Month;
                    int dayNum = dateTime.Day;
                    int hourNum = dateTime.Hour;
                    int minuteNum = dateTime.Minute;
                    int secondNum = dateTime.Second;
                    // Produces a yyyyMMdd-HHmmss stamp from local time. It is taken per channel,
                    // so the files of one fixture can carry stamps a few seconds apart.
                    string scTime = string.Format("{0}{1:00}{2:00}-{3:00}{4:00}{5:00}", yearNum, monthNum, dayNum, hourNum, minuteNum, secondNum);
                    string mesRes = _config.MesResource;
                    // 根据工装ID动态选择资源字符串（测试机构）
                    if (StartModee == SystemSet.StartMode.毅为安铝箔4PT || StartModee == SystemSet.StartMode.毅为安铝箔4PT_Pl || StartModee == SystemSet.StartMode.毅为安铝箔4PT_PlN)
                    {
                        // In the three 4PT modes, fixtures are grouped in fours and unitChlID is
                        // the position within the group. For example, fixture 7 gives 7 - 4 = 3
                        // and uses Resource2. A fixture above 12 keeps unitChlID 0 and the default
                        // MesResource.
                        if (fix.FixtureID <= 4)
                        {
                            unitChlID = fix.FixtureID;
                            if (!string.IsNullOrWhiteSpace(_config.Resource1))
                                mesRes = _config.Resource1;
                        }
                        else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                        {
                            unitChlID = fix.FixtureID - 4;
                            if (!string.IsNullOrWhiteSpace(_config.Resource2))
                                mesRes = _config.Resource2;
                        }
                        else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                        {
                            unitChlID = fix.FixtureID - 8;
                            if (!string.IsNullOrWhiteSpace(_config.Resource3))
                                mesRes = _config.Resource3;
                        }
                    }
                    else if (SystemSet.IsLY3PtProj(StartModee))
                    {
                        // In LY3Pt projects the resource comes only from CheckFTSDevResource
                        // through its out argument, replacing the configured MesResource.
                        unitChlID = fix.FixtureID;
                        CheckFTSDevResource(fix.FixtureID, out mesRes);
                    }
                    else
                    {
                        unitChlID = fix.FixtureID;
                        if (!string.IsNullOrWhiteSpace(_config.MesResource))
                            mesRes = _config.MesResource;
                    }
                    //兜底资源
                    if (string.IsNullOrWhiteSpace(mesRes))
                    {
                        // Applied after every branch, so a blank resource from config or from
                        // CheckFTSDevResource still gives a non-empty name segment.
                        mesRes = "CTXX125A";
                    }
                    string tempAir_cellNO = string.Format("{0}", fix.DicCellName[i].CellNo);
                    // The name is barcode_resource_unit_channel_stamp. For example, fixture 7 in a
                    // 4PT mode, channel 3, gives barcode_Resource2value_3_3_stamp.csv.
                    string tempAir_fileName = fix.DicCellName[i].CellName + "_" + mesRes + "_"
                                              + unitChlID.ToString() + "_" + tempAir_cellNO + "_" + scTime;
                    var csv = new CsvStreamWriter(fix.DicCellName[i].Path + @"\" + tempAir_fileName + ".csv");

                    // CsvStreamWriter cells are addressed [row, column] from 1. Row 1 is the
                    // header and data point rowIndex goes to row rowIndex + 2.
                    csv[1, 1] = "CELLNO";
                    csv[1, 2] = "STATUS";
                    csv[1, 3] = "CYCLICTIME";
                    csv[1, 4] = "STEP";
                    csv[1, 5] = "CURRENT";
                    csv[1, 6] = "VOLTAGE";
                    csv[1, 7] = "CAPACITY";
                    csv[1, 8] = "ENERGY";
                    csv[1, 9] = "STIME";
                    csv[1, 10] = "DTIME";
                    // Columns from 11 on must match what the auxiliary-record branch below writes
                    // for the same mode. 单温度安全阀 and the 4PT modes use the TEMP/FPRESS header in
                    // the last branch.
                    if (StartModee == SystemSet.StartMode.四温度安全阀)
                    {
                        csv[1, 11] = "TEMP1";
                        csv[1, 12] = "TEMP2";
                        csv[1, 13] = "TEMP3";
                        csv[1, 14] = "TEMP4";
                        csv[1, 15] = "FPRESS";
                    }
                    else if (StartModee == SystemSet.StartMode.磐宇科技_2C || StartModee == SystemSet.StartMode.LFP)
                    {
                        csv[1, 11] = "TEMP"; //没有安全阀数据
                    }
                    else
                    {
                        csv[1, 11] = "TEMP";
                        csv[1, 12] = "FPRESS";
                    }

                    #endregion

                    #region 打开对应的ndc文件

                    using (var ndc = new NdcFile())
                    {
                        // When no path is stored for this channel, FilePathMain is left as the
                        // NdcFile default and the outcome depends on OpenFile.
                        if (fix.DicMainNdcPath.ContainsKey(fix.DicCellName[i].CellNo - 1))
                        {
                            ndc.FilePathMain = fix.DicMainNdcPath[fix.DicCellName[i].CellNo - 1];
                        }
                        // On failure the channel is skipped before Save, so no CSV is written for
                        // it even though the writer was created.
                        if (!ndc.OpenFile(true))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.系统, string.Format(Resource1.Byd8CH1Send3, i + 1));
                            continue;
                        }

                        #region ndc数据解析

                        // State carried across rows for the running totals: lastQH and lastGW hold
                        // the previous row's step capacity and energy, and tempSumQ and tempGW
                        // hold the totals of earlier steps since the last change between charge
                        // and discharge.
                        ChargeType lastChargeType = ChargeType.eUndef;
                        double lastQH = 0;
                        double tempSumQ = 0;
                        double lastGW = 0;
                        double tempGW = 0;
                        uint lastStepID = 0;
                        int expInterval = 0;
                        // The interval is accepted only if it lies from 0 to the point count. For
                        // example, interval 50 on a 30-point file gives a warning and falls back
                        // to 1. An interval of 0 also becomes 1, which exports every point that
                        // the list keeps.
                        if (Config.ExportInterval >= 0 && Config.ExportInterval <= (long)ndc.DataCount(0, 0, 0, 0))
                        {
                            expInterval = Config.ExportInterval;
                        }
                        else
                        {
                            string exception = string.Format(Resource2.Export2Send2, Config.ExportInterval, ndc.DataCount(0, 0, 0, 0));
                            SendTip(fix.FixtureID, Common.Log.Leaver.警告, exception);
                        }
                        if (expInterval <= 0)
                        {
                            expInterval = 1;
                        }

                        //含有初始数据相同的情况需要特殊处理
                        List<uint> saveNumList = this.GetSaveNumList(ndc, expInterval);
                        //首末步特殊处理
                        bool initStepTimeMin = true;
                        // These flags make sure only the first CV start and the first CV end seen
                        // among saved rows are recorded.
                        bool stopStepTimeMin = true;
                        DateTime initDateTime = new DateTime(0);
                        DateTime stopDateTime = new DateTime(0);
                        Common.StepType.type beforeStepType = 0;
                        // pointNum is 0-based, while Seek takes the 1-based point number, hence
                        // pointNum + 1 in each Seek.
                        for (uint pointNum = 0; pointNum < ndc.DataCount(0, 0, 0, 0); pointNum++)
                        {
                            // Rows are written only when DeviceType is 21 or higher. Otherwise the
                            // CSV is saved with its header alone.
                            if ((int)DeviceType < 21)
                                continue;

                            // Seek with first argument 0 positions on the main record of the
                            // point. All main-record fields used for this row are read before the
                            // Seek(1, ...) further down.
                            ndc.Seek(0, pointNum + 1, 0, 0);
                            if (!ndc.IsOK())
                            {
                                LogFile.LogErr(string.Format("序号{0}解析ndc数据失败", i));
                                continue;
                            }

                            //判断量程
                            int curStepR = ndc.CurStepRange();
                            //判断数据间隔
                            if (expInterval == 0 || saveNumList.Contains(pointNum))
                            {
                                #region 每次保存前累加一次

                                // Totals are updated only on saved rows, so the step change is
                                // detected against the last saved row. The saved-point list
                                // includes the last point of each step, so lastQH then holds that
                                // step's final capacity.
                                if (lastStepID != ndc.StepID())
                                {
                                    tempSumQ += lastQH;
                                    tempGW += lastGW;
                                }

                                #endregion

                                // The same step type drives the STATUS text, the charge or
                                // discharge branch and the CV timing below.
                                Common.StepType.type stepType = (StepType.type)ndc.StepType();
                                //通用值赋值
                                csv[rowIndex + 2, 1] = fix.DicCellName[i].CellName;
                                string stepTypeStr = GetStepType(stepType);
                                csv[rowIndex + 2, 2] = stepTypeStr;
                                // CycleID is written plus 1, so a raw cycle 0 appears as 1 in
                                // CYCLICTIME.
                                var cycID = ndc.CycleID() + 1;
                                csv[rowIndex + 2, 3] = cycID.ToString();
                                // When StepID is in range 1..ListStepInfo.Count, the step number
                                // is Item3 of entry StepID - 1. For example, StepID 3 uses the
                                // third entry. A StepID of 0 or one past the list is written as
                                // the raw StepID.
                                if (ndc.StepID() > 0 && ndc.StepID() <= (uint)fix.ListStepInfo.Count)
                                {
                                    // 优先取配置中的工步号
                                    csv[rowIndex + 2, 4] = fix.ListStepInfo[(int)ndc.StepID() - 1].Item3.ToString();
                                }
                                else
                                    csv[rowIndex + 2, 4] = ndc.StepID().ToString();
                                //电流
                                csv[rowIndex + 2, 5] = ToDisplayValue(ndc.Curr(), Common.Unit.type.A, curStepR);
                                //电压
                                csv[rowIndex + 2, 6] = ToDisplayValue(ndc.Volt(), Common.Unit.type.V, curStepR);
                                lastStepID = ndc.StepID();
                                // Example of the totals: charge step 1 ends at 1.5 Ah, then a
                                // rest, then charge step 3 at 0.2 Ah. The rest adds 1.5 and shows
                                // 1.5; step 3 adds lastQH 0 and, still eCharge, shows 1.5 + 0.2 =
                                // 1.7. The first discharge row resets both totals to 0.
                                if (StepType.IsCharge(stepType))
                                {
                                    if (lastChargeType != ChargeType.eCharge)
                                    {
                                        // This reset runs after the step-change addition above, so
                                        // a change from discharge to charge discards the discharge
                                        // total, which is added and then cleared.
                                        tempSumQ = 0;
                                        tempGW = 0;
                                    }
                                    lastChargeType = ChargeType.eCharge;
                                    lastQH = ToDisplayValueF(ndc.CCap(), Common.Unit.type.Ah, curStepR);
                                    lastGW = ToDisplayValueF(ndc.CEng(), Common.Unit.type.Wh, curStepR);

                                    //累计容量
                                    csv[rowIndex + 2, 7] = (tempSumQ +
                                                      ToDisplayValueF(ndc.CCap(),
                                                          Common.Unit.type.Ah, curStepR)).ToString();
                                    //累计能量
                                    if (StartModee == SystemSet.StartMode.LFP)
                                    {
                                        // In LFP mode the energy total is divided by 1000 before
                                        // writing. For example, 2500 is written as 2.5. Capacity
                                        // is not divided.
                                        csv[rowIndex + 2, 8] = ((tempGW +
                                                          ToDisplayValueF(ndc.CEng(),
                                                              Common.Unit.type.Wh, curStepR)) / 1000).ToString();
                                    }
                                    else
                                    {
                                        csv[rowIndex + 2, 8] = (tempGW +
                                                          ToDisplayValueF(ndc.CEng(),
                                                              Common.Unit.type.Wh, curStepR)).ToString();
                                    }
                                }
                                else if (StepType.IsDisCharge(stepType))
                                {
                                    if (lastChargeType != ChargeType.eDisCharge)
                                    {
                                        tempSumQ = 0;
                                        tempGW = 0;
                                    }
                                    lastChargeType = ChargeType.eDisCharge;
                                    lastQH = ToDisplayValueF(ndc.DCap(), Common.Unit.type.Ah, curStepR);
                                    lastGW = ToDisplayValueF(ndc.DEng(), Common.Unit.type.Wh, curStepR);

                                    //累计容量
                                    csv[rowIndex + 2, 7] = (tempSumQ +
                                                      ToDisplayValueF(ndc.DCap(),
                                                          Common.Unit.type.Ah, curStepR)).ToString();
                                    //累计能量
                                    if (StartModee == SystemSet.StartMode.LFP)
                                    {
                                        csv[rowIndex + 2, 8] = ((tempGW +
                                                          ToDisplayValueF(ndc.DEng(),
                                                              Common.Unit.type.Wh, curStepR)) / 1000).ToString();
                                    }
                                    else
                                    {
                                        csv[rowIndex + 2, 8] = (tempGW +
                                                          ToDisplayValueF(ndc.DEng(),
                                                              Common.Unit.type.Wh, curStepR)).ToString();
                                    }
                                }
                                else
                                {
                                    // Non-charge, non-discharge steps add nothing on their own,
                                    // but they keep and show the running totals, so a rest between
                                    // two charge steps does not reset the sum.
                                    lastQH = 0;
                                    lastGW = 0;
                                    //累计容量
                                    csv[rowIndex + 2, 7] = tempSumQ.ToString();
                                    //累计能量
                                    if (StartModee == SystemSet.StartMode.LFP)
                                    {
                                        csv[rowIndex + 2, 8] = (tempGW / 1000).ToString();
                                    }
                                    else
                                    {
                                        csv[rowIndex + 2, 8] = tempGW.ToString();
                                    }
                                }

                                //时间单位 s
                                csv[rowIndex + 2, 9] = ndc.ATimeStr();
                                //CV工步的起止时间
                                if (initStepTimeMin && StepType.type.CV == stepType)
                                {
                                    // The CV start is the absolute time of the first saved CV row.
                                    // Only whole seconds are used, so the duration below has
                                    // one-second resolution.
                                    initDateTime = new DateTime((int)ndc.ATimeYear(), (int)ndc.ATimeMonth(), (int)ndc.ATimeDay(), (int)ndc.ATimeHour(), (int)ndc.ATimeMin(), (int)ndc.ATimeSec());
                                    initStepTimeMin = false;
                                }
                                // The CV end is the first saved row whose type is not CV while the
                                // previous saved row was CV. For example, saved rows CC, CV, CV,
                                // Rest set the end time at the Rest row.
                                if (stopStepTimeMin && StepType.type.CV == beforeStepType && StepType.type.CV != stepType)
                                {
                                    stopDateTime = new DateTime((int)ndc.ATimeYear(), (int)ndc.ATimeMonth(), (int)ndc.ATimeDay(), (int)ndc.ATimeHour(), (int)ndc.ATimeMin(), (int)ndc.ATimeSec());
                                    stopStepTimeMin = false;
                                }
                                // TestTime is parsed as int and divided by 1000.0, so 12345
                                // becomes 12.345. A value above int.MaxValue makes Int32.Parse
                                // throw, which ends the fixture export in the catch.
                                double v = Int32.Parse(ndc.TestTime().ToString()) / 1000.0;
                                csv[rowIndex + 2, 10] = v.ToString();

                                // Seek with first argument 1 moves the cursor to the second record
                                // of the same point. From here on CCap, CEng, DEng and Temp come
                                // from that record. If it is not OK, columns 11 onward stay empty
                                // for this row.
                                ndc.Seek(1, pointNum + 1, 0, 0);
                                if (ndc.IsOK())
                                {
                                    if (StartModee == SystemSet.StartMode.四温度安全阀)
                                    {
                                        // Four temperatures are taken from the CCap field shifted
                                        // by 0, 16, 32 and 48 bits. Each is masked with
                                        // DefaultQH_FORMParam and cast to short, so each is read
                                        // as a signed 16-bit value.
                                        csv[rowIndex + 2, 11] = ToDisplayValue((short)(ndc.CCap() & DefaultQH_FORMParam), Common.Unit.type.celsius, curStepR);
                                        csv[rowIndex + 2, 12] = ToDisplayValue((short)(ndc.CCap() >> 16 & DefaultQH_FORMParam), Common.Unit.type.celsius, curStepR);
                                        csv[rowIndex + 2, 13] = ToDisplayValue((short)(ndc.CCap() >> 32 & DefaultQH_FORMParam), Common.Unit.type.celsius, curStepR);
                                        csv[rowIndex + 2, 14] = ToDisplayValue((short)(ndc.CCap() >> 48 & DefaultQH_FORMParam), Common.Unit.type.celsius, curStepR);
                                        // FPRESS is the low slice of CEng as a signed short
                                        // divided by 10. For example, 253 becomes 25.3.
                                        csv[rowIndex + 2, 15] = ((short)(ndc.CEng() & DefaultQH_FORMParam) / 10.0).ToString();
                                    }
                                    else if (StartModee == SystemSet.StartMode.单温度安全阀)
                                    {
                                        csv[rowIndex + 2, 11] = ToDisplayValue((short)(ndc.CCap() & DefaultQH_FORMParam), Common.Unit.type.celsius, curStepR);
                                        csv[rowIndex + 2, 12] = ((short)(ndc.CEng() & DefaultQH_FORMParam) / 10.0).ToString();
                                    }
                                    else if (StartModee == SystemSet.StartMode.毅为安铝箔4PT || StartModee == SystemSet.StartMode.毅为安铝箔4PT_Pl || StartModee == SystemSet.StartMode.毅为安铝箔4PT_PlN)
                                    {
                                        double curCCap = (short)(ndc.CCap() & DefaultQH_FORMParam);
                                        csv[rowIndex + 2, 11] = ToDisplayValue(curCCap, Common.Unit.type.celsius, curStepR);
                                        csv[rowIndex + 2, 12] = ((short)(ndc.CEng() & DefaultQH_FORMParam) / 10.0).ToString();
                                    }
                                    else if (StartModee == SystemSet.StartMode.磐宇科技_2C)
                                    {
                                        csv[rowIndex + 2, 11] = ToDisplayValue(ndc.Temp(), Common.Unit.type.celsius, curStepR);
                                    }
                                    else if (StartModee == SystemSet.StartMode.LFP)
                                    {
                                        //电压取辅助记录中的放电能量字段
                                        List<byte> voltBytes = new List<byte>();
                                        // In LFP mode the DEng field of this record is encoded to
                                        // bytes and the bytes are decoded again as a double. That
                                        // value, taken as volts, is passed through ToBaseValue and
                                        // overwrites the VOLTAGE column written from the main
                                        // record.
                                        EncodeDecodeBase.EncodeValue(voltBytes, ndc.DEng(), false);
                                        int voltIndex = 0;
                                        double volt = EncodeDecodeBase.DecodeDouble(voltBytes, ref voltIndex, false);
                                        csv[rowIndex + 2, 6] = ToDisplayValue(SystemUnit.ToBaseValue(volt, Common.Unit.UnitIndex.V), Common.Unit.type.V, curStepR);
                                        csv[rowIndex + 2, 11] = ToDisplayValue(ndc.Temp(), Common.Unit.type.celsius, curStepR);
                                    }
                                    else
                                    {
                                        csv[rowIndex + 2, 11] = ToDisplayValue(ndc.Temp(), Common.Unit.type.celsius, curStepR);
                                        csv[rowIndex + 2, 12] = ((short)(ndc.CEng() & DefaultQH_FORMParam) / 10.0).ToString();
                                    }
                                }
                                // beforeStepType tracks only saved rows, so the CV end check
                                // compares neighbouring saved rows rather than neighbouring
                                // points.
                                beforeStepType = stepType;
                                rowIndex++;
                            }
                        }

                        #endregion

                        // The CV duration is stored only in 磐宇科技_2C mode and only when both the
                        // start and the end were found. For example, a start at 10:00:00 and an
                        // end at 10:25:30 store "1530" under the channel number string.
                        if (StartModee == SystemSet.StartMode.磐宇科技_2C)
                        {
                            if (!initStepTimeMin && !stopStepTimeMin)
                            {
                                // The difference of the two Ticks values gives the span between CV
                                // start and CV end as a TimeSpan; only its TotalSeconds is stored.
                                TimeSpan cvSpan = new TimeSpan(stopDateTime.Ticks - initDateTime.Ticks);
                                fix.DictTCCCV[tempAir_cellNO] = string.Format("{0}", cvSpan.TotalSeconds);
                            }
                            else
                            {
                                LogFile.LogHit("无法获取到CV工步，计算TCCCV失败，默认上抛0");
                            }
                        }
                        //保存
                        csv.Save(false);
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception stops all remaining channels of this fixture. CSVs already saved
                // stay on disk and the caller gets false.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.系统, string.Format(Resource1.Export1Send27, ex.Message));
                return false;
            }
            finally
            {
                // The finally block sends the completion tip on success and on failure alike.
                SendTip(fix.FixtureID, Common.Log.Leaver.电芯, string.Format(Resource.ExportN20Send2));
            }

            return true;
        }

        /// <summary>
        /// v2 获取导出间隔列表
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="expInterval"></param>
        /// <returns></returns>
        private List<uint> GetSaveNumList2(NdcFile ndc, int expInterval)
        {
            // Returns 0-based point indices and is built the same way as GetSaveNumList, but scans
            // every point without the Deduplication trim. An interval of 0 returns an empty list.
            List<uint> lsSaveNum = new List<uint>();
            if(expInterval == 0)
                return lsSaveNum;

            try
            {
                bool isInitSameTimePassed = false;
                uint stepEndNum = 0;
                uint stepNum = 0;
                uint cycleID = 0;
                // Each pass re-seeks the point, because IsInitSameTime may have moved the cursor
                // to the following point.
                for (uint pointNum = 0; pointNum < ndc.DataCount(0, 0, 0, 0); ++pointNum)//解析数据
                {
                    ndc.Seek(0, pointNum + 1, 0, 0);
                    // A point counts only if it reads OK, its step type is not 21 and it is not a
                    // leading zero-time point; skipped points are never added and never update the
                    // step tracking.
                    if (ndc.IsOK() && ndc.StepType() != 21 && !IsInitSameTime(ndc, pointNum, ref isInitSameTimePassed))
                    {
                        if (lsSaveNum.Count == 0)
                        {
                            lsSaveNum.Add(pointNum);
                        }
                        else if (pointNum % expInterval == 0)
                        {
                            lsSaveNum.Add(pointNum);
                        }
                        // stepEndNum is 0 only before the first counted point, so boundaries are
                        // checked from the second counted point on.
                        if (stepEndNum != 0)
                        {
                            if ((ndc.StepID() != stepNum) || (ndc.CycleID() != cycleID))
                            {
                                //stepEndNum - 1为工步和循环变化前的最后一个点
                                lsSaveNum.Add(stepEndNum - 1);//每次检查到工步最后一个点就存入
                                //SeqID为点序号(从1开始编号),算法是加上这一步有时间的上一次的点再减1
                                lsSaveNum.Add(ndc.SeqID(true) - 1);//每次检查到工步首个点就存入
                            }
                        }
                        stepEndNum = ndc.SeqID(true);
                        stepNum = ndc.StepID();
                        cycleID = ndc.CycleID();
                    }
                }
                // After the loop the cursor sits on the last point the loop sought, so that point
                // is added when it is usable. Otherwise the last counted point is added. The list
                // can hold duplicates and is not sorted.
                if (ndc.IsOK() && ndc.StepType() != 21)//存入最后一个点
                {
                    lsSaveNum.Add(ndc.SeqID(true) - 1);
                }
                else if (stepEndNum != 0)
                {
                    lsSaveNum.Add(stepEndNum - 1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("生成间隔列表时发生错误： " + ex.ToString());
            }
            return lsSaveNum;
        }

        /// <summary>
        /// v2 去除最后一步冗余数据，用于解决去除30ppm数据时，最后一步时为搁置，导致数据裁剪不正常
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="ndaDataCount"></param>
        private void Deduplication(NdcFile ndc, ref uint ndaDataCount)
        {
            // The trim applies only to CATL start modes. In other modes ndaDataCount is returned
            // unchanged.
            if (!SystemSet.IsCATL(_sysConfig.sysSet.StartModee)) return;
            // ndaDataCount is 1-based here, so this Seek lands on the final point and gives the
            // step ID whose trailing points may be trimmed.
            ndc.Seek(0, ndaDataCount, 0, 0);

            uint lastStepID = ndc.StepID();

            // When the final point has step type 21 nothing is trimmed.
            if (ndc.StepType() != 21)
            {
                // Maps each test time in the last step to a point index. A repeated test time
                // moves to the later point only when its ATime equals that of the point just
                // before it.
                Dictionary<ulong, uint> testTimeMap = new Dictionary<ulong, uint>();
                string sameAtimeCheck = "";
                for (uint pointNum = 0; pointNum < ndc.DataCount(0, 0, 0, 0); ++pointNum)
                {
                    ndc.Seek(0, pointNum + 1, 0, 0);
                    if (ndc.IsOK() && lastStepID == ndc.StepID())
                    {
                        ulong testTime = ndc.TestTime();
                        //跳过起始点
                        if (lastStepID == 1 && testTime == 0)
                            continue;
                        string curAtime = ndc.ATime().ToString();
                        if (!testTimeMap.ContainsKey(testTime))
                        {
                            //先记录下来
                            testTimeMap[testTime] = pointNum;
                        }
                        else //存在相同testTime的key,比较Atime
                        {
                            // Example: last-step points 100..105 with test times 0,1,2,3,3,3. If
                            // 104 and 105 each repeat the ATime of the point before, time 3 maps
                            // to 105 and nothing is cut. If their ATimes differ, it stays at 103
                            // and the count becomes 104, dropping 104 and 105.
                            if (curAtime == sameAtimeCheck)
                            {
                                //Atime相同，覆盖
                                testTimeMap[testTime] = pointNum;
                            }
                        }
                        sameAtimeCheck = curAtime;
                    }
                }
                //获取最大testTime对应的pointNum
                if (testTimeMap.Count > 0)
                {
                    // The new count is the 0-based index of the point with the largest test time
                    // plus 1, so that point is the last one GetSaveNumList scans.
                    ulong maxKey = testTimeMap.Max(k => k.Key);
                    ndaDataCount = testTimeMap[maxKey] + 1;
                }
            }
        }

        /// <summary>
        /// 获取需要导出的数据点列表
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="expInterval"></param>
        /// <returns></returns>
        private List<uint> GetSaveNumList(NdcFile ndc, int expInterval)
        {
            var saveNumList = new List<uint>();
            if(expInterval == 0)
                return saveNumList;
            
            try
            {
                // Only this method applies Deduplication, so its list can end earlier than the one
                // from GetSaveNumList2.
                uint totalPoints = ndc.DataCount(0, 0, 0, 0);
                Deduplication(ndc, ref totalPoints);
                bool isInitSameTimePassed = false;
                uint stepEndNum = 0;
                uint stepNum = 0;
                uint cycleID = 0;
                
                // Scanning stops at the trimmed count, so the end-of-list fallback below refers to
                // the last point within it.
                for (uint pointNum = 0; pointNum < totalPoints; ++pointNum)//解析数据
                {
                    ndc.Seek(0, pointNum + 1, 0, 0);
                    // The same filter as GetSaveNumList2: unreadable points, step type 21 and
                    // leading zero-time points are left out of both the list and the step
                    // tracking.
                    if (ndc.IsOK() && ndc.StepType() != 21 && !IsInitSameTime(ndc, pointNum, ref isInitSameTimePassed))
                    {
                        // The first counted point is always kept, whatever its index. After that
                        // an index is kept when it is a multiple of expInterval. For example, with
                        // interval 10 the indices 0, 10, 20 are kept.
                        if (saveNumList.Count == 0)
                        {
                            saveNumList.Add(pointNum);
                        }
                        else if (pointNum % expInterval == 0)
                        {
                            saveNumList.Add(pointNum);
                        }
                        // SeqID(true) - 1 is used as a 0-based point index. When SeqID(true)
                        // equals pointNum + 1, a step change at index 23 with interval 10 adds 22
                        // and 23, giving 0, 10, 20, 22, 23, 30.
                        if (stepEndNum != 0)
                        {
                            if ((ndc.StepID() != stepNum) || (ndc.CycleID() != cycleID))
                            {
                                //stepEndNum - 1为工步和循环变化前的最后一个点
                                saveNumList.Add(stepEndNum - 1);//每次检查到工步最后一个点就存入
                                //SeqID为点序号(从1开始编号),算法是加上这一步有时间的上一次的点再减1
                                saveNumList.Add(ndc.SeqID(true) - 1);//每次检查到工步首个点就存入
                            }
                        }
                        stepEndNum = ndc.SeqID(true);
                        stepNum = ndc.StepID();
                        cycleID = ndc.CycleID();
                    }
                }
                // The cursor is on the last point the loop sought. If it cannot be used, the last
                // counted point is added instead. An empty scan adds nothing.
                if (ndc.IsOK() && ndc.StepType() != 21)//存入最后一个点
                {
                    saveNumList.Add(ndc.SeqID(true) - 1);
                }
                else if (stepEndNum != 0)
                {
                    saveNumList.Add(stepEndNum - 1);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the partial list built so far is returned, so export
                // still runs with fewer rows.
                LogFile.LogErr("生成间隔列表时发生错误： " + ex.ToString());
            }
            return saveNumList;
        }

        /// <summary>
        /// 判断与前几点数值相同时的间隔数据
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="i"></param>
        /// <param name="isInitSameTimePassed"></param>
        /// <returns></returns>
        private bool IsInitSameTime(NdcFile ndc, uint i, ref bool isInitSameTimePassed)
        {
            // Only leading points are checked. Once any point passes, the flag stays true and
            // every later call returns false straight away.
            if (!isInitSameTimePassed)
            {
                // 判断testTime是否为0,为0进行下一步的判断，否则输出错误
                ndc.Seek(0, i + 1, 0, 0);
                // Convert.ToInt32 on a test time above int range throws. In GetSaveNumList that
                // exception ends list building.
                if (Convert.ToInt32(ndc.TestTime().ToString()) == 0)
                {
                    // Point i is skipped only when the next point also has zero test time. For
                    // example, with test times 0, 0, 500, point 0 is skipped and point 1 is kept.
                    ndc.Seek(0, i + 2, 0, 0);//读下一个点读工步时间是否也为0
                    if (ndc.IsOK())
                    {
                        string str = ndc.TestTime().ToString();
                        int res = 0;
                        if (int.TryParse(str, out res) && res == 0)//如果为合理的正0或负0
                        {
                            // Returning true leaves the cursor on point i + 2 and the flag false,
                            // so the next point is checked the same way.
                            return true;//初始点相同时，只有第二个点会被导入数据表中,之后的导出间隔调用会回到传入i = 0
                        }
                        // Re-seeking point i lets the caller read StepID, CycleID and SeqID of the
                        // point it is deciding on.
                        ndc.Seek(0, i + 1, 0, 0);
                    }
                }
            }
            // Reached for the first point with non-zero test time, or when the next zero-time
            // point is not followed by another zero. Either way the check is turned off for the
            // rest of the scan.
            isInitSameTimePassed = true;
            return false;
        }

        /// <summary>
        /// 导出10PPM统一工步数据（CSV_DCR）
        /// </summary>
        /// <param name="fix">工装</param>
        /// <returns>是否正常</returns>
        private bool Export10PPMBaseData_DCR(FixtureStatus fix)
        {
            try
            {
                #region 初始化

                // GetFixLocation sets fixLocation, which chooses the channel-number offset used in
                // the file name below.
                int fixLocation = 0;
                GetFixLocation(fix, ref fixLocation);
                int totalPageCount = this.SplitChlCount;
                double chlCount = (double)(this._config.FloorCountEachFix * this._config.FloorChlCount);
                double splitNum = chlCount / totalPageCount;
                List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);

                #endregion

                for (int i = 0; i < chlConfig.Count; i++)
                {
                    #region 找到对应通道信息

                    if (!fix.DicCellName.ContainsKey(i))
                    {
                        LogFile.LogErr(string.Format("序号{0}找不到对应电池条码", i));
                        continue;
                    }
                    if (!Directory.Exists(fix.DicCellName[i].Path))
                    {
                        Directory.CreateDirectory(fix.DicCellName[i].Path);
                    }
                    int rowIndex = 0;

                    var curChlConfig = chlConfig[i];

                    #endregion

                    //剔除未启动的通道
                    if (!EliminationNoStartChl(fix, curChlConfig))
                    {
                        ushort devID = GetZwjDevID(fix.FixtureID, curChlConfig.DevID);
                        LogFile.LogHit(string.Format("剔除未启动通道查询语句：{0}-{1}-{2}（设备-单元-通道）时未找到结果，跳过该通道", devID, curChlConfig.UnitID, curChlConfig.ChlID));
                        continue;
                    }

                    #region 生成excel文件

                    
                    // Unlike the base export, only the two 4PT_Pl modes pick a grouped resource.
                    // The unit segment of the name is the raw FixtureID, and the fallback code is
                    // different.
                    string mesRes = "";
                    if (StartModee == SystemSet.StartMode.毅为安铝箔4PT_Pl || StartModee == SystemSet.StartMode.毅为安铝箔4PT_PlN)
                    {
                        if (fix.FixtureID <= 4)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.Resource1))
                                mesRes = _config.Resource1;
                        }
                        else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.Resource2))
                                mesRes = _config.Resource2;
                        }
                        else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.Resource3))
                                mesRes = _config.Resource3;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(_config.MesResource))
                            mesRes = _config.MesResource;
                    }
                    //兜底资源
                    if (string.IsNullOrWhiteSpace(mesRes))
                    {
                        mesRes = "CTXXX110";
                    }
                    DateTime dateTime = new DateTime();
                    dateTime = DateTime.Now;
                    int yearNum = dateTime.Year;
                    int monthNum = dateTime.Month;
                    int dayNum = dateTime.Day;
                    int hourNum = dateTime.Hour;
                    int minuteNum = dateTime.Minute;
                    int secondNum = dateTime.Second;
                    string scTime = string.Format("{0}{1:00}{2:00}-{3:00}{4:00}{5:00}", yearNum, monthNum, dayNum, hourNum, minuteNum, secondNum);
                    string cellNo = "";
                    string cellCode = "";
                    string testResult = "";
                    int testChlID = 0;
                    testChlID = fix.DicCellName[i].CellNo;
                    // The ExportDCR stage names the file with the raw channel number. Other stages
                    // shift it by side or location.
                    if (fix.Progres == FixtureStatus.Progress.ExportDCR)
                    {
                        cellNo = string.Format("{0}", testChlID);
                    }
                    else
                    {
                        //判断是否有双面
                        if (_config.IsDoubleSide)
                        {
                            // Double-sided: location 0 keeps the channel number and location 1
                            // adds 12, so channel 5 on location 1 is named 17.
                            if (fixLocation == 0)
                            {
                                cellNo = string.Format("{0}", testChlID);
                            }
                            else if (fixLocation == 1)
                            {
                                cellNo = string.Format("{0}", testChlID + 12);
                            }
                        }
                        else
                        {
                            //24通道改套筒要
                            if (fixLocation == 0)
                            {
                                // Single-sided location 0 keeps 1..12 and moves 13..24 up by 12.
                                // Location 1 maps 1..12 to 13..24 and 13..24 to 37..48. For
                                // example, channel 15 on location 1 is named 39.
                                if (testChlID > 12)
                                {
                                    cellNo = string.Format("{0}", testChlID + 12);
                                }
                                else
                                {
                                    cellNo = string.Format("{0}", testChlID);
                                }
                            }
                            else if (fixLocation == 1)
                            {
                                if (testChlID < 13)
                                {
                                    cellNo = string.Format("{0}", testChlID + 12);
                                }
                                else
                                {
                                    cellNo = string.Format("{0}", testChlID + 24);
                                }
                            }

                        }
                    }
                    cellCode = fix.DicCellName[i].CellName;
                    // The name is barcode_resource_fixture_cellNo_stamp. The NDC file below is
                    // still found by the unshifted testChlID.
                    testResult = cellCode + "_" + mesRes + "_" + fix.FixtureID.ToString() + "_" + cellNo + "_" + scTime;
                    var csv = new CsvStreamWriter(fix.DicCellName[i].Path + @"\" + testResult + ".csv");
                    csv[1, 1] = "CELLNO";
                    csv[1, 2] = "STATUS";
                    csv[1, 3] = "CYCLICTIME";
                    csv[1, 4] = "STEP";
                    csv[1, 5] = "CURRENT";
                    csv[1, 6] = "VOLTAGE";
                    csv[1, 7] = "CAPACITY";
                    csv[1, 8] = "ENERGY";
                    csv[1, 9] = "STIME";
                    csv[1, 10] = "DTIME";
                    csv[1, 11] = "TEMP";
                    csv[1, 12] = "FPRESS";
                    #endregion

                    #region 打开对应的ndc文件

                    using (var ndc = new NdcFile())
                    {
                        // The path key is the raw channel number minus 1, not the shifted cellNo
                        // used in the name.
                        if (fix.DicMainNdcPath.ContainsKey(testChlID - 1))
                        {
                            ndc.FilePathMain = fix.DicMainNdcPath[testChlID - 1];
                        }
                        if (!ndc.OpenFile(true))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.系统, string.Format(Resource1.Byd8CH1Send3, i + 1));
                            continue;
                        }

                        #region ndc数据解析

                        ChargeType lastChargeType = ChargeType.eUndef;
                        double lastQH = 0;
                        double tempSumQ = 0;
                        double lastGW = 0;
                        double tempGW = 0;
                        uint lastStepID = 0;
                        // Collects the 1-based numbers of points that fail to read, for a single
                        // log entry after the CSV is saved.
                        List<uint> ErrorLogPointList = new List<uint>();

                        // Every readable point becomes a row here; no interval list or leading
                        // zero-time filter is applied.
                        for (uint pointNum = 0; pointNum < ndc.DataCount(0, 0, 0, 0); pointNum++)
                        {
                            if ((int)DeviceType >= 21)
                            {
                                ndc.Seek(0, pointNum + 1, 0, 0);

                                // Failed points leave no row, and rowIndex does not advance, so
                                // the CSV has no gaps.
                                if (!ndc.IsOK())
                                {
                                    ErrorLogPointList.Add(pointNum + 1);
                                    continue;
                                }

                                //判断量程
                                int curStepR = ndc.CurStepRange();

                                //累计容量
                                if (lastStepID != ndc.StepID())
                                {
                                    // Unlike the base export, the step change is checked on every
                                    // point, so lastQH is always the previous step's final value.
                                    tempSumQ += lastQH;
                                    tempGW += lastGW;
                                }
                                lastStepID = ndc.StepID();

                                StepType.type stepType = (StepType.type)ndc.StepType();

                                //通用值赋值
                                csv[rowIndex + 2, 1] = cellCode;
                                string stepTypeStr = GetStepType(stepType);
                                csv[rowIndex + 2, 2] = stepTypeStr;
                                var cycID = ndc.CycleID() + 1;
                                csv[rowIndex + 2, 3] = cycID.ToString();
                                if (ndc.StepID() > 0 && ndc.StepID() <= (uint)fix.ListStepInfo.Count)
                                {
                                    // 优先取配置中的工步号
                                    csv[rowIndex + 2, 4] = fix.ListStepInfo[(int)ndc.StepID() - 1].Item3.ToString();
                                }
                                else
                                    csv[rowIndex + 2, 4] = ndc.StepID().ToString();
                                //电流
                                csv[rowIndex + 2, 5] = ToDisplayValue(ndc.Curr(), Common.Unit.type.A, curStepR);
                                //电压
                                csv[rowIndex + 2, 6] = ToDisplayValue(ndc.Volt(), Common.Unit.type.V, curStepR);

                                //判断类型
                                if (StepType.IsCharge(stepType))
                                {
                                    // Same running-total rules as the base export. A switch
                                    // between charge and discharge clears the totals after the
                                    // step addition, and energy is never divided by 1000.
                                    if (lastChargeType != ChargeType.eCharge)
                                    {
                                        lastChargeType = ChargeType.eCharge;
                                        tempSumQ = 0;
                                        tempGW = 0;
                                    }
                                    lastQH = ToDisplayValueF(ndc.CCap(), Common.Unit.type.Ah, curStepR);
                                    lastGW = ToDisplayValueF(ndc.CEng(), Common.Unit.type.Wh, curStepR);

                                    //充电时
                                    //累计容量
                                    csv[rowIndex + 2, 7] = (tempSumQ + ToDisplayValueF(ndc.CCap(), Common.Unit.type.Ah, curStepR)).ToString();
                                    //累计能量
                                    csv[rowIndex + 2, 8] = (tempGW + ToDisplayValueF(ndc.CEng(), Common.Unit.type.Wh, curStepR)).ToString();
                                }
                                else if (StepType.IsDisCharge(stepType))
                                {
                                    if (lastChargeType != ChargeType.eDisCharge)
                                    {
                                        lastChargeType = ChargeType.eDisCharge;
                                        tempSumQ = 0;
                                        tempGW = 0;
                                    }
                                    lastQH = ToDisplayValueF(ndc.DCap(), Common.Unit.type.Ah, curStepR);
                                    lastGW = ToDisplayValueF(ndc.DEng(), Common.Unit.type.Wh, curStepR);

                                    //放电时
                                    //累计容量
                                    csv[rowIndex + 2, 7] = (tempSumQ + ToDisplayValueF(ndc.DCap(), Common.Unit.type.Ah, curStepR)).ToString();
                                    //累计能量
                                    csv[rowIndex + 2, 8] = (tempGW + ToDisplayValueF(ndc.DEng(), Common.Unit.type.Wh, curStepR)).ToString();
                                }
                                else
                                {
                                    lastQH = 0;
                                    lastGW = 0;

                                    //累计容量
                                    csv[rowIndex + 2, 7] = tempSumQ.ToString();
                                    //累计能量
                                    csv[rowIndex + 2, 8] = tempGW.ToString();
                                }

                                //时间单位 s
                                csv[rowIndex + 2, 9] = ndc.ATimeStr();
                                double v = Int32.Parse(ndc.TestTime().ToString()) / 1000.0;
                                csv[rowIndex + 2, 10] = v.ToString();


                                // The second record always fills TEMP from the low CCap slice and
                                // FPRESS from CEng divided by 10, whatever the start mode.
                                ndc.Seek(1, pointNum + 1, 0, 0);
                                if (ndc.IsOK())
                                {
                                    double curCCap = (short)(ndc.CCap() & DefaultQH_FORMParam);
                                    csv[rowIndex + 2, 11] = ToDisplayValue(curCCap, Common.Unit.type.celsius, curStepR);
                                    csv[rowIndex + 2, 12] = ((short)(ndc.CEng() & DefaultQH_FORMParam) / 10.0).ToString();
                                }
                                rowIndex++;
                            }
                        }

                        #endregion

                        //保存
                        csv.Save(false);

                        // Only the first 30 failed point numbers are logged, followed by "...".
                        // For example, 45 failures log 30 numbers.
                        if (ErrorLogPointList.Count > 0)
                        {
                            string errorPoint = string.Empty;
                            for (int errorLog = 0; errorLog < ErrorLogPointList.Count; errorLog++)
                            {
                                if (errorLog >= 30)
                                {
                                    errorPoint += "...";
                                    break;
                                }
                                errorPoint += string.Format("{0}、", ErrorLogPointList[errorLog]);
                            }
                            LogFile.LogErr(string.Format("通道序号{0},数据{1}丢失", i, errorPoint.TrimEnd('、')));
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // As in the base export, an exception abandons the remaining channels and returns
                // false, and the finally block still sends its tip.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.系统, string.Format(Resource1.Export1Send27, ex.Message));
                return false;
            }
            finally
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.电芯, string.Format(Resource.Export10PPM0Send3));
            }

            return true;
        }
        #endregion
    }
}
