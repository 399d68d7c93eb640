/*
 * Runs the per-fixture start and finish steps of a test: each method takes one FixtureStatus and
 * reports back by setting flags on it and sending tips. Before a start, the bed PLC is driven
 * until the bed is closed and the air pressure is back inside Config.FPress. A
 * location-utilization gate must then allow the start, and the FTS calls supply the process file
 * and step plus the locked channels. Channels that must not start have their barcodes moved from
 * DicBarcode to LockBarcode. After a run, each file in the fixture's data folder is parsed as one
 * channel and posted, with a per-channel step result. The process step is also kept in the ini
 * file so the AG upload can read it back.
 */
using CATL.MES.CellTest;
using Common;
using Common.Log;
using static Common.SystemSet;
using Interface;
using Bramedor.BTS.Service;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 生产流程中设备的状态，判断plc，烟感异常,波峰状态异常，只能单设备起作用
        /// </summary>
        /// <param name="fix"></param>
        public void RunVerifyProcess(FixtureStatus fix)
        {
            try
            {
                // An empty or missing parameter table fails before the process type is looked at,
                // and only this case also stores the message in fix.Errorr.
                if (Config.DictFtsPostParamList == null || Config.DictFtsPostParamList.Count < 1)
                {
                    string strErr = string.Format(Common.Resource.Resource.TherrPT0Send3);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    fix.Errorr = strErr;
                    return;
                }

                string strCell;
                strCell = fix.ProcessType;
                if (string.IsNullOrWhiteSpace(strCell))
                {
                    string strErr = string.Format(Common.Resource.Resource.VerifyFailedShouldGetBarcode);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    return;
                }

                // A matching key is the only path that sets VerifyProcessFinish; an unmatched type
                // only puts that type into an error tip.
                if (Config.DictFtsPostParamList.ContainsKey(strCell))
                {
                    fix.VerifyProcessFinish = true;
                    return;
                }
                else
                {
                    string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send3, strCell);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions become a tip and leave VerifyProcessFinish unchanged.
                SendTip(fix.FixtureID, Leaver.Err, string.Format(Common.Resource.Resource1.TherrPT1Send4,ex.Message));
            }
        }
        //发送关闭压床命令，等待压床闭合
        public void RunSendPressClose(FixtureStatus fix)
        {
            try
            {
                // Fixtures are numbered from 1 and grouped FixCountEachDev per PLC device: with 4
                // per device, fixture 5 gives devId 4/4+1 = 2 and fixNo 4%4 = 0, and the bed
                // number sent to the PLC is fixNo+1 = 1.
                int devId = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
                Device dev = _client.LookForDev(DeviceType, (ushort)devId);
                // Only this PLC type is handled; for any other type or an unknown device the
                // method returns without setting WaitCloseSuccess.
                if (dev == null || dev.PlcTypee != Device.PlcType.zhishuo3PTSdl)
                {
                    return;
                }

                Device.PlcLY3PT pt = dev.Plc3PT;
                int fixNo = (fix.FixtureID - 1) % Config.FixCountEachDev;
                // The close command goes out when the isCommunicateOK bit is clear and the
                // isCMDBedClosed bit is set; the block below acts on the opposite combination of
                // the two bits.
                if (!pt.ListStatus[fixNo].Enable(Device.PlcLY3PTItem.type.isCommunicateOK)
                    &&
                    pt.ListStatus[fixNo].Enable(Device.PlcLY3PTItem.type.isCMDBedClosed))
                {
                    // With error code 0x02 nothing is sent on this call, so the close command can
                    // only go out on a later call.
                    if (pt.ListStatus[fixNo].ErrCode == 0x02)
                    {
                        //压床忙不可关
                        SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.PLCErr2CantCloseBed);
                        return;
                    }

                    _client.SendBedOpenClose(DeviceType, (ushort)devId, (byte)(fixNo + 1), false);
                    SendTip(fix.FixtureID, Leaver.Hit, Common.Resource.Resource.SendPressBedClose);
                }

                if (pt.ListStatus[fixNo].Enable(Device.PlcLY3PTItem.type.isCommunicateOK)
                    &&
                    !pt.ListStatus[fixNo].Enable(Device.PlcLY3PTItem.type.isCMDBedClosed))
                {
                    // The 15 s settle time spans calls: the first call that sees this bit
                    // combination only stamps BeginWaitCloseDelay, and WaitCloseSuccess is set by
                    // a later call at least 15 s after that stamp. If FirstWaitCloseDelay is
                    // already false, the earlier stamp is used as it is.
                    if (fix.FirstWaitCloseDelay)
                    {
                        fix.FirstWaitCloseDelay = false;
                        fix.BeginWaitCloseDelay = DateTime.Now;
                    }
                    else
                    {
                        if ((DateTime.Now - fix.BeginWaitCloseDelay).TotalSeconds >= 15)
                        {
                            fix.WaitCloseSuccess = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Err, string.Format("等待压床闭合异常：{0}", ex.Message));
            }


        }

        //等待负压降到限值以内
        public void RunWaitPressDesc(FixtureStatus fix)
        {
            // Same device and bed mapping as RunSendPressClose; this method has no try/catch, so
            // an exception from the lookup or the status list goes to the caller.
            int devId = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
            Device dev = _client.LookForDev(DeviceType, (ushort)devId);
            if (dev == null || dev.PlcTypee != Device.PlcType.zhishuo3PTSdl)
            {
                return;
            }
            Device.PlcLY3PT pt = dev.Plc3PT;
            int fixNo = (fix.FixtureID - 1) % Config.FixCountEachDev;
            double limitPress = Config.FPress;
            double currPress = dev.Plc3PT.ListStatus[fixNo].AirPressure;
            //负压
            currPress = currPress / 10;
            // The limit is applied on both sides, so a reading below -FPress and one above +FPress
            // both count as out of range.
            if (currPress > limitPress || currPress < -limitPress)
            {
                // bSendStop records whether any valve command went out on this call; when none
                // did, the operator is asked to release the pressure by hand.
                bool bSendStop = false;
                // Each step is decided by its own status bit, so one call can send up to three
                // commands: main vacuum valve off, press valve off and mini positive pressure on.
                if (dev.Plc3PT.ListStatus[fixNo].Enable(Device.PlcLY3PTItem.type.isVacuumTvVClosed))
                {
                    _client.SendBedCtrl(DeviceType, (ushort)devId, (byte)(fixNo + 1),
                        PlcStatus.CtrlType.mainVacuumTvValve, false);
                    SendTip(fix.FixtureID, Leaver.Hit, "负压值过高，发送关闭高真空命令");
                    bSendStop = true;
                }

                if (dev.Plc3PT.ListStatus[fixNo].Enable(Device.PlcLY3PTItem.type.isVacuumTvCClosed))
                {
                    _client.SendBedCtrl(DeviceType, (ushort)devId, (byte)(fixNo + 1),
                     PlcStatus.CtrlType.pressValve, false);
                    SendTip(fix.FixtureID, Leaver.Hit, "负压值过高，发送关闭低真空命令");
                    bSendStop = true;
                }

                if (!dev.Plc3PT.ListStatus[fixNo].Enable(Device.PlcLY3PTItem.type.isPositivePressValveClosed))
                {
                    // 打开微正压
                    _client.SendBedCtrl(DeviceType, (ushort)devId, (byte)(fixNo + 1),
                     PlcStatus.CtrlType.miniPositivePress, true);

                    SendTip(fix.FixtureID, Leaver.Hit, "负压值过高，发送打开微正压命令");
                    bSendStop = true;
                }

                if (!bSendStop)
                {
                    SendTip(fix.FixtureID, Leaver.Hit,"负压值过高，请进行泄压操作");
                }
            }
            else
            {
                // Success is only flagged on a call whose scaled reading is in range; out-of-range
                // calls leave the flag as it was.
                fix.WaitPressDescSuccess = true;
            }


        }

        //检查库位使用率
        public void CheckWaitLocCtl(FixtureStatus fix)
        {
            // With the feature off the gate always passes; otherwise WaitLocCtlSuccess is set only
            // when CheckFixCanStartByLocCtl allows the start and is left unchanged on refusal.
            if (_config.UseLocationUtilization == false)
            {
                fix.WaitLocCtlSuccess = true;
                return;
            }

            if (CheckFixCanStartByLocCtl(fix))
            {
                fix.WaitLocCtlSuccess = true;
                return;
            }
        }

        //检查所有夹具的当前库位使用率，然后按顺序启动
        private bool CheckFixCanStartByLocCtl(FixtureStatus fix)
        {
            try
            {
                // runCnt counts online fixtures that are running, checking whether they can start
                // or starting; fixtures waiting at this gate are not counted as busy.
                int runCnt = 0;
                
                //检查其它夹具的当前状态，库位使用率=（使用中的夹具数/(总夹具数-总夹具数/6)）*100%
                for (int i = 0; i < _config.TotalFixCount; i++)
                {
                    if (IsFixOnLine(i))
                    {
                        FixtureStatus st = _listFistureStatus[i];
                        if(st.Progres == FixtureStatus.Progress.Running
                         ||st.Progres == FixtureStatus.Progress.CheckCanStart
                         ||st.Progres == FixtureStatus.Progress.Starting)
                        {
                            ++runCnt;
                            continue;
                        }
                        //判断其它检测也在使用中
                        else if (st.Progres == FixtureStatus.Progress.WaitLocationControl)
                        {
                            // If another online fixture is also waiting here and this fixture's
                            // LastStartTime is not earlier than the other's, this one is refused
                            // at once, so the earliest waiter is considered first. A fixture whose
                            // LastStartTime is DateTime.MinValue is never held back by this rule.
                            if(fix.FixtureID != st.FixtureID
                                && fix.LastStartTime >= st.LastStartTime
                                && fix.LastStartTime != DateTime.MinValue)
                            {
                                return false;
                            }
                        }
                    }
                    
                }

                //检查库位使用率
                int percent = (runCnt * 100) / (_config.TotalFixCount - (_config.TotalFixCount / 6));
                // One sixth of the fixtures is left out of the denominator: with 12 fixtures and 7
                // busy, 7*100/(12-2) = 70 by integer division, and with LocationUtilization 70
                // that already refuses the start. A TotalFixCount of 0 throws, and the catch
                // returns false.
                if (percent >= _config.LocationUtilization)
                {
                    SendTip(fix.FixtureID, Leaver.Comm, string.Format("当前库位使用率：{0}%", percent));
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and refuses the start.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        
        //根据托盘条码从FTS获取工艺文件路径和工步
        public bool GetProcessFilePathFromFTS(FixtureStatus fix)
        {
            try
            {
                //初始化OnRun里面根据此字段判断是否发检测数据异常信号量
                fix.SendAbnormalOutput = false;

                // Both strings start empty and are filled by FTSGetProcessFilePathByTrayNo through
                // ref.
                string strWebProcessFilePath = "";
                string strWebProcessName = "";

                //根据托盘条码获取
                if (FTSGetProcessFilePathByTrayNo(fix, ref strWebProcessFilePath, ref strWebProcessName))
                {
                    fix.ProcessStepPath = strWebProcessFilePath;
                    fix.ProcessStep = strWebProcessName;

                    // Only the file name is checked, case-sensitively: a file named "P01-R.xml"
                    // marks a retest, which the AG upload turns into DcGroup *B instead of *A.
                    if(Path.GetFileName(strWebProcessFilePath).Contains("-R"))
                    {
                        fix.Retest = true;
                    }
                    else
                    {
                        fix.Retest = false;
                    }

                    // Path and step are persisted per fixture; AnalyAndPost3PTCapTestData_AG reads
                    // ProcessStep{id} back when fix.ProcessStep is empty.
                    WriteIni(string.Format("ProcessStepPath{0}", fix.FixtureID), strWebProcessFilePath);
                    WriteIni(string.Format("ProcessStep{0}", fix.FixtureID), strWebProcessName);
                    return true;
                }
                else
                {
                    // On failure the message is also stored in fix.Errorr, and the fixture's
                    // earlier path, step and Retest stay as they were.
                    string strErr = string.Format(Common.Resource.Resource.TherrPT0Send5);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    fix.Errorr = strErr;
                    return false;
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Err, string.Format(Common.Resource.Resource1.TherrPT1Send5,ex.Message));
                return false;
            }
        }

        //根据调用WEB获取通道是否禁止启动
        public bool GetPermitStartBarcodeFTS(FixtureStatus fix)
        {
            ushort nDevCount = GetZwjDevID(fix.FixtureID, 0);
            List<int> listChl = new List<int>();
            List<FixtureConfig> lstChlConfig = _config.GetChlConfig(fix.FixtureID - 1);
            bool bOK = false;

            int i;

            // by is the offset added to each channel's DevID. Without OneZwjSomeFix it is
            // (FixtureID-1)*DevCountEachFixture, so fixture 3 with 2 devices gives 4. With
            // OneZwjSomeFix it is the 1-based device number, so fixture 5 with 4 fixtures per
            // device gives 2.
            byte by = 0;
            if (!_config.OneZwjSomeFix)
            {
                by = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                by = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }

            //此处只用加载一次
            if (fix.ListBarcode.Count == 0)
            {
                // The barcode file is only read while ListBarcode is empty, and later calls reuse
                // the loaded list; the loop indexes it with the channel-config index i, so the
                // file order must match the channel config order.
                List<BarcodeDefine> bcArr = new List<BarcodeDefine>();
                string strName = "Fixture" + fix.FixtureID;
                string strInPath = DefaultFormPath + fix.FormationName;
                bcArr = BarcodeFile.LoadBarcode(BarcodeFileType.TXT, strInPath, strName, (int)BarcodeCountEachUnit, false);
                fix.ListBarcode = bcArr;
            }

            string strNoChl = string.Empty;
            string strDebugNoChl = string.Empty;
            // In debug mode, a comma-separated list of channel numbers from TestSimuIni is refused
            // further down.
            if (Config.DebugMode)
            {
                strDebugNoChl = TestSimuIni.GetVirNoStartChl();
            }

            for (i = 0; i < lstChlConfig.Count; i++)
            {
                FixtureConfig chl = lstChlConfig[i];

                //不能重新实例化，不然清除锁定条码后key条码的list会出问题，找不到(之前是这样写的，这样写才是对的，不会存在关键字在dictionary中)
                ushort keyDevID = (byte)(chl.DevID + by);
                if (!fix.DicBarcode.ContainsKey(keyDevID))
                {
                    fix.DicBarcode[keyDevID] = new List<BarcodeDefine>();
                }

                //无效通道不启动
                Dictionary<uint, System.Tuple<bool, string>> dicChlLock = ChlLock.LoadLockedDic(_client.SvrIP,
                    (byte)DeviceType, keyDevID);
                uint KeyID = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                // Channels marked locked in the lock table loaded from the server are skipped, and
                // their barcode is moved to LockBarcode.
                if (dicChlLock.ContainsKey(KeyID)
                    &&
                    dicChlLock[KeyID].Item1 == true)
                {
                    DeleteBarcode(fix, chl);
                    continue;
                }

                //WEB提示无效通道不启动
                List<int> listInvalidChlNo = new List<int>();
                // GetLockChlNo is only called while DictLockChlNo is empty; the lookup below then
                // needs an entry for FixtureID-1.
                if (fix.DictLockChlNo.Count == 0)
                {
                    GetLockChlNo(fix);
                }

                // List.Find returns the matching number or 0 when nothing matches, and i+1 is at
                // least 1, so > 0 means this channel position is in the locked list, for example
                // the one stored by GetChannelLockStateFromFTS.
                if (fix.DictLockChlNo[fix.FixtureID - 1].Find(t => t.Equals(i + 1)) > 0)
                {
                    DeleteBarcode(fix, chl);
                    continue;
                }

                //无条码不启动
                if (fix.ListBarcode.Count == 0)
                {
                    // An empty barcode list ends the whole check with false; this is the method's
                    // only false return.
                    SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.TherrPT0Send6);
                    return false;
                }
                // A channel without a barcode is skipped, and with BarcodeCntDetect on it is also
                // passed to DeleteBarcode.
                if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                {
                    listChl.Add(i + 1);
                    if (_config.BarcodeCntDetect)
                    {
                        DeleteBarcode(fix, chl);
                    }
                    continue;
                }


                //此处调用条码检测
                string strBarcode = fix.ListBarcode[i].Barcode;
                // Odd UnitIDs count as the left tray and even ones as the right;
                // FTSStartFormationByCell reports the permission through bOK.
                bool bIsLft = (fix.ListBarcode[i].UnitID % 2 != 0);
                if (false == FTSStartFormationByCell(fix, strBarcode, bIsLft, ref bOK))
                {
                    SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.TherrPT0Send7);

                    // A failed FTS call counts as not permitted, even if bOK was set.
                    bOK = false;
                }

                // This flag is set once any channel reaches the FTS check, whatever its result.
                fix.GetMesStartFalseIsOK = true;

                //debug模式不启动某些通道
                if (Config.DebugMode)
                {
                    // Whole numbers are matched after the split: "3,12" refuses channels 3 and 12
                    // but not 1 or 2.
                    if (strDebugNoChl.Split(',').Contains(string.Format("{0}", i + 1)))
                    {
                        SendTip(fix.FixtureID, Leaver.Comm, string.Format(Common.Resource.Resource1.LoadDebugNoStartChl, i + 1));
                        bOK = false;
                    }
                }

                if (bOK == false)
                {
                    SendTip(fix.FixtureID, Leaver.Hit,
                    string.Format(Common.Resource.Resource2.TherrPT2Send2,i + 1, strBarcode));

                    // Refused channels are listed by chl.Index+1 in strNoChl, e.g. "2,5,", while
                    // the tip above uses the loop position i+1.
                    strNoChl += string.Format("{0}", chl.Index + 1);
                    strNoChl += ",";
                    listChl.Add(i + 1);

                    //条码锁定
                    DeleteBarcode(fix, chl);
                    continue;
                }
            }

            // The list is written to ChlNo_{id} even when it is empty, and the method returns true
            // whether or not channels were refused.
            WriteIni(string.Format("ChlNo_{0}", fix.FixtureID), strNoChl);
            if (!string.IsNullOrWhiteSpace(strNoChl))
            {
                SendTip(fix.FixtureID, Leaver.Comm,
                    string.Format(Common.Resource.Resource1.TherrPT1Send6, strNoChl));
            }

            return true;
        }

        /// <summary>
        /// Moves the first barcode that matches the channel from DicBarcode into LockBarcode and
        /// stops; nothing changes if none matches.
        /// </summary>
        public void DeleteBarcode(FixtureStatus fix, FixtureConfig chl)
        {
            if (fix.DicBarcode.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<ushort, List<BarcodeDefine>> v in fix.DicBarcode)
            {
                // The inner list is copied before iterating so that removing the match from the
                // live list does not break this loop; the method returns right after the removal,
                // before the dictionary enumerator moves on.
                BarcodeDefine[] listBarcodeArr = v.Value.ToArray();
                foreach (BarcodeDefine define in listBarcodeArr)
                {
                    if (!_config.OneZwjSomeFix)
                    {
                        // Without OneZwjSomeFix the device ID must match too: it comes from
                        // GetZwjDevID, or is chl.DevID unchanged in DevIDDirect start mode.
                        ushort devID = GetZwjDevID(fix.FixtureID, chl.DevID);
                        if (_sysConfig.sysSet.StartModee == StartMode.DevIDDirect)
                        {
                            devID = chl.DevID;
                        }

                        if (devID != define.DevID
                        || define.ChlID != chl.ChlID
                        || define.UnitID != chl.UnitID)
                        {
                            continue;
                        }

                        fix.LockBarcode.Add(define);
                        fix.DicBarcode[v.Key].Remove(define);
                        return;
                    }
                    else
                    {
                        // With OneZwjSomeFix only unit and channel are compared, so the first
                        // entry with the same pair in any device list is taken.
                        if (define.ChlID == chl.ChlID && define.UnitID == chl.UnitID)
                        {
                            fix.LockBarcode.Add(define);
                            fix.DicBarcode[v.Key].Remove(define);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 从指定FTS获取指定夹具指定夹具1/2/3的电池通道锁定状态
        /// </summary>
        /// <param name="fix">夹具状态</param>
        /// <param name="bIsNeedTrayCode"></param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool GetChannelLockStateFromFTS(FixtureStatus fix, bool bIsNeedTrayCode = true)
        {
            FTSMesLockRet ftsRetRecord = new FTSMesLockRet();
            // bIsNeedTrayCode is passed straight to FTSGetLockedChannelByLocation; on failure the
            // mesLocked flags, DictLockChlNo and the ini all keep their previous values.
            if (FTSGetLockedChannelByLocation(fix, ref ftsRetRecord, bIsNeedTrayCode))
            {
                //调用FTS flag赋值
                fix.GetMesChannelStatusIsOK = true;
                //返回值赋值
                List<int> listMesChlNo = new List<int>();
                string mesChlNo = string.Empty;

                string strLogMsg = string.Format("夹具{0} 调用获取锁定通道号接口返回【", fix.FixtureID);

                //先清零通道锁定状态
                foreach (FixtureConfig chlConfig in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    // Clearing first makes the response replace the earlier lock state instead of
                    // adding to it.
                    Channel chlPtr = LookForChl(fix.FixtureID, chlConfig, false);
                    if (chlPtr != null)
                    {
                        chlPtr.mesLocked = false;
                    }
                }

                //遍历MES通道--我们只实现其中非正常的的状态
                foreach (ChannelLockStatus status in ftsRetRecord.channelStatus)
                {
                    strLogMsg += string.Format("电池通道号：{0} 电池状态：{1} ", status.channel, status.status);
                    // Any status other than "0" locks the channel: channel "5" with status "1"
                    // adds 5 to the list, appends "5," to mesChlNo and sets mesLocked on channel
                    // index 4. A channel text that is not a number only raises a tip.
                    if (status.status != "0")
                    {
                        int chlNo;
                        if (int.TryParse(status.channel, out chlNo) == false)
                        {
                            SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.TherrPT0Send8 + status.channel);
                            continue;
                        }
                        listMesChlNo.Add(chlNo);
                        mesChlNo = mesChlNo + chlNo.ToString() + ",";

                        Channel localChlPtr = LookForChannel(fix.FixtureID, chlNo - 1);
                        if (localChlPtr != null)
                        {
                            localChlPtr.mesLocked = true;
                        }
                    }
                }

                //中间变量赋值
                fix.DictLockChlNo[fix.FixtureID - 1] = listMesChlNo;


                LogFile.LogHit(strLogMsg + "】");
                // The all-normal text is shown only when the response has no entries; a response
                // whose entries are all "0" logs an empty list instead.
                LogFile.LogHit(string.Format("夹具{0} 从FTS获取的锁定通道序号为：{1}", fix.FixtureID, ftsRetRecord.channelStatus.Count < 1? "全部正常":mesChlNo));
                // The locked numbers are saved per fixture under MesLockChlNo_{id}, as an empty
                // string when no channel is locked.
                WriteIni(string.Format("MesLockChlNo_{0}", fix.FixtureID), mesChlNo);
                return true;
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Comm, string.Format(Common.Resource.Resource.TherrPT0Send9));

                return false;
            }
        }

        //读取指定文件夹中的测试数据文件，解析并上传数据
        private bool AnalyAndPost3PTFormTestData(FixtureStatus fix)
        {
            try
            {
                string strMsg = "";
                string strExMessage = "";
                //日志备份文件夹
                string dir = fix.BaseDataPath;
                //数据备份文件夹
                string strDataBackupPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;

                // Every entry in BaseDataPath is handled as one channel file; the backup folder
                // under DefaultFormPath must already exist, because it is not created here.
                DirectoryInfo theFolder = new DirectoryInfo(dir);
                if (!theFolder.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.TherrPT0Send10);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(strDataBackupPath))
                {
                    string strErr = string.Format(Common.Resource.Resource.TherrPT0Send11);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    return false;
                }

                if (!new DirectoryInfo(strDataBackupPath).Exists)
                {
                    string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send7, strDataBackupPath);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    return false;
                }

                // StepTestResult is recreated on each upload with one slot per channel, all 0;
                // slots of channels without a parsed file stay 0.
                fix.StepTestResult = new int[_config.TotalChlCountEachFix];
                int configStepCnt = GetStepCnt(fix);
                
                // One MesRequestInfo is reused for all files, so any field that is not set again
                // for a file keeps the previous file's value.
                MesRequestInfo requestInfo = new MesRequestInfo();
                requestInfo.FixId = string.Format("{0:00}", fix.FixtureID);

                int folderCnt = theFolder.GetFileSystemInfos().Count();
                if (folderCnt == 0)
                {
                    string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send8, dir);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    return false;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Hit,
                        string.Format(Common.Resource.Resource1.TherrPT1Send9, folderCnt));
                }

                foreach (FileSystemInfo fileInfo in theFolder.GetFileSystemInfos())
                {
                    List<machineIntegrationParametricData> listMachineIntegrationParametricData = 
                        new List<machineIntegrationParametricData>();
                    //通道整条路径
                    string ChannelDataPath = fileInfo.FullName;
                    string ChannelBackupPath = strDataBackupPath + "\\";

                    // The file name is split on "_": part 0 is the cell barcode and part 3 is the
                    // channel number, so "BC123_a_b_7_x" gives barcode BC123 and channel 07. A
                    // name with fewer than four parts, or a non-numeric part 3, throws, and the
                    // catch ends the whole pass with false.
                    string[] Name = ChannelDataPath.Split(new string[] { "\\" },
                        StringSplitOptions.None);
                    int index = Name.Count();

                    //解析文件名获取条码和通道号(条码和通道号 在文件名)
                    string localFileName = Name[index - 1];
                    ChannelBackupPath += localFileName;
                    string[] ArrayName = localFileName.Split(new string[] { "_" },StringSplitOptions.None);

                    requestInfo.ChannelID = string.Format("{0:00}", int.Parse(ArrayName[3]));

                    int chlNo;
                    int.TryParse(requestInfo.ChannelID, out chlNo);
                    LogFile.LogHit(string.Format("ChannelID: {0} chlid: {1}",requestInfo.ChannelID,chlNo));
                    int floorNoExtra = Get3PTFloorNo(fix.FixtureID);
                    // Channels 1 to 16 belong to the left tray; higher numbers go to the right
                    // tray, renumbered from 1, with 5 added to the control system ID. With
                    // Get3PTFloorNo returning 3, channel 20 is sent as channel 04 with
                    // TrayCodeRight and ControlSystemID 08.
                    if (chlNo > 16)
                    {
                        requestInfo.IsLeftTray = false;
                        requestInfo.TrayCode = fix.TrayCodeRight;
                        requestInfo.ChannelID = string.Format("{0:00}", chlNo - 16);
                        floorNoExtra += 5;
                    }
                    else 
                    {
                        requestInfo.IsLeftTray = true;
                        requestInfo.TrayCode = fix.TrayCode;
                        requestInfo.ChannelID = string.Format("{0:00}", chlNo);
                    }
                    requestInfo.ControlSystemID = string.Format("{0:00}", floorNoExtra);
                    requestInfo.StrBarcode = ArrayName[0];



                    requestInfo.BackupPath = strDataBackupPath;
                    // PROCESSFILEPATH and FORIGDATA both get the folder part of the path, trailing
                    // separator included.
                    requestInfo.PROCESSFILEPATH
                        = ChannelDataPath.Substring(0, ChannelDataPath.Length - localFileName.Length);
                    requestInfo.FORIGDATA
                        = ChannelDataPath.Substring(0, ChannelDataPath.Length - localFileName.Length);


                    // A blank pressure is reported as "0" and stored back on the fixture.
                    if(string.IsNullOrWhiteSpace(fix.Press))
                    {
                        fix.Press = "0";
                    }
                    requestInfo.FPRESS = fix.Press;

                    requestInfo.ENDTIME = DateTime.Now.ToString();

                    // A LoadFormTestData failure is only logged; parsing and posting still go
                    // ahead with whatever requestInfo holds.
                    if (LoadFormTestData(fix, ChannelDataPath, requestInfo))
                    {
                        if (string.IsNullOrWhiteSpace(requestInfo.FOSTATIME) || string.IsNullOrWhiteSpace(requestInfo.FOSTARTTEMP))
                        {
                            LogFile.LogErr(string.Format("夹具{0} 获取条码：{1}相应的启动时间和层板温度为空",fix.FixtureID, requestInfo.StrBarcode));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("夹具{0}加载单个电芯的测试数据文件：{1} 失败,无法获取需要的参数",fix.FixtureID, ChannelDataPath));
                    }


                    CellICTestParams cellTestData = new CellICTestParams();

                    LogFile.LogHit(string.Format("夹具{0}开始调用解析化成文件接口： ParseICLogFile 解析文件: {1}",fix.FixtureID, ChannelDataPath));
                    AnalysisFormFile_IC(fix.FixtureID, ChannelDataPath, ChannelBackupPath, ref cellTestData, out strMsg, out strExMessage);
                    LogFile.LogHit(string.Format("夹具{0}调用解析化成文件接口结束： ParseICLogFile 返回的消息 MSG：{1}  ExMessage: {2}",fix.FixtureID,
                        strMsg,strExMessage));

                    // cellTestData is passed by ref and may come back null; that channel is then
                    // skipped without a step result or post.
                    if (cellTestData == null)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析化成文件接口失败",fix.FixtureID));
                        continue;
                    }

                    // 0 marks a channel whose parsed STEP equals the step count from GetStepCnt,
                    // and 1 marks any other. chlNo is the file's channel number before the
                    // left/right renumbering, so it must lie between 1 and TotalChlCountEachFix.
                    fix.StepTestResult[chlNo - 1] = ((cellTestData.STEP == configStepCnt) ? 0 : 1);
                    // This method never sets MESUpDataIsOK to false, so one successful post among
                    // the files is enough, and failures do not clear it.
                    if (Post3PTMipostDataToFTS(fix, requestInfo, cellTestData, eMesOpera.FORM_3PT, listMachineIntegrationParametricData))
                    {
                        fix.MESUpDataIsOK = true;
                    }
                }
                  
                // True is returned once the loop ends, whatever the individual posts returned.
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Err, ex.Message);
                LogFile.LogErr(Common.Resource.Resource.TherrPT0Send12 + ex.ToString());
                return false;
            }
        }

        private bool AnalyAndPost3PTCapTestData_AG(FixtureStatus fix)
        {
            try
            {
                string strMsg = "";
                string strExMessage = "";

                string dir = fix.BaseDataPath;
                string localBarcodeDir = string.Empty;

                localBarcodeDir = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;

                // An empty ProcessStep falls back to the ProcessStep{id} ini entry written by
                // GetProcessFilePathFromFTS; it must be an integer, or int.Parse throws and the
                // method returns false.
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.Export10PPM0Send4);
                        return false;
                    }
                }

                int strProcessStep = int.Parse(fix.ProcessStep);

                DirectoryInfo theFolder = new DirectoryInfo(dir);
                if (!theFolder.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.Export10PPM0Send5);
                    return false;
                }

                if (!new DirectoryInfo(localBarcodeDir).Exists)
                {
                    SendTip(fix.FixtureID, Leaver.Err, Common.Resource.Resource.Export10PPM0Send6);
                    return false;
                }

                fix.StepTestResult = new int[_config.TotalChlCountEachFix];
                int configStepCnt = GetStepCnt(fix);

                MesRequestInfo requestInfo = new MesRequestInfo();

                // Retest, set from a process file name containing "-R", selects DcGroup *B;
                // otherwise *A is used.
                if (fix.Retest)
                {
                    requestInfo.DcGroup = "*B";
                }
                else
                {
                    requestInfo.DcGroup = "*A";
                }

                requestInfo.FixId = string.Format("{0:00}", fix.FixtureID);

                int foldCnt = theFolder.GetFileSystemInfos().Count();
                if (foldCnt == 0)
                {
                    string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send8, dir);
                    SendTip(fix.FixtureID, Leaver.Err, strErr);
                    return false;
                }

                // The count is raised once per pass that reaches the file loop, before any post is
                // tried.
                fix.MESUpDataAbnormalCount++;

                foreach (FileSystemInfo fileInfo in theFolder.GetFileSystemInfos())
                {
                    List<machineIntegrationParametricData> listMachineIntegrationParametricData =
                        new List<machineIntegrationParametricData>();
                    //子文件名(包含全路径)
                    string ChannelDataPath = fileInfo.FullName;
                    string ChannelBackupPath = localBarcodeDir + "\\";

                    string[] Name = ChannelDataPath.Split(new string[] { "\\" },
                        StringSplitOptions.None);
                    int index = Name.Count();

                    string localFileName = Name[index - 1];
                    ChannelBackupPath += localFileName;
                    string[] ArrayName = localFileName.Split(new string[] { "_" }, StringSplitOptions.None);

                    requestInfo.ChannelID = string.Format("{0:00}", int.Parse(ArrayName[3]));
                    int chlNo;
                    int.TryParse(requestInfo.ChannelID, out chlNo);

                    // TCCCV values are keyed by the channel number without zero padding, e.g. "7";
                    // a missing entry sends "0" and is logged.
                    if (fix.DictTCCCV.ContainsKey(string.Format("{0}", chlNo)))
                    {
                        requestInfo.TCCCV = fix.DictTCCCV[string.Format("{0}", chlNo)];
                    }
                    else
                    {
                        requestInfo.TCCCV = string.Format("0");
                        LogFile.LogHit(string.Format("没有计算通道{0}TCCCV", chlNo));
                    }

                    //方法属于3PT
                    int floorNoExtra = Get3PTFloorNo(fix.FixtureID);
                    // Same left/right split as the form upload: channel 20 is sent as 04 on the
                    // right tray, with 5 added to the floor number.
                    if (chlNo > 16)
                    {
                        requestInfo.IsLeftTray = false;
                        requestInfo.TrayCode = fix.TrayCodeRight;
                        requestInfo.ChannelID = string.Format("{0:00}", chlNo - 16);
                        floorNoExtra += 5;
                    }
                    else
                    {
                        requestInfo.IsLeftTray = true;
                        requestInfo.TrayCode = fix.TrayCode;
                        requestInfo.ChannelID = string.Format("{0:00}", chlNo);
                    }
                    requestInfo.ControlSystemID = string.Format("{0:00}", floorNoExtra);

                    requestInfo.StrBarcode = ArrayName[0];

                    requestInfo.BackupPath = localBarcodeDir;
                    requestInfo.CapPath = ChannelDataPath.Substring(0, ChannelDataPath.Length - localFileName.Length);

                    CellAGTestParams cellTestData = new CellAGTestParams();

                    LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseAGLogFile 解析文件: {0}", ChannelDataPath));
                    // The integer process step parsed above goes to the capacity parser along with
                    // the data and backup paths.
                    AnalysisCapFile_AG(ChannelDataPath, ChannelBackupPath, strProcessStep, ref cellTestData, out strMsg, out strExMessage);
                    LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseAGLogFile 返回的消息 MSG：{0}  ExMessage: {1}",
                        strMsg, strExMessage));

                    if (cellTestData == null)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析容量文件接口失败",fix.FixtureID));
                        continue;
                    }

                    // The step result is indexed by the file's channel number before renumbering,
                    // so it must lie between 1 and TotalChlCountEachFix.
                    fix.StepTestResult[chlNo - 1] = ((cellTestData.STEP == configStepCnt) ? 0 : 1);

                    string strLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES1, requestInfo.Site, requestInfo.MesUserName,
                        MesPasswdEncryptedString(requestInfo.MesPasswd),
                        requestInfo.Operation, requestInfo.OperatRevision, requestInfo.Resource,
                        requestInfo.ControlSystemID, requestInfo.ChannelID, requestInfo.StrBarcode, requestInfo.URL);

                    // Posted as AG_3PT_BASE; as in the form upload, one success sets
                    // MESUpDataIsOK, and failures neither clear it nor change the return value.
                    if (Post3PTMipostDataToFTS(fix, requestInfo, cellTestData, eMesOpera.AG_3PT_BASE, listMachineIntegrationParametricData))
                    {
                        fix.MESUpDataIsOK = true;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Err, ex.Message);
                LogFile.LogErr("解析和上抛AG测试数据异常：" + ex.ToString());
                return false;
            }
        }
    }
}
