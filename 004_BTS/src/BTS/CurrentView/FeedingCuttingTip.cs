/*
 * Warns when battery channels stay paused too long. Each Run looks at every LcBattery channel in
 * Pause or PauseAhead and works out how many hours it has been paused. It raises the channel to
 * tip level 1 after PauseXiaLiaoTime or to level 2 after PauseShangLiaoTime. Each channel that
 * just reached a level gets an alarm-window tip, and all of them are listed in one email.
 * Per-channel levels are kept in a dictionary keyed by the channel's string form. That dictionary
 * is lazily loaded from PauseStatus.ini and rewritten at the end of every Run, so a level is
 * announced only once per test, cycle and step, even across restarts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BTS.CurrentView
{
    /// <summary>
    /// 上下料提示信息
    /// </summary>
    public class FeedingCuttingTip
    {
        /// <summary>
        /// TestID, CyclID and StepID record which pause TipTimes belongs to, so a new pause on the
        /// same channel starts from level 0.
        /// </summary>
        private class PauseChlStatus
        {
            public uint TestID { get; set; }
            public uint CyclID { get; set; }
            public uint StepID { get; set; }

            /// <summary>
            /// 0未提示过；1已提醒下料；2已提醒上料
            /// </summary>
            public int TipTimes { get; set; }
        }

        /// <summary>
        /// Stays null until the first Run, which loads it from disk.
        /// </summary>
        Dictionary<string, PauseChlStatus> _dicAllPauseChlStatus = null;

        /// <summary>
        /// bShow is only ever set to true here, when at least one tip was added; the caller has to
        /// reset it.
        /// </summary>
        public void Run(Network.Client client, Common.SysConfigParam sysConfig, AlarmWnd alarmWnd, ref bool bShow)
        {
            try
            {
                // All four mail settings must be non-blank. Otherwise nothing happens at all,
                // including the on-screen tips and the status save.
                if (string.IsNullOrWhiteSpace(sysConfig.sysSet.SmtpSvr) ||
                    string.IsNullOrWhiteSpace(sysConfig.sysSet.SendFrom) ||
                    string.IsNullOrWhiteSpace(sysConfig.sysSet.MailPwd) ||
                    string.IsNullOrWhiteSpace(sysConfig.sysSet.SendTo))
                {
                    return;
                }
                if (_dicAllPauseChlStatus == null)
                {
                    LoadAllStatus();
                }
                var lcChls = client.LookForAllChls(Common.DevType.type.LcBattery);
                var PauseChls = lcChls.Where(table => (table.WorkTypee == Common.WorkType.type.Pause ||
                table.WorkTypee == Common.WorkType.type.PauseAhead)).ToList();

                var currTime = DateTime.Now;
                List<Tuple<Common.Channel, PauseChlStatus, DateTime, double>> listNeedTip = new List<Tuple<Common.Channel, PauseChlStatus, DateTime, double>>();
                foreach (var chl in PauseChls)
                {
                    PauseChlStatus tmpPauseChlStatus = null;
                    String key = chl.ToString();
                    if (_dicAllPauseChlStatus.ContainsKey(key))
                    {
                        tmpPauseChlStatus = _dicAllPauseChlStatus[key];
                    }
                    else
                    {
                        tmpPauseChlStatus = new PauseChlStatus();
                        _dicAllPauseChlStatus[key] = tmpPauseChlStatus;
                    }
                    // A change in any of the three IDs means the channel is in a different pause,
                    // so its tip level drops back to 0.
                    if (tmpPauseChlStatus.TestID != chl.RtTestID
                        || tmpPauseChlStatus.CyclID != chl.Cycle
                        || tmpPauseChlStatus.StepID != chl.StepID)
                    {
                        tmpPauseChlStatus.TestID = chl.RtTestID;
                        tmpPauseChlStatus.CyclID = chl.Cycle;
                        tmpPauseChlStatus.StepID = chl.StepID;
                        tmpPauseChlStatus.TipTimes = 0;
                    }
                    // ReservePauseTime is read as seconds after 1970-01-01 converted to local
                    // time. For example, 3600 gives that local base plus one hour, and the result
                    // is then shifted back by the hour offset that GetCurrTimeZone returns.
                    var pauseTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(chl.ReservePauseTime);
                    pauseTime = pauseTime.AddHours(-Common.ValueValidate.GetCurrTimeZone());
                    // Fractional hours, so a pause that began 90 minutes ago gives 1.5.
                    var pauseTimeLength = (currTime - pauseTime).TotalHours;
                    // The later threshold is tested first. With PauseXiaLiaoTime 2 and
                    // PauseShangLiaoTime 4, a channel seen at 3h goes from 0 to 1 with one tip,
                    // and at 5h goes to 2 with a second tip. A channel first seen at 5h jumps
                    // straight to 2 with a single tip.
                    if (pauseTimeLength >= sysConfig.sysSet.PauseShangLiaoTime)
                    {
                        if (tmpPauseChlStatus.TipTimes < 2)
                        {
                            tmpPauseChlStatus.TipTimes = 2;
                            listNeedTip.Add(new Tuple<Common.Channel, PauseChlStatus, DateTime, double>(chl,tmpPauseChlStatus, pauseTime, pauseTimeLength));
                        }
                    }
                    else if (pauseTimeLength >= sysConfig.sysSet.PauseXiaLiaoTime && tmpPauseChlStatus.TipTimes < 1)
                    {
                        tmpPauseChlStatus.TipTimes = 1;
                        listNeedTip.Add(new Tuple<Common.Channel, PauseChlStatus, DateTime, double>(chl, tmpPauseChlStatus, pauseTime, pauseTimeLength));
                    }
                }
                if (listNeedTip.Count > 0)
                {
                    var title = "星源cycle测试电芯上/下料通知";
                    var content = "Dear all：\n\n    暂停状态的通道，测试电芯上/下料详情如下：\n";
                    for (int i = 0; i < listNeedTip.Count; i++)
                    {
                        // The email shows the server's remark when one is set and non-blank. The
                        // alarm tip below still receives the raw SvrIP.
                        var svrIP = listNeedTip[i].Item1.SvrIP;
                        if (sysConfig.DicSvrRemark.ContainsKey(svrIP) && !string.IsNullOrWhiteSpace(sysConfig.DicSvrRemark[svrIP]))
                        {
                            svrIP = sysConfig.DicSvrRemark[svrIP];
                        }
                        // Duration is printed with three decimals, then trailing zeros and the dot
                        // are removed, so 1.500 becomes "1.5" and 2.000 becomes "2".
                        content += "    " + ( i + 1).ToString() + ".通道暂停时间（" + listNeedTip[i].Item3.ToString("yyyy-MM-dd HH:mm:ss") + "）；服务器ip_设备号-单元号-通道号（"+ svrIP + "_" + listNeedTip[i].Item1.ToString(false)+ "）；暂停时长" + listNeedTip[i].Item4.ToString("f3").TrimEnd('0').TrimEnd('.') + "h，";
                        var tipMsg = Common.Resource.Resource.pauseDuration+ listNeedTip[i].Item4.ToString("f3").TrimEnd('0').TrimEnd('.') + "h，";
                        if (listNeedTip[i].Item2.TipTimes == 1)
                        {
                            content += "下料预测试\n";
                            tipMsg += Common.Resource.Resource.cuttingTest;
                            Common.LogFile.LogDebug(content);
                        }
                        else
                        {
                            content += "上料预测试\n";
                            tipMsg += Common.Resource.Resource.feddingTest;
                            Common.LogFile.LogDebug(content);
                        }
                        alarmWnd.AddTip(listNeedTip[i].Item1.CloneChlBase(), listNeedTip[i].Item1.RtTestID, listNeedTip[i].Item1.SvrIP, tipMsg, AlarmWnd.Lever.Tip);
                    }                    
                    bShow = true;
                    // One email covers every channel tipped in this Run.
                    Common.SendMail.Send(sysConfig.sysSet.SmtpSvr, sysConfig.sysSet.SendFrom, sysConfig.sysSet.MailPwd, sysConfig.sysSet.SendTo,
                        title, content);

                }
                // Runs even when nothing was tipped. If an exception is thrown earlier, the file
                // keeps its old content while the in-memory levels have already been raised.
                SaveAllStatus();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Each comma-separated entry has the form key#TestID#CyclID#StepID#TipTimes, for example
        /// "k#12#3#5#1". Entries with fewer than five parts, a blank key or any unparsable number
        /// are dropped. The format depends on keys containing no ',' or '#'.
        /// </summary>
        private void LoadAllStatus()
        {
            _dicAllPauseChlStatus = new Dictionary<string, PauseChlStatus>();
            var str = Common.IniFile.Read(Path.Combine(Common.BTS.ConfigDir(), "PauseStatus.ini"), "BTS", "Chl");
            var arr = str.Split(',');
            foreach (var s in arr)
            {
                var arr1 = s.Split('#');
                if(arr1.Count() >= 5 && !string.IsNullOrWhiteSpace(arr1[0]))
                {
                    uint testID, cyclID, stepID;
                    int tipTimes;
                    if(uint.TryParse(arr1[1], out testID)
                        && uint.TryParse(arr1[2], out cyclID)
                        && uint.TryParse(arr1[3], out stepID)
                        && int.TryParse(arr1[4], out tipTimes))
                    {
                        var tmp = new PauseChlStatus();
                        tmp.TestID = testID;
                        tmp.CyclID = cyclID;
                        tmp.StepID = stepID;
                        tmp.TipTimes = tipTimes;
                        _dicAllPauseChlStatus[arr1[0]] = tmp;
                    }
                }
            }
        }
        /// <summary>
        /// Entries are never removed, so channels no longer paused are written too and keep their
        /// levels until their test, cycle or step changes.
        /// </summary>
        private void SaveAllStatus()
        {
            var str = string.Empty;
            foreach (var item in _dicAllPauseChlStatus)
            {
                str += item.Key + "#" + item.Value.TestID.ToString() + "#" + item.Value.CyclID.ToString() + "#" + item.Value.StepID.ToString() + "#" + item.Value.TipTimes.ToString() + ",";
            }
            Common.IniFile.Write(Path.Combine(Common.BTS.ConfigDir(), "PauseStatus.ini"), "BTS", "Chl", str.TrimEnd(','));
        }
    }
}
