/*
 * Takes a tray-placed notice through ITray, logs it, and passes it to the shared MiddleNotify
 * instance. True is returned once that call completes; an exception from it is not caught.
 */
using Common;
using BatMes.Service.Device.Fc;
using Bramedor.BTS.Service;

namespace WCFManager
{
    /// <summary>
    /// 托盘服务
    /// </summary>
    public class TrayService : ITray
    {
        public bool PutTray(int cellID, string TrayCode, int opsID, int times)
        {
            LogFile.LogHit(string.Format("收到子调度通知，托盘已经放好;工位：{0}，托盘条码：{1}，工序id:{2}，是否复测:{3}", cellID, TrayCode, opsID, times));
            MiddleNotify.Instance.TrayPutOK(cellID, TrayCode, opsID, times);
            return true;
        }
    }

    public interface ITray
    {
        bool PutTray(int cellID, string TrayCode, int opsID, int times);
    }
}
