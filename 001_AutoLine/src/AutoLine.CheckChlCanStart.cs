using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// CheckCanStart stages: the fixture may start when every configured channel is found,
        /// online and not running. Then CheckCanStartFinish is set and the fixture
        /// moves on to sending its start; otherwise the first channel that blocks is named and
        /// the check is repeated at the next interval.
        /// </summary>
        private void CheckChlCanStart(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listCfg = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listCfg == null || listCfg.Count == 0)
                {
                    return;
                }
                foreach (FixtureConfig item in listCfg)
                {
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    string strErr = string.Empty;
                    if (chl == null)
                    {
                        strErr = string.Format(Common.Resource.Resource1.KBAuto1Send2, item.Remark);
                    }
                    else if (!chl.IsOnline)
                    {
                        strErr = string.Format("通道{0}不在线，不能启动", item.Remark);
                    }
                    else if (chl.IsRunning)
                    {
                        strErr = string.Format("通道{0}正在运行，不能启动", item.Remark);
                    }
                    if (!string.IsNullOrEmpty(strErr))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Device, strErr);
                        return;
                    }
                }
                fix.CheckCanStartFinish = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CheckChlCanStart:" + ex.ToString());
            }
        }

        /// <summary>
        /// Starting stages: fixtures waiting to send their start steps (from dev0idx on, as the
        /// polling loop runs) send in turn, the one whose last attempt is oldest first (one that
        /// never tried counts as oldest; equal times go by fixture order). This fixture may send
        /// when no other online, unshielded fixture in a starting stage is ahead of it.
        /// </summary>
        private bool CheckFixCanSendStep(int dev0idx, FixtureStatus fix)
        {
            for (int i = dev0idx; i < _config.TotalFixCount && i < _listFistureStatus.Count; i++)
            {
                FixtureStatus st = _listFistureStatus[i];
                if (st == fix || st.FixtureID == fix.FixtureID || !IsFixOnLine(i) || IsShieldFix(st)
                    || !FixtureStatus.IsStartingProgress(st.Progres))
                {
                    continue;
                }
                if (st.LastStartTime < fix.LastStartTime
                    || (st.LastStartTime == fix.LastStartTime && st.FixtureID < fix.FixtureID))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
