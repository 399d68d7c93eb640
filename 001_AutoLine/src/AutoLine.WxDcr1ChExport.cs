/*
 * Turns single-channel DCIR test runs into result rows and uploads finished fixture results to a
 * dispatch service. GetBarcodeWXDCIR1CH gives every channel the one configured barcode.
 * WX_DCR_1CH_fnExportDataChl checks the data and resets the shared _DCResult record. GetInfo then
 * fills the record's voltage, current and temperature fields from the channel's NDC file, and
 * GetDCRTestResult adds compensation, verdict and index. It appends the record to ListDCResult and
 * writes the list to a daily CSV through SaveWxDcir1ChDcirResult. ExportWxData runs the fixture
 * checks, then GetTestResult builds a TestResult with start and end times and sends it through the
 * WCF interface; ReadFromExcelFile and GetRemarkInfo are separate loaders.
 */
using Common;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using WCFManager;
using Resource = Common.Resource;
using StepType = Common.StepType;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region XX科技项目
        #region （XX科技项目）获取TEMPERATURE
        /// <summary>
        /// Reduces the step temperature samples to one value, as set by the DcirFitParam config.
        /// TimeRangeIndex 0 takes the first sample, 1 uses the samples between the first and the
        /// last, and 2 takes the last sample. ValueTypeIndex 0, 1 and 2 pick the max, min and mean
        /// lists. Range 1 removes items from the caller's lists, so the same lists must not be
        /// reused afterwards. Any other index value returns 0.
        /// </summary>
        private Double GetDcirTEMPERATURE(List<Double> listTempMax, List<Double> listTempMean, List<Double> listTempMin)
        {
            // Starts at 0, which is returned when no branch assigns a value or when an index error
            // is caught.
            Double TempValue = 0;
            try
            {
                // Fewer than three samples is only logged and the method carries on. With exactly
                // two samples, range 1 empties the list and leaves 0; with none, the first
                // indexing throws and the catch returns 0.
                if (listTempMax.Count() < 3)
                {
                    LogFile.LogErr(string.Format("采集的工步温度数据个数为{0}小于3,TEMPERATURE为0", listTempMax.Count()));
                }
                if (_config.DcirFitParam.TimeRangeIndex == 0)
                {
                    if (_config.DcirFitParam.ValueTypeIndex == 0)
                    {
                        TempValue = listTempMax[0];
                    }
                    if (1 == _config.DcirFitParam.ValueTypeIndex)
                    {
                        TempValue = listTempMin[0];
                    }
                    else if (2 == _config.DcirFitParam.ValueTypeIndex)
                    {
                        TempValue = listTempMean[0];
                    }
                }
                else if (1 == _config.DcirFitParam.TimeRangeIndex)
                {
                    // The last index is taken from the max list and used on all three lists, so
                    // the three lists are expected to have the same length. For an empty list the
                    // unsigned value wraps, RemoveAt gets -1, and the exception is caught.
                    UInt64 Element = (UInt64)listTempMax.Count() - 1;
                    if (_config.DcirFitParam.ValueTypeIndex == 0)
                    {
                        // Removes the last sample first so that index 0 still points at the first
                        // sample. For example, [25.1, 26.0, 25.8, 27.0] becomes [26.0, 25.8],
                        // whose max is 26.0.
                        listTempMax.RemoveAt((int)Element);
                        listTempMax.RemoveAt(0);
                        for (int i = 0; i < listTempMax.Count; i++)
                        {
                            if (i == 0)
                            {
                                TempValue = listTempMax[0];
                            }
                            else
                            {
                                TempValue = TempValue > listTempMax[i] ? TempValue : listTempMax[i];
                            }
                        }
                    }
                    // This is a new if rather than an else-if. Index 0 still cannot match it, so
                    // only one of the three lists is reduced.
                    if (1 == _config.DcirFitParam.ValueTypeIndex)
                    {
                        listTempMin.RemoveAt((int)Element);
                        listTempMin.RemoveAt(0);
                        for (int i = 0; i < listTempMin.Count; i++)
                        {
                            if (i == 0)
                            {
                                TempValue = listTempMin[0];
                            }
                            else
                            {
                                TempValue = TempValue < listTempMin[i] ? TempValue : listTempMin[i];
                            }
                        }
                    }
                    else if (2 == _config.DcirFitParam.ValueTypeIndex)
                    {
                        // For example, [20, 22, 24, 30] becomes [22, 24] before averaging.
                        listTempMean.RemoveAt((int)Element);
                        listTempMean.RemoveAt(0);
                        for (int i = 0; i < listTempMean.Count; i++)
                        {
                            // Running mean that avoids summing: the first pass gives 0 + (22 - 0)
                            // / 1 = 22 and the second gives 22 + (24 - 22) / 2 = 23. Dividing a
                            // double by the ulong count still gives a double result.
                            TempValue = TempValue + ((listTempMean[i] - TempValue) / (UInt64)(i + 1));
                        }
                    }
                }
                else if (2 == _config.DcirFitParam.TimeRangeIndex)
                {
                    // Takes the last sample of the chosen list without trimming it.
                    if (_config.DcirFitParam.ValueTypeIndex == 0)
                    {
                        TempValue = listTempMax[listTempMax.Count() - 1];
                    }
                    if (1 == _config.DcirFitParam.ValueTypeIndex)
                    {
                        TempValue = listTempMin[listTempMin.Count() - 1];
                    }
                    else if (2 == _config.DcirFitParam.ValueTypeIndex)
                    {
                        TempValue = listTempMean[listTempMean.Count() - 1];
                    }
                }
                return TempValue;
            }
            catch (Exception ex)
            {
                // Whatever TempValue held when the exception was thrown is returned, so callers
                // get 0 or a partly reduced value rather than an error.
                LogFile.LogErr(string.Format("GetDcirTEMPERATURE函数异常消息{0}", ex.Message));
                return TempValue;
            }
        }
        #endregion

        #region （XX科技项目）获取备注
        /// <summary>
        /// Reads the remark for the fixture's first configured unit from the server's MySQL
        /// database. It returns the first row whose info column is not blank, or an empty string
        /// when no such row exists or the query fails.
        /// </summary>
        private string GetRemarkInfo(FixtureStatus fix)
        {
            try
            {
                string info = string.Empty;
                string tableName = "test_note";
                // The server version decides the table: at 0x800 or above the remark comes from
                // "test", below it from "test_note".
                if (((Network.OnLineEx)_client).SvrVersion >= 0x800)
                {
                    tableName = "test";
                }

                // Only the first channel config supplies the device and unit used in the query, so
                // an empty config list throws and the method returns an empty string.
                List<FixtureConfig> listCfg = _config.GetChlConfig(fix.FixtureID - 1);
                ushort zwjDevId = GetZwjDevID(fix.FixtureID, listCfg[0].DevID);
                //获取备注信息
                string strSql = "select * from " + tableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, zwjDevId) +
                                 " and unit_id = " + listCfg[0].UnitID;
                // Only the older table is sorted by pair_id descending, so on it the newest
                // non-blank remark wins. On "test" the row order is left to the database.
                if (((Network.OnLineEx)_client).SvrVersion < 0x800)
                {
                    strSql += " order by pair_id desc ";
                }
                // Limits the rows read to one per configured channel.
                strSql += " limit " + listCfg.Count;
                DataView dv = MySqlHelper.Execute(((Network.OnLine)_client).SvrIP, strSql);
                for (int i = 0; i < dv.Count; i++)
                {
                    string test_note = Sql.ParseStr(dv, i, "info");
                    if (!string.IsNullOrWhiteSpace(test_note))
                    {
                        info = test_note;
                        break;
                    }
                }
                return info;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("从test_note查询Remark失败{0}", ex.Message));
                return string.Empty;
            }
        }
        #endregion
        #endregion
        #region 属性
        /// <summary>
        /// DC1h导表函数
        /// </summary>
        public DCIR_1CH_Data DCResult
        {
            set
            {
                _DCResult = value;
            }
            get
            {
                return _DCResult;
            }
        }
        public List<DCIR_1CH_Data> ListDCResult
        {
            set
            {
                _ListDCResult = value;
            }
            get
            {
                return _ListDCResult;
            }
        }
        #endregion
        //手动获取条码（夹具起始ID）
        private void GetBarcodeWXDCIR1CH(FixtureStatus fix)
        {
            try
            {
                // Clears the start flags and earlier barcodes, then builds one BarcodeDefine per
                // channel config, all holding the single configured DCRBarCode. GetBarcodeFinished
                // is set only after SetFixBarcode succeeds; an exception leaves it unchanged and
                // is only logged.
                fix.isBefShouldStart = false;
                fix.isAftShouldStart = false;
                fix.ListBarcode.Clear();
                fix.LockBarcode.Clear();
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

                List<FixtureConfig> listCfg = _config.GetChlConfig(fix.FixtureID - 1);
                for (Int32 cfg = 0; cfg < listCfg.Count; cfg++)
                {
                    FixtureConfig item = listCfg[cfg];
                    ushort zwjDevId = GetZwjDevID(fix.FixtureID, item.DevID);

                    // Makes sure each device ID has a barcode list in DicBarcode, even though this
                    // method adds nothing to that list.
                    if (!fix.DicBarcode.ContainsKey(zwjDevId))
                    {
                        fix.DicBarcode[zwjDevId] = new List<BarcodeDefine>();
                    }

                    BarcodeDefine barcodeDefine = new BarcodeDefine();
                    barcodeDefine.UnitID = listCfg[cfg].UnitID;
                    barcodeDefine.ChlID = listCfg[cfg].ChlID;
                    barcodeDefine.Barcode = _config.DCRBarCode;
                    listBarcode.Add(barcodeDefine);
                }

                SetFixBarcode(fix, listBarcode);
                fix.ListBarcode = listBarcode;
                fix.GetBarcodeFinished = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBarcodeWXDCIR1CH() Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Runs the export for one fixture in this order: data check, DBF re-export, per-channel
        /// NDC extraction, then result assembly and saving. Exported is set and ExportErrCnt reset
        /// only when the fixture's progress is still an export state. Any exception goes to the
        /// error tip and the log, and leaves Exported unchanged.
        /// </summary>
        public void WX_DCR_1CH_fnExportDataChl(FixtureStatus fix)
        {
            try
            {
                //取得机柜机箱下所有的通道信息（各个板卡）
                List<FixtureConfig> listCfg = GetlistFixtureConfig(fix.FixtureID - 1);
                DcrParam param = null;
                // A new record is created for each export because GetInfo and GetDCRTestResult
                // both write into _DCResult. Reusing the earlier record would carry old voltages
                // into this run.
                _DCResult = new DCIR_1CH_Data();
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Device, Resource.Resource.Export0Send1);
                List<FixtureConfig> listFixConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                // A false return from either check leaves the fixture unexported, without an error
                // tip from this method.
                if (!IsDataOk(fix, listFixConfig))
                {//判断数据是否合格
                    return;
                }
                if (!ExportEachChlDBFData(listFixConfig, fix))
                {//重新导出每个通道的DBF数据并检查数据是否正常
                    return;
                }
                //提取通道1的数据
                for (Int32 cfg = 0; cfg < listCfg.Count; cfg++)
                {
                    // Each pass overwrites param, and GetInfo overwrites the same _DCResult
                    // fields. With several configs, the last channel's parameters and readings are
                    // the ones passed to GetDCRTestResult; with an empty list, param stays null.
                    param = ExportSinglePriralor8Ch(fix, listCfg[cfg]);
                    GetInfo(fix, listCfg[cfg]);
                }
                // The result is built and may already be saved before the progress check below, so
                // a fixture that fails that check can still have a CSV row written.
                GetDCRTestResult(fix, param);
                if (fix.Progres != FixtureStatus.Progress.Export &&
                    fix.Progres != FixtureStatus.Progress.ExportDCR &&
                    fix.Progres != FixtureStatus.Progress.ExportSOC)
                {
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Error, string.Format(Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                    return;
                }
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Device, Resource.Resource.Export0Send2);
                fix.ExportErrCnt = 0;
                fix.Exported = true;
            }
            catch (Exception ex)
            {
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Error, string.Format(Resource.Resource1.Export1Send28, ex.Message));
                printLog.LogFilePrintCount("LANLANO_ExportDataChl:" + ex.ToString());
            }
        }
        /// <summary>
        /// Completes _DCResult with index, barcode, limits, verdict and temperature-compensated
        /// DCIR, appends it to ListDCResult and saves the list. It then records a FormationResult
        /// for the fixture whether or not the save worked. ListDCResult must already be a list, and
        /// TEMPERATURE must hold a number, or the exception is only logged.
        /// </summary>
        public void GetDCRTestResult(FixtureStatus fix, DcrParam param)
        {
            try
            {
                Double TempBase, TempCpst;
                Int32 Index = 1;
                // The index continues from the last stored row: if any row has CHANNEL "1" and the
                // last row's Index is "7", this record gets 8. Otherwise numbering restarts at 1.
                if (ListDCResult.FirstOrDefault(k => k.CHANNEL == "1") != null &&
                    Int32.TryParse(ListDCResult.Last().Index, out Index))
                {
                    Index++;
                }
                else
                {
                    Index = 1;
                }
                // Both the base temperature and the compensation factor must parse from config. If
                // either is blank or not a number, the compensated fields stay empty.
                if (Double.TryParse(_config.Temp, out TempBase) &&
                    Double.TryParse(_config.TempCompensat, out TempCpst))
                {
                    // C_DCIR is the measured DCIR plus the correction, and D_DCIR is the
                    // correction alone. For example, with DCIR 10, temperature 30, base 25 and
                    // factor 0.2, D_DCIR is 1 and C_DCIR is 11.
                    DCResult.C_DCIR = (param.DCIR + (Double.Parse(DCResult.TEMPERATURE) - TempBase) * TempCpst).ToString();
                    DCResult.D_DCIR = ((Double.Parse(DCResult.TEMPERATURE) - TempBase) * TempCpst).ToString();
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, "实际温度值或温度补偿值为空，不进行温度补偿计算");
                    DCResult.C_DCIR = "";
                    DCResult.D_DCIR = "";
                }
                DCResult.CHANNEL = "1";
                DCResult.Index = Index.ToString();
                DCResult.CELL_ID = _config.DCRBarCode;
                DCResult.AbsTime = param.TestTime.ToString();
                DCResult.DCIRCap = _config.DcrCCap;
                DCResult.DCIRLowLimit = _config.DcrLowerLimit;
                DCResult.DCIR = param.DCIR.ToString();
                // Only a Result of exactly 1 counts as OK; every other value is NG.
                if (param.Result == 1)
                {
                    DCResult.NG_OK = "OK";
                }
                else
                {
                    DCResult.NG_OK = "NG";
                }
                // The NDC path always comes from key 0 of the fixture's path map, which throws if
                // that key is absent.
                DCResult.NdcPath = fix.DicMainNdcPath[0];
                ListDCResult.Add(_DCResult);
                // The whole list is written only when no duplicate was removed. A record that
                // matches an earlier one is dropped from the list and not saved again.
                if (!DelDCRRepeatData(ListDCResult))//是否有相同的数据
                {
                    _config.SaveDCRFinished = SaveWxDcir1ChDcirResult(fix, ListDCResult);
                    if (!_config.SaveDCRFinished)
                    {
                        // Removes the record just appended so the list only holds rows that
                        // reached the CSV.
                        ListDCResult.Remove(ListDCResult[ListDCResult.Count - 1]);
                        SendTip(fix.FixtureID, Log.Leaver.Error, "保存测试结果失败");
                    }
                }
                FormationResult formTestResult = new FormationResult();
                formTestResult.ChlNo = int.Parse(param.ChlID);
                formTestResult.strBarcode = param.Barcode;
                formTestResult.TestResult = param.Result;
                fix.ListTestResult.Add(formTestResult);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetDCRTestResult() Exception:" + ex.ToString());
            }
        }
        //获取电压与电流
        public void GetInfo(FixtureStatus fix, FixtureConfig item)
        {
            // Opens the channel's NDC file and walks its channel-data records, writing into
            // _DCResult. VT1 is the voltage of the first record that qualifies; VT2 is the voltage
            // of the last DCIR or DCIR_DchgLimitCap step; CurrentValue is the current of the last
            // DCIR step. TEMPERATURE is the auxiliary temperature of the last qualifying record
            // that has auxiliary data. Records are read only for device types from
            // Bramedor_DigitalII upward.
            Common.Ndc.NdcFile ndc = null;
            try
            {
                Common.Channel chl = LookForChl(fix.FixtureID, item);
                Int32 stepID = 0;
                Boolean first = true;
                ndc = new Common.Ndc.NdcFile();
                if (fix.DicMainNdcPath.ContainsKey(item.Index))
                {
                    ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                }
                // A failed open or a file with no records stops here with a tip, and the record
                // fields keep their previous values.
                if (!ndc.OpenFile(true))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, string.Format(Resource.Resource1.Priralor8CH1Send3, chl.ChlID));
                    return;
                }
                if (ndc.DataCount(0, 0, 0, 0) <= 0)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, string.Format(Resource.Resource1.Priralor8CH1Send3, chl.ChlID));
                    return;
                }
                // FilterProcess sets stepID and returns the record numbers to use. When stepID
                // stays 0, every record qualifies.
                List<UInt32> listStep = FilterProcess(fix, ndc, ref stepID);
                //取得每工步电压电流
                for (UInt32 c = 0; c < ndc.DataCount(0, 0, 0, 0); c++)
                {
                    if (DeviceType >= DevType.type.Bramedor_DigitalII)
                    {
                        // Records are 1-based for Seek, while the loop counter and the filtered
                        // list are 0-based.
                        ndc.Seek(Common.Ndc.NdcFile.TableType.ChannelData, c + 1, 0, 0);
                        if (ndc.IsOK())
                        {
                            Int32 Range = ndc.CurStepRange();
                            if (stepID == 0 || listStep.Contains(c))
                            {
                                if (first)
                                {
                                    // The voltage is converted to display units, then multiplied
                                    // by 10 before it is stored as text.
                                    _DCResult.VT1 = (SystemUnit.ToDisplayValue(GetVolt<double>(ndc, Range), Unit.UnitIndex.IV) * 10).ToString();//静置1电压
                                    first = false;
                                }
                                StepType.type step = (StepType.type)(Int32)ndc.StepType();
                                if (step == StepType.type.DCIR || step == StepType.type.DCIR_DchgLimitCap)
                                {
                                    _DCResult.VT2 = (SystemUnit.ToDisplayValue(GetVolt<double>(ndc, Range), Unit.UnitIndex.IV) * 10).ToString();//静置2电压
                                }
                                if (step == StepType.type.DCIR)
                                {
                                    _DCResult.CurrentValue = SystemUnit.ToDisplayValue(GetCurr<double>(ndc, Range), Unit.UnitIndex.I).ToString();
                                }
                                // Moves to the auxiliary table for the same record; the next loop
                                // pass seeks the channel table again.
                                ndc.Seek(Common.Ndc.NdcFile.TableType.AuxilliaryData, c + 1, 0, 0);
                                if (ndc.IsOK())
                                {
                                    _DCResult.TEMPERATURE = GetAuxTemp<double>(ndc, Range).ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetInfo() Exception:" + ex.ToString());
            }
        }
        #region 保存测试结果

        /// <summary>
        /// 保存DCR结果
        /// </summary> 
        /// <returns></returns>
        private bool SaveWxDcir1ChDcirResult(FixtureStatus fix, List<DCIR_1CH_Data> ListDCResult)
        {
            // Appends the result list to a per-day CSV under BackUpPath\TemporaryFile, named like
            // 2024-05-01.csv from the current date. It returns false when no backup path is
            // configured or when any file step throws, and the error is then reported for the
            // fixture.
            try
            {
                string nameFolder = string.Empty;
                string pathFolder = string.Empty;
                string excelPath = string.Empty;
                string mergerPath = string.Empty;
                int num = 1;

                if (string.IsNullOrWhiteSpace(_config.BackUpPath))
                {
                    SendTip(0, Log.Leaver.Error, Resource.Resource.Priralor8CH0Send11);
                    return false;
                }
                // The folder is created on first use, so only BackUpPath itself has to be
                // configured.
                pathFolder = _config.BackUpPath + "\\" + "TemporaryFile";
                if (!Directory.Exists(pathFolder))
                {
                    Directory.CreateDirectory(pathFolder);
                    LogFile.LogHit(string.Format("创建导数据目录:{0}", pathFolder));
                }
                mergerPath = pathFolder + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + ".csv";
                LogFile.LogHit(string.Format("导数据WX-DCR-1CH路径:{0}", mergerPath));
                CsvStreamWriter file = new CsvStreamWriter();
                // Opens the file in append mode with the system default encoding, so each save
                // adds to the day's existing content.
                StreamWriter sw = new StreamWriter(mergerPath, true, Encoding.Default);
                foreach (var item in ListDCResult)
                {
                    // Fifteen columns are written in a fixed order: CHANNEL, Index, CELL_ID, VT1,
                    // VT2, CurrentValue, DCIR, D_DCIR, C_DCIR, AbsTime, TEMPERATURE, DCIRCap,
                    // DCIRLowLimit, NG_OK, NdcPath. This matches the indexes ReadFromExcelFile
                    // uses. Null or blank fields become empty cells.
                    int colIndex = 1;
                    if (!string.IsNullOrWhiteSpace(item.CHANNEL))
                    {
                        file[num, colIndex++] = item.CHANNEL;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    file[num, colIndex++] = item.Index;
                    if (!string.IsNullOrWhiteSpace(item.CELL_ID))
                    {
                        file[num, colIndex++] = item.CELL_ID;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.VT1))
                    {
                        file[num, colIndex++] = item.VT1;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.VT2))
                    {
                        file[num, colIndex++] = item.VT2;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.CurrentValue))
                    {
                        file[num, colIndex++] = item.CurrentValue;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.DCIR))
                    {
                        file[num, colIndex++] = item.DCIR;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.D_DCIR))
                    {
                        file[num, colIndex++] = item.D_DCIR;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.C_DCIR))
                    {
                        file[num, colIndex++] = item.C_DCIR;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.AbsTime))
                    {
                        file[num, colIndex++] = item.AbsTime;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.TEMPERATURE))
                    {
                        file[num, colIndex++] = item.TEMPERATURE;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.DCIRCap))
                    {
                        file[num, colIndex++] = item.DCIRCap;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.DCIRLowLimit))
                    {
                        file[num, colIndex++] = item.DCIRLowLimit;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.NG_OK))
                    {
                        file[num, colIndex++] = item.NG_OK;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(item.NdcPath))
                    {
                        file[num, colIndex++] = item.NdcPath;
                    }
                    else
                    {
                        file[num, colIndex++] = string.Empty;
                    }
                }
                file.Save(sw);
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Log.Leaver.Error, string.Format("夹具{0} SaveWxDcir1ChDcirResult函数异常消息{1}", fix.FixtureID, ex.Message));
                LogFile.LogErr(string.Format("夹具{0} SaveWxDcir1ChDcirResult函数异常消息{1}", fix.FixtureID, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 从Excel往表格中填入数据
        /// </summary>
        public void ReadFromExcelFile(FixtureStatus fix, List<DCIR_1CH_Data> ListDCResult, bool bExoprt, string strPath = "")
        {
            // Reads rows from the first sheet of an .xlsx file into DCIR_1CH_Data records. The
            // column order is the same as in the CSV that SaveWxDcir1ChDcirResult writes. Export
            // mode reads a fixed path and also reads the NdcPath column; otherwise strPath is
            // used. Rows are appended to the list only when not in export mode and not for row 0,
            // which is treated as the header.
            DCIR_1CH_Data data = null;
            List<string> listData = null;
            string filePath = string.Empty;
            if (bExoprt)
            {
                filePath = "D:\\backupdata\\TemporaryFile\\Result.xlsx";
            }
            else
            {
                filePath = strPath;
            }
            IWorkbook wk = null;
            bool SBType = false;
            try
            {
                // A missing file returns without error and leaves the list unchanged.
                if (System.IO.File.Exists(filePath))
                {
                    FileStream fileStream = System.IO.File.OpenRead(filePath);
                    wk = new XSSFWorkbook(fileStream);
                    fileStream.Close();
                    ISheet sheet = wk.GetSheetAt(0);
                    IRow headerRow = sheet.GetRow(0);
                    string tmp = string.Empty;
                    //读取当前表数据  
                    for (int j = 0; j <= sheet.LastRowNum; j++)
                    {
                        data = new DCIR_1CH_Data();
                        listData = new List<string>();
                        IRow row = sheet.GetRow(j);//读取当前行数据  
                        if (row != null)
                        {
                            // In export mode, the row whose column 2 equals the fixture's first
                            // barcode is flagged here. The flag is cleared on the same pass, so
                            // only that one row is skipped.
                            if (bExoprt && row.GetCell(2).ToString() == fix.ListBarcode[0].Barcode)
                            {
                                SBType = true;
                            }
                            if (SBType)
                            {
                                SBType = false;
                            }
                            else
                            {
                                // Every cell up to LastCellNum is read. A null cell or a row
                                // shorter than the mapped columns throws, which ends the whole
                                // read, and rows already appended stay in the list.
                                for (int i = 0; i < row.LastCellNum; i++)
                                {
                                    listData.Add(row.GetCell(i).ToString());
                                }
                                data.CHANNEL = listData[0];
                                data.Index = listData[1];
                                data.CELL_ID = listData[2];
                                data.VT1 = listData[3];
                                data.VT2 = listData[4];
                                data.CurrentValue = listData[5];
                                data.DCIR = listData[6];
                                data.D_DCIR = listData[7];
                                data.C_DCIR = listData[8];
                                data.AbsTime = listData[9];
                                data.TEMPERATURE = listData[10];
                                data.DCIRCap = listData[11];
                                data.DCIRLowLimit = listData[12];
                                data.NG_OK = listData[13];
                                if (bExoprt)
                                {
                                    data.NdcPath = listData[14];
                                }
                                if (!bExoprt && j != 0)
                                {
                                    ListDCResult.Add(data);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ReadFromExcelFile() Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// DCR数据去重函数
        /// </summary>
        public bool DelDCRRepeatData(List<DCIR_1CH_Data> listScheduleTable)
        {
            // Compares every pair of rows and removes each later row that equals an earlier one.
            // The comparison uses CHANNEL, CELL_ID, VT1, VT2, CurrentValue, DCIR, AbsTime,
            // TEMPERATURE, DCIRCap, DCIRLowLimit and NG_OK; Index, D_DCIR, C_DCIR and NdcPath are
            // ignored. It returns true when at least one row was removed and changes the caller's
            // list in place.
            bool repeat = false;
            try
            {
                for (int i = 0; i < listScheduleTable.Count; i++)
                {
                    for (int j = i + 1; j < listScheduleTable.Count; j++)
                    {
                        if (listScheduleTable[i].CHANNEL == listScheduleTable[j].CHANNEL &&
                            listScheduleTable[i].CELL_ID == listScheduleTable[j].CELL_ID &&
                            listScheduleTable[i].VT1 == listScheduleTable[j].VT1 &&
                            listScheduleTable[i].VT2 == listScheduleTable[j].VT2 &&
                            listScheduleTable[i].CurrentValue == listScheduleTable[j].CurrentValue &&
                            listScheduleTable[i].DCIR == listScheduleTable[j].DCIR &&
                            listScheduleTable[i].AbsTime == listScheduleTable[j].AbsTime &&
                            listScheduleTable[i].TEMPERATURE == listScheduleTable[j].TEMPERATURE &&
                            listScheduleTable[i].DCIRCap == listScheduleTable[j].DCIRCap &&
                            listScheduleTable[i].DCIRLowLimit == listScheduleTable[j].DCIRLowLimit &&
                            listScheduleTable[i].NG_OK == listScheduleTable[j].NG_OK)
                        {
                            listScheduleTable.Remove(listScheduleTable[j]);
                            // Stepping j back makes the element that moved into slot j after the
                            // removal get compared too.
                            j--;
                            repeat = true;
                        }
                    }
                }
                return repeat;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DelDCRRepeatData(){0}", ex));
                return repeat;
            }
        }
        /// <summary>
        /// Checks whether the fixture's progress comes before Running in the DefaultProgressWX
        /// order. A progress value missing from that order gets index -1 and counts as before
        /// Running whenever Running is present.
        /// </summary>
        public Boolean IsBeforRunning(FixtureStatus fix)
        {
            Boolean ret = false;
            try
            {
                List<FixtureStatus.Progress> listProgress = FixtureStatus.DefaultProgressWX.ToList();
                int iRunningIndex = listProgress.IndexOf(FixtureStatus.Progress.Running);
                if (listProgress.IndexOf(fix.Progres) < iRunningIndex)//属于运行之前
                {
                    ret = true;
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return ret;
            }
        }

        #endregion

        //导出数据
        public bool ExportWxData(FixtureStatus fix)
        {
            // Runs the fixture checks in order: formation name, then barcode, then saved step
            // data. It stops at the first one that fails, then builds and uploads the test result
            // inside a FuncTime timing scope. It returns true only if every stage passes;
            // exceptions are stored in fix.Errorr and shown as a tip.
            try
            {
                //判断通道条码对比
                List<FixtureConfig> listCfg = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFormationName(fix))
                {
                    return false;
                }
                if (!CheckBarcode(fix))
                {
                    return false;
                }
                if (!CheckSaveStepData(fix, listCfg))
                {
                    return false;
                }
                //测试结果
                Bramedor.BTS.Service.TestResult testResult = new Bramedor.BTS.Service.TestResult();
                using (new Common.FuncTime("", 10, true))
                {
                    if (!GetTestResult(fix, testResult))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Resource.Resource1.AnalyAndPostFailure, ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                return false;
            }
        }
        /// <summary>
        /// Builds the TestResult for the fixture's storage cell from channel results and cell
        /// temperatures, then uploads it as JSON-logged data through fnGetFinishTest. It requires
        /// the WCF service to be enabled and CheckTestSetting to yield the cell ID. Any failing
        /// stage returns false with a tip.
        /// </summary>
        public bool GetTestResult(FixtureStatus fix, Bramedor.BTS.Service.TestResult testResult)
        {
            try
            {
                String strCellID = String.Empty;
                testResult = new Bramedor.BTS.Service.TestResult();
                List<FixtureConfig> listCfg = GetlistFixtureConfig(fix.FixtureID - 1);
                Dictionary<Int32, Decimal[]> CellTemps = new Dictionary<int, decimal[]>();
                Dictionary<Int32, ChannelResult> ChannelResult = new Dictionary<int, Bramedor.BTS.Service.ChannelResult>();

                if (!_config.IsStartWCF)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, string.Format(Resource.Resource1.UnstartWCF, fix.FixtureID));
                    return false;
                }
                LogFile.LogHit(string.Format("夹具{0} 导出TestResult数据 开始", fix.FixtureID));
                if (!CheckTestSetting(fix, out strCellID))
                {
                    return false;
                }
                // The batch is read from WxStatusInfo only in Wuxi start mode; the tray code below
                // is read in every mode.
                if (StartModee == Common.SystemSet.StartMode.Wuxi)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Device, string.Format("夹具{0} 库位{1} 批次{2} 导出数据", fix.FixtureID, strCellID, WxStatusInfo[strCellID].Batch));
                }
                //取得通道测试结果
                if (!GetChannelResult(fix, listCfg, strCellID, ref ChannelResult))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, "获取通道测试结果失败!");
                    return false;
                }
                if (!GetCellTemps(fix, listCfg, strCellID, ref CellTemps))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, "获取库位温度失败!");
                    return false;
                }
                testResult.Cell = strCellID;
                testResult.TrayCode = WxStatusInfo[strCellID].TrayCode;
                testResult.StartTime = GetStartTimeByWx(fix, listCfg);
                testResult.OverTime = GetEndTimeByWx(fix);
                testResult.CellTemps = CellTemps;
                testResult.ChannelResult = ChannelResult;
                LogFile.LogHit(string.Format("夹具{0} 导出TestResult数据 结束", fix.FixtureID));

                string jsonStr = JsonConvert.SerializeObject(testResult);
                LogFile.LogHit($"上抛调度的测试完成数据:{jsonStr}");

                IWCSInterface.WcfReturnResult result = new IWCSInterface.WcfReturnResult();
                LogFile.LogHit(string.Format("夹具{0} <==GetTestResult() 调用fnGetFinishTest接口开始==>", fix.FixtureID));
                // Debug mode fakes a successful result without contacting the service, so the
                // success path below, including the upload flag, still runs.
                if (_config.DebugMode)
                {
                    result.resultCode = IWCSInterface.ResultCodeType.Success;
                    result.resultMessage = "Success";
                    SendTip(fix.FixtureID, Log.Leaver.Prompt, string.Format("模拟 接口fnGetFinishTest数据上传"));
                }
                else
                {
                    // The lock makes concurrent fixtures send their uploads one at a time through
                    // the shared interface object.
                    lock (WxInterfaceLock)
                    {
                        result = _WxInterfaceCall.fnGetFinishTest(testResult, _config.WCFDispatchServiceAddress, 0);
                    }
                }
                LogFile.LogHit($"{Resource.Resource.ConfigWcfText6}{_config.WCFDispatchServiceAddress}");


                if (!_WxInterfaceCall.IsResultSuccess(result.resultCode))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, "向调度上传测试完成数据结果失败!");
                    LogDplHit(fix.FixtureID, Log.Leaver.Error, string.Format(Resource.Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                    LogFile.LogErr(string.Format(Resource.Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));

                    return false;
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Device, string.Format("上传测试完成数据结果为. Code:{0}, Message:{1}.", result.resultCode, result.resultMessage));
                    // Marks the fixture's test data as uploaded, adding the entry on first use.
                    if (_bTestDataRecode.ContainsKey(fix.FixtureID))
                    {
                        _bTestDataRecode[fix.FixtureID] = true;
                    }
                    else
                    {
                        _bTestDataRecode.Add(fix.FixtureID, true);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Resource.Resource1.AnalyAndPostFailure, ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                return false;
            }
        }
        //获取调度触发时间
        public DateTime GetStartTimeByWx(FixtureStatus fix, List<FixtureConfig> listFixConfig)
        {
            // Returns the start time of the first started channel that has a non-blank start time.
            // Fixtures before Running, or with no such channel, get the current time. A start time
            // string that Convert.ToDateTime cannot parse is caught, and the current time is
            // returned.
            DateTime ret = DateTime.Now;
            try
            {
                if (!IsBeforRunning(fix))
                {
                    //逐个通道提取数据
                    foreach (FixtureConfig item in listFixConfig)
                    {
                        if (EliminationNoStartChl(fix, item))
                        {
                            UInt32 testID = GetTestID(fix, item);
                            String strStartTime = String.Empty;
                            GetStartTime(fix, item, testID, ref strStartTime);
                            if (!String.IsNullOrWhiteSpace(strStartTime))
                            {
                                ret = Convert.ToDateTime(strStartTime);
                                break;
                            }
                        }
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return ret;
            }

        }
        /// <summary>
        /// Uses the time analysis began as the end time, and falls back to now when that time was
        /// never set (DateTime.MinValue).
        /// </summary>
        public DateTime GetEndTimeByWx(FixtureStatus fix)
        {
            DateTime ret = DateTime.Now;
            try
            {
                if (fix.BeginAnalyticThrowTime != DateTime.MinValue)
                {
                    ret = fix.BeginAnalyticThrowTime;
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return ret;
            }
        }
    }
}
