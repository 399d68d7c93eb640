/*
 * Runs the start sequence for one fixture and sends its step program to each device that has
 * channels to start. SendStartStep runs mode-specific preparation, checks that the server
 * connection, the channels and the fixture data allow a start, and backs up the step and barcode
 * files. It then filters channels by barcode judgement, lock state, empty barcodes and pretest
 * results, and hands the remaining per-device barcode lists to SendStartByDev. The fixture's
 * DicStartFlag records, per device ID, whether a start has been confirmed. When it already holds
 * entries, the channel check and the barcode judgement are skipped, so a repeated call only
 * resends to devices not yet confirmed. Failures are reported through fix.Errorr, SendStartResult
 * and SendTip.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using System.Collections.Generic;
using Common;
using Network;
using Upgrade;
using System.Threading.Tasks;
using System.ServiceModel;
using BTSJudgOKNG = Common.BTSJudgOKNG;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Number of barcodes per unit, read straight from the system settings; GetTotalBarcode
        /// passes it to the barcode file loader.
        /// </summary>
        public uint BarcodeCountEachUnit
        {
            get
            {
                return _sysConfig.sysSet.BarcodeCountEachUnit;
            }
        }
        /// <summary>
        /// Fixed device type used for every device lookup, lock-file lookup and start message in
        /// this file.
        /// </summary>
        public Common.DevType.type DeviceType
        {
            get
            {
                return Common.DevType.type.Btscn;
            }
        }

        /// <summary>
        /// 发送启动消息
        /// 1：检查服务器是否在线
        /// 2：检查通道存不存在，是否离线，是否在允许启动范围内
        /// 3：备份工步文件和条码文件到化成目录，目录不存在时创建
        ///     3.1：启动时和之前启动成功的化成文件名一样时，需提示是否继续
        /// 4：过滤锁定、空条码的通道
        /// 5：发送启动工步消息给设备
        /// </summary>
        /// <param name="objFix"></param>
        public void SendStartStep(object objFix)
        {
            // The parameter is typed object so the method fits an object-typed thread or callback
            // signature. Anything that is not a FixtureStatus, including null, makes it return
            // without reporting anything.
            FixtureStatus fix = objFix as FixtureStatus;
            if (fix == null)
            {
                return;
            }

            // Any exception thrown below, including one from SendStartByDev's callers' data such
            // as a missing dictionary key, is caught at the end, reported as a failed start and
            // logged with its full trace.
            try
            {
                // The list of devices that failed to start is reset on every call. SendStartByDev
                // skips devices in this list, so stale entries from an earlier attempt would block
                // a resend.
                fix.ListStartFailDevID.Clear();

                // A false result from this pre-request stops the start right here, and nothing is
                // reported from this method.
                if (!GetPief112Req2(fix))
                    return;

                if (StartModee == SystemSet.StartMode.JQ_DCIR)
                {
                    JQDCIR_fnUpdataMark(fix);
                }

                // The fixture's error counter is bumped on every start attempt that gets past the
                // pre-request, before anything has failed.
                fix.FixErrorCount++;

                if (StartModee == SystemSet.StartMode.DTS_短路检测)
                {
                    // In short-circuit detection mode, the barcodes must be bound first. A false
                    // return ends the start without a result being sent from here.
                    if (!GetShortingBarCodeBind(fix))
                        return;
                }

                if (StartModee == SystemSet.StartMode.JM_燕王_双线程)
                {
                    JMYW_fnStartingChl(fix);
                }
                else if (StartModee == SystemSet.StartMode.HL_华莱_三线程)
                {
                    HLNY_fnStartingChl(fix);
                }

                // Decides whether each device gets its own list of steps (DicStepList) instead of
                // the single shared fix.Step. This needs the multi-step config flag plus one of
                // three start modes or the StartingSOC progress state. SendStartByDev repeats the
                // same test.
                bool bMulStepStart = false;
                if (Config.IsStartWithMultiStepWcs)
                {
                    if (StartModee == SystemSet.StartMode.V2_1_COM电芯启动 || fix.Progres == FixtureStatus.Progress.StartingSOC
                        || StartModee == SystemSet.StartMode.QF_起峰启动 || StartModee == SystemSet.StartMode.DTS_短路检测)
                    {
                        bMulStepStart = true;
                    }
                }

                if (StartModee == SystemSet.StartMode.ARM_自动注液和自动分容)
                {
                    // In automatic injection and grading mode, a blank formation name is filled
                    // from the INI key "FormationName{FixtureID}". The result is written back to
                    // the fixture even if it is still empty.
                    string formName = fix.FormationName;
                    if (string.IsNullOrWhiteSpace(formName))
                    {
                        formName = ReadIniStr(string.Format ("FormationName{0}",fix.FixtureID), string.Empty);
                    }
                    fix.FormationName = formName;
                    string strSuccesF = ReadIniStr(string.Format("StartedSuccessFormName{0}", fix.FixtureID), string.Empty); // 历史记录的工步文件名跟设置启动工步文件名一样
                    // If the name matches the one stored for the last successful start, the
                    // operator is asked to confirm. The dialog defaults to Cancel (Button2).
                    // Cancel logs "——否" and abandons the start; OK logs "——是" and carries on.
                    if (strSuccesF == fix.FormationName) 
                    {
                        if (DialogResult.Cancel == MessageBox.Show(string.Format(Common.Resource.Resource1.LThread1Show1, strSuccesF),
                       Common.Resource.Resource.LThread0Show1, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2))
                        {
                            LogFile.LogHit(string.Format(Common.Resource.Resource1.LThread1Show1, strSuccesF) + " ——否");
                            return;
                        }
                        else
                        { 
                            LogFile.LogHit(string.Format(Common.Resource.Resource1.LThread1Show1, strSuccesF) + " ——是");                       
                        }                     
                    }
                }

                SetStepRemark(fix);


                if (StartModee == SystemSet.StartMode.ARM_自动注液和自动分容)
                {
                    // The flag is set optimistically here. SendStartByDev clears it again in this
                    // mode when it meets a device with no barcodes.
                    fix.IsHaveChlToStart = true;
                }

                //（1）判断服务器是否启动
                if (null == _client || !_client.Connected)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.StartupTestFailedServerOffline);
                    SendStartResult(fix.FixtureID,false,fix.Errorr);
                    SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                    return;
                }

                SendTip(fix.FixtureID, Leaver.User, string.Format(Common.Resource.Resource.Thread0Send6));

                //（2）判断 该夹具是否可以 满足启动 检查通道状态 在线，备机在线 ，通道被锁定，
                if (fix.DicStartFlag.Count <= 0 && !CheckChlEnableStart(fix))
                {
                    return;
                }

                //（3）判断夹具是否可以满足启动检查 夹具的信息
                if (!CheckFixEnableStart(fix))
                {
                    return;
                }
                //（4）备份 工步和 数据
                BlackupStepAndBarcodeWhenStart(fix);

                // The step's test name is set to the formation name, which is also the name of the
                // backup directory.
                fix.Step.TestName = fix.FormationName;

                //（5）增加启动获取可启动通道流程
                if (fix.DicStartFlag.Count<=0)
                {
                    // Only the first true of IsBarcodeCustom, IsBarcodesDispatch and IsBarcodesMes
                    // applies. In each branch the start mode picks a judgement routine. A false
                    // return from it stops the start and reports the fix.Errorr that the routine
                    // left.
                    if (Config.IsBarcodeCustom)
                    {
                        if (StartModee == SystemSet.StartMode.EP_耳机模式 || StartModee == SystemSet.StartMode.STF_高温寿命 || StartModee == SystemSet.StartMode.USL_USL_HX || StartModee == SystemSet.StartMode.USL_USL_RT ||
                            StartModee == SystemSet.StartMode.USL_USL_NX || StartModee == SystemSet.StartMode.ARM_自动注液和自动分容 || StartModee == SystemSet.StartMode.SHN_和电 || StartModee == SystemSet.StartMode.WlxnorRead ||
                            StartModee == SystemSet.StartMode.锡设备 || StartModee == SystemSet.StartMode.VB内阻测试 || StartModee == SystemSet.StartMode.JF_静峰 || StartModee == SystemSet.StartMode.TL_特来 ||
                            StartModee == SystemSet.StartMode.维赛华_电池循环 || StartModee == SystemSet.StartMode.超级内阻 || StartModee == SystemSet.StartMode._50Ftu || StartModee == SystemSet.StartMode.龙飞虎)
                        {
                            if (!JudgeLocalModelResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        //FTW
                        else if (StartModee == SystemSet.StartMode.ArmFtwicCapIr)
                        {
                            if (!JudgeFtwICResultIsNg(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                    }
                    else if (_config.IsBarcodesDispatch)
                    {
                        //FTW
                        if (StartModee == SystemSet.StartMode.ArmFtwicCapIr
                            || StartModee == SystemSet.StartMode.超级内阻 || StartModee == SystemSet.StartMode.WlxnorRead || StartModee == SystemSet.StartMode.SHN_和电 || StartModee == SystemSet.StartMode.锡设备 || StartModee == SystemSet.StartMode._50Ftu 
                            || StartModee == SystemSet.StartMode.龙飞虎
                            || (StartModee == SystemSet.StartMode.STF_高温寿命 && _config.IsMesReform))
                        {
                            if (!JudgeFtwICResultIsNg(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        else if (StartModee == SystemSet.StartMode.BDR_博电)
                        {
                            if (!JudgeXWD112ResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        else if (StartModee == SystemSet.StartMode.STF_高温寿命 || StartModee == SystemSet.StartMode.JF_静峰)
                        {
                            if (!JudgeSTFResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        else if (StartModee == SystemSet.StartMode.TL_特来)
                        {
                            // FormOrCap == 1 selects the M6R barcode judgement. Any other value
                            // goes to the STF judgement, which the inline comment marks as the
                            // capacity case.
                            if (fix.FormOrCap == 1)
                            {
                                if (!JudgeM6RBarcodeIsNG(fix))
                                {
                                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                                    return;
                                }
                            }
                            else if (!JudgeSTFResultIsNG(fix)) //容量的处理
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        else if (StartModee == SystemSet.StartMode.BIS内阻_充电两遍)
                        {
                            if (!JudgeBISResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        else
                        {
                            // Modes not listed in the dispatch branch all use the generic dispatch
                            // judgement.
                            if (!JudgeDispatchModeResultlIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                    }
                    else if (_config.IsBarcodesMes)
                    {
                        if (StartModee == SystemSet.StartMode.维赛华_电池循环)
                        {
                            if (!JudgeLocalModelResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                    }

                    // With per-device step lists, channels that have no step are removed before
                    // the lock and empty-barcode filters run.
                    if (bMulStepStart)
                    {
                        RemoveNoStepChl(fix);
                    }

                    //（6）MES锁定状态获取
                    if (SystemSet.IsM2(StartModee) && !ChannelStatusFromMes(fix))
                    {
                        return;
                    }

                    //（7）检查空条码的通道，清除不启动
                    if (StartModee == SystemSet.StartMode.DTS_短路检测 || StartModee == SystemSet.StartMode.区分忆阻)
                    {
                        DetectEmptyBarcode(fix);
                    }

                }

                // Checks whether any device still has at least one barcode after the filtering
                // above. For example, DicBarcode {1: [], 2: [b]} sets bStart.
                bool bStart = false;

                foreach (KeyValuePair<ushort, List<BarcodeDefine>> kp in fix.DicBarcode)
                {
                    if (kp.Value.Count != 0)
                    {
                        bStart = true;
                        break;
                    }
                }

                if (!bStart)
                {
                    // In CATL modes, finding no barcodes is taken to mean that the judgement step
                    // never ran. The whole fixture is rebuilt from the barcode file, then locked
                    // and empty channels are removed. Other modes fail with a fixed message.
                    if (SystemSet.IsCATL(StartModee))
                    {
                        LogFile.LogHit(string.Format("夹具{0}未查询到可启动通道，可能是没执行判断可否启动流程，默认全部启动",fix.FixtureID));
                        GetTotalBarcode(fix);
                        DelectHandleLockChl(fix);
                        DeleteEmptyBarcodeChl(fix);
                    }
                    else
                    {
                        fix.Errorr = "该夹具没有可允许启动的条码";
                        SendStartResult(fix.FixtureID, false, fix.Errorr);
                        return;
                    }
                }
                else
                {
                    // The order matters. Each filter removes barcodes from DicBarcode, and the
                    // later filters and SendStartByDev see only what is left.
                    DelectNoChlStatusXjtn(fix);
                    //（8）检测到手动锁定的通道 ,也去掉
                    DelectHandleLockChl(fix);
                    //（9）检查空条码的通道，清除不启动
                    DeleteEmptyBarcodeChl(fix);

                    // Pretest failures are filtered only in PH_DF mode, and only when the
                    // fixture's PretestType flag is false.
                    if (StartModee == SystemSet.StartMode.PH_DF && !fix.PretestType)
                    {
                        DeletePretestFailChl(fix);
                    }
                }

                int nFixLogID = fix.FixtureID;
                // In the FTW mode, the fixture number used in logs and backup file names is mapped
                // through GetFTWFixID. The real FixtureID is still used for tips and results.
                if (StartModee == SystemSet.StartMode.ArmFtwicCapIr)
                {
                    nFixLogID = GetFTWFixID(fix.FixtureID);
                }

                LogFile.LogHit(string.Format("夹具{0}开始下发工步", nFixLogID));
                //（10）检查设备中是否启动结束

                foreach (KeyValuePair<ushort, List<BarcodeDefine>> kp in fix.DicBarcode)
                {
                    if (!fix.DicStartFlag.ContainsKey(kp.Key) &&  kp.Value.Count>0)
                    {
                        fix.DicStartFlag[kp.Key] = false;//下发启动
                    }
                }
                SendStartByDev(fix);

                // For the listed modes in factory modes "1" or "2", a thread-pool task waits one
                // minute, then shows a tip and uploads start data over MQTT. It captures fix, so
                // the upload runs after the rest of this method has already finished.
                if (StartModee == SystemSet.StartMode.USL_USL_HX || StartModee == SystemSet.StartMode.USL_USL_RT || StartModee == SystemSet.StartMode.STF_高温寿命 || StartModee == SystemSet.StartMode.USL_USL_NX)
                {
                    if (_config.IFactoryMode == "1" || _config.IFactoryMode == "2")
                    {
                        Task.Run(() =>
                        {
                            Thread.Sleep((int)TimeSpan.FromMinutes(1).TotalMilliseconds);
                            SendTip(fix.FixtureID, Leaver.User, Common.Resource.Resource.Thread0Send7);
                            UploadStartMqtt(fix);

                        });
                    }
                }
                // 清空请求参数
                ClearReq(fix);
                //清空通道码
                ClearTrayCode(fix.FixtureID);

                StartInfoWriteIni(fix);
                fix.ListStepInfo.Clear();
            }
            catch (Exception e)
            {
                // The exception message is put into the fixture error, sent as a failed start and
                // shown as an error tip. The full exception goes to the error log.
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send9, e.Message);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                LogFile.LogErr(e.ToString());
            }
        }


        //---------------------------------------------------------------------
        private void SendStartByDev(FixtureStatus fix)
        {
            // Walks DicBarcode in dictionary order. It skips devices already confirmed in
            // DicStartFlag and devices listed in ListStartFailDevID. Exceptions are only logged
            // here, so a failure part-way leaves some devices sent and others not.
            try
            {
                // The same multi-step decision as in SendStartStep. It is recomputed because this
                // method uses no shared state for it.
                bool bMulStepStart = false;
                if (Config.IsStartWithMultiStepWcs)
                {
                    if (StartModee == SystemSet.StartMode.V2_1_COM电芯启动 || fix.Progres == FixtureStatus.Progress.StartingSOC
                        || StartModee == SystemSet.StartMode.QF_起峰启动 || StartModee == SystemSet.StartMode.DTS_短路检测)
                    {
                        bMulStepStart = true;
                    }
                }

                foreach(KeyValuePair<ushort,List<BarcodeDefine>> kp in fix.DicBarcode)
                {
                    if (fix.DicStartFlag.ContainsKey(kp.Key) && fix.DicStartFlag[kp.Key])
                    {
                        LogFile.LogDebug(string.Format("夹具{0}设备{1}已经启动成功", fix.FixtureID, kp.Key));
                        continue;
                    }
                    else
                    {
                        if (fix.ListStartFailDevID.Contains(kp.Key))
                        {
                            continue;
                        }
                    }

                   
                    if (kp.Value.Count > 0)
                    {
                        // Each device is marked unconfirmed before its message goes out. Something
                        // outside this file must set it true when the device replies.
                        fix.DicStartFlag[kp.Key] = false;
                        if (bMulStepStart)
                        {
                            // Every step in this device's own list gets a fresh clone of the
                            // global protection parameters and the fixture ID. DicStepList must
                            // contain the device's key, or the indexer throws and the outer catch
                            // logs it.
                            for (int i = 0; i < fix.DicStepList[kp.Key].Count; i++)
                            {
                                fix.DicStepList[kp.Key][i].ChlStep.GlobalPrt = SysGlobalPrt.Load().Clone();
                                fix.DicStepList[kp.Key][i].ChlStep.FixID = fix.FixtureID;
                            }
                            _client.SendStartStep(DeviceType, kp.Key, fix.Step, kp.Value, fix.DicStepList[kp.Key], null);
                            // In multi-step mode the loop moves on, so every eligible device is
                            // sent its own list in one call.
                            continue;
                        }
                        else
                        {
                            // In single-step mode the shared fix.Step is stamped with a fresh
                            // clone of the global protection parameters and the fixture ID. It is
                            // then checked against the device firmware version before sending.
                            fix.Step.GlobalPrt = SysGlobalPrt.Load().Clone();
                            fix.Step.FixID = fix.FixtureID;
                            // The version check only produces a tip. Its bool result is not used,
                            // and the step is sent whatever it returns.
                            CheckZwjVer(fix.FixtureID, kp.Key, fix.Step);
                            _client.SendStartStep(DeviceType, kp.Key, fix.Step, kp.Value, null, null);
                        }
                        // In single-step mode the loop ends after the first device it sends to. So
                        // each call sends to at most one device, and the devices after it are not
                        // reached in this call.
                        break;
                    }
                    else
                    {
                        // A device with no barcodes is only logged in these three modes and shown
                        // to the user as a tip in all others. Either way the loop continues to the
                        // next device.
                        if(StartModee == SystemSet.StartMode.ARM_自动注液和自动分容 || StartModee == SystemSet.StartMode.SJ_高温搁置 || StartModee == SystemSet.StartMode.DL_大力)
                        {
                            LogFile.LogHit(string.Format(Common.Resource.Resource1.Thread1Send8, kp.Key));
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.Auto, string.Format(Common.Resource.Resource1.Thread1Send8, kp.Key));
                        }
                        
                        if (StartModee == SystemSet.StartMode.ARM_自动注液和自动分容)
                        {
                            fix.IsHaveChlToStart = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("SendStartByDev()" + e.ToString());
            }
        }

        /// <summary>
        /// Looks up the device by the fixed device type. An unknown device passes (true). If the
        /// step reports any firmware-version incompatibilities, they are formatted with the
        /// client's allowed-function set, shown as a tip, and false is returned.
        /// </summary>
        private bool CheckZwjVer(int nFixID, ushort sDevID,Step step)
        {
            Device device = _client.LookForDev(DeviceType, sDevID);
            if (device == null)
            {
                return true;
            }

            List<Tuple<int, StepType.type, SysStepLimit.type>> listCheckResult = step.CheckZwjVer(device);
            if (listCheckResult.Count > 0)
            {
                string check = step.GetCheckZwjVerStr(listCheckResult, _client.AllowZwjFunc);
                SendTip(nFixID, Leaver.Auto, check);
                return false;
            }

            return true;
        }
        //---------------------------------------------------------------------
        private void GetTotalBarcode(FixtureStatus fix)
        {
            // Rebuilds DicBarcode from scratch from the fixture's barcode file in the formation
            // directory. It is used as the CATL fallback when no device had barcodes.
            // AdjustBarcodePosition runs on the loaded list before it is mapped to channels.
            fix.DicBarcode.Clear();
            int nCount = 0;
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

            string _strFileName = "Fixture" + fix.FixtureID.ToString();
            string strFormName = DefaultFormPath + fix.FormationName;
            listBarcode = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.COM, strFormName, _strFileName, (int)BarcodeCountEachUnit, false);

            fix.ListBarcode = listBarcode;
            AdjustBarcodePosition(fix);

            // 获取设备通道配置
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);

            byte nStartDevID = 0;
            // The first device ID is an offset added to each configured DevID. With one device per
            // fixture group it is (FixtureID-1)*DevCountEachFixture, for example fixture 3 with 2
            // devices gives 4. With several fixtures per device it is
            // (FixtureID-1)/FixCountEachDev+1 in integer division, for example fixture 6 with 4
            // fixtures per device gives 2.
            if (!_config.OneZwjSomeFix)
            {
                nStartDevID = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                nStartDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1); // 启动时，没有扩展库赋值DevID, 没值为1 , 故加1
            }
            nCount = GetFixConfigCount(listFixtureConfig);
            for (int j = 0; j < nCount; j++)
            {
                FixtureConfig zwjchl = listFixtureConfig[j];
                // The sum is cast to byte, so device IDs wrap above 255.
                ushort sDevID = (byte)(zwjchl.DevID + nStartDevID);

                if (!fix.DicBarcode.ContainsKey(sDevID))
                {
                    fix.DicBarcode[sDevID] = new List<BarcodeDefine>();
                }

                // In both small-cylinder modes on a double-sided fixture, positions after index 11
                // (the 12th channel) are skipped for side 0 and side 1 alike. Their device list is
                // still created above.
                if (StartModee == SystemSet.StartMode.XYD_小圆电池 || StartModee == SystemSet.StartMode.XYD_小圆电池_多线程)
                {
                    int nFixSide = 0;
                    GetFixLocation(fix, ref nFixSide);
                    if (_config.IsDoubleSide)
                    {
                        if (nFixSide == 0)
                        {
                            if (j > 11)
                            {
                                continue;
                            }
                        }
                        else if (nFixSide == 1)
                        {
                            if (j > 11)
                            {
                                continue;
                            }
                        }
                    }
                    
                }

                // An empty barcode list stops the mapping with an error tip. Only the first
                // device's empty entry has been created by then.
                if (fix.ListBarcode.Count == 0)
                {
                    SendTip(fix.FixtureID, Leaver.TheErr, Common.Resource.Resource.TherrPT0Send6);
                    return;
                }

                // The barcode at position j is matched to config entry j by index. Only non-blank
                // barcodes are kept, and each is stamped with that entry's unit and channel IDs
                // before going under its device.
                if (fix.ListBarcode.Count >= (j + 1) && !string.IsNullOrWhiteSpace(fix.ListBarcode[j].Barcode))
                {
                    fix.ListBarcode[j].UnitID = zwjchl.UnitID;
                    fix.ListBarcode[j].ChlID = zwjchl.ChlID;
                    fix.DicBarcode[sDevID].Add(fix.ListBarcode[j]);
                }
            }
        }

        //--------------------------------------------------------------------
        private void DelectHandleLockChl(FixtureStatus fix)
        {
            // For each configured channel, loads the device's lock table from the server-side lock
            // store and removes the barcode of any channel whose lock flag (Item1) is true. It
            // then shows a tip listing the 1-based positions removed, for example "2,5,", or a
            // no-lock message.
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);

            byte nStartDevID = 0;
            if (!_config.OneZwjSomeFix)
            {
                // In the non-shared layout the device offset comes from GetDevID here, while
                // GetTotalBarcode and DeletePretestFailChl compute it themselves.
                nStartDevID = _config.GetDevID(fix.FixtureID);
            }
            else
            {
                nStartDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1); // 启动时，没有扩展库赋值DevID, 没值为1 , 故加1
            }
            int nCount = GetFixConfigCount(listFixtureConfig);
            string strDetectLockChl = string.Empty;
            for (int j = 0; j < nCount; j++)
            {
                FixtureConfig zwjchl = listFixtureConfig[j];
                ushort sDevID = (byte)(zwjchl.DevID + nStartDevID);
                // Shipment-test mode uses the configured DevID without any offset.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.发货测试)
                {
                    sDevID = (byte)zwjchl.DevID;
                }
                // 获取设备锁定的通道列表
                Dictionary<uint, Tuple<bool, string>> dic = ChlLock.LoadLockedDic(((OnLine)_client).SvrIP, (byte)DeviceType, sDevID);
                // The lookup key combines the unit and channel IDs. A channel missing from the
                // table counts as unlocked.
                uint uKey = ValueValidate.MakeUint32((ushort)zwjchl.UnitID, (ushort)zwjchl.ChlID);

                if (dic.ContainsKey(uKey) && dic[uKey].Item1)
                {
                    DeleteBarcode(fix, zwjchl);
                    strDetectLockChl += (j + 1).ToString() + ",";
                }
            }
             if (string.IsNullOrWhiteSpace(strDetectLockChl))
             {
                 SendTip(fix.FixtureID, Leaver.User, string.Format(Common.Resource.Resource.NoLockChl));
             }
             else
             {
                 SendTip(fix.FixtureID, Leaver.User, string.Format(Common.Resource.Resource1.LockChlCount, strDetectLockChl));
             }
        }
        //----------------------------------------------------------------------

        private void DeleteEmptyBarcodeChl(FixtureStatus fix)
        {
            // Removes channels whose position has no barcode. A position counts as empty when it
            // is at or beyond the end of ListBarcode or holds a blank string, so with 10 loaded
            // barcodes and 12 channels, positions 11 and 12 are removed. Errors are logged only.
            try
            {
                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);

                byte nStartDevID = 0;
                if (!_config.OneZwjSomeFix)
                {
                    nStartDevID = _config.GetDevID(fix.FixtureID);
                }
                else
                {
                    nStartDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1); // 启动时，没有扩展库赋值DevID, 没值为1 , 故加1
                }
                int nCount = GetFixConfigCount(listFixtureConfig);
                string strEmptyBarChl = string.Empty;
                for (int j = 0; j < nCount; j++)
                {
                    FixtureConfig zwjchl = listFixtureConfig[j];
                    ushort sDevID = (byte)(zwjchl.DevID + nStartDevID);
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.发货测试)
                    {
                        sDevID = (byte)zwjchl.DevID;
                    }
                    // Makes sure the device has an entry, so DeleteBarcode and later loops find a
                    // list even for a device with no barcodes.
                    if (!fix.DicBarcode.ContainsKey(sDevID))
                    {
                        fix.DicBarcode[sDevID] = new List<BarcodeDefine>();
                    }

                    if (j >= fix.ListBarcode.Count || string.IsNullOrWhiteSpace(fix.ListBarcode[j].Barcode))
                    {
                        DeleteBarcode(fix, zwjchl);
                        strEmptyBarChl += (j + 1).ToString() + ",";
                    }
                }
                if (string.IsNullOrWhiteSpace(strEmptyBarChl))
                {
                    SendTip(fix.FixtureID, Leaver.User, string.Format(Common.Resource.Resource.NoEmptyBarcodeChl));
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.User, string.Format(Common.Resource.Resource1.EmptyBarcodeChlCount, strEmptyBarChl));
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("DeleteEmptyBarcodeChl " + e.ToString());
            }
        }

        /// <summary>
        /// Removes channels whose pretest record, found by the config entry's Index, holds a result
        /// other than the configured PASS text. Channels with no pretest record are kept.
        /// </summary>
        private void DeletePretestFailChl(FixtureStatus fix)
        {
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);

            byte nStartDevID = 0;
            if (!_config.OneZwjSomeFix)
            {
                nStartDevID = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                nStartDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1); // 启动时，没有扩展库赋值DevID, 没值为1 , 故加1
            }
            int nCount = GetFixConfigCount(listFixtureConfig);
            string strPretestFailChl = string.Empty;
            for (int j = 0; j < nCount; j++)
            {
                FixtureConfig zwjchl = listFixtureConfig[j];
                // Unlike the other filters, this sum is cast to ushort, not byte.
                ushort sDevID = (ushort)(zwjchl.DevID + nStartDevID);

                if (!fix.DicBarcode.ContainsKey(sDevID))
                {
                    fix.DicBarcode[sDevID] = new List<BarcodeDefine>();
                }
                if (fix.DicPretestData.ContainsKey(zwjchl.Index) &&
                    (fix.DicPretestData[zwjchl.Index].Result != _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.PASS]))
                {
                    DeleteBarcode(fix, zwjchl);
                    strPretestFailChl += (j + 1).ToString() + ",";
                }
            }
            if (string.IsNullOrWhiteSpace(strPretestFailChl))
            {
                SendTip(fix.FixtureID, Leaver.User, string.Format("无预测失败通道"));
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.User, string.Format("预测失败的通道有：{0} 对应通道不启动", strPretestFailChl));
            }
        }

        /// <summary>
        /// Number of config entries to walk. In the three listed modes on a double-sided fixture,
        /// only the first half is used, rounded down: 24 entries give 12 and 25 give 12. Otherwise
        /// all entries count.
        /// </summary>
        private int GetFixConfigCount(List<FixtureConfig> listFixtureConfig)
        {
            if (StartModee == SystemSet.StartMode.V2_1_COM电芯启动 || StartModee == SystemSet.StartMode.LYF_兰溢斐 || StartModee == SystemSet.StartMode.XYD_小圆电池_多线程)
            {
                if (_config.IsDoubleSide)
                {
                    return (int)((double)listFixtureConfig.Count / 2);
                }
                else
                {
                    return listFixtureConfig.Count;
                }
            }
            return listFixtureConfig.Count;
        }

        /// <summary>
        /// Fails the start unless the fixture's config has exactly ChanelNumEachFix channels and
        /// every one is found among the live channels. Each found channel gets its config remark so
        /// that error messages can name it.
        /// </summary>
        private bool CheckChlEnableStart(FixtureStatus fix, bool bClearMesLock = false)
        {
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            if (listFixtureConfig.Count != ChanelNumEachFix(fix.FixtureID))
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send10, listFixtureConfig.Count);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                return false;
            }
            List<Channel> listChl = new List<Channel>();
            foreach (FixtureConfig f in listFixtureConfig)
            {
                Channel chl = LookForChl(fix.FixtureID, f, false);
                if (chl != null)
                {

                    chl.Remark = f.Remark;

                    listChl.Add(chl);
                }
                else
                {
                    LogFile.LogErr(string.Format("通道{0}不存在", f.Remark));
                }
            }

            // A missing channel is only logged in the loop above. The count comparison here is
            // what turns it into a failed start.
            if (listChl.Count != ChanelNumEachFix(fix.FixtureID))
            {
                fix.Errorr = string.Format(Common.Resource.Resource2.Thread2Send1, listChl.Count, _config.TotalChlCountEachFix);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                return false;
            }

            // Every channel must be online, have its auxiliary unit online and be in a work state
            // that allows a start. The first failure sets the error, reports it and returns false,
            // leaving later channels unchecked.
            foreach (Channel chl in listChl)
            {
                // In this batch-scan mode a locked channel is left out of all checks, and its NG
                // flag is not reset.
                if (StartModee == SystemSet.StartMode.北自_维生素批扫 && chl.Locked)
                {

                }
                else
                {
                    if (!chl.IsOnline)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send11, chl.Remark);
                        SendStartResult(fix.FixtureID, false, fix.Errorr);
                        SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                        return false;
                    }

                    if (!chl.IsAuxOnline)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.auxOfflineDisableStart, chl.Remark);
                        SendStartResult(fix.FixtureID, false, fix.Errorr);
                        SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                        return false;
                    }

                    if (!WorkType.AllowStart(chl.WorkTypee))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource2.Thread2Send2, chl.Remark, WorkType.Text(chl.WorkTypee));
                        SendStartResult(fix.FixtureID, false, fix.Errorr);
                        SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                        return false;
                    }

                    // The MES lock is cleared only for CATL modes and only when the caller asks
                    // for it. The SendStartStep call uses the default false.
                    if (SystemSet.IsCATL(StartModee) & bClearMesLock)
                    {
                        chl.mesLocked= false;
                    }

                    // The NG flag of every checked channel is reset before the start.
                    chl.chlNG = false;
                }
            }


            return true;
        }
        //--------------------------------------------------------------------
        private bool CheckFixEnableStart(FixtureStatus fix)
        {
            // The checks run in this order, and the first failing one sets fix.Errorr, sends a
            // failed start result and shows an error tip.
            if (fix.DicBarcode.Count <= 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send8);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                return false;
            }
            if (null == fix.Step)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send9);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                return false;
            }
            if (string.IsNullOrWhiteSpace(fix.FormationName))
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send10);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.TheErr, fix.Errorr);
                return false;
            }
            if (string.IsNullOrWhiteSpace(fix.Step.StepFileName))
            {
                fix.Errorr =  string.Format(Common.Resource.Resource.Thread0Send11);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.TheErr,  fix.Errorr);
                return false;
            }
            return true;
        } //--------------------------------------------------------------------
        /// <summary>
        /// Copies the step file and the fixture barcode list into DefaultFormPath + FormationName,
        /// joined with no separator added. It creates the directory if needed and, when enabled,
        /// writes a per-run barcode copy. Existing files are never overwritten. Exceptions set
        /// fix.Errorr and return false.
        /// </summary>
        private bool BlackupStepAndBarcodeWhenStart(FixtureStatus fix)
        {
            string strFixFilesPath = DefaultFormPath + fix.FormationName;

            // A missing directory is created, and the files are backed up into it.
            if (!Directory.Exists(strFixFilesPath))
            {
                if (!Directory.Exists(strFixFilesPath))
                {
                    Directory.CreateDirectory(strFixFilesPath);
                }
                SendTip(fix.FixtureID, Leaver.Auto, string.Format(string.Format("化成目录{0}不存在, 重新创建", strFixFilesPath)));
            }

            LogFile.LogHit(strFixFilesPath + "存在, 可以备份工步文件和条码文件");

            // Without a step there is nothing to back up. The error is set and shown, but no start
            // result is sent from here.
            if (null == fix.Step)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.BackUpFailedNotStep);
                SendTip(fix.FixtureID, Leaver.TheErr, string.Format(Common.Resource.Resource.BackUpFailedNotStep));
                return false;
            }

            try
            {
                // Single-step starts, and DCR starts in multi-step mode, save the step under its
                // own file name. Other multi-step starts save it as "Model_" plus the template
                // file name, with a run-time CSV next to it.
                if (!Config.IsStartWithMultiStepWcs || fix.Progres == FixtureStatus.Progress.StartingDCR)
                {
                    string strStepFile = Path.Combine(strFixFilesPath, fix.Step.StepFileName);
                    // A file that already exists is kept, and SaveStepFile is not called. A failed
                    // save only produces an error tip, and the backup continues.
                    if (!File.Exists(strStepFile) && !XmlStep.SaveStepFile(strStepFile, fix.Step, ClientVersion, 1000, 16))
                    {
                        SendTip(fix.FixtureID, Leaver.TheErr, string.Format(Common.Resource.Resource.Thread0Send12));
                    }
                }
                else
                {
                    string formFile = Path.GetFileName(Config.MultiStepTempletPath);

                    string strStepFile = Path.Combine(strFixFilesPath, "Model_" + formFile);
                    if (!File.Exists(strStepFile) && !XmlStep.SaveStepFile(strStepFile, fix.Step, ClientVersion, 1000, 16))
                    {
                        SendTip(fix.FixtureID, Leaver.TheErr, string.Format(Common.Resource.Resource.Thread0Send12));
                    }

                    //保存 StartStepTime.csv  实际工步运行时间文件
                    string strStartStepTimePath = Path.Combine(strFixFilesPath, "StartStepTime.csv");
                    if (!File.Exists(strStartStepTimePath))
                    {
                        // Row 1 holds the headers. Each entry of DicStepRunTime then takes one row
                        // from row 2, with the step number in column 1 and its run time in column
                        // 2.
                        CsvStreamWriter csvStepTime = new CsvStreamWriter(strStartStepTimePath);
                        csvStepTime[1, 1] = "Serial_Num";
                        csvStepTime[1, 2] = "Running_Time";

                        int i = 2;
                        foreach (KeyValuePair<int, int> kp in fix.DicStepRunTime)
                        {
                            csvStepTime[i, 1] = kp.Key.ToString();
                            csvStepTime[i, 2] = kp.Value.ToString();
                            i++;
                        }

                        csvStepTime.Save(false);
                    }
                }

                // Barcode backup name is "Fixture{id}.csv" in the same directory. In FTW mode, id
                // is the mapped fixture number.
                string strBarcodeFile = strFixFilesPath + "\\Fixture";

                int fixID = fix.FixtureID;
                if (StartModee == SystemSet.StartMode.ArmFtwicCapIr)
                {
                    fixID = GetFTWFixID(fix.FixtureID);
                }
                strBarcodeFile += fixID.ToString() + ".csv";

                if (!File.Exists(strBarcodeFile))
                {
                    // 保存夹具的条码
                    BackUpBarcode(fix, strBarcodeFile);
                }

                // Per-run barcode copies go to BackUpBar, named date_fixture_LastStartIndex.csv,
                // for example 20xx0101_3_7.csv for fixture 3 and start index 7. An empty path is
                // reported, but the code still goes on to create the folder.
                if (_config.IsBackUpBar)
                {
                    if (string.IsNullOrWhiteSpace(_config.BackUpBar))
                    {
                        SendTip(fix.FixtureID, Leaver.TheErr, "保存每次测试的条码文件 路径 为空");
                    }

                    DirectoryInfo new_folder = new DirectoryInfo(_config.BackUpBar);
                    // DirectoryInfo.Create does nothing if the folder already exists.
                    new_folder.Create();

                    string strBarcodeFileEveryTime = string.Format("{0}\\{1}_{2}_{3}.csv",
                        _config.BackUpBar,
                        DateTime.Now.ToString("yyyyMMdd"),
                        fix.FixtureID,
                        fix.LastStartIndex);
                    BackUpBarcode(fix, strBarcodeFileEveryTime);
                }
            }
            catch (Exception e)
            {
                fix.Errorr = "启动测试时备份工步和条码到文件异常：" + e.Message;
                LogFile.LogErr(fix.Errorr);
                return false;
            }

            SendTip(fix.FixtureID, Leaver.User, string.Format(Common.Resource.Resource.BackupDataFinish));
            return true;
        }

        /// <summary>
        /// Writes every barcode in DicBarcode to a CSV whose row 1 holds the headers. Serial
        /// numbers run on across devices in dictionary order: device 1 with two barcodes and device
        /// 2 with one give rows 2 to 4, numbered 1 to 3.
        /// </summary>
        private void BackUpBarcode(FixtureStatus fix, string strBarcodeFile)
        {
            CsvStreamWriter nCsvBarcode = new CsvStreamWriter(strBarcodeFile);
            nCsvBarcode[1, 1] = "Serial_Num";
            nCsvBarcode[1, 2] = "Barcode";
            nCsvBarcode[1, 3] = "Retest";
            nCsvBarcode[1, 4] = "Dev";
            nCsvBarcode[1, 5] = "Unit";
            nCsvBarcode[1, 6] = "Chl";
            int i = 0;
            foreach (KeyValuePair<ushort, List<BarcodeDefine>> kp in fix.DicBarcode)
            {
                foreach (BarcodeDefine b in kp.Value)
                {
                    nCsvBarcode[i + 2, 1] = (i + 1).ToString();
                    nCsvBarcode[i + 2, 2] = b.Barcode;
                    // The Retest column is fixture-wide: "1" for every row when fix.Retest is set,
                    // otherwise "0".
                    if (fix.Retest)
                    {
                        nCsvBarcode[i + 2, 3] = "1";
                    }
                    else
                    {
                        nCsvBarcode[i + 2, 3] = "0";
                    }

                    // Device, unit and channel columns come from the dictionary key and the IDs
                    // stamped on the barcode.
                    nCsvBarcode[i + 2, 4] = kp.Key.ToString();
                    nCsvBarcode[i + 2, 5] = b.UnitID.ToString();
                    nCsvBarcode[i + 2, 6] = b.ChlID.ToString();
                    i++;
                }
            }
            nCsvBarcode.Save(false);
            // After saving, a tip shows the path the barcodes were written to.
            SendTip(fix.FixtureID, Leaver.User, string.Format(Common.Resource.Resource1.BackUpBarCodePath, strBarcodeFile));
        }
    }
}
