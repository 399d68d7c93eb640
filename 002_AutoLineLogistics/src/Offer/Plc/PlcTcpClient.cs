/*
 * Drives the PLC link from a periodic timer. For PLC types that dock over TCP it keeps a TcpNega
 * connection to the configured PLC address, and it reports the communication state in either case.
 * Each tick checks for an address change, tries to connect every 20th tick, refreshes the
 * connection state and requests PLC status every 2nd tick. Received bytes go into the same
 * PlcState.UpdatePlcStatus path that network events use.
 */
using Common;
using Common.AutoLinePlusConfig;
using Network;


namespace AutoLineLogistics.Offer.Plc
{
    public static class PlcTcpClient
    {
        #region var
        private static TcpNega _tcpClient
        {
            get { return Static.ConfigVariable.Instance.TcpClient; }
            set { Static.ConfigVariable.Instance.TcpClient = value; }
        }
        private static Client _client
        {
            get { return Static.ConfigVariable.Instance.Client; }
            set { Static.ConfigVariable.Instance.Client = value; }
        }
        private static AutoLineConfigPlus _configPlus
        {
            get { return Static.ConfigVariable.Instance.ConfigPlus; }
            set { Static.ConfigVariable.Instance.ConfigPlus = value; }
        }
        #endregion
        #region Function
        private static bool IsPLCServerBTSClientByTcp()
        {
            Device.PlcType plcType = _configPlus.devPlcType;
            return Device.IsDockingPlc(plcType);
        }
        #endregion

        /// <summary>
        /// onTimerRunIndex is a running tick count: tick 40 runs both the connect attempt and the
        /// status request, while tick 3 runs neither.
        /// </summary>
        public static void PlcCommunication_OnTimer(int onTimerRunIndex)
        {
            CheckDisconnect();
            if (onTimerRunIndex % 20 == 0)
            {
                tcpClientConnect();
            }
            CheckForDisconnection();
            if (onTimerRunIndex % 2 == 0)
            {
                PlcState.RequestPlcStatus(_tcpClient);
            }
        }
        /// <summary>
        /// 检查 填写IP端口和实际连接是否一致
        /// </summary>
        private static void CheckDisconnect()
        {
            if (_tcpClient != null)
            {
                // A changed IP or port in configuration stops the current receive thread and
                // reconnects at once, rather than waiting for the 20-tick attempt.
                if (_tcpClient.ip != _configPlus.plcTcpClientIp || _tcpClient.port != _configPlus.plcTcpClientProt)
                {
                    _tcpClient.StopRecvThread();
                    tcpClientConnect();
                }
            }
        }
        /// <summary>
        /// tcp 连接 plc
        /// </summary>
        private static void tcpClientConnect()
        {
            if (IsPLCServerBTSClientByTcp())
            {
                // A new client is built only when none exists or the existing one reports no
                // connection, so a live connection is left alone.
                if (_tcpClient == null || !_tcpClient.IsTcpConnect)
                {
                    _tcpClient = new TcpNega(_configPlus.plcTcpClientIp, _configPlus.plcTcpClientProt);
                    _tcpClient.StartRecv();
                    // Raw PLC bytes are wrapped as Msg1 of a NetEvent. Connection changes also
                    // re-run CheckForDisconnection immediately instead of waiting for the next
                    // tick.
                    _tcpClient.ClientAppEvent += delegate (byte[] msg) { PlcState.UpdatePlcStatus(new NetEvent { Msg1 = msg }); };
                    _tcpClient.TcpConnectionChange += CheckForDisconnection;
                }
            }
        }
        /// <summary>
        /// 检查 设备是否连接了
        /// </summary>
        private static void CheckForDisconnection()
        {
            if (IsPLCServerBTSClientByTcp())
            {
                // The argument is true when the link is down: the TCP client is checked for
                // docking PLC types, and the network client for all others.
                PlcState.CheckPLCCommunication(_tcpClient == null || !_tcpClient.IsTcpConnect);
            }
            else
            {
                PlcState.CheckPLCCommunication(_client == null || !_client.Connected);
            }
        }

    }
}
