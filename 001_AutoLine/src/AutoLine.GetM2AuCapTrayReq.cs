using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Before the results go out (SendResult): on an M2AU PLC, a capacity tray's results are
        /// sent once the PLC asks for them, that is while the fixture's slot shows its request bit
        /// (m2req of its hot status, the slot being the fixture's index within its device, as
        /// GetProgressCnd reads it). False while it does not (SendResult stops and is run again);
        /// true for other PLCs and for formation trays, which send at once.
        /// </summary>
        private bool GetM2AuCapTrayReq(FixtureStatus fix)
        {
            if (fix.FormOrCap != (int)ChannelType.Cap)
            {
                return true;
            }
            Device dev = _client.LookForDev(DeviceType, (ushort)fix.ListDevID[0]);
            if (dev == null || dev.PlcTypee != Device.PlcType.Plc_M2AU)
            {
                return true;
            }
            int nInDevIndex = (fix.FixtureID - 1) % _config.FixCountEachDev;
            if (nInDevIndex >= dev.PlcM2AUStatus.ListHotStatus.Count)
            {
                fix.Errorr = "未获取到PLC状态";
                SendTip(fix.FixtureID, Common.Log.Leaver.PLCStatusi, fix.Errorr);
                return false;
            }
            bool bReq = Device.PlcM2AU.GetPlcStatus(dev.PlcM2AUStatus.ListHotStatus[nInDevIndex], Device.PlcM2AU.type.m2req);
            if (!bReq)
            {
                LogFile.LogHit(string.Format("夹具{0}容量托盘PLC未请求结果", fix.FixtureID));
            }
            return bReq;
        }
    }
}
