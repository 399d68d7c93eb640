/*
 * Turns recorded channel test data into DBF files, one file per channel, and derives per-channel
 * values from the same records. ExportEachChlDBFData walks a fixture's configured channels, skips
 * channels that were never started, and hands each remaining one to ExportSingleDBFData. That
 * method opens the channel's NdcFile, builds a DBF header, walks the data points and writes one
 * row per selected point. The current start mode (StartModee) steers almost every step: cell
 * numbering, file naming, column set and how fields are decoded. Export failures are recorded on
 * the fixture through Errorr and ExportErrCnt. GetBaseDataCellNo, GetBaseDataTemp,
 * GetBaseDataPress and DataPath give single values or paths to callers.
 */
using BatMes;
using Common;
using Common.Ndc;
using Common.Resource;
using CommonCtrl;
using CommonMySql;
using Interface;
using System;
using System.Collections.Generic;
using AutoLine;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Principal;
using System.Windows.Forms;
using ZwjList;
using WCFManager;
using System.Text;
using Common.DBF;
using Newtonsoft.Json;
using Network;
using System.ServiceModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.XWPF.UserModel;
using Keyence.AutoID.SDK;
using StartMode = Common.SystemSet.StartMode;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns the 1-based cell number (CompNo) for a channel; the formula depends on the start
        /// mode and the MES reform flag. nPosit is used only in series mode.
        /// </summary>
        public int GetBaseDataCellNo(FixtureStatus fix, FixtureConfig item, int nChlIntex, int nPosit = 0)
        {
            // Every branch below assigns nCellTot, so the initial 0 is never returned; devID is
            // only set by branches that need a device number.
            int nCellTot = 0;
            int devID = 0;
            // && binds tighter than ||, so IsMesReform limits only the AgeTest/WdAgeTest pair;
            // PackingTest modes always take this branch.
            if (StartModee == StartMode.PackingTest || StartModee == StartMode.WdPackingTest || (StartModee == StartMode.AgeTest || StartModee == StartMode.WdAgeTest) && !_config.IsMesReform)
            {
                // One block of BISCellCount cells per fixture, e.g. FixtureID 2 and nChlIntex 3
                // give BISCellCount + 4.
                nCellTot = (fix.FixtureID - 1) * BISCellCount + nChlIntex + 1;
            }
            else if (StartModee == StartMode.CapaTest && !_config.IsMesReform)
            {
                // Device number from fixture, e.g. FixCountEachDev 2 and FixtureID 3 gives (2/2)*4
                // + 2%2 + 1 = 5.
                devID = (fix.FixtureID - 1) / _config.FixCountEachDev * 4 + (fix.FixtureID - 1) % _config.FixCountEachDev + 1;
                // Channels are packed 8 per block with 16 slots between blocks, e.g. nChlIntex 9
                // gives 9%8 + 9/8*16 = 17, plus 1.
                nCellTot = (devID - 1) * BISCellRatio + nChlIntex % 8 + nChlIntex / 8 * 16 + 1;
            }
            else if (StartModee == StartMode.WdPackingPadTest || StartModee == StartMode.OcvIrPadTest
                || (StartModee == StartMode.AgeTest || StartModee == StartMode.WdAgeTest
                || StartModee == StartMode.PackingPadTest || StartModee == StartMode.CapaTest
                || StartModee == StartMode.OcvIrTest || StartModee == StartMode.TransferTest
                || StartModee == StartMode.TwoShelfAllCapTest || SystemSet.IsFTW(StartModee)) && _config.IsMesReform)
            {
                // In MES reform modes the number ignores the fixture and device entirely, e.g.
                // nChlIntex 0 gives 1 on every fixture.
                nCellTot = nChlIntex + 1;//2号机和3号机下每个电池的compno都是0
            }
            else if (StartModee == StartMode.OcvIrTest || StartModee == StartMode.OcvIrAutoTest)
            {
                // Fixed blocks of 64 cells per fixture, e.g. FixtureID 3 and nChlIntex 5 give 128
                // + 6 = 134.
                nCellTot = (fix.FixtureID - 1) * 64 + nChlIntex + 1;
            }
            else if (StartModee == StartMode.TransferTest || StartModee == StartMode.TwoShelfAllCapTest)
            {
                // Here the cell number comes from device, unit and channel IDs rather than
                // nChlIntex; the sum has no explicit +1.
                devID = GetZwjDevID(fix.FixtureID, item.DevID);
                nCellTot = GetTscCellNo(devID) + GetTscChannelIndex(devID, item.UnitID, item.ChlID);
            }
            else if (SystemSet.IsFTW(StartModee))
            {
                // FTW modes also number by device, unit and channel, through GetCellNo instead of
                // the TSC helpers.
                devID = GetZwjDevID(fix.FixtureID, item.DevID);
                nCellTot = GetCellNo(devID, item.UnitID, item.ChlID);
            }
            else if (StartModee == StartMode.ShortingTest)
            {
                // Offset of this fixture inside its device times the fixture's channel count, e.g.
                // FixCountEachDev 2 and FixtureID 4 give (3 % 2) * count = count.
                int nCellNum = (fix.FixtureID - 1) % _config.FixCountEachDev *
                    _config.GetChlConfig(fix.FixtureID - 1).Count;
                // Device block from GetDeviceNo_Shorting_TFE, plus the fixture offset within the
                // device, plus the 1-based channel.
                nCellTot = (GetDeviceNo_Shorting_TFE(fix) - 1) * BISCellRatio + nCellNum + nChlIntex + 1;
            }
            //206->211 123X串联工步更新后为串联模式 增加CompNo基于前一步累加
            else if (StartModee == StartMode.C3_FH3_TwoGearSC_NE_B && fix.IsSeriesConnection)
            {
                // Series mode gives no +1; the caller passes nPosit 1 or 2 as the offset.
                nCellTot = nChlIntex + nPosit;
            }
            else
            {
                // Fallback for every other mode: BISCellRatio cells per fixture, e.g. FixtureID 2,
                // nChlIntex 0 gives BISCellRatio + 1.
                nCellTot = (fix.FixtureID - 1) * BISCellRatio + nChlIntex + 1;
            }

            return nCellTot;
        }
        /// <summary>
        /// Returns an empty string if decoding throws, after logging the error.
        /// </summary>
        public string GetBaseDataTemp(NdcFile ndc, int nCurrRange)
        {
            // The empty string is what callers get when decoding throws, since strTemp is only
            // assigned after a successful ToDisplayValue.
            string strTemp = string.Empty;
            try
            {
                if (SystemSet.IsFTW(StartModee))
                {
                    // Temperature is the low 32 bits of CCap, read as a signed int.
                    int data = (int)long.Parse((ndc.CCap() & 0xFFFFFFFF).ToString());
                    // All three branches format through ToDisplayValue with Temp_Ftw and the
                    // caller's current range; they differ only in which record field holds the raw
                    // value.
                    strTemp = ToDisplayValue(data, Unit.type.Temp_Ftw, nCurrRange);
                }
                else if (StartModee == StartMode.TransferTest)
                {
                    // TransferTest takes temperature from the discharge-capacity field, masked
                    // with DefaultQH_FORMParam.
                    strTemp = ToDisplayValue(ndc.DCap() & DefaultQH_FORMParam, Unit.type.Temp_Ftw, nCurrRange);
                }
                else
                {
                    // Temperature is the low 16 bits read as signed, so 0xFFFF means -1 before
                    // scaling.
                    strTemp = ToDisplayValue((Int16)(ndc.Temp() & 0xFFFF), Unit.type.Temp_Ftw, nCurrRange);
                }

                // Normal path returns the formatted value.
                return strTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBaseDataTemp() Exception:" + ex.ToString());
                // strTemp is still empty here unless the exception came after assignment, which
                // the code above does not allow.
                return strTemp;
            }
        }
        /// <summary>
        /// Returns 0 if decoding throws. The branches take pressure from different record fields,
        /// scaled by 1/10000, 1/10, or through GetPress.
        /// </summary>
        public int GetBaseDataPress(NdcFile ndc)
        {
            // nPress stays 0 on an exception because every branch assigns it only as its final
            // step.
            int nPress = 0;
            try
            {
                if (_sysConfig.sysSet.StartModee == StartMode.CapaTest || _sysConfig.sysSet.StartModee == StartMode.OcvIrTest)
                {
                    // The cast to int happens before the division, so the result is truncated,
                    // e.g. 123456 gives 12.
                    nPress = (int)long.Parse(ndc.CCap().ToString()) / 10000;
                }
                else if (_sysConfig.sysSet.StartModee == StartMode.WdAgeTest || _sysConfig.sysSet.StartModee == StartMode.OcvIrPadTest
                    || _sysConfig.sysSet.StartModee == StartMode.PackingPadTest || _sysConfig.sysSet.StartModee == StartMode.WdPackingPadTest
                    || _sysConfig.sysSet.StartModee == StartMode.TransferPadTest || _sysConfig.sysSet.StartModee == StartMode.C3_FH3_TwoGearSC_NE_B)
                {
                    // Pad modes decode pressure from the discharge-energy field through GetPress;
                    // its result is parsed back as a long.
                    nPress = (int)long.Parse(GetPress(ndc.DEng()).ToString());
                }
                else if (SystemSet.IsFTW(StartModee))
                {
                    // Pressure sits in the high 32 bits of CEng, in tenths.
                    nPress = (int)long.Parse((ndc.CEng() >> 32 & 0xFFFFFFFF).ToString()) / 10;
                }
                else
                {
                    // Default: low 32 bits of CEng in tenths, e.g. 253 gives 25.
                    nPress = (int)(long.Parse((ndc.CEng()).ToString()) & 0xFFFFFFFF) / 10;
                }
                return nPress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBaseDataPress() Exception:" + ex.ToString());
                return nPress;
            }
        }
        /// <summary>
        /// Returns the DBF path of the first channel in [nIndex, nMindex) that has a cell name, or
        /// null if none has one; strDirPath is set only when one is found.
        /// </summary>
        private string DataPath(FixtureStatus fix, int nIndex, int nMindex, ref string strDirPath)
        {
            // null tells callers that no channel in the range has a recorded cell name.
            string strPath = null;
            // The upper bound nMindex is exclusive, so an empty range (nIndex >= nMindex) returns
            // null straight away.
            for (int i = nIndex; i < nMindex; i++)
            {
                if (fix.DicCellName.ContainsKey(i))
                {
                    // The backslash separator is added here, so Path is expected without a
                    // trailing one.
                    strPath = fix.DicCellName[i].Path + @"\" + fix.DicCellName[i].FileName + ".DBF";
                    strDirPath = fix.DicCellName[i].Path;//10PPM程序名称读取文件夹底下第一个txt文件用
                    break;
                }
            }
            return strPath;
        }
        
        #region 【文件传输】
        /// <summary>
        /// Exports every started channel of a fixture. On the first failure in Normal mode it
        /// stops, sets the fixture error and counts it; in other modes failures are ignored.
        /// </summary>
        private bool ExportEachChlDBFData(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
        {
            try
            {
                // Sent once per fixture before any channel is processed.
                SendTip(fix.FixtureID, Common.Log.Leaver.Debug, Common.Resource.Resource.ExportAllChlDBFData);
                foreach (FixtureConfig item in listFixtureConfig)
                {
                    //如何剔除不启动通道的数据
                    if (!EliminationNoStartChl(fix, item))
                    {
                        // The device ID is computed only for the log line so the skipped channel
                        // can be named as device-unit-channel.
                        ushort id = GetZwjDevID(fix.FixtureID, item.DevID);
                        LogFile.LogHit(string.Format("导出夹具所有通道数据时剔除通道:{0}-{1}-{2}(设备号-单元号-通道号)", id, item.UnitID, item.ChlID));
                        continue;
                    }
                    // strDir stays empty outside the listed modes; ExportSingleDBFData only uses
                    // it as the output folder in those same modes.
                    string strDir = string.Empty;
                    if (StartModee == StartMode.RealTemp_Capa2 || StartModee == StartMode.RealTemp_CyclesOCV
                        || StartModee == StartMode.RealTemp_ACIR_CAP || StartModee == StartMode.RealTemp_IZY
                        || StartModee == StartMode.MA_MB_CAP_SP)//10PPM/ZP走线夹具进去，如果第一个通道是0，就去检查别的通道
                    {
                        // SetExportDataDirName fills strDir through ref for this channel, so each
                        // channel may land in its own folder.
                        SetExportDataDirName(fix, item, ref strDir);
                    }
                    if (StartModee == StartMode.C3_FH3_TwoGearSC_NE_B && fix.IsSeriesConnection)//串联情况下，不导出SC数据
                    {
                        // Series mode writes two files per channel, positions 1 and 2.
                        for (int i = 1; i <= 2; i++)
                        {
                            // A failure stops the fixture only in production mode; otherwise the
                            // loop goes on to position 2 and the next channel.
                            if (!ExportSingleDBFData(fix, item, strDir, i) && fix.Modee == FixtureStatus.Mode.production)
                            {
                                fix.Errorr = string.Format("通道{0}导出数据失败", item.Remark);
                                LogFile.LogErr(fix.Errorr);
                                fix.ExportErrCnt++;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Same failure handling as the series branch, but one file per channel
                        // with nPosit left at 0.
                        if (!ExportSingleDBFData(fix, item, strDir) && fix.Modee == FixtureStatus.Mode.production)
                        {
                            fix.Errorr = string.Format("通道{0}导出数据失败", item.Remark);
                            LogFile.LogErr(fix.Errorr);
                            fix.ExportErrCnt++;
                            return false;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop for all remaining channels and returns false, without
                // setting Errorr or incrementing ExportErrCnt.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Export1Send28, ex.Message));
                return false;
            }
            // Also true when the list is empty or every channel was skipped as not started.
            return true;
        }

        /// <summary>
        /// 导出单个通道数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chlItem"></param>
        /// <param name="strDir">数据文件路径</param>
        /// <returns></returns>
        private bool ExportSingleDBFData(FixtureStatus fix, FixtureConfig chlItem, string strDir, int nPosit = 0)//nPosit表示串联模式的偏移量
        {
            // Both objects are created before the try so the finally block can close them on every
            // exit path.
            DbfFile dbfHeat = new DbfFile(Encoding.Default);
            NdcFile ndc = new NdcFile();
            try
            {
                // The Compensation fixture ID is used only in the log message below.
                int nFixId = fix.FixtureID;
                if (StartModee == StartMode.Compensation)
                {
                    nFixId = GetFTWFixID(fix.FixtureID);
                }
                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", nFixId, chlItem.Remark));
                // If no main path is recorded for the channel, OpenFile uses NdcFile's default
                // path and the failure branch below reports it.
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    ndc.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }
                // On failure the DBF file has not been created yet, so nothing is written for this
                // channel.
                if (!ndc.OpenFile(true))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Export1Send9, chlItem.Remark));
                    LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", chlItem.Remark));
                    return false;
                }
                string fileName = string.Empty;
                // DefaultFormPath and FormationName are joined directly, so DefaultFormPath must
                // end with its own separator.
                string destFile = string.Concat(DefaultFormPath, fix.FormationName);
                int index = chlItem.Index;//通道号
                if (StartModee == StartMode.RealTemp_Capa2 || StartModee == StartMode.RealTemp_CyclesOCV
                    || StartModee == StartMode.RealTemp_ACIR_CAP || StartModee == StartMode.RealTemp_IZY
                    || StartModee == StartMode.MA_MB_CAP_SP)
                {
                    // For the RealTemp and MA_MB_CAP_SP modes the folder set by
                    // SetExportDataDirName replaces the formation folder.
                    destFile = strDir;
                }

                // ResistBin/EnergyBin map the channel onto a 12-wide bank by fixture location.
                // Single-sided at loc 0, 12 and up moves by 12; at loc 1, below 12 moves by 12 and
                // the rest by 24. Double-sided only moves loc 1 channels below 12.
                if (StartModee == StartMode.ResistBin || StartModee == StartMode.EnergyBin)
                {
                    // GetFixLocation sets nLoc through ref; e.g. single-sided, loc 1, index 15
                    // becomes 39 and the file is Cell-040.
                    int nLoc = 0;
                    GetFixLocation(fix, ref nLoc);
                    if (!_config.IsDoubleSide)
                    {
                        if (nLoc == 0)
                        {
                            if (index > 11)
                            {
                                index += 12;
                            }
                        }
                        else if (nLoc == 1)
                        {
                            if (index < 12)
                            {
                                index += 12;
                            }
                            else
                            {
                                index += 24;
                            }
                        }
                    }
                    else if (nLoc == 1 && index < 12)
                    {
                        index += 12;
                    }
                }
                // Starts at 0 so that a rejected interval drops into the forced minimum below.
                int nInterval = 0;//测量数据间隔
                // An interval that is negative or larger than the record count is rejected with a
                // warning and falls back to 1, meaning every point is exported.
                if (Config.ExportInterval < 0 || Config.ExportInterval > ndc.DataCount(0, 0, 0))
                {
                    string strMessage = string.Format(Resource2.Export2Send2, Config.ExportInterval, ndc.DataCount(0, 0, 0));
                    LogFile.LogHit(strMessage);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warn, strMessage);
                }
                else
                {
                    nInterval = Config.ExportInterval;
                }
                // A configured interval of 0 also ends up as 1.
                if (nInterval <= 0)
                {
                    nInterval = 1;
                }
                // GetSaveNumList picks the zero-based record positions to export for this
                // interval; the loop below checks each position against it.
                var listSaveNum = GetSaveNumList(ndc, nInterval);
                int nCurrWidth = 0;
                int nVoltWidth = 0;
                int nCapWidth = 0;
                int nEngWidth = 0;
                // For these modes any unparsable precision setting falls back to 4 decimals.
                // Elsewhere only capacity does, and the others fall to 0 decimals through
                // TryParse.
                if (StartModee == StartMode.AgeTest || StartModee == StartMode.PackingTest || StartModee == StartMode.WdAgeTest)
                {
                    if (!int.TryParse(_sysConfig.SysUnit.RadioCurr, out nCurrWidth))
                    {
                        nCurrWidth = 4;
                    }
                    if (!int.TryParse(_sysConfig.SysUnit.RadioVolt, out nVoltWidth))
                    {
                        nVoltWidth = 4;
                    }
                    if (!int.TryParse(_sysConfig.SysUnit.RadioCap, out nCapWidth))
                    {
                        nCapWidth = 4;//容量有5位，比如10.00004, 当S88的容量超过10之后，数据导出会因为多一位（5位）而截取错误
                    }
                    if (!int.TryParse(_sysConfig.SysUnit.RadioEng, out nEngWidth))
                    {
                        nEngWidth = 4;
                    }
                }
                else
                {
                    int.TryParse(_sysConfig.SysUnit.RadioCurr, out nCurrWidth);
                    int.TryParse(_sysConfig.SysUnit.RadioVolt, out nVoltWidth);
                    if (!int.TryParse(_sysConfig.SysUnit.RadioCap, out nCapWidth))
                    {
                        nCapWidth = 4;
                    }
                    int.TryParse(_sysConfig.SysUnit.RadioEng, out nEngWidth);
                }
                // The file is named by the 1-based channel, e.g. index 0 gives Cell-001.DBF; any
                // existing file is overwritten.
                fileName = destFile + @"\Cell-" + string.Format("{0:000}", index + 1) + ".DBF";
                if (StartModee == StartMode.C3_FH3_TwoGearSC_NE_B && fix.IsSeriesConnection)
                {
                    // In series mode the name uses index + nPosit with no +1, so positions 1 and 2
                    // of Index 4 give Cell-005 and Cell-006.
                    fileName = destFile + @"\Cell-" + string.Format("{0:000}", index + nPosit) + ".DBF";
                }
                // FileMode.Create starts a fresh file, so a re-export replaces the previous
                // content.
                dbfHeat.Open(fileName, FileMode.Create);
                // Column order defines the record slots that nCallNum addresses below: CELLNO is
                // slot 0, STATUS 1, through DTIME at 9.
                dbfHeat.Header.AddColumn(new DbfColumn("CELLNO", DbfColumn.DbfColumnType.Number, 6, 0));
                dbfHeat.Header.AddColumn(new DbfColumn("STATUS", DbfColumn.DbfColumnType.Character, 8, 0));
                dbfHeat.Header.AddColumn(new DbfColumn("CYCLICTIME", DbfColumn.DbfColumnType.Number, 6, 0));
                dbfHeat.Header.AddColumn(new DbfColumn("STEP", DbfColumn.DbfColumnType.Number, 6, 0));
                dbfHeat.Header.AddColumn(new DbfColumn("CURRENT", DbfColumn.DbfColumnType.Number, 20, nCurrWidth));
                dbfHeat.Header.AddColumn(new DbfColumn("VOLTAGE", DbfColumn.DbfColumnType.Number, 20, nVoltWidth));
                dbfHeat.Header.AddColumn(new DbfColumn("CAPACITY", DbfColumn.DbfColumnType.Number, 20, nCapWidth));
                dbfHeat.Header.AddColumn(new DbfColumn("ENERGY", DbfColumn.DbfColumnType.Number, 20, nEngWidth));
                dbfHeat.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0));
                dbfHeat.Header.AddColumn(new DbfColumn("DTIME", DbfColumn.DbfColumnType.Number, 11, 0));
                // The column set must match the auxiliary write branches below, or values land in
                // the wrong or a missing column.
                if (StartModee == StartMode.Qulity4NeiJudgeAndOutput)
                {
                    // Four probe temperatures follow DTIME, filled from four 16-bit parts of the
                    // auxiliary record.
                    dbfHeat.Header.AddColumn(new DbfColumn("TEMP1", DbfColumn.DbfColumnType.Number, 11, 2));
                    dbfHeat.Header.AddColumn(new DbfColumn("TEMP2", DbfColumn.DbfColumnType.Number, 11, 2));
                    dbfHeat.Header.AddColumn(new DbfColumn("TEMP3", DbfColumn.DbfColumnType.Number, 11, 2));
                    dbfHeat.Header.AddColumn(new DbfColumn("TEMP4", DbfColumn.DbfColumnType.Number, 11, 2));
                }
                else if (StartModee == StartMode.WorkStationTest || StartModee == StartMode.OcvIrAcirTempCell
                    || StartModee == StartMode.TransferTempCell || StartModee == StartMode.AutoTestIrInside
                    || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee)
                    || SystemSet.IsC2AutoProject(StartModee)
                    || SystemSet.IsAtl(StartModee) && StartModee != StartMode.TwoShelfAllCapTest)
                {
                    // Press comes before TEMP, in the same order the station branch writes them.
                    dbfHeat.Header.AddColumn(new DbfColumn("Press", DbfColumn.DbfColumnType.Number, 11, 2));
                    dbfHeat.Header.AddColumn(new DbfColumn("TEMP", DbfColumn.DbfColumnType.Number, 11, 2));
                }
                else
                {
                    // All other modes add a single temperature column after DTIME.
                    dbfHeat.Header.AddColumn(new DbfColumn("TEMP", DbfColumn.DbfColumnType.Number, 11, 2));
                }
                #region 写测试数据文件
                // AllowDecimalTruncate lets a value with more decimals than its column (e.g.
                // 10.00004 into a 4-decimal CAPACITY) be cut rather than rejected.
                DbfRecord recod = new DbfRecord(dbfHeat.Header) { AllowDecimalTruncate = true };
                uint lastStep = 0;
                // The last step ID is read once and passed to GetStepID for each point.
                lastStep = GetLastStepID(ndc);
                // DateTime.Now is only a placeholder; it is replaced by the first exported point's
                // time before any DTIME is computed.
                DateTime firtTime = DateTime.Now;
                bool bIsGetFirstTime = true;
                // Each entry is the loss type (0 main, 1 auxiliary, 2 second series channel) and
                // the 1-based data position.
                List<Tuple<int, uint>> listLoseData = new List<Tuple<int, uint>>();//故障类型，数据位置
                for (uint i = 0; i < ndc.DataCount(); i++)
                {
                    // For device types below OCV_IR no record is read, so the file keeps only its
                    // header.
                    if (DeviceType >= Common.DevType.type.OCV_IR)
                    {
                        // Data positions are 1-based, so index i reads record i+1.
                        ndc.Seek(0, (UInt32)(i + 1), 0, 0);
                        if (!ndc.IsOK())
                        {
                            // Loss type 0 means the main record is missing, so the point is
                            // skipped and no row is written.
                            listLoseData.Add(new Tuple<int, uint>(0, i + 1));
                            continue;
                        }
                        // The current step's range scales every value written for this point.
                        int range = ndc.CurStepRange();
                        // nInterval is never 0 here because it is forced to at least 1 above, so
                        // only points in listSaveNum are exported.
                        if (nInterval == 0 || listSaveNum.Contains(i))//如果是等于0或者是列表中的一员，就可以导出数据
                        {
                            // Column cursor; each write advances it so values follow the header's
                            // column order.
                            int nCallNum = 0;
                            Common.StepType.type nStepType = (StepType.type)ndc.StepType();
                            // Modes not handled below keep Index + 1 as the cell number.
                            int index1 = chlItem.Index + 1;
                            if (StartModee == StartMode.AgeTest || StartModee == StartMode.C3_FH3_WholeSC_SE_I
                                || StartModee == StartMode.PackingTest || StartModee == StartMode.WdPackingTest || StartModee == StartMode.WdAgeTest)
                            {
                                // Channel indices above 128 are folded back into 1..128, e.g.
                                // Index 199 gives 200-128 = 72, and 300 gives 301-256 = 45.
                                // Indices above 352 keep Index+1.
                                if (chlItem.Index + 1 <= 128)
                                {
                                    index1 = chlItem.Index + 1;
                                }
                                else if (chlItem.Index + 1 >= 129 && chlItem.Index + 1 <= 256)
                                {
                                    index1 = (chlItem.Index + 1) - 128;
                                }
                                else if (chlItem.Index + 1 >= 257 && chlItem.Index + 1 <= 352)
                                {
                                    index1 = (chlItem.Index + 1) - 256;
                                }
                            }
                            else if (StartModee == StartMode.OcvIrTest || StartModee == StartMode.OcvIrAutoTest
                                || StartModee == StartMode.FreqInSituResistFB || StartModee == StartMode.RealTemp_Capa2
                                || StartModee == StartMode.RealTemp_CyclesOCV || StartModee == StartMode.OcvIrPadTest
                                || (StartModee == StartMode.C3_FH3_TwoGearSC_NE_B && !fix.IsSeriesConnection))
                            {
                                index1 = chlItem.Index + 1;
                            }
                            else if (SystemSet.IsFTW(StartModee))
                            {
                                int id = GetZwjDevID(fix.FixtureID, chlItem.DevID);
                                index1 = GetCellNo(id, chlItem.UnitID, chlItem.ChlID);
                            }
                            else if (StartModee == StartMode.TransferTest || StartModee == StartMode.TwoShelfAllCapTest)
                            {
                                int id = GetZwjDevID(fix.FixtureID, chlItem.DevID);
                                index1 = GetTscCellNo(id) + GetTscChannelIndex(id, chlItem.UnitID, chlItem.ChlID);
                            }
                            else if (StartModee == StartMode.C3_FH3_TwoGearSC_NE_B && fix.IsSeriesConnection)
                            {
                                // Series mode: the cell number is Index plus the position (1 or
                                // 2), matching the file name Cell-NNN built from index + nPosit.
                                index1 = chlItem.Index + nPosit;
                            }
                            // CELLNO.
                            recod[nCallNum++] = index1.ToString();

                            // STATUS holds the text for the step type.
                            recod[nCallNum++] = GetStepType(nStepType);
                            // CYCLICTIME gets the cycle as 1-based, e.g. CycleID 0 is written as
                            // 1.
                            UInt32 cycleindex = ndc.CycleID() + 1;
                            recod[nCallNum++] = (cycleindex).ToString();
                            // STEP is computed from the point position, the last step and the
                            // total count, not read directly.
                            recod[nCallNum++] = GetStepID(fix, ndc, i, lastStep, ndc.DataCount()).ToString();
                            // CURRENT is taken from the main channel record.
                            recod[nCallNum++] = ToDisplayValue(ndc.Curr(), Unit.type.Curr, range);
                            // Series mode, second position: voltage comes from record channel 2 at
                            // the same point. If that seek fails the VOLTAGE slot keeps its value
                            // from the previous record and the loss is logged.
                            if (StartModee == StartMode.C3_FH3_TwoGearSC_NE_B && fix.IsSeriesConnection && nPosit == 2)
                            {
                                // Channel 2 holds the second series cell's voltage at the same
                                // position.
                                ndc.Seek(2, (UInt32)(i + 1), 0, 0);
                                if (ndc.IsOK())
                                {
                                    recod[nCallNum++] = ToDisplayValue(ndc.Volt(), Unit.type.Volt, range);
                                }
                                else
                                {
                                    listLoseData.Add(new Tuple<int, uint>(2, i + 1));
                                    // Skipping the slot keeps the following columns aligned with
                                    // the header.
                                    nCallNum++;
                                }
                                // Seek back to main channel 0 for this point so the later reads
                                // and the auxiliary seek start from the same record.
                                ndc.Seek(0, (UInt32)(i + 1), 0, 0);
                            }
                            else
                            {
                                // Non-series and position-1 rows take voltage from the main
                                // record.
                                recod[nCallNum++] = ToDisplayValue(ndc.Volt(), Unit.type.Volt, range);
                            }
                            // Charge steps report charge capacity and energy; all other steps
                            // report discharge values.
                            if (Common.StepType.IsCharge(nStepType))
                            {
                                recod[nCallNum++] = ToDisplayValue(ndc.CCap(), Unit.type.Cap, range);
                                recod[nCallNum++] = ToDisplayValue(ndc.CEng(), Unit.type.Engy, range);
                            }
                            else
                            {
                                recod[nCallNum++] = ToDisplayValue(ndc.DCap(), Unit.type.Cap, range);
                                recod[nCallNum++] = ToDisplayValue(ndc.DEng(), Unit.type.Engy, range);
                            }
                            // STIME holds the record time as text.
                            recod[nCallNum++] = ndc.ATimeStr();
                            // The reference time is taken from the first point that passes the
                            // interval filter, not from the first record in the file.
                            if (bIsGetFirstTime)
                            {
                                firtTime = ndc.ATime();
                                bIsGetFirstTime = false;
                            }
                            // DTIME is seconds since the first exported point, e.g. 2500 ms after
                            // it gives 2.5; the first exported row is always 0.
                            double msTime = (ndc.ATime() - firtTime).TotalMilliseconds / 1000;
                            // Written as text; DbfRecord fits it to the 11-digit, 0-decimal DTIME
                            // column.
                            recod[nCallNum++] = msTime.ToString();
                            //辅助通道记录
                            ndc.Seek(1, (UInt32)(i + 1), 0, 0);
                            // After this seek every field read below (CCap, CEng, DCap, Temp)
                            // comes from the auxiliary record, not the main one.
                            if (ndc.IsOK())
                            {
                                if (StartModee == StartMode.Qulity4NeiJudgeAndOutput)//4T二次筛选特殊用来导出四个探针温度
                                {
                                    // The four temperatures sit in consecutive 16-bit fields of
                                    // CCap (shifts 0, 16, 32, 48), each masked and read as signed.
                                    recod[nCallNum++] = ToDisplayValue((Int16)(ndc.CCap() & DefaultQH_FORMParam), Unit.type.Temp_Ftw, range);
                                    recod[nCallNum++] = ToDisplayValue((Int16)((ndc.CCap() >> 16) & DefaultQH_FORMParam), Unit.type.Temp_Ftw, range);
                                    recod[nCallNum++] = ToDisplayValue((Int16)((ndc.CCap() >> 32) & DefaultQH_FORMParam), Unit.type.Temp_Ftw, range);
                                    recod[nCallNum++] = ToDisplayValue((Int16)((ndc.CCap() >> 48) & DefaultQH_FORMParam), Unit.type.Temp_Ftw, range);
                                }
                                else if (StartModee == StartMode.OcvTest || StartModee == StartMode.OcvAutoTest)
                                {
                                    // OCV modes pass Temp unmasked and uncast.
                                    recod[nCallNum++] = ToDisplayValue(ndc.Temp(), Unit.type.Temp_Ftw, range);
                                }
                                else if (StartModee == StartMode.TransferTempTest)
                                {
                                    // TransferTempTest uses only the lowest 16-bit field of CCap.
                                    recod[nCallNum++] = ToDisplayValue((Int16)(ndc.CCap() & DefaultQH_FORMParam), Unit.type.Temp_Ftw, range);
                                }
                                else if (SystemSet.Is10PPMLogistics(StartModee))
                                {
                                    // The signed value is widened to double before formatting; the
                                    // result is the same temperature as the Int16 path.
                                    double nTemp = (Int16)(ndc.CCap() & DefaultQH_FORMParam);
                                    recod[nCallNum++] = ToDisplayValue(nTemp, Unit.type.Temp_Ftw, range);
                                }
                                else if (StartModee == StartMode.WorkStationTest || StartModee == StartMode.OcvIrAcirTempCell
                                    || StartModee == StartMode.TransferTempCell
                                    || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee)
                                    || SystemSet.IsC2AutoProject(StartModee))
                                {
                                    //WorkStattionTest增加压力
                                    recod[nCallNum++] = ToDisplayValue(ndc.CCap(), Unit.type.PressStation, range);
                                    // Pressure from CCap in station units, then temperature, in
                                    // the Press-then-TEMP order of the header.
                                    recod[nCallNum++] = ToDisplayValue(ndc.Temp(), Unit.type.Temp_Ftw, range);
                                }
                                //第一个辅助通道存放的是欧姆，第二个通道用于存放温度
                                else if (StartModee == StartMode.OcvIrTest || StartModee == StartMode.OcvIrAutoTest
                                    || StartModee == StartMode.AutoTestIrInside)
                                {
                                    // errorLen is read from the slot about to be written, so it is
                                    // the previous record's text length minus 3;
                                    // JudgeStringLimitLength caps the new value with it.
                                    int errorLen = recod[nCallNum].Length - 3;
                                    // CCap is divided by 1000 before formatting as resistance.
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue(ndc.CCap() / 1000d, Unit.type.Ohm_Ftw, range), errorLen);
                                    recod[nCallNum++] = ToDisplayValue(ndc.Temp(), Unit.type.Temp_Ftw, range);
                                }
                                else if (StartModee == StartMode.TransferTest)
                                {
                                    int errorLen = recod[nCallNum].Length - 3;
                                    // Resistance from the low 32 bits of CEng and temperature from
                                    // masked DCap, both capped with errorLen read from the first
                                    // slot.
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue(ndc.CEng() & 0xFFFFFFFF, Unit.type.Ohm_Ftw, range), errorLen);
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue(ndc.DCap() & DefaultQH_FORMParam, Unit.type.Temp_Ftw, range), errorLen);
                                }
                                else if (StartModee == StartMode.CapaTest)
                                {
                                    int errorLen = recod[nCallNum].Length - 3;
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue(ndc.CCap() / 1000d, Unit.type.Ohm_Ftw, range), errorLen);
                                    // Recomputed before the second column because each slot keeps
                                    // its own length from the last written record.
                                    errorLen = recod[nCallNum].Length - 3;
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue((Int16)(ndc.Temp() & 0xFFFF), Unit.type.Temp_Ftw, range), errorLen);
                                }
                                else if (SystemSet.IsFTW(_sysConfig.sysSet.StartModee))
                                {
                                    int errorLen = recod[nCallNum].Length - 3;
                                    // Resistance from the high 32 bits of CEng; temperature from
                                    // the low 32 bits of CCap, the same field GetBaseDataTemp
                                    // reads in FTW modes.
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue(ndc.CEng() >> 32 & 0xFFFFFFFF, Unit.type.Ohm_Ftw, range), errorLen);
                                    errorLen = recod[nCallNum].Length - 3;
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue(ndc.CCap() & 0xFFFFFFFF, Unit.type.Temp_Ftw, range), errorLen);
                                }
                                else if (StartModee == StartMode.AgeTest || StartModee == StartMode.C3_FH3_WholeSC_SE_I
                                    || StartModee == StartMode.PackingTest || StartModee == StartMode.WdPackingTest)
                                {
                                    int errorLen = recod[nCallNum].Length - 3;
                                    // Resistance from the low 32 bits of CEng; temperature from
                                    // the low 16 bits of Temp, read as signed.
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue(ndc.CEng() & 0xFFFFFFFF, Unit.type.Ohm_Ftw, range), errorLen);
                                    errorLen = recod[nCallNum].Length - 3;
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue((Int16)(ndc.Temp() & 0xFFFF), Unit.type.Temp_Ftw, range), errorLen);
                                }
                                else if (StartModee == StartMode.OcvIrPadTest || StartModee == StartMode.WdAgeTest
                                    || StartModee == StartMode.PackingPadTest || StartModee == StartMode.WdPackingPadTest
                                    || StartModee == StartMode.TransferPadTest || StartModee == StartMode.C3_FH3_TwoGearSC_NE_B)
                                {
                                    int errorLen = recod[nCallNum].Length - 3;
                                    // Pad pressure is written as GetPress returns it, without a
                                    // length cap; the same decode GetBaseDataPress uses for pad
                                    // modes.
                                    recod[nCallNum++] = GetPress(ndc.DEng()).ToString();//Pad压力；
                                    errorLen = recod[nCallNum].Length - 3;
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue((Int16)(ndc.Temp() & 0xFFFF), Unit.type.Temp_Ftw, range), errorLen);
                                }
                                else
                                {
                                    int errorLen = recod[nCallNum].Length - 3;
                                    // Default: one temperature column from the low 16 bits of
                                    // Temp, read as signed.
                                    recod[nCallNum++] = JudgeStringLimitLength(ToDisplayValue((Int16)(ndc.Temp() & 0xFFFF), Unit.type.Temp_Ftw, range), errorLen);
                                }
                            }
                            else
                            {
                                // Loss type 1 means the auxiliary record is missing. The row is
                                // still written, with its temperature columns left as they were
                                // from the previous record.
                                listLoseData.Add(new Tuple<int, uint>(1, i + 1));
                            }
                            // A row is written whenever the main record was read, even if the
                            // auxiliary or series-voltage read failed.
                            dbfHeat.Write(recod, true);

                        }
                    }
                }

                // The log lists at most 30 lost points as type-position pairs, then "...".
                if (listLoseData.Count > 0)
                {
                    // E.g. losses (0,5) and (1,9) give "0-5、1-9" after the trailing separator is
                    // trimmed.
                    string str = string.Empty;
                    for (int j = 0; j < listLoseData.Count; j++)
                    {
                        if (j >= 30)
                        { str += "..."; break; }
                        str += string.Format("{0}-{1}、", listLoseData[j].Item1, listLoseData[j].Item2);
                    }
                    // The log names the channel by Remark, as the other export messages do.
                    LogFile.LogErr(string.Format("通道{0},数据(辅助通道号-数据序号){1}丢失", chlItem.Remark, str.TrimEnd(new char[] { '、' })));
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The tip shows the zero-based Index, while the other messages use Remark.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource2.Export2Send1, chlItem.Index, ex.Message));
                return false;
            }
            finally
            {
                // Runs after the success path, the early return and any exception, so neither file
                // stays open.
                dbfHeat.Close();
                ndc.CloseFile();
            }
            // Lost points are only logged; they do not make the export fail.
            return true;
        }
        #endregion
    }
}
