/*
 * Decides whether a fixture may start testing by checking pressure, ambient temperature and
 * channel state, and keeps per-fixture channel lists and DCR results in INI storage. The pressure
 * check keeps state on the fixture across calls so that a long run of out-of-range readings raises
 * an error. The temperature check walks the fixture's channel configuration and queries each aux
 * channel and then the host through Client. MES-locked, NG and no-start channel numbers, and DCR
 * results, are stored as comma-separated strings under keys that contain the fixture ID. They are
 * read back into fixture dictionaries indexed by FixtureID - 1. GetChannelStatus asks MES which
 * channels are locked and saves the list in the format that GetLockChlNo reads.
 */
using System;
using Common.Log;
using AutoLine.WebReference;
using System.Collections.Generic;
using Common.Resource;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns true when the pressure lies within the configured range for the form type, or
        /// when any of the three settings for that type is blank, which skips the check. An
        /// out-of-range reading returns false and sends a HIT tip. JudgePressParamm on the fixture
        /// records when the first consecutive miss happened, so a FUN error is raised once misses
        /// have lasted at least PressTimeOutSet minutes.
        /// </summary>
        private bool JudgePressOK(double dPressure, FORM_TYPE formType, FixtureStatus fix)
        {
            try
            {
                int intPaperMin = 0;
                int intPaperMax = 0;
                int intTimeoutSet = 0;

                // FORM uses the IC limits and CAP uses the AG limits. Any other form type leaves
                // min, max and timeout at zero, so only a reading of exactly 0 passes.
                if (formType == FORM_TYPE.FORM)
                {
                    if (!string.IsNullOrWhiteSpace(_config.PressTimeOutSet)
                        && !string.IsNullOrWhiteSpace(_config.PressICMin)
                        && !string.IsNullOrWhiteSpace(_config.PressICMax))
                    {
                        // int.Parse throws on a non-numeric setting; the catch below turns that
                        // into a false result.
                        intTimeoutSet = int.Parse(_config.PressTimeOutSet);
                        intPaperMin = int.Parse(_config.PressICMin);
                        intPaperMax = int.Parse(_config.PressICMax);
                    }
                    else
                        return true;
                }
                else if (formType == FORM_TYPE.CAP)
                {
                    if (!string.IsNullOrWhiteSpace(_config.PressTimeOutSet)
                        && !string.IsNullOrWhiteSpace(_config.PressAGMin)
                        && !string.IsNullOrWhiteSpace(_config.PressAGMax))
                    {
                        intTimeoutSet = int.Parse(_config.PressTimeOutSet);
                        intPaperMin = int.Parse(_config.PressAGMin);
                        intPaperMax = int.Parse(_config.PressAGMax);
                    }
                    else
                        return true;
                }

                // Both bounds are inclusive: with limits 10 and 50, both 10.0 and 50.0 pass. A
                // pass clears the miss flag, so the timeout starts again with the next miss.
                if (dPressure >= intPaperMin && dPressure <= intPaperMax)
                {
                    fix.JudgePressParamm.bFirstVaild = false;
                    return true;
                }

                // The first miss after a pass only starts the clock; later calls measure the
                // timeout from this moment.
                if (fix.JudgePressParamm.bFirstVaild == false)
                {
                    fix.JudgePressParamm.bFirstVaild = true;
                    fix.JudgePressParamm.FirstTime = DateTime.Now;
                }
                else
                {
                    // Example: timeout 5, first miss at 10:00 and another at 10:06 gives 6
                    // minutes, CompareTo is positive and the error is raised. The flag stays set,
                    // so every later miss raises it again until a reading passes.
                    double dTimeDiff = (DateTime.Now - fix.JudgePressParamm.FirstTime).TotalMinutes;
                    if (dTimeDiff.CompareTo(intTimeoutSet) >= 0)
                    {
                        fix.Errorr = Resource.Thread0Send13;
                        SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                    }
                }
                // This tip is sent on every miss, whether or not the timeout has been reached.
                SendTip(fix.FixtureID, Leaver.HIT, Resource.Thread0Send14);

                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 开始测试前判断环境温度是否达到要求　　
        private bool JudgeTempOK(FORM_TYPE formType, FixtureStatus fix)
        {
            // Returns true without checking when any setting for the form type is blank. Otherwise
            // every checked channel must be found, online, have an online aux with at least one
            // aux channel, and read a temperature within the inclusive range. Any exception,
            // including one from int.Parse, is logged and gives false.
            try
            {
                int intPaperMin = 0, intPaperMax = 0, intTimeoutSet = 0;
                if (formType == FORM_TYPE.FORM)
                {
                    if (!string.IsNullOrWhiteSpace(_config.TempTimeOutSet)
                        && !string.IsNullOrWhiteSpace(_config.TempICMin)
                        && !string.IsNullOrWhiteSpace(_config.TempICMax))
                    {
                        intTimeoutSet = int.Parse(_config.TempTimeOutSet);
                        intPaperMin = int.Parse(_config.TempICMin);
                        intPaperMax = int.Parse(_config.TempICMax);
                    }
                    else
                        return true;
                }
                else if (formType == FORM_TYPE.CAP)
                {
                    if (!string.IsNullOrWhiteSpace(_config.TempTimeOutSet)
                        && !string.IsNullOrWhiteSpace(_config.TempAGMin)
                        && !string.IsNullOrWhiteSpace(_config.TempAGMax))
                    {
                        intTimeoutSet = int.Parse(_config.TempTimeOutSet);
                        intPaperMin = int.Parse(_config.TempAGMin);
                        intPaperMax = int.Parse(_config.TempAGMax);
                    }
                    else
                        return true;
                }

                // 时间倒计时检查
                if ((DateTime.Now - fix.BeginWaitStartTime).TotalMinutes >= intTimeoutSet)
                {
                    // Going past the wait time only reports an error; the channel checks below
                    // still run and can still return true.
                    fix.Errorr = Resource.Thread0Send15;
                    SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                }

                // 判断通道配置中夹具号是否正确
                if (fix.FixtureID > Config.TotalFixCount)
                {
                    // FixtureID is used as 1-based, so the accepted range is 1 to TotalFixCount.
                    SendTip(fix.FixtureID, Leaver.FUN, Resource.Thread0Send16);
                    return false;
                }

                // 判断主机和辅助状态
                var listConfig = Config.GetChlConfig(fix.FixtureID - 1);
                // Device numbers are 1-based, and each device holds FixCountEachDev fixtures. With
                // 4 per device, fixtures 1–4 map to device 1 and fixture 5 maps to device 2.
                ushort DevID = (ushort)((fix.FixtureID - 1) / Config.FixCountEachDev + 1);
                // The loop runs FloorCountEachFix + 1 times. Indices below listConfig.Count are
                // aux entries, and the index equal to Count stands for the host. Example: with 4
                // entries and 4 floors, entries 0–3 are checked and then the host at i = 4; with 5
                // floors, i = 5 exceeds the count and the check fails.
                for (int i = 0; i <= Config.FloorCountEachFix; i++)
                {
                    if (i > listConfig.Count) // 通道配置中列表为空
                    {
                        SendTip(fix.FixtureID, Leaver.FUN, string.Format(Resource1.Thread1Send12, i + 1));
                        return false;
                    }

                    Channel chl = null;
                    // 温湿度要请主机和辅助各请求一次，这样代码逻辑上比较容易理解，实际情况下只需请求一个辅助即可
                    if (i == listConfig.Count)// 主机 Unitid = 0; ChlID = 0;
                    {
                        // The host lookup reuses the unit and channel IDs of the last configured
                        // entry.
                        chl = Client.LookForChl(DeviceType, DevID, listConfig[i - 1].UnitID, listConfig[i - 1].ChlID);
                    }
                    else
                    {
                        // 量产温湿度只判断主机是否正常
                        if (StartModee == Common.SystemSet.StartMode.以通道及温湿度环境判断开始测试量产上下盘
                            || StartModee == Common.SystemSet.StartMode.以通道及温湿度环境判断开始测试)
                        {
                            // In these two modes the aux entries are skipped, and only the host
                            // iteration is checked.
                            continue;
                        }
                        chl = Client.LookForChl(DeviceType, DevID, listConfig[i].UnitID, listConfig[i].ChlID);
                    }

                    // Each failure below reports the 1-based position i + 1 and stops the whole
                    // check.
                    if (chl == null)     // 没有找到对应的通道
                    {
                        SendTip(fix.FixtureID, Leaver.FUN, string.Format(Resource1.Thread1Send13, i + 1));
                        return false;
                    }

                    if (!chl.IsOnline)  // 主机、辅机通道不在线
                    {
                        SendTip(fix.FixtureID, Leaver.FUN, string.Format(Resource1.Thread1Send14, i + 1));
                        return false;
                    }

                    if (!chl.IsAuxOnline)  // 主机、辅机通道不在线
                    {
                        SendTip(fix.FixtureID, Leaver.FUN, string.Format(Resource1.auxOfflineJudgeTempFailed, i + 1));
                        return false;
                    }

                    // ListAuxChl[0] is read below, so an empty aux list has to fail here first.
                    if (chl.ListAuxChl.Count <= 0)     // 辅机没有通道
                    {
                        SendTip(fix.FixtureID, Leaver.FUN, string.Format(Resource1.Thread1Send15, i + 1));
                        return false;
                    }

                    // In the listed modes the temperature comes from the first aux channel's Temp.
                    // Otherwise it is taken from the upper 16 bits of DCap for the host, or of
                    // CCap for the others, read as a signed short. Example: a raw 0xFFF60000 gives
                    // 0xFFF6, that is -10, before ToDisplayValue converts it.
                    double dTemp = 0;
                    if(StartModee == Common.SystemSet.StartMode.以通道及温湿度环境判断开始测试量产上下盘
                        || StartModee == Common.SystemSet.StartMode.以通道及温湿度环境判断开始测试
                        || StartModee == Common.SystemSet.StartMode.无环温开始测试)
                    {
                        dTemp = SystemUnit.ToDisplayValue(chl.ListAuxChl[0].Temp, Common.Unit.UnitIndex.tempUnit);
                    }
                    else if (i == listConfig.Count)  // 主机老化
                    {
                        dTemp = SystemUnit.ToDisplayValue((short)((chl.ListAuxChl[0].DCap >> 16) & 0xffff), Common.Unit.UnitIndex.tempUnit);
                    }
                    else                            // 辅机老化
                    {
                        dTemp = SystemUnit.ToDisplayValue((short)((chl.ListAuxChl[0].CCap >> 16) & 0xffff), Common.Unit.UnitIndex.tempUnit);
                    }

                    // The range is inclusive at both ends; the first out-of-range channel stops
                    // the loop with a HIT tip.
                    if (dTemp > intPaperMax || dTemp < intPaperMin)
                    {
                        SendTip(fix.FixtureID, Leaver.HIT, string.Format(Resource1.Thread1Send16, i + 1));
                        return false;
                    }
                }
                // Reached only when every iteration passed or was skipped.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 从配置文件读取MES锁定通道序号
        private void GetLockChlNo(FixtureStatus fix)
        {
            // Reads the comma-separated MES lock list saved by GetChannelStatus. Blank items are
            // skipped, so "2,5," gives [2, 5], and a missing key gives an empty list. A
            // non-numeric item makes int.Parse throw, and nothing here catches it.
            List<int> listLockChlNo = new List<int>();
            string strLockChlNoList = ReadIniStr(string.Format("MesLockChlNo_{0}", fix.FixtureID), "");
            if (!string.IsNullOrWhiteSpace(strLockChlNoList))
            {
                foreach (var item in strLockChlNoList.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        listLockChlNo.Add(int.Parse(item));
                    }
                }
            }
            // The dictionary is indexed by the 0-based fixture number, and the new list replaces
            // any earlier one.
            fix.DictLockChlNo[fix.FixtureID - 1] = listLockChlNo;
        }

        // 读取测试NG通道列表
        private void GetChlNoNG(FixtureStatus fix)
        {
            // Uses the same format as the lock list, read from the ChlNoNG key that WriteChlNoNG
            // writes.
            List<int> listChlNoNG = new List<int>();
            string strChlNoNGList = ReadIniStr(string.Format("ChlNoNG_{0}", fix.FixtureID), "");
            if (!string.IsNullOrWhiteSpace(strChlNoNGList))
            {
                foreach (var item in strChlNoNGList.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        listChlNoNG.Add(int.Parse(item));
                    }
                }
            }
            fix.DictNGChlNo[fix.FixtureID - 1] = listChlNoNG;
        }

        // 写NG通道列表
        private void WriteChlNoNG(FixtureStatus fix, List<int> listChlNoNG)
        {
            // Each number is followed by a comma, so [1, 4] is stored as "1,4,". GetChlNoNG skips
            // the trailing comma when it reads the value back, and an empty list stores an empty
            // string.
            string listChlNoNGStr = "";
            foreach (var item in listChlNoNG)
            {
                listChlNoNGStr = listChlNoNGStr + item.ToString() + ",";
            }
            WriteIni(string.Format("ChlNoNG_{0}", fix.FixtureID), listChlNoNGStr);
            // The caller's list object itself is stored, so later changes to that list also show
            // in the dictionary.
            fix.DictNGChlNo[fix.FixtureID - 1] = listChlNoNG;
        }

        // Dcr测试完成后读取测试值
        private void GetChlDcrInfo(FixtureStatus fix)
        {
            try
            {
                // The data has two levels. ChlDcrInfo_{fixture}_DevID lists the device IDs. Each
                // ChlDcrInfo_{fixture}_{device} holds comma-separated entries of the form
                // index_judge_dcr, as written by WriteChlDcrInfo.
                string strDcrInfoDevIDList = ReadIniStr(string.Format("ChlDcrInfo_{0}_DevID", fix.FixtureID), "");
                if (!string.IsNullOrWhiteSpace(strDcrInfoDevIDList))
                {
                    foreach (var itemDevID in strDcrInfoDevIDList.Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(itemDevID))
                        {
                            int itemDevIDInt = int.Parse(itemDevID);
                            string strChlDcrInfo = ReadIniStr(string.Format("ChlDcrInfo_{0}_{1}", fix.FixtureID, itemDevIDInt), "");
                            if (!string.IsNullOrWhiteSpace(strChlDcrInfo))
                            {
                                foreach (var itemChlDcrInfo in strChlDcrInfo.Split(','))
                                {
                                    if (!string.IsNullOrWhiteSpace(itemChlDcrInfo))
                                    {
                                        // An entry such as "3_1_0.52" splits into channel number
                                        // 3, judgement 1 and DCR 0.52. Entries with fewer than
                                        // three non-blank parts are logged and skipped, and any
                                        // parts beyond the third are ignored.
                                        string[] result = itemChlDcrInfo.Split('_');
                                        if(result.Length < 3 || string.IsNullOrWhiteSpace(result[0]) || string.IsNullOrWhiteSpace(result[1]) || string.IsNullOrWhiteSpace(result[2]))
                                        {
                                            LogFile.LogErr(string.Format("解析DCR信息{0}失败", itemChlDcrInfo));
                                            continue;
                                        }
                                        var key = int.Parse(result[0]);
                                        // The stored channel number is 1-based, so it is shifted
                                        // to the 0-based index that LookForChannel takes; channels
                                        // it cannot find are skipped without a log.
                                        var chl = LookForChannel(fix.FixtureID, key - 1);
                                        if(chl != null)
                                        {
                                            // A new object replaces any DCR info the channel
                                            // already had.
                                            ChlDcrInfo DcrInfo = new ChlDcrInfo();
                                            DcrInfo.HaveDcrValue = true;
                                            DcrInfo.DcrJudg = int.Parse(result[1]);
                                            DcrInfo.Dcr = double.Parse(result[2]);

                                            chl.DcrInfo = DcrInfo;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // One unparsable number stops all remaining entries of all devices, and channels
                // already updated keep their new values.
                LogFile.LogErr(string.Format("GetChlDcrInfo函数异常消息{0}", ex.ToString()));
            }
        }

        // Dcr测完后写测试值到文件
        private void WriteChlDcrInfo(FixtureStatus fix)
        {
            try
            {
                string DevIDStr = string.Empty;
                // Groups the entry strings by channel DevID, so each device gets its own INI key.
                Dictionary<int, List<string>> DevItemStrList = new Dictionary<int, List<string>>();
                // Assigns the shared listFixtureConfig field, so code that reads it afterwards
                // sees this fixture's configuration.
                listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                foreach (var item in listFixtureConfig)
                {
                    var chl = LookForChl(fix.FixtureID, item, false);
                    if(chl != null)
                    {
                        // Channels with no DCR result are logged and left out of what is written.
                        if(chl.DcrInfo == null)
                        {
                            LogFile.LogErr(string.Format("通道{0}_{1}_{2} DCR信息为空", chl.DevID, chl.UnitID, chl.ChlID));
                            continue;
                        }
                        // item.Index + 1 stores a 1-based channel number, which GetChlDcrInfo
                        // turns back with key - 1.
                        string ChlDcrInfoStr = string.Format("{0}_{1}_{2}", item.Index + 1, chl.DcrInfo.DcrJudg, chl.DcrInfo.Dcr);
                        if(!DevItemStrList.ContainsKey(chl.DevID))
                        {
                            DevItemStrList.Add(chl.DevID, new List<string>());
                        }
                        DevItemStrList[chl.DevID].Add(ChlDcrInfoStr);
                    }
                }

                foreach (var item in DevItemStrList)
                {
                    string ListItemStr = string.Empty;
                    foreach (var val in item.Value)
                    {
                        ListItemStr = ListItemStr + val + ",";
                    }
                    // Writes each device's entries under its own key before the DevID list is
                    // written; a device with no entries this time gets no key and is not listed.
                    WriteIni(string.Format("ChlDcrInfo_{0}_{1}", fix.FixtureID, item.Key), ListItemStr);
                    DevIDStr = DevIDStr + item.Key.ToString() + ",";
                }

                // Written last, so it names exactly the device keys written above. It is an empty
                // string when no channel had DCR info.
                WriteIni(string.Format("ChlDcrInfo_{0}_DevID", fix.FixtureID), DevIDStr);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("WriteChlDcrInfo函数异常消息{0}", ex.ToString()));
            }
        }

        // 获得禁止开始通道序号
        private void GetNoPermitStartChlNo(FixtureStatus fix)
        {
            // Reads the no-start list from the ChlNo key and parses it the same way as the lock
            // list.
            string strChlNoList = ReadIniStr(string.Format("ChlNo_{0}", fix.FixtureID), "");
            List<int> listLockChlNo = new List<int>();
            if (!string.IsNullOrWhiteSpace(strChlNoList))
            {
                foreach (var item in strChlNoList.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        listLockChlNo.Add(int.Parse(item));
                    }
                }
            }
            fix.DictNoPermitStartChlNo[fix.FixtureID - 1] = listLockChlNo;
        }

        // 清除MES锁定通道标记
        public void ClearMesLocked(FixtureStatus fix)
        {
            // Clears the flags only when the configured channel count equals channels per floor
            // times floors, for example 8 × 4 = 32. On a mismatch it reports an error and leaves
            // every flag as it was.
            List<FixtureConfig> listConfig = _config.GetChlConfig(fix.FixtureID - 1);
            if (listConfig.Count != _config.FloorChlCount * _config.FloorCountEachFix)   //  判断通道配置中的有效通道数是否正确
            {
                fix.Errorr = string.Format("清除通道mes锁定记录时，配置的有效通道数错误:{0}", listConfig.Count);
                SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                return;
            }

            foreach (var item in listConfig)
            {
                // Channels the lookup cannot find are skipped.
                var chl = LookForChl(fix.FixtureID, item, false);
                if (chl != null)
                {
                    chl.mesLocked = false;
                }
            }
        }

        // 获取通道状态
        public void GetChannelStatus(FixtureStatus fix, ref List<int> listResults)
        {
            // On success, the channels MES reports as not Open become the lock list. That list
            // replaces the channel flags, the dictionary entry, listResults and the saved
            // MesLockChlNo key. On any configuration or request failure the method returns early,
            // and listResults keeps the value the caller passed in.
            List<int> listLockChlNo = new List<int>();
            try
            {
                MesRequestInfo item = new MesRequestInfo();
                #region 获取用户参数
                int intFixID = fix.FixtureID;
                // 12个夹具共3个资源，每4个夹具对应一个资源
                if (StartModee == Common.SystemSet.StartMode.EcoPower10PPM1
                    || StartModee == Common.SystemSet.StartMode.EcoPower10PPM2
                    || StartModee == Common.SystemSet.StartMode.EcoPower10PPM3)
                {
                    // Fixtures 1–4, 5–8 and 9–12 use Resource1, Resource2 and Resource3. A blank
                    // resource for the group stops the method with an error.
                    if (intFixID <= 4)
                    {
                        if (!string.IsNullOrWhiteSpace(_config.Resource1))
                            item.Resource = _config.Resource1;
                        else
                        {
                            fix.Errorr = string.Format("Getchannelstatus " + Resource.Export10PPM0Send7);
                            SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                            return;
                        }
                    }
                    else if (intFixID >= 5 && intFixID <= 8)
                    {
                        if (!string.IsNullOrWhiteSpace(_config.Resource2))
                            item.Resource = _config.Resource2;
                        else
                        {
                            fix.Errorr = string.Format("Getchannelstatus " + Resource.Export10PPM0Send8);
                            SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                            return;
                        }
                    }
                    else if (intFixID >= 9 && intFixID <= 12)
                    {
                        if (!string.IsNullOrWhiteSpace(_config.Resource3))
                            item.Resource = _config.Resource3;
                        else
                        {
                            fix.Errorr = string.Format("Getchannelstatus " + Resource.Export10PPM0Send9);
                            SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                            return;
                        }
                    }

                    // Folds the number into 1–4 within its group: 7 becomes 3, and 12 becomes 8
                    // and then 4. This folded value, not the fixture ID, is sent as FixId.
                    while (intFixID - 4 > 0)
                        intFixID -= 4;
                }
                else if(StartModee == SystemSet.StartMode.C2量产16789测试机台1 || StartModee == SystemSet.StartMode.C2终检80PPM_16789机台1 
                    || StartModee == SystemSet.StartMode.C2终检80PPM_16789机台2 || SystemSet.IsQHAutoProject(StartModee)
                    || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    string resource = string.Empty;
                    int MesWantLayerNumber = 0;                             // 获得Mes想要的层数
                    // GetResource_ToFixID supplies the resource. In these modes FixId comes from
                    // GetMesWantLayerNumber instead of the fixture number.
                    if (!GetResource_ToFixID(fix.FixtureID, ref resource, ref MesWantLayerNumber))
                    {
                        fix.Errorr = string.Format(Resource.Thread0Send17);
                        SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                        return;
                    }

                    item.Resource = resource;
                    intFixID = GetMesWantLayerNumber(fix);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(_config.MesResource))
                        item.Resource = _config.MesResource;
                    else
                    {
                        fix.Errorr = Resource.Thread0Send18;
                        SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                        return;
                    }
                }

                // All seven MES settings must be non-blank, or the request is not made.
                if (!string.IsNullOrWhiteSpace(_config.MesSite)
                    && !string.IsNullOrWhiteSpace(_config.MesOperation)
                    && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                    && !string.IsNullOrWhiteSpace(_config.MesUserName)
                    && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                    && !string.IsNullOrWhiteSpace(_config.MesTimeout)
                    && !string.IsNullOrWhiteSpace(_config.MesURL))
                {
                    item.Site = _config.MesSite;
                    item.MesUserName = _config.MesUserName;
                    item.MesPasswd = _config.MesPasswd;
                    item.MesTimeOut = _config.MesTimeout;
                    MesUrlType urlType = MesUrlType.CellTestIntegration;
                    // C2celltest asks for the getChannelStatus URL; every other mode uses the
                    // CellTestIntegration URL.
                    if (StartModee == SystemSet.StartMode.C2celltest)
                        urlType = MesUrlType.getChannelStatus;
                    
                    string strMesUrl = "";
                    if (!GetMesUrl(fix, _config, StartModee, urlType, out strMesUrl))
                    {
                        fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                        SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                        return;
                    }

                    item.URL = strMesUrl;
                }
                else
                {
                    fix.Errorr = Resource.IFactory0Send15;
                    SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                    return;
                }

                // Formatted with at least two digits: 3 becomes "03" and 12 stays "12".
                item.FixId = string.Format("{0:00}", intFixID);
                #endregion

                #region 日志
                string strLog = string.Empty;
                // 请求MES获取通道状态 
                strLog = string.Format(Resource1.Thread1LongMES1, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Leaver.MES, SystemSet.InterfaceType.获取通道状态, strLog);

                // In these modes the resource is looked up again only to log it with the tray
                // code. A failure here also stops the method before the request is sent.
                if (StartModee == SystemSet.StartMode.C2量产16789测试机台1 
                    || SystemSet.IsQHAutoProject(StartModee)
                    || SystemSet.IsL52AutoProject(StartModee)
                    || SystemSet.IsC2AutoProject(StartModee))
                {
                    string strResource = string.Empty;
                    int layerNumber = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref layerNumber))
                    {
                        fix.Errorr = Resource.device + "：" + layerNumber + "，" + Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Leaver.FUN, fix.Errorr);
                        return;
                    }
                    strLog = string.Format(Resource2.Thread2LongMES1, strResource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Leaver.MES, SystemSet.InterfaceType.获取通道状态, strLog);
                }

                // 请求参数 
                strLog = string.Format(ResourceN.ThreadNLongMES1, item.MesUserName, MesPasswdEncryptedString(item.MesPasswd), item.Site, item.Resource, item.MesTimeOut, item.FixId, item.URL);
                // The password reaches the log only through MesPasswdEncryptedString, not as
                // entered.
                LogMESHit(fix.FixtureID, Leaver.MES, SystemSet.InterfaceType.获取通道状态, strLog);
                #endregion

                getChannelStatusResponse response = new getChannelStatusResponse();
                List<global::AutoLine.WebReference.channelStatus> listChannels = new List<global::AutoLine.WebReference.channelStatus>();             // 从MES系统获取通道状态列表
                DateTime dtStart = DateTime.Now;

                #region 发起MES请求
                // Counted before the call, so it goes up on every attempt whatever the outcome;
                // nothing in this method resets it.
                fix.GetMesChannelStatusAbnormalCount++;
                bool bResult = getChannelStatusFromMES(fix.FixtureID, item, ref listChannels, ref response);
                double dTimeDiff = (DateTime.Now - dtStart).TotalMilliseconds;
                // When a return block came back, the elapsed milliseconds are logged with the MES
                // return code. Otherwise a fixed message is logged at FUN level.
                if (response.@return != null)
                {
                    strLog = string.Format(ResourceN.ThreadNLongMES2, dTimeDiff, response.@return.returnCode, response.@return.message);
                    LogMESHit(fix.FixtureID, Leaver.MES, SystemSet.InterfaceType.获取通道状态, strLog);
                }
                else
                {
                    strLog = string.Format(Resource.Thread0LongMES1);
                    LogMESHit(fix.FixtureID, Leaver.FUN, SystemSet.InterfaceType.获取通道状态, strLog);
                }
                #endregion

                if (bResult)
                {
                    fix.GetMesChannelStatusIsOK = true;
                    string strChl = "";
                    // Old locks are cleared before new ones are set. If ClearMesLocked reports a
                    // count mismatch it returns early, but the marking below still runs.
                    ClearMesLocked(fix);
                    for (int i = 0; i < listChannels.Count; i++)
                    {
                        // Only a status of exactly "Open" counts as free; any other status,
                        // including a different letter case, is treated as locked. Channel strings
                        // that are not integers are skipped.
                        if (listChannels[i].status == "Open")       // 判断通道状态是否为锁定
                            continue;
                        var index = 0;
                        if (int.TryParse(listChannels[i].channel, out index) == false)
                        {
                            continue;
                        }

                        // MES channel numbers are 1-based, so the channel lookup uses - 1.
                        // Example: locked channels "2" and "5" give [2, 5] and strChl "2,5,".
                        listLockChlNo.Add(index);
                        strChl += string.Format("{0}", int.Parse(listChannels[i].channel));
                        strChl += ",";
                        var chl = LookForChannel(fix.FixtureID, int.Parse(listChannels[i].channel) - 1);
                        if (chl != null)
                        {
                            chl.mesLocked = true;
                        }
                    }
                    fix.DictLockChlNo[fix.FixtureID - 1] = listLockChlNo;
                    listResults = listLockChlNo;
                    LogFile.LogHit(string.Format("夹具{0} 从MES获取的锁定通道序号为：{1}", fix.FixtureID, strChl));
                    // Saved in the same comma format that GetLockChlNo reads back.
                    WriteIni(string.Format("MesLockChlNo_{0}", fix.FixtureID), strChl);
                }
            }
            catch (Exception ex)
            {
                // An exception only sets the fixture error and logs it, with no tip sent.
                // listResults keeps whatever it held when the exception happened.
                fix.Errorr = "获取通道状态异常" + ex.Message;
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
