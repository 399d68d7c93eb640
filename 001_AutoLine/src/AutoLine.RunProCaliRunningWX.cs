using System;
using System.Collections.Generic;
using Common;
using Common.Cail;
using Common.Helper;
using NwCali.BaseManager;
using NwCali.ClientConn;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// WX mode, new calibration (the calibration window's tasks): while the window has the
        /// fixture's task only the timeout (six minutes a channel) is checked; otherwise a task is
        /// made from the layer calibration settings (Cali.config) and the fixture's channels, and
        /// set going. Its end comes through actAutoLineEnd, which moves the fixture on to
        /// CaliAnalyticThrow.
        /// </summary>
        private void RunProCaliRunningWX_New(FixtureStatus fix)
        {
            try
            {
                if (_nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
                {
                    if ((DateTime.Now - fix.BeginCaliingTime).TotalMinutes > 6 * fix.CaliChlCount)
                    {
                        fix.Errorr = "校准超时";
                    }
                    return;
                }

                Device dev;
                PowerCaliInfo caliConfig;
                List<Channel> listChlCali = GetWXCaliChannel(fix, out dev, out caliConfig);
                if (listChlCali == null)
                {
                    return;
                }

                fix.CaliChlCount = listChlCali.Count;
                SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.ResourceN.AutoLineN2NSend2, string.Join(",", caliConfig.ChlList), caliConfig.calToolIP, caliConfig.meterIP));
                AutoLineInfo info = new AutoLineInfo();
                info.FixID = fix.FixtureID;
                info.strDevIP = dev.IP;
                info.listChannel = new List<Channel>();
                info.listChannel.AddRange(listChlCali);
                info.strToolIP = caliConfig.calToolIP;
                info.ListToolwjID = new List<int>() { caliConfig.calToolXWJNo };
                info.multimIP = caliConfig.meterIP;

                _nwCaliUIWnd.CreateFixTask(info);
                _nwCaliUIWnd.StartFixTask(fix.FixtureID);
                fix.WXCaliing = true;
                this.ShowCaliUIWnd?.BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// WX mode, old calibration (the calibration client NwCali): the fixture's task (its
        /// mid-level machine, device and channels to calibrate) is handed to the client's task
        /// list, whose window shows it when bShowWin is set; the result comes back through
        /// CaliStatusResult (CaliResult sets WXCalied, and Caliing moves on).
        /// </summary>
        private void RunProCaliRunningWX(FixtureStatus fix, bool bShowWin)
        {
            try
            {
                if (_nwcali == null)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Device, "校准客户端未启动");
                    return;
                }

                Device dev;
                PowerCaliInfo caliConfig;
                List<Channel> listChlCali = GetWXCaliChannel(fix, out dev, out caliConfig);
                if (listChlCali == null)
                {
                    return;
                }

                CaliDevComposition comp = new CaliDevComposition(fix.FixtureID, dev.IP);
                comp.DevID = dev.DevID;
                foreach (Channel chl in listChlCali)
                {
                    comp.ListChl.Add(chl.RealChlID + 1);
                }
                if (!Singleton<CaliTaskManager>.Ins.AddCaliTask(comp))
                {
                    return;
                }

                fix.CaliChlCount = listChlCali.Count;
                fix.WXCalied = false;
                fix.WXCaliing = true;
                SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.ResourceN.AutoLineN2NSend2, string.Join(",", comp.ListChl), caliConfig.calToolIP, caliConfig.meterIP));
                if (bShowWin)
                {
                    ShowCaliWin();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The fixture's device and the channels of it that the layer calibration settings
        /// (Cali.config: left layer first, else right) name, as RunProCaliRunning3PT_New finds
        /// them; null (with a tip) when there is no device, no setting or no channel.
        /// </summary>
        private List<Channel> GetWXCaliChannel(FixtureStatus fix, out Device dev, out PowerCaliInfo caliConfig)
        {
            caliConfig = null;
            int nDevNo = ((fix.FixtureID - 1) / Config.FixCountEachDev) + 1;
            dev = Client.LookForDev(DeviceType, (byte)nDevNo);
            if (dev == null)
            {
                SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.Resource1.AutoLineN21Send11, nDevNo));
                return null;
            }

            PowerCaliList storc = PowerCaliList.LoadCaliInfo();
            if (storc.PowerCaliLeft != null && storc.PowerCaliLeft.ChlList.Count > 0)
            {
                caliConfig = storc.PowerCaliLeft;
            }
            else if (storc.PowerCaliRight != null && storc.PowerCaliRight.ChlList.Count > 0)
            {
                caliConfig = storc.PowerCaliRight;
            }
            else
            {
                SendTip(fix.FixtureID, Log.Leaver.UUT, Common.Resource.Resource.NotSetCaliConfigYet);
                return null;
            }

            List<Channel> listChlCali = new List<Channel>();
            foreach (FixtureConfig c in _config.GetChlConfig(fix.FixtureID - 1))
            {
                if (caliConfig.ChlList.Contains(c.Index + 1))
                {
                    ushort zwjDevID = GetZwjDevID(fix.FixtureID, c.DevID);
                    Channel chl = _client.LookForChl(DeviceType, zwjDevID, c.UnitID, c.ChlID);
                    if (chl == null)
                    {
                        LogFile.LogErr(string.Format("夹具{0}校准通道{1}获取通道信息失败", fix.FixtureID, c.Remark));
                        continue;
                    }
                    listChlCali.Add(chl);
                }
            }
            if (listChlCali.Count <= 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.Exception, string.Format(Common.Resource.Resource.AutoLineN20Send35 + " 2"));
                return null;
            }
            return listChlCali;
        }
    }
}
