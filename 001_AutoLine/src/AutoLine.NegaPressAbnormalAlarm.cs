/*
 * Drives a fixture through its negative-pressure calibration. It checks for abnormal MES
 * responses, queues pressure-bed alarms for upload to a web service, handles suction-nozzle
 * replies over UDP, resets bed air states and exports finished test data. Calibration state is
 * shared through caliPipe.CaliingFixId, a 1-based fixture number that is set when a fixture enters
 * calibration and reset to -1 when it finishes. The IP maps NegativeIPToFix, ZWJIPToFix and
 * ZWJIPToFixSuctionNozzle tie device addresses to fixtures. Alarm uploads are split between a
 * producer, which adds to ListParam under _listParamLock, and one background thread that drains
 * that list and posts each item.
 */
namespace AutoLine
{
    using global::AutoLine.PowerCalibration;
    using Common;
    using Network;
    using Newtonsoft.Json;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using ZwjList;

    public partial class AutoLine
    {
        /// <summary>
        /// Raised by AbnormalHints after fix.MesAbnormalState has been set, so a handler can read
        /// which MES stage ran over its retry limit from the fixture it receives.
        /// </summary>
        public event AbnormalHintsDelegate AbnormalHintsEvent;

        /// <summary>
        /// Guards ListParam between PostJsWebAlarmParam, which appends, and the poster thread,
        /// which copies and clears; both must hold it so an item added during a drain is neither
        /// lost nor posted twice.
        /// </summary>
        private readonly object _listParamLock = new object();

