using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Log;
using Common.Ndc;
using Network;

namespace AutoLine
{
    /// <summary>
    /// Customer-variant members the engine files call but no file declared, written from their
    /// callers. Where a customer's own format is in no file, each hands on to the engine's
    /// standard path for the same job (its comment says which).
    /// </summary>
    public partial class AutoLine
    {
        #region Exports (ExportDataThread's mode dispatch, AutoLine.ExportDataFlow)
        // The per-customer export routines of the dispatch in AutoLine.ExportDataFlow have no body in any
        // file; each hands on to ExportData, the export the modes that match no branch use for
        // the same fixture.

        /// <summary>
        /// Exports a BYD 8-channel / WX_BB50Geli tray: hands on to the standard export (ExportData).
        /// </summary>
        private void ExportByd8Ch(FixtureStatus fix)
        {
            ExportData(fix);
        }

        /// <summary>
        /// Exports a BYD_RestInt400 tray: hands on to the standard export (ExportData).
        /// </summary>
        private void KbGETData(FixtureStatus fix)
        {
            ExportData(fix);
        }

        /// <summary>
        /// Exports an SZWJ tray: hands on to the standard export (ExportData).
        /// </summary>
        private void ExportDRAVOBEXData(FixtureStatus fix)
        {
            ExportData(fix);
        }

        /// <summary>
        /// Exports a DCIR tray (MS_DCIR*, DP, CATLDCIR, DP_DCIR): hands on to the standard export
        /// (ExportData), which calculates and posts the DCR results for a fixture in the ExportDCR
        /// stage.
        /// </summary>
        private void ExportDataDCR(FixtureStatus fix)
        {
            ExportData(fix);
        }

        /// <summary>
        /// Exports an MS_DCIRJN tray: hands on to the standard export (ExportData).
        /// </summary>
        private void DataExportedJN(FixtureStatus fix)
        {
            ExportData(fix);
        }

        /// <summary>
        /// Exports an XJ_T tray: hands on to the standard export (ExportData).
        /// </summary>
        private void ExportXJTN(FixtureStatus fix)
        {
            ExportData(fix);
        }

        /// <summary>
        /// Exports an HZHP tray: hands on to the standard export (ExportData).
        /// </summary>
        private void ExportHZHPData(FixtureStatus fix)
        {
            ExportData(fix);
        }

        /// <summary>
        /// Backs up the tray's temperatures and pressure for the PIEF_2_6 line (AutoLine.BackupAndCompress): hands
        /// on to the hot-tray backup the FTW lines use (BackUpFTWTemPress), the same table from the
        /// same auxiliary records.
        /// </summary>
        private bool BackUpPIEF_2_6_MESTemPress(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            return BackUpFTWTemPress(fix, listFixtureConfig);
        }

        /// <summary>
        /// Capacity scatter of the fixture's cells once its capacity rows are written (ATL output
        /// thread, AutoLine.SaveOutputNgCount): hands on to the engine's capacity sigma calculation over the
        /// step_vol_data tables (GetStepSigma, which nothing else calls) and shows each step's
        /// mean and sigma.
        /// </summary>
        private void CapacityScatterCalculat(FixtureStatus fix)
        {
            Dictionary<int, Tuple<double, double>> dicCapSigma = new Dictionary<int, Tuple<double, double>>();
            Dictionary<int, double> dicCap = new Dictionary<int, double>();
            if (!GetStepSigma(fix, dicCapSigma, dicCap))
            {
                return;
            }
            foreach (KeyValuePair<int, Tuple<double, double>> item in dicCapSigma)
            {
                SendTip(fix.FixtureID, Leaver.CA, string.Format("夹具{0} 工步{1} 容量均值:{2} 散差(σ):{3}", fix.FixtureID, item.Key, item.Value.Item1, item.Value.Item2));
            }
        }
        #endregion

        #region Results read back (AutoLine.ResultFromMesBts)

        /// <summary>
        /// Lists the tray's channel results for JY2020ESS. GetTestResultFromBTS800 leaves this mode
        /// to its own source, as it does JY2020UPSHanWha, whose results JMYW_fnGetResultInfo reads:
        /// hands on to the same stored-results read (BRANEMEX_fnGetResultInfo).
        /// </summary>
        private void Analyticaldata(FixtureStatus fix)
        {
            BRANEMEX_fnGetResultInfo(fix);
        }

