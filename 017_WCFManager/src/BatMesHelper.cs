/*
 * Implements the BatMes device service contract so that a placement-finished call reaches the rest
 * of the application. InFinished re-raises its arguments through a static event, so every
 * subscriber receives them no matter which instance took the call. The other two members read no
 * state: OutReady returns false and the tooling lookup returns null.
 */
using BatMes.Device.FC.M2Service;
using BatMes.Enums;
using Bramedor.BTS.Service.TELLETIA;

namespace WCFManager
{
    /// <summary>
    /// BatMes 服务接口，可由BatCell系统调用。
    /// </summary>
    public class BatMesHelper : BatMes.Device.FC.M2Service.IService
    {
        /// <summary>
        /// 电芯放置完成
        /// </summary>
        public static event PutTrayFinishedDelegate PutTrayFinishedEvent;
        public delegate void PutTrayFinishedDelegate(TrayAttr trayAttr, string trayCode, string cellMakerCode, int opsID, int times);

        /// <summary>
        /// 电芯放置完成
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        public bool InFinished(TrayAttr trayAttr, string trayCode, string cellMakerCode, int opsID, int times)
        {
            // The null-conditional call skips raising the event when no handler is subscribed, yet
            // true is still returned. Handlers run synchronously on the caller's thread, so a
            // handler's exception reaches the caller instead of the true.
            PutTrayFinishedEvent?.Invoke(trayAttr, trayCode, cellMakerCode, opsID, times);
            return true;
        }

        /// <summary>
        /// 可放入电池
        /// </summary>
        /// <param name="trayCode">托盘条码</param>
        /// <returns>真/假</returns>
        public bool OutReady(string cellMakerCode, int opsID, TrayAttr trayAttr, string trayCode)
        {
            return false;
        }

        /// <summary>
        /// 托盘详情
        /// </summary>
        /// <param name="trayCode">工装条码</param>
        /// <returns>工装详情</returns>
        ToolingInfo BatMes.Device.FC.M2Service.IService.ToolingInfo(string trayCode)
        {
            return null;
        }
    }
}
