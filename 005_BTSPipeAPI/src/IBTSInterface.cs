/*
 * Exposes a string request entry point that forwards to the WCF notify service singleton.
 */
using System;
using System.Net.Sockets;
using Common;
using System.Windows.Forms;


namespace BTS.PipeAPI
{
    /// <summary>
    /// 提供外部实例化服务端的借口
    /// </summary>
    class IBTSInterface : IGetAPIStart
    {
        #region APIInterface 成员

        public string GetData(string str)
        {
            try
            {
                return WcfServiceNotify.Instance.GetDataInfo(str);
            }
            catch (Exception ex)
            {
                // Any exception is logged and returned to the caller as the string "false" instead
                // of propagating.
                LogFile.LogErr(ex.ToString());
                return "false";
            }
        }

        #endregion
    }
}