        /// <summary>
        /// Lists the tray's channel results for HanKang, as the other *_fnGetResultInfo members do:
        /// hands on to the stored-results read (BRANEMEX_fnGetResultInfo). The read reports no
        /// failure (it logs its own), so the caller goes on.
        /// </summary>
        private bool HZHP_fnGetResultInfo(FixtureStatus fix)
        {
            BRANEMEX_fnGetResultInfo(fix);
            return true;
        }
        #endregion

        #region Step loading (GetStartStep, AutoLine.StartStepLoading)

        /// <summary>
        /// The step of an HX_NB_2UA4 / HX_NB_2UA2 / HuSheng_OKCap_Double tray: hands on to the
        /// engine's standard step source (StartStepFromConfig).
        /// </summary>
        private Step GetM2AuStartStep(FixtureStatus fix)
        {
            return StartStepFromConfig(fix);
        }

        /// <summary>
        /// The step of an HZ_MG4_YY tray: hands on to the engine's standard step source
        /// (StartStepFromConfig).
        /// </summary>
        private Step GetHZHPStartStep(FixtureStatus fix)
        {
            return StartStepFromConfig(fix);
        }

        /// <summary>
        /// The step from the source the config names: the MES process file (IsStepMES, as
        /// GetStartStep's MES branch loads it) or the local step folder (GetLocalStep). Null when
        /// the step does not load; the loaders set fix.Errorr.
        /// </summary>
        private Step StartStepFromConfig(FixtureStatus fix)
        {
            if (_config.IsStepMES)
            {
                string processPath = string.Empty;
                if (!GetProcessFilePathFromMes(fix, ref processPath) || string.IsNullOrWhiteSpace(processPath))
                {
                    return null;
                }
                return GetStepInFolder(fix, processPath);
            }
            return GetLocalStep(fix);
        }

        /// <summary>
        /// The process file path for ZT_Single, which has no process route of its own: hands on to
        /// the MES process-file request the other MES modes use (GetProcessFilePathFromMes).
        /// </summary>
        private bool GetStepPathFromMes(FixtureStatus fix, ref string strStepFilePath)
        {
            return GetProcessFilePathFromMes(fix, ref strStepFilePath);
        }

        /// <summary>
        /// In debug mode, records the locally loaded step as the one dispatch gave the fixture
        /// (ProcessStepPath / ProcessStep and their ini keys, as the dispatch and template loaders
        /// keep them), so the later stages find it where a dispatched step would be.
        /// </summary>
        private void DebugModeSetDispatchStep(FixtureStatus fix, Step stp)
        {
            if (!Config.DebugMode || stp == null)
            {
                return;
            }
            fix.ProcessStepPath = fix.StepFilePath;
            fix.ProcessStep = stp.StepFileName;
            WriteIni(string.Format("ProcessStepPath{0}", fix.FixtureID), fix.ProcessStepPath);
            WriteIni(string.Format("ProcessStep{0}", fix.FixtureID), fix.ProcessStep);
        }

