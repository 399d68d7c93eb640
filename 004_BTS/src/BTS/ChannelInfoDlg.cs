using System.Collections.Generic;
using Common;
using Network;

namespace BTS
{
    /// <summary>
    /// The channel information window for the Chinese (simplified and traditional) user interface languages: one window a
    /// channel, brought to the front when it is asked for again.
    /// </summary>
    public class ChannelInfoDlg : BaseDlg
    {
        private static readonly Dictionary<string, ChannelInfoDlg> _open = new Dictionary<string, ChannelInfoDlg>();

        /// <summary>
        /// The window on the channel, made when none is open.
        /// </summary>
        public static ChannelInfoDlg Ins(Client client, DevType.type devType, int nDevID, int nUnitID, int nChlID, bool bTopMost)
        {
            string strKey = string.Format("{0}-{1}-{2}-{3}", (int)devType, nDevID, nUnitID, nChlID);
            ChannelInfoDlg dlg;
            if (!_open.TryGetValue(strKey, out dlg) || dlg.IsDisposed)
            {
                dlg = new ChannelInfoDlg();
                _open[strKey] = dlg;
                dlg.FormClosed += (s, e) => _open.Remove(strKey);
            }
            dlg.SetChl(client, devType, nDevID, nUnitID, nChlID, bTopMost);
            dlg.Text = string.Format("通道信息 {0}", dlg.ChlText());
            dlg.BringToFront();
            return dlg;
        }
    }
}