        /// <summary>
        /// Called repeatedly while a fixture waits for calibration. Each pass with an open
        /// condition claims caliPipe for this fixture, checks the 5-minute timeout and re-sends the
        /// bed command with false.
        /// </summary>
        public void RunProWaitNegaPressCali(FixtureStatus fix)
        {
            ProgressCnd cnd = this.GetProgressCnd(fix, FixtureStatus.Progress.NegaPressCali);
            // A null condition or one with bClose set means there is nothing to do on this pass.
            if (cnd != null)
            {
                if (!cnd.bClose)
                {
                    if (this.caliPipe != null)
                    {
                        // Marks this fixture as the one being calibrated; SetCaliStatusQhSy later
                        // uses this number to find the fixture again.
                        this.caliPipe.CaliingFixId = fix.FixtureID;
                    }
                    if (((this.StartModee == Common.SystemSet.StartMode.WuJiangWcap) || (this.StartModee == Common.SystemSet.StartMode.QhSyProj)) || (this.StartModee == Common.SystemSet.StartMode.WuJiangWtemp))
                    {
                        this.SetCaliStatus(Interface.LeakRate.N2Define.N2CaliStatus.CaliIng, 0, string.Empty, "");
                        // The timeout is measured from BeginWaitNegaPressCaliTime. Once 5 minutes
                        // have passed, every further call sets the error again and reports an
                        // overtime finish again.
                        if ((DateTime.Now - fix.BeginWaitNegaPressCaliTime).TotalMinutes >= 5.0)
                        {
                            fix.Errorr = "闭合压床超时";
                            // Reports the overtime as a finished calibration with an error code.
                            // In QhSy mode this marks the floor as an open error, sends the bed
                            // command with true and clears CaliingFixId.
                            this.WaitCailStatusEvent(Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE.DPL_CALI_ERR_CODE_CAILING_OVERTIME);
                        }
                    }
                    else if (Common.SystemSet.IsLY3PtProj(this.StartModee) && ((DateTime.Now - fix.BeginWaitNegaPressCaliTime).TotalMinutes >= 5.0))
                    {
                        fix.Errorr = "闭合压床超时";
                        Common.LogFile.LogErr(fix.Errorr);
                    }
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, string.Format(Common.Resource.Resource.AutoLineN20Send51, new object[0]));
                    // Converts the global fixture number into a 1-based device number. For
                    // example, with FixCountEachDev = 8, fixture 11 gives (10 / 8) + 1 = 2.
                    int fixID = ((fix.FixtureID - 1) / this._config.FixCountEachDev) + 1;
                    if (Common.SystemSet.IsLY3PtProj(this.StartModee))
                    {
                        // LY3Pt derives the floor from the fixture's position within its device,
                        // for example fixture 11 with 8 per device gives ((10 % 8) + 1) = 3. The
                        // device number passes through a byte cast, so only its low 8 bits are
                        // sent.
                        this._client.SendBedOpenClose(this.DeviceType, (ushort) ((byte) fixID), (byte) (((fix.FixtureID - 1) % this.Config.FixCountEachDev) + 1), false);
                    }
                    else if (((this.StartModee == Common.SystemSet.StartMode.WuJiangWcap) || (this.StartModee == Common.SystemSet.StartMode.QhSyProj)) || (this.StartModee == Common.SystemSet.StartMode.WuJiangWtemp))
                    {
                        // The WuJiang and QhSy modes take the floor from GetN2FloorID instead of
                        // the modulo formula. Modes outside both branches send no bed command.
                        this._client.SendBedOpenClose(this.DeviceType, (ushort) ((byte) fixID), (byte) this.GetN2FloorID(fix), false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the fixture is in the NegaPressCali stage, whether or not it moves on.
        /// bChanged is only set on the transition and is otherwise left as the caller passed it.
        /// </summary>
        private bool CheckProNegaPressCali(FixtureStatus fix, bool bClose, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.NegaPressCali)
            {
                if (!bClose)
                {
                    // A false bClose moves the fixture to NegaPressCaliFinish; while bClose stays
                    // true the fixture keeps waiting in NegaPressCali.
                    this.SaveProgress(fix, FixtureStatus.Progress.NegaPressCaliFinish, false);
                    bChanged = true;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the NegaPressCaliFinish stage and returns true for any fixture in it, even when
        /// no mode branch applies and nothing changes.
        /// </summary>
        private bool CheckProNegaPressCaliFinish(FixtureStatus fix, bool bNoMaterial, bool bNoInplace, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.NegaPressCaliFinish)
            {
                if ((this.StartModee == Common.SystemSet.StartMode.WuJiangWcap) || (this.StartModee == Common.SystemSet.StartMode.WuJiangWtemp))
                {
                    // In the WuJiang modes, bChanged is overwritten with GetAutoCaliFromSql's
                    // result rather than only being set to true.
                    bChanged = this.GetAutoCaliFromSql(fix);
                }
                else if (Common.SystemSet.IsLY3PtProj(this.StartModee) && (bNoMaterial && bNoInplace))
                {
                    this.SaveProgress(fix, FixtureStatus.Progress.Free, false);
                    bChanged = true;
                }
                return true;
            }
            return false;
        }

        public void RunNegaPressCaliN2(FixtureStatus fix)
        {
            // Only starts a calibration when the calibration window is idle (STEP_NONE) or has
            // finished (STEP_END), so a run in progress is not restarted.
            if ((fix.NegaPressCaliWnd.currentState == NegaPressCali.STEP_NO.STEP_NONE) || (fix.NegaPressCaliWnd.currentState == NegaPressCali.STEP_NO.STEP_END))
            {
                if (this.caliPipe != null)
                {
                    this.caliPipe.CaliingFixId = fix.FixtureID;
                }
                this.SetCaliStatus(Interface.LeakRate.N2Define.N2CaliStatus.Cailing, 0, string.Empty, "");
                // Uses the first device IP already mapped to this fixture and starts the window
                // with it. The early return skips the mapping setup below.
                foreach (string ip in this.NegativeIPToFix.Keys)
                {
                    if (this.NegativeIPToFix[ip] == fix.FixtureID)
                    {
                        fix.NegaPressCaliWnd.Start(ip);
                        return;
                    }
                }
                // With no mapped IP, QhSy mode maps the configured frock IP to this fixture. The
                // window then starts on a later call, when the loop above finds that entry.
                if (this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QhSyProj)
                {
                    if (string.IsNullOrWhiteSpace(this._config.NPFrockIP))
                    {
                        // An empty or whitespace frock IP is replaced with the loopback address,
                        // and the replacement is written back into the configuration.
                        this._config.NPFrockIP = "127.0.0.1";
                    }
                    string key = this._config.NPFrockIP;
                    this.NegativeIPToFix[key] = fix.FixtureID;
                }
                else
                {
                    this.GetN2CaliType(fix);
                }
            }
        }

        /// <summary>
        /// Sends a finished status carrying errCode and its text, using the QhSy handler in QhSy
        /// mode and the generic SetCaliStatus in every other mode.
        /// </summary>
        private void WaitCailStatusEvent(Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE errCode)
        {
            if (this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QhSyProj)
            {
                this.SetCaliStatusQhSy(Interface.LeakRate.N2Define.N2CaliStatus.CaliFinish, (int) errCode, string.Empty, Interface.LeakRate.N2Define.Text(errCode));
            }
            else
            {
                this.SetCaliStatus(Interface.LeakRate.N2Define.N2CaliStatus.CaliFinish, (int) errCode, string.Empty, Interface.LeakRate.N2Define.Text(errCode));
            }
        }

        /// <summary>
        /// Acts only when CaliingFixId is between 1 and the fixture count, and only for CaliFinish;
        /// any other status, or a reset id of -1, leaves everything unchanged.
        /// </summary>
        public void SetCaliStatusQhSy(Interface.LeakRate.N2Define.N2CaliStatus status, int nResult, string strCaliPath, string strErrCode)
        {
            if (((this.caliPipe != null) && (this.caliPipe.CaliingFixId > 0)) && (this.caliPipe.CaliingFixId <= this._listFistureStatus.Count))
            {
                // CaliingFixId is 1-based, so fixture 3 is read from index 2 of
                // _listFistureStatus.
                FixtureStatus fix = this._listFistureStatus[this.caliPipe.CaliingFixId - 1];
                if (status == Interface.LeakRate.N2Define.N2CaliStatus.CaliFinish)
                {
                    // A result of 0 means success and enables the floor; any non-zero error code
                    // records FLOOR_OPEN_ERR.
                    if (nResult == 0)
                    {
                        this.UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.FLOOR_ENABLE);
                    }
                    else
                    {
                        this.UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.FLOOR_OPEN_ERR);
                    }
                    int fixID = ((fix.FixtureID - 1) / this._config.FixCountEachDev) + 1;
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, Common.Resource.Resource.AutoLineN20Send36);
                    // Sends the bed command with true after the calibration ends, where the
                    // waiting path sends false.
                    this._client.SendBedOpenClose(this.DeviceType, (ushort) ((byte) fixID), (byte) this.GetN2FloorID(fix), true);
                    // Clearing the id to -1 makes later calls fail the > 0 guard, so the finish is
                    // handled once per calibration.
                    this.caliPipe.CaliingFixId = -1;
                }
            }
        }

        /// <summary>
        /// Rebuilds the map without any IP that pointed at FixID, then maps NegativeIP to it.
        /// Afterwards FixID has exactly one IP. For example, {A:3, B:5} with (C, 3) becomes {B:5,
        /// C:3}.
        /// </summary>
        private void NegativeIPToFixEvent(string NegativeIP, int FixID)
        {
            Dictionary<string, int> remainingIPToFix = new Dictionary<string, int>();
            foreach (string ip in this.NegativeIPToFix.Keys)
            {
                if (this.NegativeIPToFix[ip] != FixID)
                {
                    remainingIPToFix.Add(ip, this.NegativeIPToFix[ip]);
                }
            }
            // Assigning a new dictionary instead of removing keys avoids changing the collection
            // while its keys are being enumerated.
            this.NegativeIPToFix = remainingIPToFix;
            this.NegativeIPToFix[NegativeIP] = FixID;
        }

        private void ZWJIPToFixIDEvent(string ZWJIP, int FixID)
        {
            // The indexer adds a new IP or overwrites an existing one, so the most recent report
            // for an IP wins.
            this.ZWJIPToFix[ZWJIP] = FixID;
        }

        /// <summary>
        /// Returns true when the fixture may continue. It returns false when an alarm is raised,
        /// when the fixture is already listed in MesAbnormalStorage, or when an exception occurs.
        /// </summary>
        private bool AbnormalHints(FixtureStatus fix)
        {
            try
            {
                // Project modes outside WuJiangWcap, LY3Pt, QH, L52 and C2 skip the check entirely
                // and always pass.
                if ((((this.StartModee != Common.SystemSet.StartMode.WuJiangWcap) && !Common.SystemSet.IsLY3PtProj(this.StartModee)) && (!Common.SystemSet.IsQHAutoProject(this.StartModee) && !Common.SystemSet.IsL52AutoProject(this.StartModee))) && !Common.SystemSet.IsC2AutoProject(this.StartModee))
                {
                    return true;
                }
                if (!this.Config.IsAbnormalAlarm)
                {
                    return true;
                }
                // Both configuration strings must parse as integers; a non-numeric value throws
                // into the catch below, which returns false.
                int.Parse(this.Config.strIntervalTime);
                int mesCountUpper = int.Parse(this.Config.strMESCountUpper);
                // A fixture already stored as abnormal is held back without raising the event
                // again.
                if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID))
                {
                    LogFile.LogHit(string.Format("MES异常提示功能，夹具{0}已在mes异常列表中，不执行导出", fix.FixtureID));
                    return false;
                }
                if (fix.Progres == FixtureStatus.Progress.GetBarcode)
                {
                    // An alarm fires only when the stage has not succeeded and its failure count
                    // has reached the upper limit. With an upper limit of 3, counts 0 to 2 pass
                    // and count 3 with IsOK false alarms.
                    if (!(fix.GetMesBarcodeAbnormalIsOK || (fix.GetMesBarcodeAbnormalCount < mesCountUpper)))
                    {
                        fix.MesAbnormalState = FixtureStatus.MesAbnormalType.GetBarcodeOvertime;
                        this.AbnormalHintsEvent(fix);
                        return false;
                    }
                    return true;
                }
                if (fix.Progres == FixtureStatus.Progress.GetStep)
                {
                    if (!(fix.GetMesStepAbnormalIsOK || (fix.GetMesStepAbnormalCount < mesCountUpper)))
                    {
                        fix.MesAbnormalState = FixtureStatus.MesAbnormalType.GetStepOvertime;
                        this.AbnormalHintsEvent(fix);
                        return false;
                    }
                    return true;
                }
                // CheckCanStart has two checks in order; the channel-status alarm wins if both are
                // over the limit, since only one alarm is raised per call.
                if (fix.Progres == FixtureStatus.Progress.CheckCanStart)
                {
                    if (!(fix.GetMesChannelStatusIsOK || (fix.GetMesChannelStatusAbnormalCount < mesCountUpper)))
                    {
                        fix.MesAbnormalState = FixtureStatus.MesAbnormalType.GetChannelStatusOvertime;
                        this.AbnormalHintsEvent(fix);
                        return false;
                    }
                    if (!(fix.GetMesStartFalseIsOK || (fix.GetMesStartFalseAbnormalCount < mesCountUpper)))
                    {
                        fix.MesAbnormalState = FixtureStatus.MesAbnormalType.GetStartFalse;
                        this.AbnormalHintsEvent(fix);
                        return false;
                    }
                    return true;
                }
                if (fix.Progres == FixtureStatus.Progress.Export)
                {
                    if (!(fix.MESUpDataIsOK || (fix.MESUpDataAbnormalCount < mesCountUpper)))
                    {
                        fix.MesAbnormalState = FixtureStatus.MesAbnormalType.UpDataToMes;
                        this.AbnormalHintsEvent(fix);
                        return false;
                    }
                    return true;
                }
                // Progress stages without an MES check pass.
                if (fix.Progres != FixtureStatus.Progress.GetResult)
                {
                    return true;
                }
                // GetResult checks the result query first and the test-complete call second,
                // raising at most one alarm.
                if (!(fix.GetMesResultIsOK || (fix.GetMesResultAbnormalCount < mesCountUpper)))
                {
                    fix.MesAbnormalState = FixtureStatus.MesAbnormalType.GetResultOvertime;
                    this.AbnormalHintsEvent(fix);
                    return false;
                }
                if (!(fix.CallMesTestCompleteIsOK || (fix.CallMesTestCompleteAbnormalCount < mesCountUpper)))
                {
                    fix.MesAbnormalState = FixtureStatus.MesAbnormalType.callCompleteOvertime;
                    this.AbnormalHintsEvent(fix);
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                // Parse or event errors become the fixture's error text and block it by returning
                // false.
                fix.Errorr = string.Format("N2-异常提示出错：{0}", exception.Message);
                LogFile.LogErr(fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// Resets the retry state of every MES stage the fixture is not currently in, so failure
        /// counts only build up while a fixture stays in one stage. Stored alarms of the stage it
        /// has left are removed as well.
        /// </summary>
        public void N2MesAbnormalRefresh(FixtureStatus fix)
        {
            try
            {
                if (this.Config.IsAbnormalAlarm)
                {
                    if (this.MesAbnormalStorage == null)
                    {
                        // The storage is created lazily here on first use.
                        this.MesAbnormalStorage = new Dictionary<int, FixtureStatus.MesAbnormalType>();
                    }
                    if (fix.Progres != FixtureStatus.Progress.GetBarcode)
                    {
                        fix.GetMesBarcodeAbnormalCount = 0;
                        fix.GetMesBarcodeAbnormalIsOK = false;
                        // An entry is removed only when its recorded type belongs to the stage
                        // being left, so an alarm for the current stage stays in place.
                        if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID) && (this.MesAbnormalStorage[fix.FixtureID] == FixtureStatus.MesAbnormalType.GetBarcodeOvertime))
                        {
                            this.MesAbnormalStorage.Remove(fix.FixtureID);
                        }
                    }
                    if (fix.Progres != FixtureStatus.Progress.GetStep)
                    {
                        fix.GetMesStepAbnormalCount = 0;
                        fix.GetMesStepAbnormalIsOK = false;
                        if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID) && (this.MesAbnormalStorage[fix.FixtureID] == FixtureStatus.MesAbnormalType.GetStepOvertime))
                        {
                            this.MesAbnormalStorage.Remove(fix.FixtureID);
                        }
                    }
                    if (fix.Progres != FixtureStatus.Progress.CheckCanStart)
                    {
                        fix.GetMesChannelStatusAbnormalCount = 0;
                        fix.GetMesChannelStatusIsOK = false;
                        if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID) && (this.MesAbnormalStorage[fix.FixtureID] == FixtureStatus.MesAbnormalType.GetChannelStatusOvertime))
                        {
                            this.MesAbnormalStorage.Remove(fix.FixtureID);
                        }
                        // CheckCanStart owns two counters, and both are cleared when the fixture
                        // leaves that stage.
                        fix.GetMesStartFalseAbnormalCount = 0;
                        fix.GetMesStartFalseIsOK = false;
                        if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID) && (this.MesAbnormalStorage[fix.FixtureID] == FixtureStatus.MesAbnormalType.GetStartFalse))
                        {
                            this.MesAbnormalStorage.Remove(fix.FixtureID);
                        }
                    }
                    if (fix.Progres != FixtureStatus.Progress.Export)
                    {
                        fix.MESUpDataAbnormalCount = 0;
                        fix.MESUpDataIsOK = false;
                        if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID) && (this.MesAbnormalStorage[fix.FixtureID] == FixtureStatus.MesAbnormalType.UpDataToMes))
                        {
                            this.MesAbnormalStorage.Remove(fix.FixtureID);
                        }
                    }
                    if (fix.Progres != FixtureStatus.Progress.GetResult)
                    {
                        fix.GetMesResultAbnormalCount = 0;
                        fix.GetMesResultIsOK = false;
                        if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID) && (this.MesAbnormalStorage[fix.FixtureID] == FixtureStatus.MesAbnormalType.GetResultOvertime))
                        {
                            this.MesAbnormalStorage.Remove(fix.FixtureID);
                        }
                        fix.CallMesTestCompleteAbnormalCount = 0;
                        // Unlike the other flags, the test-complete flag is reset to true. While
                        // it stays true, AbnormalHints' completion check cannot fire.
                        fix.CallMesTestCompleteIsOK = true;
                        if (this.MesAbnormalStorage.ContainsKey(fix.FixtureID) && (this.MesAbnormalStorage[fix.FixtureID] == FixtureStatus.MesAbnormalType.callCompleteOvertime))
                        {
                            this.MesAbnormalStorage.Remove(fix.FixtureID);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format(" N2获取mes异常更新错误：{0}", exception.Message));
            }
        }

        /// <summary>
        /// Returns whether the MES step of the current stage has succeeded. Unsupported modes, a
        /// disabled alarm and exceptions all return true, while other stages return false. Its mode
        /// list does not include LY3Pt, unlike AbnormalHints.
        /// </summary>
        private bool AbnormalIsMeet(FixtureStatus fix)
        {
            try
            {
                if ((((this.StartModee != Common.SystemSet.StartMode.WuJiangWcap) && !Common.SystemSet.IsQHAutoProject(this.StartModee)) && !Common.SystemSet.IsL52AutoProject(this.StartModee)) && !Common.SystemSet.IsC2AutoProject(this.StartModee))
                {
                    return true;
                }
                if (!this.Config.IsAbnormalAlarm)
                {
                    return true;
                }
                bool isMeet = false;
                if (fix.Progres == FixtureStatus.Progress.Export)
                {
                    return fix.MESUpDataIsOK;
                }
                if (fix.Progres != FixtureStatus.Progress.GetResult)
                {
                    return isMeet;
                }
                return fix.GetMesResultIsOK;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                return true;
            }
        }

        /// <summary>
        /// Sends one alarm as JSON to the configured web base URL plus the pressure-bed alarm path.
        /// An empty base URL is logged and the alarm is dropped.
        /// </summary>
        private void PostFireAlarm(PressureBedAlarmParam info)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this._config.RenriraWebUrl))
                {
                    LogFile.LogHit("上传jsWeb报警信息时，将保护码实时上传JSH的Web端的URL为空");
                }
                else
                {
                    string url = "/Api/api/AlarmInfo/pressureBedAlarm";
                    string body = JsonConvert.SerializeObject(info);
                    string response = this.HttpPostToJsWeb(this._config.RenriraWebUrl + url, body);
                    // HttpPostToJsWeb returns an empty string on failure, so a failed post is
                    // logged here with an empty response.
                    LogFile.LogHit("上传jsWeb报警信息，返回信息：" + response);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr("上传报警信息异常：" + exception.Message);
            }
        }

        /// <summary>
        /// Posts body and returns the response text, or an empty string on any error.
        /// HttpWebRequest.GetResponse throws for HTTP error statuses, so those also return an empty
        /// string.
        /// </summary>
        private string HttpPostToJsWeb(string url, string body)
        {
            try
            {
                // Callers that share obj send their requests one at a time.
                lock (this.obj)
                {
                    HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
                    request.Method = "Post";
                    request.ContentType = "application/json";
                    // ContentLength is set from the encoded byte count, which can differ from the
                    // string's character count for non-ASCII text.
                    byte[] bytes = Encoding.Default.GetBytes(body);
                    request.ContentLength = bytes.Length;
                    Stream requestStream = request.GetRequestStream();
                    requestStream.Write(bytes, 0, bytes.Length);
                    requestStream.Close();
                    using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream()))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr("上传报警信息日志码给JSWeb异常：" + exception.Message);
                return "";
            }
        }

        /// <summary>
        /// Builds an alarm record for one channel and queues it for the background poster, starting
        /// the poster thread if it is not running.
        /// </summary>
        public void PostJsWebAlarmParam(FixtureStatus fix, DevLogItem log, int ChlID)
        {
            try
            {
                int layerNumber = this.GetMesWantLayerNumber(fix);
                string resourceNo = string.Empty;
                int DevID = 0;
                // Without a resource number the alarm is not queued; only an error tip is logged.
                if (!this.GetResource_ToFixID(fix.FixtureID, ref resourceNo, ref DevID))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource2.AutoLineN22LogDPT4, DevID, layerNumber, log.N2WebRENRIRANumber);
                    this.LogDplHit(fix.FixtureID, Common.Log.Leaver.OnlineErr, fix.Errorr);
                }
                else
                {
                    int code = 0;
                    // The alarm number must parse as an integer to become F_Code; otherwise the
                    // alarm is logged and dropped.
                    if (!int.TryParse(log.N2WebRENRIRANumber, out code))
                    {
                        LogFile.LogErr(string.Format("上传jsWeb报警信息线程，资源号:{0}，层：{1},上传编号：{2}，编号格式不对", resourceNo, layerNumber, log.N2WebRENRIRANumber));
                    }
                    else
                    {
                        PressureBedAlarmParam item = new PressureBedAlarmParam {
                            F_ProductionLineCode = this._config.strProductionLineCode,
                            F_ZiYuanHao = resourceNo,
                            F_CengHao = layerNumber.ToString("00"),
                            F_TongDao = ChlID.ToString(),
                            F_Code = code
                        };
                        string sql = "SELECT * FROM log_mid WHERE ";
                        // Finds the log row for this device, floor, channel and log code in order
                        // to use its update time.
                        sql = (sql + " dev_uid = " + ValueValidate.MakeDevUid(DevType.type.N2, (int) ((byte) DevID)).ToString()) + " AND unit_id = " + this.GetN2FloorID(fix).ToString();
                        sql = (sql + " AND chl_id = " + ChlID.ToString()) + " AND test_ir = " + log.LogCode.ToString();
                        DataView data = Common.MySqlHelper.Execute(((OnLine) this.Client).SvrIP, sql);
                        // Exactly one matching row supplies the alarm time. No match or several
                        // matches fall back to the current time.
                        if (data.Count == 1)
                        {
                            item.F_DateTime = Sql.ParseDateTime(data, 0, "dataupdate ");
                        }
                        else
                        {
                            item.F_DateTime = DateTime.Now;
                        }
                        lock (this._listParamLock)
                        {
                            if (this.ListParam == null)
                            {
                                this.ListParam = new List<PressureBedAlarmParam>();
                            }
                            this.ListParam.Add(item);
                        }
                        // A poster thread that was never created, or one that has ended after an
                        // exception, is replaced with a new background thread.
                        if (this._threadPostParam == null)
                        {
                            this._threadPostParam = new Thread(new ThreadStart(this.ThreadPostJsWebAlarmParam)) {
                                IsBackground = true
                            };
                            this._threadPostParam.Start();
                        }
                        else if (!this._threadPostParam.IsAlive)
                        {
                            this._threadPostParam = new Thread(new ThreadStart(this.ThreadPostJsWebAlarmParam)) {
                                IsBackground = true
                            };
                            this._threadPostParam.Start();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr("上传jsWeb报警信息异常：" + exception.Message);
            }
        }

        /// <summary>
        /// Runs until an exception escapes the loop, checking the queue once a second (0x3e8 ms).
        /// An ended thread is restarted by the next PostJsWebAlarmParam call.
        /// </summary>
        private void ThreadPostJsWebAlarmParam()
        {
            try
            {
                while (true)
                {
                    if (this.ListParam == null)
                    {
                        Thread.Sleep(0x3e8);
                        continue;
                    }
                    if (this.ListParam.Count < 1)
                    {
                        Thread.Sleep(0x3e8);
                        continue;
                    }
                    List<PressureBedAlarmParam> queuedParams = new List<PressureBedAlarmParam>();
                    lock (this._listParamLock)
                    {
                        // Copies and clears the list under the lock, so the slow HTTP posts below
                        // run without blocking new alarms.
                        queuedParams.AddRange(this.ListParam);
                        this.ListParam.Clear();
                    }
                    foreach (PressureBedAlarmParam param in queuedParams)
                    {
                        // PostFireAlarm catches its own errors, so one failed upload does not stop
                        // the loop.
                        this.PostFireAlarm(param);
                    }
                    Thread.Sleep(0x3e8);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr("上传jsWeb报警信息线程，异常：" + exception.Message);
            }
        }

        private void StartSuctionNozzleMonitorUdpThread()
        {
            try
            {
                // The background thread only creates the UDP object and attaches the handler, then
                // returns; replies then arrive through ClientAppEvent.
                new Thread(new ThreadStart(this.SuctionNozzleMonitorUdp)) { IsBackground = true }.Start();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void SuctionNozzleMonitorUdp()
        {
            try
            {
                this.SuctionNozzleUdp = new Udp(0x2162);
                this.SuctionNozzleUdp.ClientAppEvent += new Udp.appMsg(this.SuctionNozzleUdpMonitorUdp);
            }
            catch (Exception exception)
            {
                LogFile.LogErr("插拔吸嘴监听UDP异常：" + exception.ToString());
            }
        }

        /// <summary>
        /// Handles one reply from a device IP. Only an IP registered in ZWJIPToFixSuctionNozzle is
        /// reported to its fixture, and the entry is removed afterwards, so a second reply from the
        /// same IP is logged as unmatched.
        /// </summary>
        private void SuctionNozzleUdpMonitorUdp(byte[] msg, string strZwjIP)
        {
            LogFile.LogHit(string.Format("插拔吸嘴校准给电/去电,中位机Ip：{0}，返回码：{1}", strZwjIP, BitConverter.ToString(msg)));
            if (this.ZWJIPToFixSuctionNozzle.ContainsKey(strZwjIP))
            {
                int fixID = this.ZWJIPToFixSuctionNozzle[strZwjIP];
                // Byte 13 of the reply is shown in the tip, so a message shorter than 14 bytes
                // throws here before the mapping is removed.
                string strLog = string.Format(Common.Resource.Resource1.AutoLineN21Send17, msg[13]);
                this.SendTip(fixID, Common.Log.Leaver.OnlineOp, strLog);
                this.ZWJIPToFixSuctionNozzle.Remove(strZwjIP);
            }
            else
            {
                LogFile.LogErr(string.Format("插拔吸嘴校准给电/去电,中位机IP：{0}没有对应的的FixID", strZwjIP));
            }
        }

        private void SuctionNozzleUdpSend(byte[] msg, string strIp)
        {
            // SuctionNozzleUdp is created by the monitor thread; calling this before that thread
            // has run throws on the null field.
            this.SuctionNozzleUdp.Send(msg, strIp);
        }

        /// <summary>
        /// Applies only to the WuJiangWcap, QH, L52 and C2 modes and needs a connected client and a
        /// known device. It sends a control command for each of three air states whose PLC status
        /// bit is set on this fixture's floor.
        /// </summary>
        private void SendBedReset(FixtureStatus fix)
        {
            try
            {
                if (((this.StartModee != Common.SystemSet.StartMode.WuJiangWcap) && !Common.SystemSet.IsQHAutoProject(this.StartModee)) && (!Common.SystemSet.IsL52AutoProject(this.StartModee) && !Common.SystemSet.IsC2AutoProject(this.StartModee)))
                {
                    return;
                }
                if ((this._client != null) && this._client.Connected)
                {
                    int n2DevID = this.GetN2DevID(fix);
                    // The floor becomes 0-based here to offset the status indexes, and goes back
                    // to 1-based in the commands. For example, floor 2 reads statuses 0x11, 21 and
                    // 0x19.
                    int floorIndex = this.GetN2FloorID(fix) - 1;
                    Common.Device device = this._client.LookForDev(this.DeviceType, (ushort) ((byte) this.GetN2DevID(fix)));
                    if (device == null)
                    {
                        return;
                    }
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, "气压复位(关闭微正压,关闭低真空,关闭高真空)");
                    // Each command is sent only when its status bit is set, so states that are
                    // already off are left alone.
                    if (device.PlcStatusN2.GetStatus((Common.Device.PlcStatus24Ch.StatusType) (0x10 + floorIndex)))
                    {
                        this._client.SendBedCtrl(this.DeviceType, (ushort) ((byte) n2DevID), (byte) (floorIndex + 1), PlcStatus.CtrlType.Stop, false);
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, Common.Resource.Resource.BlockUp0Send11);
                    }
                    if (device.PlcStatusN2.GetStatus((Common.Device.PlcStatus24Ch.StatusType) (20 + floorIndex)))
                    {
                        this._client.SendBedCtrl(this.DeviceType, (ushort) ((byte) n2DevID), (byte) (floorIndex + 1), PlcStatus.CtrlType.Start, false);
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, Common.Resource.Resource.BlockUp0Send12);
                    }
                    if (device.PlcStatusN2.GetStatus((Common.Device.PlcStatus24Ch.StatusType) (0x18 + floorIndex)))
                    {
                        this._client.SendBedCtrl(this.DeviceType, (ushort) ((byte) n2DevID), (byte) (floorIndex + 1), PlcStatus.CtrlType.Upload, false);
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, Common.Resource.Resource.BlockUp0Send14);
                    }
                }
            }
            catch (Exception exception)
            {
                // Reset errors are logged as hits and do not mark the fixture as failed.
                LogFile.LogHit("气压复位(关闭微正压,关闭低真空,关闭高真空)异常：" + exception.ToString());
            }
        }

        /// <summary>
        /// Exports a finished fixture's data in steps. Any failing step that counts as an error
        /// raises ExportErrCnt, and only a full success with the fixture still in an export stage
        /// resets it to 0 and sets Exported.
        /// </summary>
        private void ExportDataFTW(FixtureStatus fix)
        {
            int logFixID;
            try
            {
                List<FixtureConfig> chlConfigs = new List<FixtureConfig>();
                chlConfigs = this._config.GetChlConfig(fix.FixtureID - 1);
                // Without a formation name there is no export folder, so the export fails and is
                // counted.
                if (string.IsNullOrWhiteSpace(fix.FormationName))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export0Send3, new object[0]);
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineErr, fix.Errorr);
                    fix.ExportErrCnt++;
                }
                else
                {
                    // A failed barcode check ends the export without changing ExportErrCnt here.
                    if (!this.CheckBarcode(fix))
                    {
                        return;
                    }
                    string finishFlag = string.Empty;
                    bool bExport = true;
                    // CheckFinishFlag fills in the channels that reported a finish flag and
                    // decides whether the data is ready to export.
                    this.CheckFinishFlag(fix, chlConfigs, ref finishFlag, ref bExport);
                    logFixID = fix.FixtureID;
                    if (this.StartModee == Common.SystemSet.StartMode.YouYanBcap)
                    {
                        // In YouYanBcap mode only the fixture number used in the log line changes;
                        // all exports still use fix.FixtureID.
                        logFixID = this.GetFTWFixID(fix.FixtureID);
                    }
                    if (!string.IsNullOrWhiteSpace(finishFlag))
                    {
                        LogFile.LogHit(string.Format("夹具{0} 通道{1}查询到完成标志", logFixID, finishFlag));
                    }
                    // Data that is not ready blocks production fixtures. Other modes continue and
                    // get a warning tip instead.
                    if (!bExport && (fix.Modee == FixtureStatus.Mode.production))
                    {
                        fix.ExportErrCnt++;
                    }
                    else
                    {
                        if (bExport)
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, string.Format(Common.Resource.Resource.Export0Send4, new object[0]));
                        }
                        else
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineWarn, string.Format(Common.Resource.Resource.Export0Send5, new object[0]));
                        }
                        DirectoryInfo info = new DirectoryInfo(this.DefaultFormPath + fix.FormationName);
                        // DirectoryInfo.Create does nothing when the folder already exists, so a
                        // retry can reuse it.
                        info.Create();
                        // If the per-channel export or the backup fails, the method ends with no
                        // tip or count from this level.
                        if (this.ExportEachChlDBFData(chlConfigs, fix))
                        {
                            if (this.BackUpToCDisc(chlConfigs, fix))
                            {
                                this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, Common.Resource.Resource.Export0Send6);
                                // Locks this AutoLine instance so the shared schedule and
                                // cell-name tables are built by one export at a time.
                                lock (this)
                                {
                                    this.CompressCellNameAndSchedule(fix);
                                    // Outside production mode a failed table export is ignored and
                                    // the export continues.
                                    if (!this.ExportScheduleTable(fix) && (fix.Modee == FixtureStatus.Mode.production))
                                    {
                                        this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineErr, Common.Resource.Resource.Export0Send8);
                                        fix.ExportErrCnt++;
                                        return;
                                    }
                                    if (!this.ExportCellNameTable(fix) && (fix.Modee == FixtureStatus.Mode.production))
                                    {
                                        this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineErr, Common.Resource.Resource.Export0Send9);
                                        fix.ExportErrCnt++;
                                        return;
                                    }
                                }
                                // Base data must export in production; other modes continue even
                                // if it fails.
                                if (this.ExportFTWBaseData(fix) || (fix.Modee != FixtureStatus.Mode.production))
                                {
                                    if (this.ExportDataToBis(fix))
                                    {
                                        // The fixture may have left the export stages during this
                                        // work. In that case the export is reported as an error
                                        // and Exported is not set.
                                        if ((fix.Progres != FixtureStatus.Progress.Export) && (fix.Progres != FixtureStatus.Progress.ExportDCR) && (fix.Progres != FixtureStatus.Progress.ExportSOC))
                                        {
                                            this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineErr, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                                        }
                                        else
                                        {
                                            this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineOp, Common.Resource.Resource.Export0Send2);
                                            fix.ExportErrCnt = 0;
                                            fix.Exported = true;
                                        }
                                    }
                                }
                                else
                                {
                                    this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineErr, Common.Resource.Resource.Export0Send39);
                                    fix.ExportErrCnt++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is shown to the operator, logged in full and counted like any
                // other failed attempt.
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, exception.Message);
                this.SendTip(fix.FixtureID, Common.Log.Leaver.OnlineErr, fix.Errorr);
                LogFile.LogErr(exception.ToString());
                fix.ExportErrCnt++;
            }
        }
    }
}
