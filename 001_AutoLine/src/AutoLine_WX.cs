/*
 * Runs the per-fixture stages of an automatic line that talks to a dispatch service: it judges
 * predicted voltages against limits, collects barcodes, builds the step file, reads finished test
 * records and uploads test or calibration results. Each fixture is mapped to a cell or rack key
 * through _config.DicFixMapCellNew, and WxStatusInfo under that key supplies limits, barcodes,
 * step settings and the tray code. State passes between stages through the FixtureStatus object:
 * PredictiveVQual from the judge stage decides which barcodes are taken, and the step built here
 * is cached in SaveStepData for the data reader. Calibration results are grouped, turned into
 * decimal arrays, logged as JSON and sent in one call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Bramedor.BTS.Service.WXA123;
using Common.Cail;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Marks each channel of the fixture as qualified or not by its predicted voltage and
        /// returns success, undefine or PredictiveFailed. PredictiveV is read by position, so it
        /// must hold at least listFix.Count values; a shorter array throws, and the catch below
        /// returns undefine. FailedNum is only incremented here and never reset, so repeated calls
        /// keep adding to it.
        /// </summary>
        protected FixtureStatus.PredictiveDataResult JudgePredictiveVWX(FixtureStatus fix, List<FixtureConfig> listFix, double[] PredictiveV)
        {
            try
            {
                // PredictiveVQual is keyed by channel position i; GetBarcodeByWX later reads it by
                // chlItem.Index to decide which barcodes to take.
                fix.PredictiveVQual.Clear();
                // In debug mode the check uses fixed bounds and returns success without the cell
                // mapping, the failed-list ini entry or the dispatch upload.
                if(Config.DebugMode)
                {
                    double dbPredicativeMax = 5000;
                    double dbPredicativeMin = 0;
                    for (int i = 0; i < listFix.Count; i++)
                    {
                        // Both bounds are inclusive, so 0 and 5000 pass and 5000.1 fails.
                        if (PredictiveV[i] >= dbPredicativeMin && PredictiveV[i] <= dbPredicativeMax)
                        {
                            fix.PredictiveVQual[i] = true;
                        }
                        else
                        {
                            fix.PredictiveVQual[i] = false;
                            fix.FailedNum++;
                        }
                    }

                    return FixtureStatus.PredictiveDataResult.success;
                }

                // Both the fixture-to-cell entry and the status for that cell must exist, because
                // every limit below is read from WxStatusInfo under the mapped key.
                if (!_config.DicFixMapCellNew.ContainsKey(fix.FixtureID) || !WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Device, "库位号与夹具号未对应添加！！！");
                    Common.LogFile.LogErr(string.Format("JudgePredictiveVWX 函数：DicFixMapCell或者WxStatusInfo含有不存在的键值！！！"));
                    return FixtureStatus.PredictiveDataResult.undefine;
                }


                string csCellOrRack = _config.DicFixMapCellNew[fix.FixtureID];
                List<int> faliedList = new List<int>();
                for (int i = 0; i < listFix.Count; i++)
                {
                    // A value of -1 marks the channel as not qualified, but it is neither counted
                    // in FailedNum nor written to the failed list, and it raises no alarm.
                    if (PredictiveV[i] == -1)
                    {
                        fix.PredictiveVQual[i] = false;
                        continue;
                    }
                    // The range check is inclusive at both ends, using ResultVoltageMin and
                    // ResultVoltageMax from the cell's contact setting.
                    if (PredictiveV[i] >= WxStatusInfo[csCellOrRack].ContactSetting.ResultVoltageMin && PredictiveV[i] <= WxStatusInfo[csCellOrRack].ContactSetting.ResultVoltageMax)
                    {
                        fix.PredictiveVQual[i] = true;
                    }
                    else
                    {
                        fix.PredictiveVQual[i] = false;
                        fix.FailedNum++;

                        // The alarm and status text are only set when the channel can be found;
                        // the failure is counted and listed either way.
                        Common.Channel channel = LookForChl(fix.FixtureID, listFix[i], false);
                        if (channel != null)
                        {
                            // Voltages and limits are divided by 10 and shown with one decimal;
                            // for example a value of 36500 is shown as 3650.0.
                            SendTip(fix.FixtureID, Common.Log.Leaver.Alarm, "通道" + channel.devUnitChl_ID_ToString() + string.Format(":预测失败>>>预测电压[{0:f1}]mV，预测电压保护下限[{1:f1}]mV,预测电压保护上限[{2:f1}]mV,", PredictiveV[i] / 10, WxStatusInfo[csCellOrRack].ContactSetting.ResultVoltageMin / 10, WxStatusInfo[csCellOrRack].ContactSetting.ResultVoltageMax / 10));
                            // Suffix "1" on the failure status means the value was below the lower
                            // limit and "2" means above the upper one; the two tests exclude each
                            // other because the value already lies outside the range.
                            if(PredictiveV[i] < WxStatusInfo[csCellOrRack].ContactSetting.ResultVoltageMin)
                            {
                                channel.AutoLineStatus = Common.Resource.Resource.PredictiveFailure + "1";
                            }
                            if (PredictiveV[i] > WxStatusInfo[csCellOrRack].ContactSetting.ResultVoltageMax)
                            {
                                channel.AutoLineStatus = Common.Resource.Resource.PredictiveFailure + "2";
                            }
                        }

                        faliedList.Add(i);
                    }
                }
                // The failed positions are saved as a comma-joined list under key ResultVolNG plus
                // the fixture ID; positions 0 and 3 give "0,3", and no failures give an empty
                // string.
                string strFaliedList = string.Join(",", faliedList.ToArray());
                WriteIni(string.Format("ResultVolNG{0}", fix.FixtureID), strFaliedList);

                bool passed = false;
                string reason = string.Empty;
                // passed is set to true here, so the upload reports the cell as passed whatever
                // the per-channel results were; failed channels are only held back later through
                // PredictiveVQual.
                passed = true;
                reason = "预测完成";

                // The result is reported for the mapped cell key; a non-success result code turns
                // the whole call into undefine even though the channel flags are already set.
                WCFManager.IWCSInterface.WcfReturnResult wcfResult = _WxInterfaceCall.fnGetContactTest(_config.DicFixMapCellNew[fix.FixtureID].ToString(), passed, reason,
                    _config.WCFDispatchServiceAddress);
                if (!_WxInterfaceCall.IsResultSuccess(wcfResult.resultCode))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Device, "向调度上传预测结果失败！！！");
                    return FixtureStatus.PredictiveDataResult.undefine;
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.FORM, string.Format("预测结果上传。cell:{0}, result:{1}.", _config.DicFixMapCellNew[fix.FixtureID].ToString(), passed, reason));
                if (passed)
                {
                    // Backdating the start time by five seconds makes any elapsed-time check
                    // against BeginRunningStatusTime count from five seconds before now.
                    fix.BeginRunningStatusTime = DateTime.Now.AddSeconds(-5);
                    return FixtureStatus.PredictiveDataResult.success;
                }
                else
                {
                    return FixtureStatus.PredictiveDataResult.PredictiveFailed;
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("JudgePredictiveVWX 函数异常。异常代码:{0}", e.ToString()));
                return FixtureStatus.PredictiveDataResult.undefine;
            }
        }

        /// <summary>
        /// Builds the fixture's barcode list, one entry per configured channel, and sets
        /// GetBarcodeFinished to true only when at least one barcode was found. Fixtures with
        /// PredictiveType set are handed to GetPreBarcodeByWX instead.
        /// </summary>
        private void GetBarcodeByWX(FixtureStatus fix)
        {
            try
            {
				if (fix.PredictiveType)
				{
					GetPreBarcodeByWX(fix);
					return;
				}

				// The old list is cleared first, so on any early return below the fixture is left
				// with an empty ListBarcode.
				fix.ListBarcode.Clear();

                List<Common.BarcodeDefine> listBarcode = new List<Common.BarcodeDefine>();
                // Fixture IDs are 1-based here and the config list is read with a 0-based index,
                // so fixture 1 reads entry 0.
                List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                string csCellOrRack = string.Empty;
                if (!CheckTestSetting(fix, out csCellOrRack))
                {
                    fix.GetBarcodeFinished = false;
                    return;
                }

                foreach (FixtureConfig chlItem in listFix)
                {
                    Common.BarcodeDefine barcode = new Common.BarcodeDefine();
                    // A barcode is filled only when the channel passes EliminationNoStartChl,
                    // qualified in the predictive check and has a code for it; otherwise an empty
                    // BarcodeDefine is still added so list positions stay aligned with listFix.
                    if (EliminationNoStartChl(fix, chlItem))
                    {
                        if (fix.PredictiveVQual.ContainsKey(chlItem.Index) && fix.PredictiveVQual[chlItem.Index]
                            && WxStatusInfo[csCellOrRack].BatteryCodes.ContainsKey(chlItem.Index + 1))
                        {
                            // BatteryCodes is 1-based, so channel index 0 takes code 1 and index
                            // 15 takes code 16.
                            barcode.Barcode = WxStatusInfo[csCellOrRack].BatteryCodes[chlItem.Index + 1];
                        }
                    }

                    listBarcode.Add(barcode);
                }

                fix.TrayCode = WxStatusInfo[csCellOrRack].TrayCode;
                // When every entry is blank the alarm path has already reset GetBarcodeFinished,
                // so the fixture keeps the tray code but no barcode list.
                if(CheckIsNullBarcodeAlarm(fix, listBarcode))
                {
                    return;
                }
                fix.ListBarcode = listBarcode;
                SetFixBarcode(fix, listBarcode);

                fix.GetBarcodeFinished = true;
                SendTip(fix.FixtureID, Common.Log.Leaver.FORM, "获取条码完成");
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Alarm, "获取条码失败!" + e.ToString());
                Common.LogFile.LogErr(string.Format("GetBarcodeByWX 函数异常。异常代码:{0}", e.ToString()));
            }
        }

        /// <summary>
        /// Returns true, after raising alarm X9, setting fix.Errorr and clearing
        /// GetBarcodeFinished, when no entry has a non-blank barcode; an empty list also counts as
        /// having none. Returns false as soon as one usable barcode is found.
        /// </summary>
        private bool CheckIsNullBarcodeAlarm(FixtureStatus fix, List<Common.BarcodeDefine> listBarcode)
        {
			bool bIsExistBarcode = false;
			foreach (Common.BarcodeDefine barcode in listBarcode)
			{
				if (!string.IsNullOrWhiteSpace(barcode.Barcode))
				{
					bIsExistBarcode = true;
					break;
				}
			}
			if (!bIsExistBarcode)
			{
				fix.GetBarcodeFinished = false;
				_WxInterfaceCall.fnAlarmValue(fix.FixtureID, "X9", "库位预测失败导致库位异常:没有可以启动的条码", -1);
				fix.Errorr = "库位预测失败导致库位异常:没有可以启动的条码";
				SendTip(fix.FixtureID, Common.Log.Leaver.Device, "没有可以启动的条码！！！");
				return true;
			}

			return false;
		}

        /// <summary>
        /// Builds the step program for a fixture from the dispatch step settings of its cell,
        /// caches it in SaveStepData and returns it; any failure returns null with fix.Errorr set
        /// in most cases.
        /// </summary>
        private Common.Step GetstepfileByWX(FixtureStatus fix)
        {
            try
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.FORM, "开始从调度获取工步");

                fix.DicStepList.Clear();

                // Only the first device of the fixture is checked, and the cast to byte keeps just
                // its low byte, so an ID of 257 becomes 1.
                ushort devID = (byte)fix.ListDevID[0];
                if (_client.LookForDev(DeviceType, devID) == null)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send15, devID);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Device, fix.Errorr);
                    return null;
                }

                Common.StepAtlPrt atlPrt = null;
                Common.StepAtlPrt recipeAtlPrt = null;
                string loadMessage = string.Empty;
                // In recipe mode the protection set comes from LoadAtlPrt; in other modes an empty
                // one is used and filled by CreateStep and the defaults below.
                if (StartModee == Common.SystemSet.StartMode.UsingRecipe)
                {
                    if (!LoadAtlPrt(fix, devID, out atlPrt, out recipeAtlPrt, out loadMessage))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send15, devID);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Device, fix.Errorr);
                        return null;
                    }
                }
                else
                {
                    atlPrt = new Common.StepAtlPrt();
                }


                Common.Step step = new Common.Step();
                string csCellOrRack = string.Empty;
                if (!CheckTestSetting(fix, out csCellOrRack))
                {
                    return null;
                }

                bool firstCC = true;
                string cv_V = string.Empty;
                string dchg_L = string.Empty;
                string capacityStr = string.Empty;
                // firstCC and atlPrt are passed by reference, so CreateStep can change them from
                // one step to the next; step order in StepSettings therefore matters.
                foreach (WCFManager.btsStepSetting stepData in WxStatusInfo[csCellOrRack].StepSettings)
                {
                    Common.StepItem temp = new Common.StepItem();
                    temp = CreateStep(fix, stepData, csCellOrRack, ref atlPrt, ref firstCC, false);
                    if (temp == null)
                    {
                        fix.Errorr = "加载工步文件失败";
                        return null;
                    }
                    temp.Prt.recordTime = WxStatusInfo[csCellOrRack].SampleTime;
                    temp.StepID = stepData.StepNo;
                    // cv_V and dchg_L always hold the voltage limits of the most recent charge or
                    // discharge step seen so far.
                    if (Common.StepType.IsCharge(temp.StepTypee) || Common.StepType.IsDisCharge(temp.StepTypee))
                    {
                        cv_V = temp.Prt.prtVoltH;
                        dchg_L = temp.Prt.prtVoltL;
                        capacityStr = string.Format("工步{0}({1}),电压上限{2},电压下限{3}", temp.StepID, Common.StepType.Text(temp.StepTypee), cv_V, dchg_L);
                    }

                    // In recipe mode a CV step that is not the first step takes the upper and
                    // lower voltage limits of the latest charge or discharge step; if a CC step
                    // set an upper limit of 4200, the CV step after it gets 4200 too.
                    if (StartModee == Common.SystemSet.StartMode.UsingRecipe && temp.StepTypee == Common.StepType.type.CV_STEP && step.ListStep.Count > 0)
                    {
                        temp.Prt.prtVoltH = cv_V;
                        temp.Prt.prtVoltL = dchg_L;
                        Common.LogFile.LogHit(string.Format("工步{0}({1})使用[{2}]的保护条件", temp.StepID, Common.StepType.Text(temp.StepTypee), capacityStr));
                    }

                    step.ListStep.Add(temp);
                }

                // An END_STEP is always appended, so the list holds one more item than the
                // dispatch settings; SetStepName is given the count without it.
                Common.StepItem lastStep = new Common.StepItem();
                lastStep.StepTypee = Common.StepType.type.END_STEP;
                step.ListStep.Add(lastStep);

                // Fire temperatures fall back to the cell's ProtectTemp and FireTemp only when the
                // loaded protection set left them blank.
                if (string.IsNullOrWhiteSpace(atlPrt.Atl.Safe.fireTempH))
                {
                    atlPrt.Atl.Safe.fireTempH = WxStatusInfo[csCellOrRack].ProtectTemp;
                }
                if (string.IsNullOrWhiteSpace(atlPrt.Atl.Safe.fireTempH2))
                {
                    atlPrt.Atl.Safe.fireTempH2 = WxStatusInfo[csCellOrRack].FireTemp;
                }

                if (string.IsNullOrWhiteSpace(step.Remark))
                {
                    step.Remark = WxStatusInfo[csCellOrRack].BatteryType;
                }
                string filename = string.Empty;
                if (!SetStepName(fix, step.ListStep.Count - 1, step.Remark, false, out filename))
                {
                    filename = @"FC-WX-1-BA-{DateTime.Now.Year - 2000:00}{DateTime.Now.Month:00}{DateTime.Now.Day:00}-T.xml";
                }
                step.StepFileName = filename;
                step.IsRetest = fix.Retest;
                // The whole-program protection merge runs only for device types ordered before
                // BTS5V50A in the enum.
                if (this._devType < Common.DevType.type.BTS5V50A)
                {
                    step.MergeWholePrt(_sysConfig.sysSet);
                }
                //先合并后覆盖安全
                if (step.AtlPrt != null)
                {
                    step.MergeAtlPrt(step.AtlPrt.Atl, _sysConfig.sysSet, 0f);
                }
                // The loaded protection set is merged last, so its values are the ones that remain
                // after the step's own AtlPrt has been applied.
                step.MergeAtlPrt(atlPrt.Atl, _sysConfig.sysSet, 0f);

                // The cached step replaces any earlier one for the fixture; GetdatandcfileWX reads
                // it to work out CC sequence IDs.
                if (SaveStepData.ContainsKey(fix.FixtureID))
                {
                    SaveStepData[fix.FixtureID] = step;
                }
                else
                {
                    SaveStepData.Add(fix.FixtureID, step);
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.FORM, "从调度获取工步完成");
                return step;
            }
            catch (Exception e)
            {
                fix.Errorr = "加载工步文件异常";
                Common.LogFile.LogErr(string.Format("GetstepfileByWX 函数异常。异常代码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Marks a fixture as exported once CheckFinsh passes and the fixture is in one of the
        /// three export stages. It sets Exported and resets ExportErrCnt but reads no data files
        /// itself.
        /// </summary>
        private void GetNdcDataWx(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFinsh(fix, listFix))
                {
                    return;
                }

                #region 测试完成导出
                // Any stage other than Export, ExportDCR or ExportSOC is reported with its name
                // and leaves Exported unchanged.
                if (fix.Progres != FixtureStatus.Progress.Export &&
                    fix.Progres != FixtureStatus.Progress.ExportDCR &&
                    fix.Progres != FixtureStatus.Progress.ExportSOC)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Device, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                    return;
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.FORM, Common.Resource.Resource.Export0Send2);
                fix.ExportErrCnt = 0;
                fix.Exported = true;
                #endregion
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Device, string.Format(Common.Resource.Resource1.Export1Send28, ex.Message));
                return;
            }
        }

        /// <summary>
        /// Reads every record of one channel's finished data file into a new Informationone and
        /// appends it to fix.ALLChlNdc. Returns false without appending when the channel is
        /// missing, the test has not started, there is no test ID, the file cannot be opened or an
        /// exception occurs. Each successful call appends again, so calling twice for a channel
        /// gives two entries.
        /// </summary>
        private bool GetdatandcfileWX(FixtureConfig chlItem, FixtureStatus fix)
        {
            Informationone AllChltoData = new Informationone();
            AllChltoData.Onechndcdata = new List<oneInformation>();

            try
            {
                Common.Channel channel = LookForChl(fix.FixtureID, chlItem, false);
                if (channel == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Device, string.Format(Common.Resource.Resource1.KBAuto1Send2, chlItem.Remark));
                    return false;
                }
                // The three stages before the test runs mean there is no data yet, so this returns
                // false without a message.
                if (fix.Progres == FixtureStatus.Progress.WaitStart ||
                    fix.Progres == FixtureStatus.Progress.PretestStarting ||
                    fix.Progres == FixtureStatus.Progress.PretestRuning)
                {
                    return false;
                }

                Dictionary<int, string> Caifilepath = new Dictionary<int, string>();                
                string guid1 = string.Empty;
                string filepath = string.Empty;
                bool Ischecking = false;
                #region 获取导出路径
                UInt32 currentTestID = GetTestID(fix, chlItem);
                // A test ID of 0 means the channel has no test to read.
                if (currentTestID == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Device, string.Format(Common.Resource.Resource1.Export1Send7, chlItem.Remark));
                    return false;
                }

                // CheckFinish fills filepath by reference; when it stays blank, the NdcFile is
                // opened with no path set.
                CheckFinish(channel, currentTestID, chlItem.Remark, "夹具" + fix.FixtureID.ToString(), ref guid1, ref filepath, ref Ischecking, true);

                if (!string.IsNullOrWhiteSpace(filepath))
                {
                    if (!Caifilepath.ContainsKey(chlItem.Index))
                    {
                        Caifilepath.Add(chlItem.Index, filepath);
                    }
                    else
                    {
                        Caifilepath[chlItem.Index] = filepath;
                    }
                }
                #endregion

                #region 获取step
                // When GetstepfileByWX did not cache a step for this fixture, one is read back
                // from the channel so that GetCCSeqID below has a program to work with.
                if (!SaveStepData.ContainsKey(fix.FixtureID))
                {
                    SaveStepData[fix.FixtureID] = GetStepInfo(channel);
                }
                #endregion

                #region 获取工作类型和防止码
                AllChltoData.AuWorkTypee = channel.WorkType;
                // Protection code and protection text are only filled for channels whose work type
                // is PRT, and the text only when the device log knows that code.
                if (Common.WorkType.ToType(channel.WorkType) == Common.WorkType.type.PRT)
                {
                    AllChltoData.AuPrtCode = channel.PrtCode;
                    UInt32 prtcode = channel.PrtCode;
                    if (Common.DevLog.GetInstance().DicLogs.ContainsKey(prtcode))
                    {
                        Common.DevLogItem item = Common.DevLog.GetInstance().DicLogs[prtcode];
                        AllChltoData.Prtinfo = item.PrtCh;
                    }
                }
                #endregion



                Common.LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", fix.FixtureID, chlItem.Remark));
                using (Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile())
                {
                    #region 打开数据文件

                    if (Caifilepath.ContainsKey(chlItem.Index))
                    {
                        ndcFile.FilePathMain = Caifilepath[chlItem.Index];
                    }

                    if (!ndcFile.OpenFile(true)) //不合法
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Device, string.Format(Common.Resource.Resource1.Export1Send9, chlItem.Remark));
                        Common.LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", chlItem.Remark));
                        return false;
                    }
                    #endregion

                    oneInformation oncehcdate = new oneInformation();
                    AllChltoData.counter = ndcFile.DataCount(0,0,0,0);
                    AllChltoData._devType = DeviceType;
                    AllChltoData._devID = chlItem.DevID;
                    AllChltoData._unitID = chlItem.UnitID;
                    AllChltoData._chlID = chlItem.ChlID;
                    AllChltoData.Index = chlItem.Index;
                    oncehcdate.ccSeqID = -1;

                    #region 记录序列
                    // mmo collects (auxiliary channel, record number) pairs for records that could
                    // not be read, with 0 for the main data and 1 for the auxiliary data.
                    List<Tuple<int, UInt32>> mmo = new List<Tuple<int, uint>>();
                    Dictionary<int, int> dic = new Dictionary<int, int>();
                    Common.Ndc.NdcFile.CycleStatisticsCnd ccnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    ccnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.StepID;
                    ccnd.CCStep = true;
                    ccnd.DCStep = true;
                    ccnd.RestStep = true;
                    ccnd.Aux = false;
                    // Statistics are grouped by step ID; only the first cycle's steps are used to
                    // build the map from step ID to CC sequence ID.
                    List<Common.Nda.Curve.CycleParam> cyclelist = ndcFile.CycleStatisticsEx(ccnd);
                    if (cyclelist.Count > 0)
                    {
                        // Only CC charge and discharge steps get a sequence ID, the charge one
                        // using the charge current range and the discharge one the discharge
                        // range. A step ID that appears twice makes dic.Add throw, and the catch
                        // below returns false.
                        foreach (var item in cyclelist[0].ListStep)
                        {
                            if (item.StepTypee == Common.StepType.type.CC_CHG_STEP)
                            {
                                dic.Add((int)item.StepID, (int)item.GetCCSeqID(SaveStepData[fix.FixtureID], ndcFile, (double)channel.VoltRange, (double)channel.ChgCurrRange));
                            }
                            else if (item.StepTypee == Common.StepType.type.DCHG_STEP)
                            {
                                dic.Add((int)item.StepID, (int)item.GetCCSeqID(SaveStepData[fix.FixtureID], ndcFile, (double)channel.VoltRange, (double)channel.DchgCurrRange));
                            }
                        }
                    }
                    #endregion

                    // Records are only read for device types at or after BTS8V10A in the enum; for
                    // others the loop adds nothing and an empty record list is still appended.
                    for (UInt32 recordIndex = 0; recordIndex < ndcFile.DataCount(0, 0, 0, 0); recordIndex++)
                    {
                        if (DeviceType >= Common.DevType.type.BTS8V10A)
                        {
                            #region BTS8F
                            // Record numbers in the file are 1-based, so loop index 0 seeks record
                            // 1; auxiliary channel 0 is the main data.
                            ndcFile.Seek(0, recordIndex + 1, 0, 0);
                            if (!ndcFile.IsOK())
                            {
                                mmo.Add(new Tuple<int, uint>(0, recordIndex + 1));
                                continue;
                            }
                            // Each record read gets its own oneInformation, with no CC sequence
                            // until the step map below gives one.
                            oncehcdate = new oneInformation { ccSeqID = -1 };
                            // The current step range selects the unit used when converting
                            // current, voltage, capacity and energy.
                            Common.Unit.UnitIndex unitIndex = (Common.Unit.UnitIndex)ndcFile.CurStepRange();
                            Common.StepType.type StepStatu = (Common.StepType.type)ndcFile.StepType();
                            oncehcdate.Stepstatu = Common.StepType.Text(StepStatu);
                            UInt32 recordID = recordIndex + 1;
                            oncehcdate.recordingID = (int)recordID;
                            oncehcdate.stepID = (int)ndcFile.StepID();
                            oncehcdate.cycleID = (int)ndcFile.CycleID();
                            oncehcdate.steptype = ndcFile.StepType();
                            oncehcdate.Current = OtheConversion(ndcFile.Curr(), Common.Unit.type.Current, unitIndex);
                            Int32 volt = ndcFile.Volt();
                            oncehcdate.Voltage = OtheConversion(volt, Common.Unit.type.Voltage, unitIndex);        
                            // Charge steps take charge capacity and energy; every other step type,
                            // rest included, takes the discharge values.
                            if (Common.StepType.IsCharge(StepStatu))
                            {
                                oncehcdate.capacity = OtheConversion(ndcFile.CCap(), Common.Unit.type.Capacity, unitIndex);
                                oncehcdate.energy = OtheConversion(ndcFile.CEng(), Common.Unit.type.Energy, unitIndex);
                                oncehcdate.steptime = ndcFile.TestTimeStr(Common.Unit.UnitIndex.UNIT_TIME);
                            }
                            else
                            {
                                oncehcdate.capacity = OtheConversion(ndcFile.DCap(), Common.Unit.type.Capacity, unitIndex);
                                oncehcdate.energy = OtheConversion(ndcFile.DEng(), Common.Unit.type.Energy, unitIndex);
                                oncehcdate.steptime = ndcFile.TestTimeStr(Common.Unit.UnitIndex.UNIT_TIME);
                            }

                            #region 序列
                            // The ccSeqID of the record comes from the step map built above. For
                            // steps missing from the map it stays -1.
                            foreach (var item in dic)
                            {
                                if (oncehcdate.stepID == item.Key)
                                {
                                    oncehcdate.ccSeqID = item.Value;
                                    break;
                                }
                            }
                            #endregion

                            oncehcdate.ulsteptime = (Int64)ndcFile.TestTime();
                            // Auxiliary channel 1 of the same record carries the temperatures and
                            // pressure; when it cannot be read the record is still kept, without
                            // temperature or pressure.
                            ndcFile.Seek(1, recordIndex + 1, 0, 0);
                            if (ndcFile.IsOK())
                            {
                                List<double> list = new List<double>();
                                list = GetTemps(ndcFile, _config.CellTempCount).ConvertAll<double>(Convert.ToDouble);
                                oncehcdate.ManyTemperat = list.ToArray();
                                oncehcdate.MaxTemperat = list.Max();
                                oncehcdate.MinTemperat = list.Min();
                                oncehcdate.AvgTemperat = list.Average();
                                // Current pressure is the low 16 bits of this field divided by 10
                                // and set pressure is bits 32 to 47 divided by 10; a low part of
                                // 1234 gives 123.4.
                                oncehcdate.CurPressure = (ndcFile.DEng() & 0xffff) / 10.0;
                                oncehcdate.SetPressure = ((ndcFile.DEng() >> 32) & 0xffff) / 10.0;
                            }
                            else
                            {
                                mmo.Add(new Tuple<int, UInt32>(1, recordIndex + 1));
                            }

                            AllChltoData.Onechndcdata.Add(oncehcdate);
                            #endregion
                        }
                    }

                    #region 最终报缺错
                    // Missing records are only logged, not treated as failure; at most 30 are
                    // listed before "...", as pairs like "0-5、1-7" with the trailing separator
                    // trimmed.
                    if (mmo.Count > 0)
                    {
                        string Missing = string.Empty;
                        for (int i = 0; i < mmo.Count; i++)
                        {
                            if (i >= 30)
                            {
                                Missing += "...";
                                break;
                            }
                            Missing += string.Format("{0}-{1}、", mmo[i].Item1, mmo[i].Item2);

                        }
                        Common.LogFile.LogErr(string.Format("数据(辅助通道号-数据序号){0}丢失", Missing.TrimEnd('、')));
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Device, string.Format(Common.Resource.Resource2.Export2Send1, chlItem.Index, ex.Message));
                return false;
            }

            fix.ALLChlNdc.Add(AllChltoData);
            return true;
        }

        /// <summary>
        /// Only reports that the upload has finished; it uploads nothing.
        /// </summary>
        private void fnDebugModeTestTesult(FixtureStatus fix)
        {
            SendTip(fix.FixtureID, Common.Log.Leaver.FORM, "上传数据结束.");
        }

        /// <summary>
        /// Uploads the fixture's test results through UploadDataToControl and runs PreTestAlarm
        /// only after that succeeds. On failure an error text set by the upload is kept and a
        /// general one is used only when none was set.
        /// </summary>
        private bool WXUploadData(FixtureStatus fix)
        {
            if (!UploadDataToControl(fix))
            {
                if (string.IsNullOrWhiteSpace(fix.Errorr))
                {
                    fix.Errorr = "上抛测试结果失败";
                }
                return false;
            }
            PreTestAlarm(fix);
            return true;
        }


        /// <summary>
        /// Uploads calibration results through the new or old path chosen by _config.bNewCali, or
        /// only reports a simulated upload in debug mode, then sends a formation result to the
        /// device. Returns false, before anything is sent to the device, when the cell setting
        /// check or the upload fails.
        /// </summary>
        private bool WXUploadData_Cali(FixtureStatus fix)
        {
            if (Config.DebugMode)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Alarm, "校准模拟上抛数据完毕");
            }
            else
            {
                string csCellOrRack = string.Empty;
                if (!CheckTestSetting(fix, out csCellOrRack))
                {
                    return false;
                }

                if(_config.bNewCali)
                {
                    if (!UploadDataToCali_New(fix))
                    {
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = "上抛校准结果失败";
                        }
                        return false;
                    }
                }
                else
                {
                    if (!UploadDataToCali(fix))
                    {
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = "上抛校准结果失败";
                        }
                        return false;
                    }
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.FORM, "校准上抛数据完毕");
            }


            // The result array sent to the device has one zero for each channel of a fixture; the
            // debug path reaches this too.
            int nResultLen = _config.TotalChlCountEachFix;
            fix.Result = new int[nResultLen];

            byte nFixOrUnitID = 1;
            // With several fixtures on one device the fixture ID is turned into a 1-based position
            // on that device; fixture 5 with 4 fixtures per device gives 1, fixture 7 gives 3.
            if (_config.OneZwjSomeFix)
            {
                nFixOrUnitID = (byte)((fix.FixtureID - 1) % _config.FixCountEachDev + 1);
            }
            _client.SendFormationResult(DeviceType, (UInt16)((byte)fix.ListDevID[0]), nFixOrUnitID, 0x0D, false, fix.Result);
            SendTip(fix.FixtureID, Common.Log.Leaver.FORM, "校准上抛完数据后,发送模拟结果");

            return true;
        }
        /// <summary>
        /// Builds one CaliResult from the fixture's last calibration grid data and sends it to
        /// dispatch, returning false when there is no calibration page or the call fails. The cell
        /// lookup below throws if the fixture is not mapped, and this method does not catch it.
        /// </summary>
        private bool UploadDataToCali_New(FixtureStatus fix)
        {
            NwCaliUI.TaskPage.DorveMexTaskPage aupage = _nwCaliUIWnd.GetCaliInfo(fix.FixtureID);
            if(aupage == null)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Device, "校准数据不存在");
                return false;
            }

            DorveMex.BLL.CaliAccu caliData = aupage.AutoWnd.autoCaliAccu;

            CaliResult result = new CaliResult();
            result.Cell = _config.DicFixMapCellNew[fix.FixtureID];
            result.OverTime = caliData.endCaliAccuTime;
            result.StartTime = caliData.startCaliAccuTime;
            // The tray code is only filled when the cell has status data; otherwise it keeps its
            // default.
            if (WxStatusInfo.ContainsKey(result.Cell))
            {
                result.TrayCode = WxStatusInfo[result.Cell].TrayCode;
            }

            result.StepResult = new List<CaliStepResult>();
            // Rows are grouped by calibration step type, giving one CaliStepResult per type
            // present; both box current and box voltage map to StepBoxValue, so two results can
            // share a type.
            foreach (IGrouping<Common.Cail.CaliType.eStepType, Common.Cail.CaliGridDate> g in caliData.lastListCaliGridDate.GroupBy(p => p.RowType))
            {
                CaliStepResult stepResult = new CaliStepResult();
                stepResult.Type = GetCaliTypeConversion(g.Key);
                // StepNo is the numeric value of the converted calibration type.
                stepResult.StepNo = (int)stepResult.Type;

                // Within a type, rows with the same grid text form one channel entry; entries are
                // keyed 1, 2, 3 in grouping order and each row gets a 0-based slot. Three texts
                // with two rows each give keys 1 to 3, each with arrays of length 2.
                var subItems = g.GroupBy(p => p.CaliGridDateText());
                int nChlCount = 1; //索引
                foreach (IGrouping<string, Common.Cail.CaliGridDate> subItem in subItems)
                {
                    int index = 0;
                    int nCnt = subItem.Count();
                    foreach (Common.Cail.CaliGridDate chlItem in subItem)
                    {
                        CaliStepResultAssignment(chlItem, nChlCount, stepResult, nCnt, index);
                        index++;
                    }
                    nChlCount++;
                }
                result.StepResult.Add(stepResult);
            }

            string data = JsonConvert.SerializeObject(result);
            Common.LogFile.LogHit(string.Format("上抛调度的校准数据:{0}", data));

            WCFManager.IWCSInterface.WcfReturnResult wcfResult = _WxInterfaceCall.fnGetCalibrationOrCleanTest(result, _config.WCFDispatchServiceAddress);
            if (!_WxInterfaceCall.IsResultSuccess(wcfResult.resultCode))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Device, "向调度上传校准数据结果失败！！！");
                return false;
            }

            // The export file path is cleared only after a successful upload.
            fix.CaliExportFilePath = string.Empty;
            SendTip(fix.FixtureID, Common.Log.Leaver.FORM, string.Format("上传校准数据结果为。Code:{0}, Message:{1}.", wcfResult.resultCode, wcfResult.resultMessage));

            return true;
        }

        /// <summary>
        /// Writes one calibration row into slot index of the arrays under key nChlCount in each of
        /// the step result's dictionaries. Each array is created once per key with length
        /// nArrayLength, so index must be below the group size used for the first row of that key.
        /// </summary>
        private void CaliStepResultAssignment(Common.Cail.CaliGridDate chlDataItem, int nChlCount, CaliStepResult stepResult, int nArrayLength, int index)
        {
            string strPreciseValue = "";
            ////设置值
            if (!stepResult.ValueSet.ContainsKey(nChlCount))
            {
                stepResult.ValueSet[nChlCount] = new decimal[nArrayLength];
            }
            // Set, meter and shown values are converted for display by calibration type, then
            // parsed back from text and rounded to 4 decimals, so 3.14159265 becomes 3.1416;
            // decimal.Round rounds midpoints to even.
            strPreciseValue = Common.Cail.CaliType.byCaliTypeDisplayValue(chlDataItem.byCaliType, chlDataItem.SetValue).ToString();
            stepResult.ValueSet[nChlCount][index] = decimal.Round(decimal.Parse(strPreciseValue), 4);

            ////DMM
            if (!stepResult.DMM.ContainsKey(nChlCount))
            {
                stepResult.DMM[nChlCount] = new decimal[nArrayLength];
            }
            strPreciseValue = Common.Cail.CaliType.byCaliTypeDisplayValue(chlDataItem.byCaliType, chlDataItem.MeterValue).ToString();
            stepResult.DMM[nChlCount][index] = decimal.Round(decimal.Parse(strPreciseValue), 4);

            ////Frame
            if (!stepResult.Frame.ContainsKey(nChlCount))
            {
                stepResult.Frame[nChlCount] = new decimal[nArrayLength];
            }
            strPreciseValue = Common.Cail.CaliType.byCaliTypeDisplayValue(chlDataItem.byCaliType, chlDataItem.ShowValue).ToString();
            stepResult.Frame[nChlCount][index] = decimal.Round(decimal.Parse(strPreciseValue), 4);

            ////DMMPF
            if (!stepResult.DMMPF.ContainsKey(nChlCount))
            {
                stepResult.DMMPF[nChlCount] = new int[nArrayLength];
            }
            // Both pass/fail arrays take the same flag: 2 when the row is marked as an error and 1
            // otherwise.
            stepResult.DMMPF[nChlCount][index] = chlDataItem.bError ? 2 : 1;

            ////FramePF
            if (!stepResult.FramePF.ContainsKey(nChlCount))
            {
                stepResult.FramePF[nChlCount] = new int[nArrayLength];
            }
            stepResult.FramePF[nChlCount][index] = chlDataItem.bError ? 2 : 1;

            ////CtrlDiffValue
            if (!stepResult.CtrlDiffValue.ContainsKey(nChlCount))
            {
                stepResult.CtrlDiffValue[nChlCount] = new decimal[nArrayLength];
            }
            double dbCtrlDiffValue = 0;
            // The control deviation is the meter full-range precision when it can be calculated,
            // and 0 otherwise.
            if (Common.Cail.Calculate.PreciCalc.CalcMeterFullRangePrecis(chlDataItem, out dbCtrlDiffValue))
            {
                strPreciseValue = dbCtrlDiffValue.ToString();
            }
            else
            {
                if (chlDataItem.RowType == Common.Cail.CaliType.eStepType.eBoxCurrent)
                {
                    Common.Cail.Calculate.BoxCalc.DVSupport(chlDataItem.caliChl.Box);
                }
                strPreciseValue = "0";
            }
            stepResult.CtrlDiffValue[nChlCount][index] = decimal.Round(decimal.Parse(strPreciseValue), 4);

            ////DispDiffValue
            if (!stepResult.DispDiffValue.ContainsKey(nChlCount))
            {
                stepResult.DispDiffValue[nChlCount] = new decimal[nArrayLength];
            }
            // The display deviation reuses the same variable for the sample full-range precision,
            // again 0 when it cannot be calculated.
            if (Common.Cail.Calculate.PreciCalc.CalcSampleFullRangePrecis(chlDataItem, out dbCtrlDiffValue))
            {
                strPreciseValue = dbCtrlDiffValue.ToString();
            }
            else
            {
                strPreciseValue = "0";
            }
            stepResult.DispDiffValue[nChlCount][index] = decimal.Round(decimal.Parse(strPreciseValue), 4);
        }

        /// <summary>
        /// Maps a calibration step type to the type used in the upload; box current and box voltage
        /// both become StepBoxValue. Any other type throws, and in UploadDataToCali_New that
        /// exception is not caught.
        /// </summary>
        private CaliStepType GetCaliTypeConversion(Common.Cail.CaliType.eStepType t)
        {
            CaliStepType ret = CaliStepType.StepVolt;
            switch (t)
            {
                case Common.Cail.CaliType.eStepType.eVolt:
                    ret = CaliStepType.StepVolt;
                    break;
                case Common.Cail.CaliType.eStepType.eCurrent:
                    ret = CaliStepType.StepCurr;
                    break;
                case Common.Cail.CaliType.eStepType.eBoxTemp:
                    ret = CaliStepType.StepBoxTemp;
                    break;
                case Common.Cail.CaliType.eStepType.eBoxCurrent:
                case Common.Cail.CaliType.eStepType.eBoxVolt:
                    ret = CaliStepType.StepBoxValue;
                    break;
                default:
                    throw new Exception("转换上抛类型无法识别的工步：" + t.ToString());
            }

            return ret;
        }
    }
}
