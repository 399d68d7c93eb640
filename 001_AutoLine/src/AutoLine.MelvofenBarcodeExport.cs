/*
 * Gets a tray code from a serial scanner, loads the cell barcodes for that tray from MES or from a
 * local file, and checks with MES that the tray's earlier OCV2 data was uploaded before a DCR
 * test. It then writes the results to CSV: one detail file per cell, one integrated file per
 * fixture, and a small backup file for each channel that is not OK. Control runs from
 * AutoScanCode, which yields the tray code, through the barcode methods, which read the tray code
 * from fix.TrayCodeWnd, to ExportMELVOFEN112, which fills the shared fixData field and builds file
 * paths with Createxwd112ExportFile and headers with the GetCsvTitle methods. In debug mode, the
 * scanner and both MES calls return simulated data instead of touching hardware or the network.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using static Common.SystemSet;
using Common;
using Common.Resource;
using System.Xml;
using NetworkBase;
using System.Runtime.InteropServices;
using BTSData;
using Common.Log;
using Newtonsoft.Json;
using Common.BTSJudgOKNG;
namespace AutoLine
{
    public partial class AutoLine
    {
        #region 218

        #region 扫托盘码

        /// <summary>
        /// 自动扫码枪获取托盘码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strTrayCode"></param>
        /// <returns></returns>
        public bool AutoScanCode(FixtureStatus fix, ref string strTrayCode)
        {
            try
            {
                string strCode = string.Empty;
                // In debug mode no scanner is opened and the fixed code HTPA2797 is returned. The
                // rest of this file's debug paths use the same tray code.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Debug, "调试模式，模拟自动扫码枪获取托盘码");
                    strCode = "HTPA2797";
                }
                else
                {
                    int iReadCount = 3;
                    if (string.IsNullOrWhiteSpace(_config.ScannerCom))
                    {
                        // An empty scanner port is replaced with COM3 and written back into
                        // _config, so later calls see COM3 as the configured port.
                        _config.ScannerCom = "COM3";
                    }
                    DeviceAsciiIO scanner = new DeviceAsciiIO(_config.ScannerCom);
                    SendTip(fix.FixtureID, Leaver.Info, Common.Resource.Resource.InitScanner);
                    scanner.Init();
                    SendTip(fix.FixtureID, Leaver.Info, Common.Resource.Resource.TriggerScan);
                    // Passes a read count of 3 to the scanner. An empty or whitespace result is
                    // treated as a failed scan and returns false without setting fix.Errorr.
                    scanner.TriggerReadCode(iReadCount, out strCode);
                    if (string.IsNullOrWhiteSpace(strCode))
                    {
                        SendTip(fix.FixtureID, Leaver.Error, "扫托盘码NG");
                        return false;
                    }
                }
                SendTip(fix.FixtureID, Leaver.Info, string.Format(Common.Resource.Resource1.AutoScan, strCode));
                // strTrayCode is assigned only on success, so on a false return the caller's
                // variable keeps its previous value.
                strTrayCode = strCode;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("AutoScanCode()异常:{0}", ex.ToString()));
                fix.Errorr = "自动获取托盘码失败" + ex.Message;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                // Unlike the other methods here, this one rethrows after logging and setting
                // fix.Errorr, so an exception from the scanner reaches the caller instead of
                // becoming a false return.
                throw;
            }
        }

        #endregion

        #region 获取条码

        /// <summary>
        /// 获取托盘上的所有电池码(一个卡位只有一个电池码)
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listBarcode"></param>
        /// <returns></returns>
        public bool MelvofenDcrGetBarcodeFromMes(FixtureStatus fix, ref List<BarcodeDefine> listBarcode)
        {
            // The list is replaced before anything else, so a failed call leaves the caller with
            // an empty list rather than data from an earlier tray.
            listBarcode = new List<BarcodeDefine>();
            try
            {
                MELVOFENMesResult TrayInfo = new MELVOFENMesResult();
                //按测试流程获取，扫描条码要返回成功true
                if (!this.GetBarcodeTomes(fix, ref TrayInfo))
                {
                    return false;
                }
                // Fixture IDs are 1-based and the channel config is indexed from 0, so fixture 1
                // reads config index 0. The number of channels sets how many barcodes are
                // produced.
                List<FixtureConfig> listChl = this.GetlistFixtureConfig(fix.FixtureID - 1);
                BarcodeDefine tempBarcode;
                string errorTip;

                // Each channel from 1 to the channel count always adds exactly one entry, matched
                // or not. So listBarcode[n-1] belongs to channel n even when MES skips a slot. The
                // search is a linear scan of the MES result for every channel.
                for (int chl = 1; chl <= listChl.Count; chl++)
                {
                    tempBarcode = new BarcodeDefine();
                    tempBarcode.Barcode = string.Empty;
                    errorTip = string.Empty;
                    for (int i = 0; i < TrayInfo.result.Count; i++)
                    {
                        // MES slot numbers are 1-based and are compared directly with the channel
                        // number. The first entry with a matching TARY_NUMBER wins, so a
                        // duplicated slot number uses only its first barcode.
                        if (chl == TrayInfo.result[i].TARY_NUMBER)
                        {
                            // A barcode starting with "0" is rejected: the slot keeps an empty
                            // barcode and a hint is logged. In debug data, slots 99 and 145 carry
                            // "000000000000" and land here.
                            if (TrayInfo.result[i].SFC_NO.IndexOf("0") == 0)
                            {
                                errorTip = string.Format("从MES获取卡位{0}条码为{1},属于异常条码", chl, TrayInfo.result[i].SFC_NO);
                                break;
                            }
                            tempBarcode.Barcode = TrayInfo.result[i].SFC_NO;
                            break;
                        }

                        // Reaching the last result without a break means no entry had this slot
                        // number. If that channel is, say, 257 against the 256 debug entries, a
                        // missing-slot hint is logged and the barcode stays empty.
                        if (i == TrayInfo.result.Count - 1)
                        {
                            errorTip = string.Format("从MES获取条码缺少卡位{0}条码!!!", chl);
                        }
                    }
                    if (! string.IsNullOrWhiteSpace(errorTip))
                    {
                        LogFile.LogHit(errorTip);
                    }
                    listBarcode.Add(tempBarcode);
                }
                // Returns true even when some slots were rejected or missing; those problems show
                // only as log hints and empty barcodes.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MelvofenDcrGetLocalBarcode()异常:{0}", ex.ToString()));
                fix.Errorr = Common.Resource.Resource.GetbarcodeFailed;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// 从mes获取托盘条码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="TrayInfo"></param>
        /// <returns></returns>
        private bool GetBarcodeTomes(FixtureStatus fix,ref MELVOFENMesResult TrayInfo)
        {
            
            string strSend = "";
            string strRevc = "";
            try
            {
                SendTip(fix.FixtureID, Leaver.Info, string.Format("从mes获取条码开始"));
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                { 
                    fix.Errorr = "托盘号为空";
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                Dictionary<string, object> dicjsondata = new Dictionary<string, object>();
                dicjsondata.Add("tray_no", fix.TrayCodeWnd.TrayCode);
                // The body is form-style text with one JSON field, for example
                // jsonData={"tray_no":"HTPA2797"} for that tray code.
                strSend = "jsonData=" + JsonConvert.SerializeObject(dicjsondata);

                HttpCtrl http = new HttpCtrl();
                string url = "";
                // The URL is looked up for the start interface of the current start mode; if none
                // is found, no request is sent.
                if (!GetMesUrl(fix, this._config, StartModee, MesUrlType.start, out url))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                http.DestIPAddr = url;
                if (string.IsNullOrWhiteSpace(Config.MesTimeout))
                {
                    // An empty MesTimeout falls back to 50000. A non-numeric value makes int.Parse
                    // throw, which the first catch reports as a MES exception and returns false.
                    http.TimeOut = 50000;
                }
                else
                {
                    http.TimeOut = int.Parse(Config.MesTimeout);
                }

                bool bReturn = false;
                if (this.Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Debug, string.Format("调试模式，模拟mes调用获取托盘条码接口fetchCabinetInfoDCR.action"));

                    // Builds 256 simulated slots numbered 1 to 256. Slot 1 gets the barcode
                    // F2718071800001TD391, because the index is zero-padded to five digits.
                    for (int i = 0; i < 256; i++)
                    {
                        TaryBarInfor info = new TaryBarInfor();
                        if (i == 98 || i == 144)
                        {
                            info.SFC_NO = "000000000000";
                        }
                        else
                        {
                            info.SFC_NO = string.Format("F27180718{0:D5}TD391", i + 1);
                        }
                        info.CREATE_USER = "665";
                        info.IS_CURRENT = "Y";
                        info.CREATE_DATE = DateTime.Now.ToString();
                        info.STATUS = 0;
                        info.TRAY_NO = "HTPA2797";
                        info.TARY_NUMBER = i + 1;
                        TrayInfo.result.Add(info);
                    }
                    TrayInfo.status = true;
                    // The simulated result is serialized into strRevc so the debug path goes
                    // through the same deserialization and status check as a real reply.
                    strRevc = JsonConvert.SerializeObject(TrayInfo);
                    bReturn = true;
                }
                else
                {
                    bReturn = http.GetFromMES(strSend, ref strRevc);
                }
                  
                SendTip(fix.FixtureID, Leaver.Info, string.Format("从mes获取条码结束"));
                if (!bReturn)
                {
                    // On transport failure, strRevc is shown as the error text, followed by the
                    // generic barcode failure message.
                    SendTip(fix.FixtureID, Leaver.Error, strRevc);

                    fix.Errorr = Common.Resource.Resource.GetbarcodeFailed;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    
                    return false;
                }

            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(ResourceN.MesReturnException, ex.Message, strSend, strRevc));
                return false;
            }
            try
            {
                // TrayInfo is replaced by the parsed object. An empty or unparsable reply makes
                // the status access or the parse throw, which the second catch turns into a false
                // return.
                TrayInfo = JsonConvert.DeserializeObject<MELVOFENMesResult>(strRevc);
                if (!TrayInfo.status)
                {
                    // A reply with status false is a business failure: the MES message is put into
                    // fix.Errorr and the method returns false.
                    fix.Errorr = string.Format(Common.Resource.Resource1.GetBarFailedToMes, TrayInfo.errMessage.message);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = Common.Resource.Resource.GetbarcodeFailed;
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource2.GetBarcodeException, ex.Message, strRevc));
                return false;
            }
        }
        /// <summary>
        /// Loads the tray's barcodes from a file named after the tray code in
        /// _config.BarcodeFolder. It returns false when the file does not exist, and on success
        /// reports the file name through strBarcodeFileName.
        /// </summary>
        public bool MelvofenDcrGetBarcodeFromLoca(FixtureStatus fix, ref List<BarcodeDefine> listBarcode, ref string strBarcodeFileName)
        {
            listBarcode = new List<BarcodeDefine>();
            try
            {
                BarcodeFileType fileType;
                if (this._config.IsLoadTxt)
                {
                    fileType = BarcodeFileType.Txt;
                }
                else
                {
                    fileType = BarcodeFileType.Xml;
                }

                // The extension comes from the enum name, so tray HTPA2797 with IsLoadTxt set
                // becomes BarcodeFolder\HTPA2797.Txt, and .Xml otherwise.
                string strSendpath = _config.BarcodeFolder + "\\" + fix.TrayCodeWnd.TrayCode + "." + fileType.ToString();

                if (!File.Exists(strSendpath))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send38, strSendpath);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                // strBarcodeFileName is set only after the existence check, so a missing file
                // leaves the caller's value unchanged.
                strBarcodeFileName = Path.GetFileName(strSendpath);

                SendTip(fix.FixtureID, Leaver.Info, string.Format("从文件{0}中获取条码", strSendpath));
                // The expected barcode count per unit is passed as BarcodeCountEachUnit cast to
                // int. The folder and tray code are passed separately, so the path built above is
                // used only for the existence check and the tips.
                listBarcode = BarcodeFile.LoadBarcode(fileType, _config.BarcodeFolder, fix.TrayCodeWnd.TrayCode, (int)BarcodeCountEachUnit, false);

                return true;
            }
            catch (Exception ex)
            {
                // Failures here are only logged. Unlike the missing-file case, fix.Errorr is not
                // set and no tip is sent.
                LogFile.LogErr(string.Format("MelvofenDcrGetLocalBarcode()异常:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// dcr条胯码获取检查流程
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool CheckGetBarcodeFlow(FixtureStatus fix)
        {
            try
            {
                // All checks run only in the MELVOFEN112DCRJudgment start mode. Every other mode
                // returns true without checking anything.
                if (this.StartModee == Common.SystemSet.StartMode.MELVOFEN112DCRJudgment)
                {
                    if (_config.TrayCodeWnd.CellVerify.IsVerify)
                    {
                        // The cell check runs first and only when cell verification is turned on.
                        // Its failure returns false before MES is asked.
                        if (!CheckBarcodeInfo(fix))
                        {
                            return false;
                        }
                    }

                    #region 从mes验证DCR数据前一站OCV2的数据是否有上传

                    if (_config.IsModeMes)
                    {
                        if (!ValidateDcrFromMes(fix))
                        {
                            // Any false from ValidateDcrFromMes, including URL or network
                            // failures, ends up reported with this missing-OCV2-upload message,
                            // overwriting fix.Errorr.
                            fix.Errorr = string.Format("托盘{0}上一道工序OCV2的数据没有上传,不做DCR测试", fix.TrayCodeWnd.TrayCode);
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                    }

                    #endregion

                }

                
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CheckGetBarcodeFlow()异常:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 对从前一站取的dcr的数据进行确认
        /// </summary>
        /// <returns></returns>
        private bool ValidateDcrFromMes(FixtureStatus fix)
        {
            
            string strSend = "";
            string strRevc = "";
            MELVOFENMesResult dcrInfo = new MELVOFENMesResult();
            try
            {
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    fix.Errorr = "托盘号为空";
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                Dictionary<string, object> dicjsondata = new Dictionary<string, object>();
                dicjsondata.Add("tray_no", fix.TrayCodeWnd.TrayCode);
                strSend = "jsonData=" + JsonConvert.SerializeObject(dicjsondata);

                HttpCtrl http = new HttpCtrl();
                string url = "";
                if (!GetMesUrl(fix, this._config, StartModee, MesUrlType.validate, out url))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                http.DestIPAddr = url;
                if (string.IsNullOrWhiteSpace(Config.MesTimeout))
                {
                    http.TimeOut = 50000;
                }
                else
                {
                    http.TimeOut = int.Parse(Config.MesTimeout);
                }

                bool bReturn = false;
                if (this.Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Debug, string.Format("调试模式，模拟mes调用DCR校验接口validateDcr.action"));
                    dcrInfo.status = true;
                    // In debug mode every tray passes except HTPB0000, which simulates an OCV2
                    // record not found in MES, so the failure path can be tried without a server.
                    if (string.Equals(fix.TrayCodeWnd.TrayCode, "HTPB0000"))
                    {
                        dcrInfo.status = false;
                        dcrInfo.errMessage = new MELVOFENMesErrorInfor();
                        dcrInfo.errMessage.message = "在OCV2测试中找不到托盘【HTPB0000】信息";
                    }

                    strRevc = JsonConvert.SerializeObject(dcrInfo);
                    bReturn = true;
                }
                else
                {
                    bReturn = http.GetFromMES(strSend, ref strRevc);
                }

               
                if (!bReturn)
                {
                    
                    SendTip(fix.FixtureID, Leaver.Error, strRevc);
                   
                    return false;
                }

            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(ResourceN.MesReturnException, ex.Message, strSend, strRevc));
                return false;
            }
            try
            {
                dcrInfo = JsonConvert.DeserializeObject<MELVOFENMesResult>(strRevc);
                // A true status means the previous OCV2 step uploaded its data for this tray.
                // Otherwise the MES error message is shown and false is returned.
                if (dcrInfo.status)
                {
                    SendTip(fix.FixtureID, Leaver.Info, string.Format("托盘{0}上一道工序OCV2的数据有上传", fix.TrayCodeWnd.TrayCode));
                    return true;
                }
                // If MES returns status false without errMessage, this line throws, and the catch
                // below reports it as a parse error.
                SendTip(fix.FixtureID, Leaver.Error, dcrInfo.errMessage.message);
                return false;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource2.GetBarcodeException, ex.Message, strRevc));
                return false;
            }
        }
        #endregion

        #region  托盘码同步

        /// <summary>
        /// Copies the tray and post codes and the three cell verification fields from the fixture
        /// into the given window data. The fields are assigned one by one, so the target keeps its
        /// own CellVerify object.
        /// </summary>
        public void TrayCodeFixToAutoline(FixtureStatus fix, TrayCodeWndData TrayCodeWnd)
        {
            try
            {

                TrayCodeWnd.PostCode = fix.TrayCodeWnd.PostCode;
                TrayCodeWnd.TrayCode = fix.TrayCodeWnd.TrayCode;
                TrayCodeWnd.CellVerify.CellNum = fix.TrayCodeWnd.CellVerify.CellNum;
                TrayCodeWnd.CellVerify.Verify = fix.TrayCodeWnd.CellVerify.Verify;
                TrayCodeWnd.CellVerify.IsVerify = fix.TrayCodeWnd.CellVerify.IsVerify;
                
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. A null CellVerify on either side fails after the two
                // codes have already been copied, leaving a partial copy.
                LogFile.LogErr(string.Format("TryCodeFixToAutoline()异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Mirror of TrayCodeFixToAutoline: copies the same five fields from the window data back
        /// into fix.TrayCodeWnd. Like that method, it logs exceptions and may leave a partial copy.
        /// </summary>
        public void TrayCodeAutolineToFix(FixtureStatus fix, TrayCodeWndData TrayCodeWnd)
        {
            try
            {

                fix.TrayCodeWnd.PostCode = TrayCodeWnd.PostCode;
                fix.TrayCodeWnd.TrayCode = TrayCodeWnd.TrayCode;
                fix.TrayCodeWnd.CellVerify.CellNum = TrayCodeWnd.CellVerify.CellNum;
                fix.TrayCodeWnd.CellVerify.Verify = TrayCodeWnd.CellVerify.Verify;
                fix.TrayCodeWnd.CellVerify.IsVerify = TrayCodeWnd.CellVerify.IsVerify;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("TryCodeAutolineToFix()异常:{0}", ex.ToString()));
            }
        }
        #endregion

        #region 导出

        /// <summary>
        /// Writes one detailed CSV per cell and then one integrated CSV for the fixture, then marks
        /// the fixture as exported. Both use the fixData loaded here, and paths are built by
        /// Createxwd112ExportFile.
        /// </summary>
        private void ExportMELVOFEN112(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFixtureConfig = new List<FixtureConfig>();
                listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);

                // If pretreatment fails, the error count goes up and the method returns without
                // setting Exported, so nothing is written for this attempt.
                if (!ExportPretreatment(listFixtureConfig, fix))
                {
                    fix.ExportErrCnt++;
                    return;
                }
                // Files are written only when the fixture has a device number in DicFixMapCellNew.
                // That number goes into every file name and into the device column.
                if (_config.DicFixMapCellNew.ContainsKey(fix.FixtureID))
                {
                    using (FuncTime f = new FuncTime("GetFixtureData", 10, true))
                    {
                        // The loaded data is kept in the fixData field and read by both loops
                        // below.
                        this.fixData = this.Getxwd112IntegratedData(fix);
                    }

                    // The start time is read once, so the per-cell and integrated file names and
                    // the start-time column all share the same value.
                    DateTime dtStartTime = this.GetSartTime(fix);
                    bool bIsData = true;
                    foreach (MELVOFEN112CellData cellData in this.fixData)
                    {
                        // bIsData is still true here, which selects the single-channel detail
                        // folder and the per-day file name that includes the cell index and
                        // barcode.
                        string strPath = this.Createxwd112ExportFile(fix, dtStartTime, _config.DicFixMapCellNew[fix.FixtureID].ToString(), cellData.CellIndex.ToString(), cellData.Barcode, bIsData);

                        CsvStreamWriter stream = new CsvStreamWriter();
                        // The file is opened with append false and the system default encoding, so
                        // an existing file with the same name is overwritten.
                        System.IO.StreamWriter StreamWriter = new System.IO.StreamWriter(strPath, false, System.Text.Encoding.Default);

                        // Row 1 holds the header. It is filled only in the FormationMesInfrig
                        // mode, and in other modes the detail files start with an empty first row.
                        List<string> CsvTitle = GetCsvTitle112();
                        for (int i = 0; i < CsvTitle.Count; i++)
                        {
                            stream[1, i + 1] = CsvTitle[i];
                        }
                        int iRow = 2;
                        // One row per logged record of each step. Rows start at 2 and follow the
                        // step order in cellData.StepDatas. The 15 values match the 15 headers of
                        // GetCsvTitle112.
                        foreach (MELVOFEN112StepData stepData in cellData.StepDatas)
                        {
                            
                            foreach (MELVOFEN112DbfData dbfData in stepData.DbfDatas)
                            {
                                int CurrentCloumn = 1;
                                stream[iRow, CurrentCloumn++] = cellData.CellIndex.ToString();
                                stream[iRow, CurrentCloumn++] = fix.FixtureID.ToString();
                                stream[iRow, CurrentCloumn++] = _config.DicFixMapCellNew[fix.FixtureID].ToString();
                                stream[iRow, CurrentCloumn++] = cellData.Barcode;
                                stream[iRow, CurrentCloumn++] = stepData.Status;
                                stream[iRow, CurrentCloumn++] = stepData.CyclicTime.ToString();
                                stream[iRow, CurrentCloumn++] = stepData.Step.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.Current.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.Voltage.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.Capacity.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.Energy.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.STime.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.DTime.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.Temp.ToString();
                                stream[iRow, CurrentCloumn++] = dbfData.Pressure.ToString();
                                
                                iRow++;
                            }
                        }

                        stream.Save(StreamWriter);
                        StreamWriter.Close();
                        stream = new CsvStreamWriter();
                    }
                    // Switching bIsData to false makes the next path call use the integrated-data
                    // folder and the timestamped name.
                    bIsData = false;
                    this.SetTestResult(fix);

                    if (_config.IsNGBackupExport)
                    {
                        // NG backup files are written only when IsNGBackupExport is on, and they
                        // run after SetTestResult.
                        NGBarcode(fix, dtStartTime);
                    }
                    
                    // For the integrated file, the fixture ID is passed in the cell slot, so the
                    // name ends with device number and fixture ID and has no barcode.
                    string strFilePath = this.Createxwd112ExportFile(fix, dtStartTime, _config.DicFixMapCellNew[fix.FixtureID].ToString(), fix.FixtureID.ToString(), "", bIsData);

                    CsvStreamWriter streamCVS = new CsvStreamWriter();
                    System.IO.StreamWriter StreamWriterCVS = new System.IO.StreamWriter(strFilePath, false, System.Text.Encoding.Default);

                    List<string> CsvTitleCVS = GetCsvTitle112IntegratedData();
                    for (int i = 0; i < CsvTitleCVS.Count; i++)
                    {
                        streamCVS[1, i + 1] = CsvTitleCVS[i];
                    }

                    
                    int rowCVS = 2;

                    // Rows are grouped by the step order in fix.Step.ListStep and, within each
                    // step, by cell order in fixData. A step missing from a cell's AllStepDatas
                    // simply adds no row for that cell.
                    for (int iStepNo = 0; iStepNo < fix.Step.ListStep.Count; iStepNo++)
                    {
                        foreach (MELVOFEN112CellData cellData in this.fixData)
                        {
                            foreach (MELVOFEN112AllStepData stepData in cellData.AllStepDatas)
                            {
                                if (fix.Step.ListStep[iStepNo].StepID == stepData.Step)
                                {
                                    int iCurrentCloumn = 1;
                                    
                                    streamCVS[rowCVS, iCurrentCloumn++] = _config.DicFixMapCellNew[fix.FixtureID].ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = fix.FixtureID.ToString();
                                    
                                    streamCVS[rowCVS, iCurrentCloumn++] = cellData.CellIndex.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Step.ToString();

                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Status;
                                    streamCVS[rowCVS, iCurrentCloumn++] = cellData.ProductNum;
                                    streamCVS[rowCVS, iCurrentCloumn++] = cellData.Barcode;
                                    
                                    streamCVS[rowCVS, iCurrentCloumn++] = dtStartTime.ToString();
                                    // The blank feed-time value is written only in the two modes
                                    // whose integrated header has the 入料时间 column, so the
                                    // following values stay under their headers in those modes.
                                    if (this.StartModee == StartMode.MELVOFEN112FormationMesInfrig ||
                                        this.StartModee == StartMode.MELVOFEN112FormationInfrigFt)
                                    {
                                        streamCVS[rowCVS, iCurrentCloumn++] = "";//入料时间
                                    }
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.OpenVolt.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.EndVolt.ToString();
                                    
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.EndCurrent.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.DTime.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Capacity.ToString();
                                    
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Energy.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.AverageVoltage.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.MedianVoltage.ToString();
                                    // The step capacity is written a second time into the
                                    // charge-capacity column, and the discharge-efficiency column
                                    // is always the text 0%.
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Capacity.ToString();//充电容量
                                    streamCVS[rowCVS, iCurrentCloumn++] = "0%";//放电效率
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.T1.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.C1.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.T2.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.C2.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.T3.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.C3.ToString();
                                    // These ten blanks fill the T4, C4, T5 and C5 columns and the
                                    // six constant-current and constant-voltage columns. That
                                    // keeps the result, pressure, temperature and operator values
                                    // in the last four of the 39 columns.
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = "";
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Result.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Pressure.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = stepData.Temp.ToString();
                                    streamCVS[rowCVS, iCurrentCloumn++] = this._config.OperatorName;
                                    rowCVS++;
                                }
                            }
                        }

                    }

                    streamCVS.Save(StreamWriterCVS);
                
                    StreamWriterCVS.Close();
                    streamCVS = new CsvStreamWriter();

                    SendTip(fix.FixtureID, Leaver.Info, Common.Resource.Resource.Byd8CH0Send10);
                    // Exported is set only after both file kinds are saved. An exception anywhere
                    // above is caught below and leaves it unset.
                    fix.Exported = true;
                }
                else
                {
                    // Without a device number, the data is still loaded into fixData and Exported
                    // is set, but no file is written.
                    this.fixData = this.Getxwd112IntegratedData(fix);
                    SendTip(fix.FixtureID, Leaver.Error, string.Format("未输入设备编号不导出数据"));
                    fix.Exported = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ExportStepData()异常：{0}", ex.ToString()));
            }
        }

        #endregion

        #region NG备份数据导出

        /// <summary>
        /// Writes a small CSV for every channel in List112chlinfor whose result is not Ok. Each
        /// file has a header row and one data row with device number, channel index, barcode and NG
        /// reason.
        /// </summary>
        public string NGBarcode(FixtureStatus fix, DateTime dtStartTime)
        {
            string strResult = string.Empty;
            try
            {
                string strTargetPath = string.Empty;
                string strChl = string.Empty;

                foreach (Chlinfor chl in List112chlinfor)
                {
                    Chlinfor single = chl;
                    if (single.Result != BTSJudgOKNGResult.type.Ok)
                    {
                        // The root is read again from config for every NG channel, so paths do not
                        // build on each other across iterations. An empty setting falls back to
                        // D:\NGPath.
                        strTargetPath = _config.NGBackupPath;
                        if (string.IsNullOrWhiteSpace(strTargetPath))
                        {
                            strTargetPath = @"D:\NGPath";
                        }
                        string strsheetname = string.Format("{0:D4}_{1:D2}_{2:D2}", dtStartTime.Year, dtStartTime.Month, dtStartTime.Day);
                        // The path is root\yyyy_MM_dd\barcode\, with month and day zero-padded
                        // (month 3 becomes 03). Two NG channels with the same barcode on the same
                        // start day write to the same file, and the later one wins.
                        strTargetPath = strTargetPath + @"\" + strsheetname + @"\" + single.Barcode + @"\";
                        if (!Directory.Exists(strTargetPath))
                        {
                            DirectoryInfo dir = new DirectoryInfo(strTargetPath);
                            dir.Create();
                        }
                        strResult = strTargetPath + single.Barcode + ".csv";
                        CsvStreamWriter streamCVS = new CsvStreamWriter();
                        StreamWriter StreamWriterCVS = new StreamWriter(strResult, false, Encoding.Default);
                        streamCVS[1, 1] = "设备编号";
                        streamCVS[1, 2] = "通道号";
                        streamCVS[1, 3] = "条码";
                        streamCVS[1, 4] = "NG原因";
                        // Reading DicFixMapCellNew throws when the fixture has no device number.
                        // The catch then logs the error, and channels not yet reached get no file.
                        streamCVS[2, 1] = _config.DicFixMapCellNew[fix.FixtureID].ToString();
                        streamCVS[2, 2] = single.CellIndex.ToString();
                        streamCVS[2, 3] = single.Barcode;
                        streamCVS[2, 4] = single.Result.ToString();
                        streamCVS.Save(StreamWriterCVS);
                        StreamWriterCVS.Close();
                        streamCVS = new CsvStreamWriter();
                    }
                }
                return strChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCsvPath()异常：{0}", ex.ToString()));
                return strResult;
            }
        }

        #endregion

        #region  按路径分类

        #region Crrate文件

        /// <summary>
        /// Builds the CSV path for a detail file (bIsData true) or an integrated file (false) and
        /// creates its folder if needed. On any exception it returns an empty string after logging.
        /// </summary>
        public string Createxwd112ExportFile(FixtureStatus fix, DateTime dtStartTime, string DeviceID, string strcell, string strBarcode, bool bIsData)
        {
            string strResult = string.Empty;
            try
            {
                string strData = string.Empty;
                string strDir = string.Empty;
                // The root folder depends on whether the fixture is set for capacity or formation.
                // Formation in the FormationInfrigFt mode uses BackUpPath instead of
                // FormBackupPath, and any other type uses BackUpPath. A fixture missing from
                // DicFixFormOrCap throws and yields an empty path.
                if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.CAP)

                {
                    strDir = _config.CapacityBackupPath;
                }
                else if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.FORM)
                {
                    if(StartModee == StartMode.MELVOFEN112FormationInfrigFt)
                    {
                        strDir = _config.BackUpPath + "\\";
                    }
                    else
                    {
                        strDir = _config.FormBackupPath;
                    }
                }
                else
                {
                    strDir =  _config.BackUpPath;//为兼容两种模式，故不做修改
                }

                // An empty root from the branches above falls back to BackUpPath.
                if(string.IsNullOrWhiteSpace(strDir))
                {
                    strDir = _config.BackUpPath;
                }

                if (bIsData)
                {
                    // The detail and integrated files go into separate subfolders named by
                    // resource strings under the chosen root.
                    strDir += "\\" + Resource.SingleChannelDetailedData;
                }
                else
                {
                    strDir +=  "\\" + Resource.IntegratedData;
                }//获取实际的保存路径
                if (!Directory.Exists(strDir))
                {
                    DirectoryInfo dir = new DirectoryInfo(strDir);
                    dir.Create();
                }//没有的时候新建文件夹
                if(bIsData)
                {
                    // Detail names carry only the start date, e.g.
                    // yyyyMMdd_device_cell_barcode.csv. So a rerun on the same day for the same
                    // device, cell and barcode maps to the same file.
                    strData = string.Format("{0:D4}{1:D2}{2:D2}", dtStartTime.Year, dtStartTime.Month, dtStartTime.Day);
                    strResult = strDir + string.Format(@"\{0}_{1}_{2}_{3}.csv", strData, DeviceID, strcell, strBarcode);
                }
                else
                {
                    // Integrated names carry the full start time down to seconds, followed by
                    // device and the cell argument, so separate runs get distinct files unless
                    // they start in the same second.
                    strData = string.Format("{0:D4}_{1:D2}_{2:D2}_{3:D2}_{4:D2}_{5:D2}", dtStartTime.Year, dtStartTime.Month, dtStartTime.Day, dtStartTime.Hour, dtStartTime.Minute, dtStartTime.Second);
                    strResult = strDir + string.Format(@"\{0}_{1}_{2}.csv", strData, DeviceID, strcell);
                }
               
                return strResult;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCsvPath()异常：{0}", ex.ToString()));
                return strResult;
            }
        }

        #endregion
        
        #endregion

        #region  数据表头

        #region 导出文件表头

        /// <summary>
        /// 获取表头
        /// </summary>
        /// <returns></returns>
        public List<string> GetCsvTitle112()
        {
            List<string> CsvTitle = new List<string>();
            try
            {

                if (this.StartModee == StartMode.MELVOFEN112FormationMesInfrig)
                {
                    CsvTitle.Add("CellNo");
                    CsvTitle.Add("Fixture_No");
                    CsvTitle.Add("MachineNO");
                    CsvTitle.Add("Barcode");
                    CsvTitle.Add("Status");
                    CsvTitle.Add("Cyclictime");
                    CsvTitle.Add("Step");
                    CsvTitle.Add("Current");
                    CsvTitle.Add("Voltage");
                    CsvTitle.Add("Capacity");
                    CsvTitle.Add("Energy");
                    CsvTitle.Add("Stime");
                    CsvTitle.Add("Dtime");
                    CsvTitle.Add("temp");
                    CsvTitle.Add("pressure");
                }
                return CsvTitle;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCsvTitle()异常：{0}", ex.ToString()));
                return CsvTitle;
            }
        }

        /// <summary>
        /// 获取整合数据的表头
        /// </summary>
        /// <returns></returns>
        public List<string> GetCsvTitle112IntegratedData()
        {
            List<string> CsvTitle = new List<string>();
            try
            {
                if (this.StartModee == StartMode.MELVOFEN112FormationMesInfrig || 
                    this.StartModee == StartMode.MELVOFEN112FormationInfrigFt)
                {
                    // These 39 columns, including 入料时间, line up with the 39 values
                    // ExportMELVOFEN112 writes per row in the two modes that add the feed-time
                    // blank.
                    CsvTitle.Add("设备编号");                  
                    CsvTitle.Add("夹具号");
                    CsvTitle.Add("工位");                                   
                    CsvTitle.Add("工步号");
                    CsvTitle.Add("工步名");
                    CsvTitle.Add("产品型号");
                    CsvTitle.Add("电池条码");
                    CsvTitle.Add("启动时间");
                    CsvTitle.Add("入料时间");
                    CsvTitle.Add("开路电压(mV)");
                    CsvTitle.Add("终止电压(mV)");
                    CsvTitle.Add("终止电流(mA)");
                    CsvTitle.Add("时间(min)");
                    CsvTitle.Add("容量(mAh)");
                    CsvTitle.Add("电量(mWh)");
                    CsvTitle.Add("平均电压(mV)");
                    CsvTitle.Add("中值电压(mV)");
                    CsvTitle.Add("充电容量(mWh)");
                    CsvTitle.Add("放电效率");
                    CsvTitle.Add("T1(min)");
                    CsvTitle.Add("C1(mAh)");
                    CsvTitle.Add("T2(min)");
                    CsvTitle.Add("C2(mAh)");
                    CsvTitle.Add("T3(min)");
                    CsvTitle.Add("C3(mAh)");
                    CsvTitle.Add("T4(min)");
                    CsvTitle.Add("C4(mAh)");
                    CsvTitle.Add("T5(min)");
                    CsvTitle.Add("C5(mAh)");
                    CsvTitle.Add("恒流时间");
                    CsvTitle.Add("恒流容量(mAh)");
                    CsvTitle.Add("恒压时间(min)");
                    CsvTitle.Add("恒压容量(mAh)");
                    CsvTitle.Add("恒流时间比");
                    CsvTitle.Add("恒流容量比");
                    CsvTitle.Add("结果状态");
                    CsvTitle.Add("压力");
                    CsvTitle.Add("温度");
                    CsvTitle.Add("操作员");
                }
                if (this.StartModee == StartMode.MELVOFEN112FormationFt ||
                    this.StartModee == StartMode.MELVOFEN112DCRJudgment2)
                {
                    // A shorter layout of 16 columns, with no feed-time column and ending at
                    // pressure and temperature.
                    CsvTitle.Add("设备号");
                    CsvTitle.Add("夹具号");
                    CsvTitle.Add("工位");
                    CsvTitle.Add("工步号");
                    CsvTitle.Add("工步名");
                    CsvTitle.Add("产品类型");
                    CsvTitle.Add("条码");
                    CsvTitle.Add("启动时间");
                    CsvTitle.Add("开路电压(mV)");
                    CsvTitle.Add("终止电压(mV)");
                    CsvTitle.Add("终止电流(mA)");
                    CsvTitle.Add("时间(min)");
                    CsvTitle.Add("容量(mAh)");
                    CsvTitle.Add("电量(mWh)");
                    CsvTitle.Add("压力");
                    CsvTitle.Add("温度");
                }

                // This layout puts the barcode first, which differs from the column order written
                // by ExportMELVOFEN112.
                if (this.StartModee == StartMode.BDF862)
                {
                    // A 31-column layout with absolute start and end times, and with start and end
                    // timestamps at the end.
                    CsvTitle.Add("电池条码");
                    CsvTitle.Add("设备编号");
                    CsvTitle.Add("夹具号");
                    CsvTitle.Add("工位");
                    CsvTitle.Add("工步号");
                    CsvTitle.Add("工步名");
                    CsvTitle.Add("产品型号");
                    CsvTitle.Add("绝对开始时间(s)");
                    CsvTitle.Add("绝对结束时间(s)");
                    CsvTitle.Add("起始电压(mV)");
                    CsvTitle.Add("终止电压(mV)");
                    CsvTitle.Add("起始电流(mA)");
                    CsvTitle.Add("终止电流(mA)");
                    CsvTitle.Add("时间(min)");
                    CsvTitle.Add("容量(mAh)");
                    CsvTitle.Add("电量(mWh)");
                    CsvTitle.Add("平均电压(mV)");
                    CsvTitle.Add("中值电压(mV)");
                    CsvTitle.Add("充电容量(mAh)");
                    CsvTitle.Add("放电效率");
                    CsvTitle.Add("恒流时间(min)");
                    CsvTitle.Add("恒流容量(mAh)");
                    CsvTitle.Add("恒压时间(min)");
                    CsvTitle.Add("恒压容量(mAh)");
                    CsvTitle.Add("恒流时间比");
                    CsvTitle.Add("恒流容量比");
                    CsvTitle.Add("压力");
                    CsvTitle.Add("温度");
                    CsvTitle.Add("操作员");
                    CsvTitle.Add("启动时间");
                    CsvTitle.Add("结束时间");
                }
                return CsvTitle;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCsvTitle()异常：{0}", ex.ToString()));
                return CsvTitle;
            }
        }

      

        #endregion

        #endregion

        #endregion
    }
}
