/*
 * Gathers the checks and data readers a fixture needs before its test data can be exported.
 * Barcode helpers locate the barcode CSV folder, rebuild barcodes from channel history, and align
 * a supplied barcode list with the fixture's channel configuration. Readiness checks cover the
 * formation name, completion flags, form-or-capacity type and step file. NDC helpers open a
 * channel's main data file, scale and round its readings, and accumulate capacity and energy
 * across steps through ref state the caller keeps between records. They also build voltage,
 * capacity and time points, pair them into dQ/dV intervals, and find the first rising dQ/dV point
 * above 0.05.
 */
using BTSZip;
using Common;
using Common.Ndc;
using Common.Resource;
using Interface;
using Network;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Upgrade;
using ZwjList;
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Security.Claims;
using System.Collections.Concurrent;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region Barcode

        /// <summary>
        /// 获取条码全路径
        /// </summary>
        public string GetBarcodePath(FixtureStatus fix)
        {
            // Returns the folder that holds the fixture's barcode CSV, not the CSV path, or an
            // empty string when no copy is found or an error occurs. Lookup order is the default
            // formation folder, then, in ATL mode only, the backup folder, then a .7z archive of
            // that backup folder. The archive is tried only when the backup folder is absent.
            try
            {
                var fixNo = GetFixtureID(fix.FixtureID);
                var fileName = string.Format("Fixture{0}", fixNo);
                // DefaultFormPath is joined without a separator, so it must end with one for the
                // formation name to become a subfolder.
                var filePath = DefaultFormPath + fix.FormationName;
                var barcodePath = string.Format(@"{0}\{1}.csv", filePath, fileName);
                if (Directory.Exists(filePath) && File.Exists(barcodePath))
                {
                    LogFile.LogHit("获取条码路径" + filePath);
                    return filePath;
                }
                // An existing backup folder that lacks the CSV ends the search here, because the
                // archive branch is only the else of the folder check.
                if (SystemSet.IsAtl(StartModee))
                {
                    var atlFilePath = Config.BackupDataDirectory + "\\" + fix.FormationName;
                    if (Directory.Exists(atlFilePath))
                    {
                        barcodePath = string.Format(@"{0}\{1}.csv", atlFilePath, fileName);
                        if (File.Exists(barcodePath))
                        {
                            LogFile.LogHit("获取条码路径" + atlFilePath);
                            return atlFilePath;
                        }
                    }
                    else
                    {
                        var atl7ZipPath = atlFilePath + ".7z";
                        if (File.Exists(atl7ZipPath))
                        {
                            LogFile.LogHit("解压文件" + atl7ZipPath);
                            using (var extractor = new SevenZipExtractor(atl7ZipPath))
                            {
                                for (var i = 0; i < extractor.ArchiveFileData.Count; i++)
                                {
                                    if (!extractor.ArchiveFileData[i].IsDirectory)
                                    {
                                        // Extracts only archive entries with no further backslash
                                        // after the formation-name prefix, so only files directly
                                        // under the top folder are taken. Example: with formation
                                        // name "F1" (length 2), the search starts at index 3.
                                        // "F1\Fixture3.csv" has no backslash from there and is
                                        // extracted, while "F1\sub\a.csv" has one at index 6 and
                                        // is skipped. An entry name shorter than that start index
                                        // makes IndexOf throw, which lands in the catch and
                                        // returns empty.
                                        if (extractor.ArchiveFileData[i].FileName.IndexOf(@"\", fix.FormationName.Length + 1) < 0)
                                        {
                                            // Extracts into DefaultFormPath, not the backup
                                            // folder. The check below therefore only succeeds if
                                            // the archive's top folder carries the formation name,
                                            // so the files land in filePath.
                                            extractor.ExtractFiles(DefaultFormPath, extractor.ArchiveFileData[i].Index);
                                        }
                                    }
                                }
                            }

                            barcodePath = string.Format(@"{0}\{1}.csv", filePath, fileName);
                            if (File.Exists(barcodePath))
                            {
                                LogFile.LogHit("获取条码路径" + filePath);
                                return filePath;
                            }
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 用户手动备份获取数据库内的条码
        /// </summary>
        public bool GetBarcodeFromHistory(FixtureStatus fix, out List<BarcodeDefine> listBarcode)
        {
            // The out list is created before the try, so callers get an empty list rather than
            // null on every failure path.
            listBarcode = new List<BarcodeDefine>();
            try
            {
                // Fixture configurations are indexed from zero, while FixtureID starts at one.
                var listFixConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                foreach (var item in listFixConfig)
                {
                    var oneBarcodeInfo = new BarcodeDefine();
                    oneBarcodeInfo.ChlID = item.ChlID;
                    oneBarcodeInfo.UnitID = item.UnitID;
                    // Channels rejected by EliminationNoStartChl are still added, with an empty
                    // barcode, so the list keeps one entry per configured channel.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        oneBarcodeInfo.Barcode = string.Empty;
                    }
                    else
                    {
                        var chl = LookForChl(fix.FixtureID, item, false);
                        if (chl == null)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Fatal, string.Format(Resource1.Export1Send11, item.Remark));
                            // Returns false at once, leaving listBarcode holding only the channels
                            // processed so far.
                            return false;
                        }
                        var nTestID = GetTestID(fix, item);
                        // A test ID of 0 is treated as a lookup failure and aborts the whole
                        // fixture.
                        if (0 == nTestID)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Fatal, string.Format(Resource1.Export1Send12, item.Remark));
                            LogFile.LogErr(string.Format("备份电芯条码失败，通道{0}获取测试ID失败", item.Remark));
                            return false;
                        }
                        oneBarcodeInfo.Barcode = GetBarcode(chl, nTestID);
                    }
                    listBarcode.Add(oneBarcodeInfo);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检测条码是否有效
        /// </summary>
        public bool CheckListBarcode(FixtureStatus fix, ref List<BarcodeDefine> listBarcode, bool bTip = true)
        {
            // Rebuilds listBarcode in configuration order, one entry per configured channel. Unit
            // and channel IDs come from the configuration, and barcode, retest flag and remark
            // come from the supplied entry. If any channel has no entry, the caller's list is left
            // empty and false is returned.
            try
            {
                var listFixConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                var listBarcodeTmp = new List<BarcodeDefine>();
                string strErr = string.Empty;
                foreach (var item in listFixConfig)
                {
                    var nBarcode = new BarcodeDefine();
                    nBarcode.UnitID = item.UnitID;
                    nBarcode.ChlID = item.ChlID;
                    nBarcode.Barcode = string.Empty;
                    // Supplied entries use 1-based Index while configuration Index is 0-based,
                    // hence the +1. With duplicate entries for a channel, the first one found
                    // wins.
                    var vily = listBarcode.FindAll(p => p.Index.Equals(item.Index + 1));
                    if (vily.Count > 0)
                    {
                        nBarcode.Barcode = vily[0].Barcode;
                        nBarcode.Retest = vily[0].Retest;
                        nBarcode.Remark = vily[0].Remark;
                    }
                    else
                    {
                        // Collects missing channel numbers, for example "3,5,", which TrimEnd
                        // turns into "3,5" in the tip.
                        strErr += string.Format("{0},", item.Index + 1);
                    }
                    listBarcodeTmp.Add(nBarcode);
                }
                // Clearing before the error check means a failed check also empties the caller's
                // list. A caller that retries must resupply the barcodes.
                listBarcode.Clear();
                if (!string.IsNullOrWhiteSpace(strErr))
                {
                    if (bTip)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Fatal, "缺少通道" + strErr.TrimEnd(',') + "的条码!");
                    }
                    return false;
                }
                listBarcode.AddRange(listBarcodeTmp);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fails with a fatal tip when the fixture has no formation name; empty and whitespace-only
        /// names both count as missing. The tip is addressed with the ID from GetFTWFixID rather
        /// than the raw FixtureID.
        /// </summary>
        public bool CheckFormationName(FixtureStatus fix)
        {
            var fixNo = GetFTWFixID(fix.FixtureID);
            if (string.IsNullOrWhiteSpace(fix.FormationName))
            {
                fix.Errorr = string.Format(Resource.Export0Send3);
                SendTip(fixNo, Log.Leaver.Fatal, fix.Errorr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// CheckFinishFlag fills the list of channels with a completion flag and clears bFinished
        /// when any is unfinished. In production mode an unfinished fixture bumps ExportErrCnt and
        /// returns false without a tip. In other modes it still returns true, with a different tip
        /// than the finished case.
        /// </summary>
        public bool CheckFinsh(FixtureStatus fix, List<FixtureConfig> listFixConfig)
        {
            try
            {
                var fixNo = GetFTWFixID(fix.FixtureID);
                var strCHL = string.Empty;
                var bFinished = true;
                CheckFinishFlag(fix, listFixConfig, ref strCHL, ref bFinished);
                if (!string.IsNullOrWhiteSpace(strCHL))
                {
                    LogFile.LogHit(string.Format("夹具{0} 通道{1}查询到完成标志", fixNo, strCHL));
                }
                if (!bFinished && FixtureStatus.Mode.production == fix.Modee)
                {
                    fix.ExportErrCnt++;
                    return false;
                }
                if (bFinished)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Business, string.Format(Resource.Export0Send4));
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.OK, string.Format(Resource.Export0Send5));
                }
                return true;
            }

            catch (Exception ex)
            {
                fix.Errorr = string.Format(Resource1.Export1Send5, ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Fatal, fix.Errorr);
                return false;
            }
        }
        /// <summary>
        /// Runs SetFixFormOrCap only when FormOrCap holds neither the Form nor the Cap value. Its
        /// result is not checked, so this returns true even when that call reports its own failure.
        /// </summary>
        public bool CheckFormOrCap(FixtureStatus fix)
        {
            try
            {
                if (fix.FormOrCap != (int)ChannelType.Form && fix.FormOrCap != (int)ChannelType.Cap)
                {
                    SetFixFormOrCap(fix);
                }

                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Resource.PtInterface0LogDPT17, ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Fatal, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// Starts every fixture as Form and then lets the start mode decide whether it becomes Cap.
        /// Each branch either reads a per-fixture config map, asks the factory interface, or reads
        /// a PLC flag from the fixture's first device. Any exception, such as a fixture missing
        /// from DicFixFormOrCap or an empty ListDevID, sets fix.Errorr, sends a fatal tip and
        /// returns false.
        /// </summary>
        public bool SetFixFormOrCap(FixtureStatus fix)
        {
            try
            {
                fix.FormOrCap = (int)ChannelType.Form;
                if (SystemSet.IsForm(StartModee))
                {
                    fix.FormOrCap = (int)ChannelType.Form;
                }
                else if (SystemSet.IsCap(StartModee))
                {
                    fix.FormOrCap = (int)ChannelType.Cap;
                }
                else if (StartMode.LydInCellMachine == StartModee 
                    || StartMode.LydOutCellMachine == StartModee 
                    || StartMode.PriralorOutStich == StartModee
                    || StartMode.LydOutStich == StartModee
                    || StartMode.NwStichOut == StartModee
                    || StartMode.AGVDeviceConfirm == StartModee
                    || StartMode.XyTdxOutStich == StartModee
                    || SystemSet.IsFTW(StartModee))
                {
                    // Only exact Cap or Form flags change the value; any other flag leaves the
                    // Form default.
                    var flag = _iFactory.GetFormOrCapFlagLYH(fix, StartModee, _config.IsMesReform);
                    if ((int)ChannelType.Cap == flag)
                    {
                        fix.FormOrCap = (int)ChannelType.Cap;
                    }
                    else if ((int)ChannelType.Form == flag)
                    {
                        fix.FormOrCap = (int)ChannelType.Form;
                    }
                }
                else if (StartMode.SAICICScan == StartModee || StartMode.GALBERARoboticScan == StartModee || 
                         StartMode.GALBERAStack == StartModee || StartMode.GalberaShelfScan == StartModee ||
                         StartMode.GalberaStackOut == StartModee || StartMode.LGExternalContactInspect == StartModee)
                {
                    if (_config.IsFixFormOrCap)
                    {
                        fix.FormOrCap = (int)_config.DicFixFormOrCap[fix.FixtureID];
                    }
                    else
                    {
                        // The first device ID is narrowed to a byte, so only its low 8 bits reach
                        // LookForDev.
                        ushort _devID = (byte)fix.ListDevID[0];
                        var dev = _client.LookForDev(DeviceType, _devID);
                        var index = fix.FixtureID - 1;
                        if (StartMode.GalberaStackOut == StartModee)
                        {
                            // In stacked-out mode the PLC flag index is relative to the device.
                            // For example, fixture 7 with FixCountEachDev 4 gives index 6 % 4 = 2.
                            index = index % _config.FixCountEachDev;
                        }
                        // A missing device or a cleared flag leaves the Form default.
                        if (dev != null && dev.PlcStatuss.GetIcOrAg(index))
                        {
                            fix.FormOrCap = (int)ChannelType.Cap;
                        }
                    }
                }
                else if (StartMode.MiniCellOut == StartModee || StartMode.MiniCellIn == StartModee || StartMode.MiniCellIn2 == StartModee || StartMode.InternalResistance == StartModee)
                {
                    var index = fix.FixtureID - 1;
                    ushort _devID = (byte)fix.ListDevID[0];
                    var dev = _client.LookForDev(DeviceType, _devID);
                    if (StartMode.InternalResistance == StartModee)
                    {
                        // Internal-resistance mode always reads flag slot 0, whatever the fixture
                        // number.
                        index = 0;
                    }
                    if (dev != null && dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.BigWeChatIR_Flag, index))
                    {
                        fix.FormOrCap = (int)ChannelType.Cap;
                    }
                }
                else if (StartModee == StartMode.InternalResistance)
                {
                    ushort _devID = (byte)fix.ListDevID[0];
                    var dev = _client.LookForDev(DeviceType, _devID);
                    if (dev != null && dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.BigWeChatIR_Flag, 0))
                    {
                        fix.FormOrCap = (int)ChannelType.Cap;
                    }
                }
                else if (StartModee == StartMode.UliMagnetIn || StartModee == StartMode.UliMagnetOut)
                {
                    if (_config.IsFixFormOrCap)
                    {
                        fix.FormOrCap = (int)_config.DicFixFormOrCap[fix.FixtureID];
                    } 
                }
                else if(StartModee == StartMode.MerryStackIn)
                {
                    // The literal values 1 and 2 are written here instead of the ChannelType
                    // constants used in the other branches.
                    if (IsFromPross(fix,false))
                        fix.FormOrCap = 1; //是老化线入库，则条码按化成处理
                    else
                        fix.FormOrCap = 2; //不是老化则按容量处理
                }
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Resource1.NoSetFixFormOrCap, ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Fatal, fix.Errorr);
                return false;
            }
        }
        #endregion

        #region StepFileName
        /// <summary>
        /// Passes when DictStepFile holds an entry for the zero-based fixture index. Otherwise it
        /// sets fix.Errorr and sends the tip at OK level instead of Fatal. The three local strings
        /// are not read.
        /// </summary>
        public bool CheckStepFileName(FixtureStatus fix)
        {
            try
            {
                var stepFileName = string.Empty;
                var soc = string.Empty;
                var volt = string.Empty;
                if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    return true;
                }
                fix.Errorr = string.Format(Resource.IFactory0Send49);
                SendTip(fix.FixtureID, Log.Leaver.OK, fix.Errorr);
                return false;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format("检查工步文件名失败{0}", ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Fatal, fix.Errorr);
                return false;
            }
        }
        #endregion

        #region NdcExport

        /// <summary>
        /// Maps the record's 1-based step number to the third item of the matching ListStepInfo
        /// entry. For example, record step 3 with five entries gives ListStepInfo[2].Item3. A step
        /// of 0 or beyond the list, such as 7, is returned unchanged.
        /// </summary>
        public int GetStepID(FixtureStatus fix,NdcFile ndc)
        {
            var stepID = 0;
            try
            {
                if (ndc.StepID() > 0 && ndc.StepID() <= fix.ListStepInfo.Count)
                {
                    stepID = fix.ListStepInfo[(int)ndc.StepID() - 1].Item3;
                }
                else
                {
                    stepID = (int)ndc.StepID();
                }
                return stepID;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("GetStepID()异常：{0}", e.ToString()));
                return stepID;
            }
        }

        #region GetNdcData
        /// <summary>
        /// The three readers differ only in the raw value and configured precision they pass;
        /// nCurrRange selects the range conversion inside AccuracyProcess.
        /// </summary>
        public object GetCurr<T>(NdcFile ndc,int nCurrRange)
        {
            return AccuracyProcess<T>(ndc.Curr(), _sysConfig.SysUnit.RadioCurr, Common.Unit.type.Curr, nCurrRange);
        }
        public object GetVolt<T>(NdcFile ndc, int nCurrRange)
        {
            return AccuracyProcess<T>(ndc.Volt(), _sysConfig.SysUnit.RadioVolt, Common.Unit.type.Volt, nCurrRange);
        }
        public object GetAuxTemp<T>(NdcFile ndc, int nCurrRange)
        {
            return AccuracyProcess<T>(ndc.Temp(), _sysConfig.SysUnit.RadioTemp, Common.Unit.type.Temp, nCurrRange);
        }
        /// <summary>
        /// Converts a raw reading to display units when a range is given, then truncates it toward
        /// zero to the configured number of decimals. The result is a double, a fixed-decimal
        /// string, or an int for any other T. On an exception, such as a value outside the long
        /// range during truncation, it logs and returns null.
        /// </summary>
        public object AccuracyProcess<T>(double dValue, string strAccuracy, Common.Unit.type nUnit, int nCurrRange = 0)
        {
            object obj = null;
            try
            {
                var nAccuracy = 0;
                var tmpDValue = 0.0;
                var dCal = 0.0;
                if (!int.TryParse(strAccuracy, out nAccuracy))
                {
                    // An unparsable precision setting falls back to 4 decimals, or 1 for
                    // temperature.
                    nAccuracy = 4;
                    if (nUnit == Common.Unit.type.Temp || (int)nUnit == (int)Common.Unit.Str.Temp)
                    {
                        nAccuracy = 1;
                    }
                }
                // A range of 0 means the value is used as given, with no display conversion.
                if (nCurrRange == 0)
                {
                    tmpDValue = dValue;
                }
                else
                {
                    tmpDValue = ToDisplayValueF(dValue, nUnit, nCurrRange);
                }
                // Truncates rather than rounds. For example, 3.45678 with 4 decimals becomes
                // 34567.8, then 34567, then 3.4567; -1.23456 becomes -1.2345.
                dCal = (long)((decimal)tmpDValue * (decimal)Math.Pow(10, nAccuracy)) / Math.Pow(10, nAccuracy);
                if (typeof(T) == typeof(double))
                {
                    obj = dCal;
                }
                else if (typeof(T) == typeof(string))
                {
                    // The string form is padded to the same number of decimals. For example, 3.5
                    // with 4 decimals becomes "3.5000".
                    obj = dCal.ToString(string.Format("f{0}", nAccuracy));
                }
                else
                {
                    // Truncates the already truncated value again to a whole number. For example,
                    // 3.4567 becomes 3.
                    obj = (int)dCal;
                }
                return obj;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("AccuracyProcess()异常：{0}", ex.ToString()));
                return obj;
            }
        }
        /// <summary>
        /// Returns capacity in display units, accumulated across consecutive steps of the same
        /// charge direction. The caller keeps the three ref values between records and adds
        /// lastCapValue into lastStepCapValue whenever the step changes, as GetListQVParam does. A
        /// change of direction resets the carried total. With bAdd false it returns only this
        /// record's step capacity and leaves the state untouched.
        /// </summary>
        public double GetAddCap(NdcFile ndc, Common.StepType.type stepType, ref ChargeType lastCapChargeType, ref double lastStepCapValue, ref double lastCapValue, int nCurrRange, bool bAdd = true)
        {
            double retValue = 0;
            try
            {
                if (bAdd)
                {
                    if (StepType.IsCharge(stepType))
                    {
                        // Example: step 1 charges to 100 mAh and step 2 charges 30 mAh. At step 2
                        // the carried total is 100, so this returns 130. If step 2 discharged
                        // instead, the total resets and only the discharge capacity is returned.
                        if (ChargeType.eCharge != lastCapChargeType)
                        {
                            lastCapChargeType = ChargeType.eCharge;
                            lastStepCapValue = 0;
                        }
                        lastCapValue = ToDisplayValueF(ndc.CCap(), Common.Unit.type.mAh, nCurrRange);
                        retValue = lastStepCapValue + ToDisplayValueF(ndc.CCap(), Common.Unit.type.mAh, nCurrRange);
                    }
                    else if (StepType.IsDisCharge(stepType))
                    {
                        if (ChargeType.eDisCharge != lastCapChargeType)
                        {
                            lastCapChargeType = ChargeType.eDisCharge;
                            lastStepCapValue = 0;
                        }
                        lastCapValue = ToDisplayValueF(ndc.DCap(), Common.Unit.type.mAh, nCurrRange);
                        retValue = lastStepCapValue + ToDisplayValueF(ndc.DCap(), Common.Unit.type.mAh, nCurrRange);
                    }
                    else
                    {
                        // Steps that neither charge nor discharge report the carried total and
                        // zero lastCapValue, so nothing is added again when the next step starts.
                        lastCapValue = 0;
                        retValue = lastStepCapValue;
                    }
                }
                else
                {
                    if (StepType.IsCharge(stepType))
                    {
                        retValue = Convert.ToDouble(ToDisplayValue(ndc.CCap(), Common.Unit.type.mAh, nCurrRange));
                    }
                    else
                    {
                        retValue = Convert.ToDouble(ToDisplayValue(ndc.DCap(), Common.Unit.type.mAh, nCurrRange));
                    }
                }
                return retValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetAddCap()异常：{0}", ex.ToString()));
                return retValue;
            }
        }
        /// <summary>
        /// Same accumulation as GetAddCap, but on raw integer capacity with no unit or range
        /// conversion, and with long ref state.
        /// </summary>
        public long GetAddInitCap(NdcFile ndc, Common.StepType.type stepType, ref ChargeType lastCapChargeType, ref long lastStepCapValue, ref long lastCapValue, bool bAdd = true)
        {
            long retValue = 0;
            try
            {
                if (bAdd)
                {
                    if (StepType.IsCharge(stepType))
                    {
                        if (ChargeType.eCharge != lastCapChargeType)
                        {
                            lastCapChargeType = ChargeType.eCharge;
                            lastStepCapValue = 0;
                        }
                        lastCapValue = ndc.CCap();
                        retValue = lastStepCapValue + ndc.CCap();
                    }
                    else if (StepType.IsDisCharge(stepType))
                    {
                        if (ChargeType.eDisCharge != lastCapChargeType)
                        {
                            lastCapChargeType = ChargeType.eDisCharge;
                            lastStepCapValue = 0;
                        }
                        lastCapValue = ndc.DCap();
                        retValue = lastStepCapValue + ndc.DCap();
                    }
                    else
                    {
                        lastCapValue = 0;
                        retValue = lastStepCapValue;
                    }
                }
                else
                {
                    if (StepType.IsCharge(stepType))
                    {
                        retValue = ndc.CCap();
                    }
                    else
                    {
                        retValue = ndc.DCap();
                    }
                }
                return retValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetAddInitCap()异常：{0}", ex.ToString()));
                return retValue;
            }
        }
        /// <summary>
        /// Same accumulation as GetAddCap, applied to charge and discharge energy in watt-hours.
        /// The caller must carry lastStepEnergyValue forward across step changes in the same way.
        /// </summary>
        public double GetAddEng(NdcFile ndc, Common.StepType.type stepType, ref ChargeType lastEngChargeType, ref double lastStepEnergyValue, ref double lastEnergyValue, int nCurrRange, bool bAdd = true)
        {
            double retValue = 0;
            try
            {
                if (bAdd)
                {
                    if (StepType.IsCharge(stepType))
                    {
                        if (ChargeType.eCharge != lastEngChargeType)
                        {
                            lastEngChargeType = ChargeType.eCharge;
                            lastStepEnergyValue = 0;
                        }
                        lastEnergyValue = ToDisplayValueF(ndc.CEng(), Common.Unit.type.WattHour, nCurrRange);
                        retValue = lastStepEnergyValue + ToDisplayValueF(ndc.CEng(), Common.Unit.type.WattHour, nCurrRange);
                    }
                    else if (StepType.IsDisCharge(stepType))
                    {
                        if (ChargeType.eDisCharge != lastEngChargeType)
                        {
                            lastEngChargeType = ChargeType.eDisCharge;
                            lastStepEnergyValue = 0;
                        }
                        lastEnergyValue = ToDisplayValueF(ndc.DEng(), Common.Unit.type.WattHour, nCurrRange);
                        retValue = lastStepEnergyValue + ToDisplayValueF(ndc.DEng(), Common.Unit.type.WattHour, nCurrRange);
                    }
                    else
                    {
                        lastEnergyValue = 0;
                        retValue = lastStepEnergyValue;
                    }
                }
                else
                {
                    if (StepType.IsCharge(stepType))
                    {
                        retValue = Convert.ToDouble(ToDisplayValue(ndc.CEng(), Common.Unit.type.WattHour, nCurrRange));
                    }
                    else
                    {
                        retValue = Convert.ToDouble(ToDisplayValue(ndc.DEng(), Common.Unit.type.WattHour, nCurrRange));
                    }
                }
                return retValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetAddEng()异常：{0}", ex.ToString()));
                return retValue;
            }
        }

        /// <summary>
        /// 查找主NDC并打开
        /// </summary>
        public bool NdcOpen(FixtureStatus fix, int Index, NdcFile ndc)
        {
            // Uses the stored main NDC path for this 0-based channel index when one exists.
            // Otherwise the file is opened with whatever FilePathMain the NdcFile already holds.
            // The failure tip shows the index as 1-based.
            try
            {
                if (fix.DicMainNdcPath.ContainsKey(Index))
                {
                    ndc.FilePathMain = fix.DicMainNdcPath[Index];
                }
                if (!ndc.OpenFile(true))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Fatal, string.Format(Resource1.Priralor8CH1Send3, Index + 1));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("NdcOpen()异常：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 查找主NDC并打开
        /// </summary>
        public bool NdcOpen(FixtureStatus fix, FixtureConfig chlItem, NdcFile ndc)
        {
            // Resolves the main NDC path from the stored map first, and otherwise from the
            // channel's test ID through GetNDCFilePath, discarding the SDB path it also returns.
            // If the channel lookup returns null, no path is set and OpenFile runs with the
            // NdcFile's existing path.
            try
            {
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    ndc.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }
                else
                {
                    var chl = LookForChl(fix.FixtureID, chlItem, false);
                    
                    if (chl != null)
                    {

                        var testId = GetTestID(fix, chlItem);
                        string outNDCFilePath = "";
                        string outSDBFilePath = "";

                        if (!GetNDCFilePath(chl, testId, ref outNDCFilePath, ref outSDBFilePath))
                        {
                            fix.Errorr = string.Format("通道{0},获取NDC路径失败", chl.ToString());
                            SendTip(fix.FixtureID, Log.Leaver.Fatal, fix.Errorr);
                            return false;
                        }
                        else
                        {
                            ndc.FilePathMain = outNDCFilePath;
                        }
                    }
                }
                if (!ndc.OpenFile(true))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Fatal, string.Format(Resource1.Priralor8CH1Send3, chlItem.Index + 1));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("NdcOpen()异常：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Works out the export sampling step and returns the record numbers to keep from
        /// GetSaveNumList. A configured interval below 0 or above the record count only raises a
        /// tip, and expInterval keeps the caller's value. For example, with interval 500 and 300
        /// records, a caller's 5 stays 5.
        /// </summary>
        public List<uint> FilterProcess(FixtureStatus fix, NdcFile ndc, ref int expInterval)
        {
            var saveNumList = new List<uint>();
            try
            {
                if (Config.ExportInterval < 0 || Config.ExportInterval > ndc.DataCount(0, 0, 0, 0))
                {
                    var strTip = string.Format(Common.Resource.Resource2.Export2Send2, Config.ExportInterval, ndc.DataCount(0, 0, 0, 0));
                    LogFile.LogHit(strTip);
                    SendTip(fix.FixtureID, Log.Leaver.OK, strTip);
                }
                else
                {
                    expInterval = Config.ExportInterval;
                }
                // Clamps to at least 1, so a configured 0 or an unset caller value becomes 1.
                if (expInterval <= 0)
                {
                    expInterval = 1;
                }
                var list = GetSaveNumList(ndc, expInterval);
                return list;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("NdcOpen()异常：{0}", ex.ToString()));
                return saveNumList;
            }
        }

        /// <summary>
        /// For charge or discharge records, when IsNgCell254 is set, the last record of the highest
        /// step returns BIS_NO_TRANST instead of a step number. nIndex is 0-based, so the match is
        /// on ndataCount - 1. All other records use the mapping in FilterCtrl.
        /// </summary>
        public int GetStepID(FixtureStatus fix, NdcFile ndc, uint nIndex, uint nMaxStepID, uint ndataCount)
        {
            int iRet = 0;
            try
            {
                var workType = WorkType.ToType(ndc.WorkType());
                if (workType == WorkType.type.Charge || workType == WorkType.type.DisCharge)
                {
                    if (_config.IsNgCell254 && nMaxStepID == ndc.StepID() && nIndex == ndataCount - 1)
                    {
                        iRet = AutoLine.BIS_NO_TRANST;
                        return iRet;
                    }
                }
                iRet = FilterCtrl(fix,ndc);
                return iRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetStepID()异常：{0}", ex.ToString()));
                return iRet;
            }
        }

        /// <summary>
        /// 增加筛选
        /// </summary>
        public int FilterCtrl(FixtureStatus fix, NdcFile ndc)
        {
            // Same ListStepInfo mapping as the two-argument GetStepID: 1-based record steps within
            // the list map to Item3, and all others pass through unchanged.
            var stepID = 0;
            try
            {
                if (ndc.StepID() > 0 && ndc.StepID() <= fix.ListStepInfo.Count)
                {
                    stepID = fix.ListStepInfo[(int)ndc.StepID() - 1].Item3;
                }
                else
                {
                    stepID = (int)ndc.StepID();
                }
                return stepID;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Exception()异常：{0}", ex.ToString()));
                return stepID;
            }
        }

        /// <summary>
        /// 计算电压,时间和容量cap的列表
        /// </summary>
        public List<QVParam> GetListQVParam(NdcFile ndc, bool bAdd = true)
        {
            // Reads every record once and produces one time, voltage and capacity point per
            // readable record. Capacity comes from GetAddCap, so with bAdd true it keeps
            // accumulating across steps. Any exception, such as a TestTime that is not an integer,
            // stops the scan and returns the points gathered so far.
            var listQVParam = new List<QVParam>();
            try
            {
                var lastCapChargeType = ChargeType.eUndef;
                var lastCapValue = (double)0;
                var lastStepCapValue = (double)0;
                var lastIndex = 0u;
                for (uint nData = 0; nData < ndc.DataCount(0, 0, 0, 0); nData++)
                {
                    // Record positions passed to Seek are 1-based, while the loop counter starts
                    // at 0.
                    ndc.Seek(0, nData + 1, 0, 0);
                    if (ndc.IsOK())
                    {
                        var curStepRange = ndc.CurStepRange();
                        // The previous step's final capacity must be carried into the total before
                        // GetAddCap runs for the new step. GetAddCap then resets that total if the
                        // charge direction has changed.
                        if (lastIndex != ndc.StepID())
                        {
                            lastStepCapValue += lastCapValue;
                        }
                        lastIndex = ndc.StepID();
                        var capValue = GetAddCap(ndc, StepType.ToType(ndc.StepType()), ref lastCapChargeType, ref lastStepCapValue, ref lastCapValue, curStepRange, bAdd);
                        var voltValue = ToDisplayValueF(ndc.Volt(), Common.Unit.type.Volt, curStepRange);
                        // Integer division drops the remainder; for example, 12345 becomes 12.
                        var testTime = int.Parse(ndc.TestTime().ToString()) / 1000;
                        var qvParamTmp = new QVParam { StepID = lastIndex, TestTime = testTime, Vol = voltValue, Cap = capValue };
                        listQVParam.Add(qvParamTmp);
                    }
                }
                return listQVParam;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetListQVParam()异常：{0}", ex.ToString()));
                return listQVParam;
            }
        }

        /// <summary>
        /// 获取当前对应点及当前点间隔前的数据返回构造成dQdV
        /// </summary>
        public dQdVParam GetSingleDQDV(ushort sDevID, byte btUnitID, int nChlID, List<QVParam> listQV, uint nStepID, int nTestTime, int nInterval)
        {
            var dqdvParam = new dQdVParam();
            try
            {
                // Picks the earliest point of the same step at or after nTestTime - nInterval as
                // the start, and the earliest at or after nTestTime as the end. For example, with
                // time 100 and interval 10, the start is the first point at 90 s or later. First
                // throws when nothing matches, leaving the returned object with only default
                // values.
                var listQVTmp = listQV.First(t => t.TestTime >= nTestTime - nInterval && t.StepID == nStepID);
                var listQVTmpNew = listQV.First(t => t.TestTime >= nTestTime && t.StepID == nStepID);
                dqdvParam.DevID = sDevID;
                dqdvParam.UnitID = btUnitID;
                dqdvParam.ChlID = nChlID;
                dqdvParam.T1 = listQVTmp.TestTime;
                dqdvParam.V1 = listQVTmp.Vol;
                dqdvParam.Q1 = listQVTmp.Cap;
                dqdvParam.T2 = listQVTmpNew.TestTime;
                dqdvParam.V2 = listQVTmpNew.Vol;
                dqdvParam.Q2 = listQVTmpNew.Cap;
                return dqdvParam;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSingleDQDV()异常：{0}", ex.ToString()));
                return dqdvParam;
            }
        }

        /// <summary>
        /// 获取通道的dic<Index，dQdVParam>格式的数据
        /// </summary>
        public Dictionary<uint, dQdVParam> GetDicChlDQDV(NdcFile ndc, ushort sDevID, byte btUnitID, int nChlID, List<QVParam> listQV, int nInterval)
        {
            // Builds one dQ/dV interval per readable record, keyed by the 0-based loop index
            // rather than the 1-based Seek position. The key numbering must match the save list
            // that FilterDQDV compares against. An exception returns the intervals built so far.
            var dicChlDQDV = new Dictionary<uint, dQdVParam>();
            try
            {
                for (uint i = 0; i < ndc.DataCount(0, 0, 0, 0); i++)
                {
                    ndc.Seek(0, i + 1, 0, 0);
                    if (ndc.IsOK())
                    {
                        // Time is scaled exactly as in GetListQVParam, so the lookups in
                        // GetSingleDQDV compare like with like.
                        var nTestTime = int.Parse(ndc.TestTime().ToString()) / 1000;
                        var nStepID = ndc.StepID();
                        var dqdvParam = GetSingleDQDV(sDevID, btUnitID, nChlID, listQV, nStepID, nTestTime, nInterval);
                        dicChlDQDV.Add(i, dqdvParam);
                    }
                }
                return dicChlDQDV;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetDicChlDQDV()异常：{0}", ex.ToString()));
                return dicChlDQDV;
            }
        }

        /// <summary>
        /// 删除不在保存序号列表中的对象
        /// </summary>
        public bool FilterDQDV(Dictionary<uint, dQdVParam> dicChlDQDV,List<uint> saveNoList)
        {
            // Keeps only intervals whose key appears in saveNoList. Keys are gathered first
            // because removing entries while enumerating the dictionary's keys would throw.
            try
            {
                var removeKeyList = new List<uint>();
                foreach (var tmpKey in dicChlDQDV.Keys)
                {
                    if (-1 == saveNoList.IndexOf(tmpKey))
                    {
                        removeKeyList.Add(tmpKey);
                    }
                }
                foreach (var removeKey in removeKeyList)
                {
                    dicChlDQDV.Remove(removeKey);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("FilterDQDV()异常：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 检索到符合条件的起始点dQdV>0.05,dVol插值计算
        /// </summary>
        public void SetDQDVStart(Dictionary<uint, dQdVParam> dicChlDQDV, ref double dVol, ref double dQdV)
        {
            // Scans intervals in dictionary enumeration order and takes the first one whose dQdV
            // exceeds 0.05 and is still rising into the next interval. The last interval is never
            // chosen, and if none qualifies, dVol and dQdV keep their incoming values and an error
            // is logged. ElementAt walks the dictionary from the start on each call.
            try
            {
                bool isNotInit = false;
                for (int i = 0; i < dicChlDQDV.Count; i++)
                {
                    if (dicChlDQDV.ElementAt(i).Value.dQdV > 0.05)
                    {
                        //若当前点大于0.05则判断下一点是否小于当前点，若小于则不处理，若大于则取当前点设置DQDVStart和VStart
                        var nTmpDQDV = dicChlDQDV.ElementAt(i).Value.dQdV;
                        if (i + 1 < dicChlDQDV.Count)
                        {
                            // Example: dQdV values 0.06, 0.04, 0.07, 0.09. The first is skipped
                            // because the next falls; the third is taken with its V2 as dVol.
                            if (dicChlDQDV.ElementAt(i + 1).Value.dQdV > nTmpDQDV)
                            {
                                dVol = dicChlDQDV.ElementAt(i).Value.V2;
                                dQdV = nTmpDQDV;
                                isNotInit = true;
                                break;
                            }
                        }
                    }
                }
                if (!isNotInit && dicChlDQDV.Count > 0)
                {
                    LogFile.LogErr(string.Format("通道{0}_{1}_{2}未找到符合条件的VSTART和DQDVSTART", dicChlDQDV.First().Value.DevID, dicChlDQDV.First().Value.UnitID, dicChlDQDV.First().Value.ChlID));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetDQDVStart()异常：{0}", ex.ToString()));
            }
        }
        #endregion
        #endregion
    }
}