        /// <summary>
        /// Keeps the path of the step file just loaded (fix.StepFilePath) in the ini under
        /// "StepFilePath{fixture}", beside the ProcessStepPath keys; false when it cannot be
        /// written.
        /// </summary>
        private bool SaveStepFilePath(FixtureStatus fix)
        {
            try
            {
                WriteIni(string.Format("StepFilePath{0}", fix.FixtureID), fix.StepFilePath);
                return true;
            }
            catch (Exception e)
            {
                fix.Errorr = string.Format("保存工步文件路径失败:{0}", e.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(e.ToString());
                return false;
            }
        }
        #endregion

        #region Checks and judges

        /// <summary>
        /// The result file of an FTW / L31FT tray (GetFormationFile): the first non-blank barcode
        /// from position nIndex on names it, as the other modes take the first barcode; nIndex is
        /// set to the position used. strFile stays empty when no barcode is there.
        /// </summary>
        private void GetFormNameFromBarIndex(FixtureStatus fix, ref string strFile, ref int nIndex)
        {
            for (int i = Math.Max(0, nIndex); i < fix.ListBarcode.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                {
                    continue;
                }
                nIndex = i;
                this._iFactory.GetFormatResultFileName(this._client.SvrVersion, this._client.SvrIP, fix.ListBarcode[i].Barcode, ref strFile);
                return;
            }
        }

        /// <summary>
        /// Checks a capacity tray's formation results from BIS before it starts (BIS内阻_充电两遍),
        /// by the rule JudgeSTFResultIsNG uses: only capacity trays (FormOrCap 2) are checked, the
        /// NG channels (BIS result not 0) are kept from starting, and false when the results do
        /// not come or every channel is NG.
        /// </summary>
        private bool JudgeBISResultIsNG(FixtureStatus fix)
        {
            if (2 != fix.FormOrCap)
            {
                return true;
            }
            if (!GetResultFromBIS(fix))
            {
                fix.Errorr = string.Format("从BIS获取化成结果失败");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            if (fix.ListTestResult == null || fix.ListTestResult.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
            List<int> listNGChl = new List<int>();
            string strOutPut = string.Empty;
            for (int i = 0; i < lstFixCfg.Count && i < fix.ListTestResult.Count; i++)
            {
                if (fix.ListTestResult[i].TestResult == 0)
                {
                    continue;
                }
                Channel chl = LookForChl(fix.FixtureID, lstFixCfg[i]);
                if (chl != null)
                {
                    chl.chlNG = true;
                }
                listNGChl.Add(i + 1);
                strOutPut += (i + 1).ToString() + ",";
            }
            WriteChlNoNG(fix, listNGChl);
            if (listNGChl.Count == lstFixCfg.Count)
            {
                fix.Errorr = string.Format("化成结果全部为NG，不启动测试");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            SendTip(fix.FixtureID, Leaver.Upload, string.Format(Common.Resource.Resource1.FormNGChl, strOutPut));
            return true;
        }

        /// <summary>
        /// False when every result of one BIS layer is NG (GetICResultFromBIS). BIS gives "0" for
        /// an OK cell (the rule ManageNG and the debug results use); anything else, the "-1"
        /// padding included, is NG.
        /// </summary>
        private bool JudgeResultFromBIS(ref List<string> lstResult)
        {
            return lstResult != null && lstResult.Exists(r => r != null && r.Trim() == "0");
        }
        #endregion

        #region Results sent out (SendResult / WriteBackRsultToDB, AutoLine.ResultWriteBack)

        /// <summary>
        /// Writes the tray's results to the line database (Start_L31XB04): hands on to the STF
        /// write-back the Start_Mini1200 line uses (STFSendResultToSQL).
        /// </summary>
        private void UploadDatasql(FixtureStatus fix)
        {
            STFSendResultToSQL(fix);
        }

        /// <summary>
        /// Sends the tray's results to the stacker PLC of the Keyence VTC6300 line: hands on to the
        /// PLC result send the other lines use (SendResultToPlc). That send reports no failure, so
        /// false comes only when the server link is down.
        /// </summary>
        private bool SendKeyenceNetPlcResult(FixtureStatus fix)
        {
            if (this._client == null || !this._client.Connected)
            {
                return false;
            }
            SendResultToPlc(fix);
            return true;
        }

        /// <summary>
        /// Writes one PLC status word of the fixture (ATL_HX4 ClearReq: the request flag, the
        /// "forming" signal): hands on to the PLC word write the same line's PLC thread uses
        /// (WritePLCData); the stored status takes the value once it is written. False when the
        /// value is no byte or the write fails.
        /// </summary>
        private bool SetPlcStatusValue(FixtureStatus fix, PlcStatus.type type, string strValue)
        {
            byte data = 0;
            if (!byte.TryParse(strValue, out data))
            {
                LogFile.LogErr(string.Format("SetPlcStatusValue: 夹具{0} {1} 值无效:{2}", fix.FixtureID, type, strValue));
                return false;
            }
            if (!WritePLCData(type, data))
            {
                return false;
            }
            fix.DicPlcStatus[type] = data;
            return true;
        }
        #endregion

        #region PLC status handlers (OnPlcData, AutoLine.OnPlcDataDispatch and AutoLine.OnPlcMiniCellN2)

        /// <summary>
        /// JNDCR PLC: the DCR lines' PLC reports the N1/N2 status layout (OnPlcData sends the N1/N2
        /// PLCs of the DCR modes here in debug mode): hands on to the N2 handler (OnPlcN2).
        /// </summary>
        private void OnPlcJNDCR(Device dev)
        {
            OnPlcN2(dev);
        }

        /// <summary>
        /// MTW PLC: hands on to the handler of the other *TW lines (STW/PTW/FTW/CTW/NTW: OnPlc112).
        /// </summary>
        private void OnplcMTW(Device dev)
        {
            OnPlc112(dev);
        }

        /// <summary>
        /// The cooling (cold-press) fixtures of a MiniCell PLC: a change of a cool fixture's
        /// open/closed bit against the previous status is shown, as OnPlcMiniCellData shows its
        /// fixture's bits. Runs before the backup is refreshed, so the backup is the previous
        /// state.
        /// </summary>
        private void OnPlcMiniCellCoolData(Device dev)
        {
            if (!dev.PlcMiniCellStatus.IsOnline())
            {
                return;
            }
            for (int nCoolFixID = 1; nCoolFixID <= _config.CoolFixCount; nCoolFixID++)
            {
                int index = PlcMiniCellCoolIndex(nCoolFixID);
                if (index < 0 || index >= 16)
                {
                    continue;
                }
                bool bNow = dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.CoolFixStatus, index);
                bool bLast = dev.PlcMiniCellBackup.GetPlcStatus(Device.PlcMiniCell.type.CoolFixStatus, index);
                if (bNow != bLast)
                {
                    SendTip(0, Leaver.plc, string.Format("冷压夹具{0}: {1} {2}", nCoolFixID, bNow ? Common.Resource.Resource.Clamp : Common.Resource.Resource.FRelease,
                        Common.Resource.Resource.SetPressure + dev.PlcMiniCellStatus.GetPressure(0, index).ToString()));
                }
            }
        }
        #endregion

        #region WX

        /// <summary>
        /// Readies the fixture for the tray coming in (StartUpReqWx, before its tray type is
        /// decided), as AnalysisInterface readies a fixture for a new tray: the tray's test data
        /// are not yet recorded (so they can be uploaded later), the last tray's predictive results
        /// are dropped and the predictive process is taken up again (GetStartProcess).
        /// </summary>
        private void InitStatusInfo(FixtureStatus fix)
        {
            this._bTestDataRecode[fix.FixtureID] = false;
            fix.PredictiveVQual.Clear();
            GetStartProcess(fix);
        }

        /// <summary>
        /// BatMes reports a tray placed (BatMesHelper.PutTrayFinishedEvent, WX modes): the fixture
        /// holding that tray (the cell whose start info carries the tray code, else the fixture's
        /// own tray code) is marked placed, as the logistics location query marks it
        /// (RunProWaitPutTrayFinish: PutTryFinish and its tip).
        /// </summary>
        private void PutTrayFinishedInfo(BatMes.Enums.TrayAttr trayAttr, string trayCode, string cellMakerCode, int opsID, int times)
        {
            try
            {
                LogFile.LogHit(string.Format("收到放盘完成: 托盘{0} 类型{1} 工序{2} 次数{3}", trayCode, trayAttr, opsID, times));
                if (string.IsNullOrWhiteSpace(trayCode))
                {
                    return;
                }
                FixtureStatus fix = null;
                foreach (var item in WxStatusInfo)
                {
                    if (item.Value != null && item.Value.TrayCode == trayCode)
                    {
                        int nFixID = GetFixMapID(item.Key);
                        fix = _listFistureStatus.Find(p => p.FixtureID == nFixID);
                        break;
                    }
                }
                if (fix == null)
                {
                    fix = _listFistureStatus.Find(p => p.TrayCode == trayCode);
                }
                if (fix == null)
                {
                    LogFile.LogHit(string.Format("放盘完成的托盘{0}没有对应的夹具", trayCode));
                    return;
                }
                fix.PutTryFinish = true;
                SendTip(fix.FixtureID, Leaver.DPT, string.Format(Common.Resource.Resource.RunProgress0Send1));
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("PutTrayFinishedInfo 函数异常。异常代码:{0}", e.ToString()));
            }
        }

        /// <summary>
        /// The barcodes of a predictive (pretest) tray: those dispatch sent with the tray's start
        /// info, as GetBarcodeByWX takes them, but for every channel allowed to start, since no
        /// predictive result exists before the pretest. An empty barcode keeps each channel's
        /// place; a tray without any barcode is alarmed (CheckIsNullBarcodeAlarm).
        /// </summary>
        private void GetPreBarcodeByWX(FixtureStatus fix)
        {
            try
            {
                fix.ListBarcode.Clear();
                string csCellOrRack = string.Empty;
                if (!CheckTestSetting(fix, out csCellOrRack))
                {
                    fix.GetBarcodeFinished = false;
                    return;
                }
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                foreach (FixtureConfig chlItem in GetlistFixtureConfig(fix.FixtureID - 1))
                {
                    BarcodeDefine barcode = new BarcodeDefine();
                    if (EliminationNoStartChl(fix, chlItem) && WxStatusInfo[csCellOrRack].BatteryCodes.ContainsKey(chlItem.Index + 1))
                    {
                        barcode.Barcode = WxStatusInfo[csCellOrRack].BatteryCodes[chlItem.Index + 1];
                    }
                    listBarcode.Add(barcode);
                }
                fix.TrayCode = WxStatusInfo[csCellOrRack].TrayCode;
                if (CheckIsNullBarcodeAlarm(fix, listBarcode))
                {
                    return;
                }
                fix.ListBarcode = listBarcode;
                SetFixBarcode(fix, listBarcode);
                fix.GetBarcodeFinished = true;
                SendTip(fix.FixtureID, Leaver.FORM, "获取预测条码完成");
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Leaver.Alarm, "获取条码失败!" + e.ToString());
                LogFile.LogErr(string.Format("GetPreBarcodeByWX 函数异常。异常代码:{0}", e.ToString()));
            }
        }

        /// <summary>
        /// The temperatures of a channel's auxiliary channels, at most nCount (the cell's
        /// temperature count); empty when it has none.
        /// </summary>
        private List<double> GetTemps(Channel chl, int nCount)
        {
            List<double> list = new List<double>();
            if (chl == null || chl.ListAuxChl == null)
            {
                return list;
            }
            foreach (AuxChl aux in chl.ListAuxChl)
            {
                if (nCount > 0 && list.Count >= nCount)
                {
                    break;
                }
                list.Add(aux.Value);
            }
            return list;
        }

        /// <summary>
        /// The temperatures on the auxiliary record the NDC file stands on (seek mode 1), at most
        /// nCount: Temp() and the second temperature in bits 16-31 of CCap, the layout
        /// BackUpMiniCellTemPress reads; a record carries no more.
        /// </summary>
        private List<double> GetTemps(NdcFile ndc, int nCount)
        {
            List<double> list = new List<double>();
            long[] raw = new long[] { ndc.Temp(), (ndc.CCap() >> 0x10) & 0xffffL };
            for (int i = 0; i < raw.Length && (nCount <= 0 || i < nCount); i++)
            {
                double dValue = 0;
                double.TryParse(this.SysUnit.ToDisplayTempStr(raw[i].ToString(), false), out dValue);
                list.Add(dValue);
            }
            return list;
        }

        /// <summary>
        /// The WX alarm codes of the fixture's protected channels (channel number -> (WX error
        /// code, protect text)), by the DevLog mapping Realtimemonitor raises them with; true when
        /// any channel holds one.
        /// </summary>
        private bool GetWxErrorCode(FixtureStatus fix, ref Dictionary<int, Tuple<string, string>> dicAlarm)
        {
            if (dicAlarm == null)
            {
                dicAlarm = new Dictionary<int, Tuple<string, string>>();
            }
            foreach (FixtureConfig c in GetlistFixtureConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, c, false);
                if (chl == null || chl.PrtCode == 0)
                {
                    continue;
                }
                if (!DevLog.GetInstance().DicLogs.ContainsKey(chl.PrtCode))
                {
                    continue;
                }
                DevLogItem item = DevLog.GetInstance().DicLogs[chl.PrtCode];
                if (string.IsNullOrEmpty(item.WXErrorCode))
                {
                    continue;
                }
                dicAlarm[c.Index + 1] = new Tuple<string, string>(item.WXErrorCode, item.PrtCh);
            }
            return dicAlarm.Count > 0;
        }
        #endregion

        #region Others

        /// <summary>
        /// The KB client (text protocol) whose link the NFC mode checks: the engine's KbObject.
        /// </summary>
        public KbClient KBObjectconent
        {
            get { return KbObject; }
        }

        /// <summary>
        /// The QH DG record's parameter names (MiPostCAP_QH_DGData). No file lists the QH DG
        /// names; the record hands on to the DG list the 3PT line posts (CAPAC4DGParamList_3PT).
        /// </summary>
        private partial class MiPostCAP_QH_DGData
        {
            public static string[] QH_DGParamList = MiPostCAP_CAPAC4DGData_3PT.CAPAC4DGParamList_3PT;
        }
        #endregion
    }
}
