using System;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// SendBedPutTrayFinish stage (10PPM logistics lines, after WaitPutTrayFinish): the tray
        /// the logistics put on the fixture's bed is reported as put (CompletePutTray at the
        /// fixture's location, the L48 lines through their own service), so the oven side lets
        /// the fixture go on. True when the service took the notice; the polling loop repeats a
        /// notice that failed.
        /// </summary>
        private bool RunProSendBedPutTrayFinish(FixtureStatus fix)
        {
            try
            {
                if (!Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, "该夹具没有库位映射，请核查库位配置");
                    return false;
                }
                LocationRequestInfo locatInfo = Config.DictFixtureLocation[fix.FixtureID];
                bool bOk;
                if (_config.IsL48)
                {
                    WebReference_wuliu_L48.LocationPutTrayInfo info = new WebReference_wuliu_L48.LocationPutTrayInfo();
                    bOk = GetCompletePutTrayInfo_L48(fix.FixtureID, locatInfo, ref info);
                }
                else
                {
                    WebReference_wuliu.LocationPutTrayInfo info = new WebReference_wuliu.LocationPutTrayInfo();
                    bOk = GetCompletePutTrayInfo(fix.FixtureID, locatInfo, ref info);
                }
                if (!bOk)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, "调用通知放货完成，物流系统的web接口：CompletePutTray 失败");
                    return false;
                }
                fix.NoticePutTrayFinishSuccess = true;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunProSendBedPutTrayFinish:" + ex.ToString());
                return false;
            }
        }
    }
}
