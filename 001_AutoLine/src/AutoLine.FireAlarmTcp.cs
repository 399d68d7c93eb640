/*
 * Keeps a TCP link to a factory fire-alarm controller and sends it JSON lines: alarms for the
 * places that hold a fixture's protected channels, and an optional periodic heartbeat.
 * InitFireAlarmTcp replaces any earlier client on the owning AutoLine with a new FireAlarmBase and
 * starts its background thread. That thread and MonitorFireAlarm reach the socket only through
 * Send, Connect and Disconnect under one lock, so whichever side finds the link down opens it
 * again. Alarms are throttled per row-column-layer place, by the time of their last successful
 * send.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using Common.Log;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Opens the connection to the factory fire-alarm controller at the configured address
        /// (FireAlarmIP:FireAlarmPort); a connection opened before is closed first, so a changed
        /// address takes effect.
        /// </summary>
        public void InitFireAlarmTcp()
        {
            try
            {
                // The old client is closed first, so its connection thread ends its loop and
                // releases its socket before a client for the new address is made.
                if (_FactoryFireAlarmTcp != null)
                {
                    _FactoryFireAlarmTcp.Close();
                    _FactoryFireAlarmTcp = null;
                }
                int nPort;
                // With a blank IP or a port that is not an integer, for example "abc", the field
                // stays null and no thread starts. The port is parsed here only as a check,
                // because Connect parses it again on every try.
                if (string.IsNullOrWhiteSpace(_config.FireAlarmIP) || !int.TryParse(_config.FireAlarmPort, out nPort))
                {
                    LogFireAlarmTipHit(0, Leaver.Error, string.Format("Fire alarm: no valid address ({0}:{1})", _config.FireAlarmIP, _config.FireAlarmPort));
                    return;
                }
                // The client is stored only after Start succeeds, so an exception in the
                // constructor or in Start leaves the field null and is logged by the catch below.
                FireAlarmBase fireAlarm = new FireAlarmBase(this);
                fireAlarm.Start();
                _FactoryFireAlarmTcp = fireAlarm;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitFireAlarmTcp: " + ex.ToString());
            }
        }

        /// <summary>
        /// The client of the factory fire-alarm controller: a TCP connection to FireAlarmIP:
        /// FireAlarmPort that carries one JSON line a message. MonitorFireAlarm sends an alarm for
        /// each place (row, column, layer of the location mapping) that holds a fixture's
        /// protected channels; the connection thread keeps the link up and, when configured, sends
        /// the heartbeat every FireAlarmHeartBeatCycle seconds.
        /// </summary>
        public partial class FireAlarmBase
        {
            /// <summary>
            /// Connect waits at most 3 s for the handshake, and the connection thread sleeps 5 s
            /// between failed tries.
            /// </summary>
            private const int ConnectTimeoutMs = 3000;
            private const int ReconnectWaitMs = 5000;

            private readonly AutoLine _autoLine;
            /// <summary>
            /// Guards _tcpClient and _stream and serialises writes, so an alarm line and a
            /// heartbeat line sent from different threads are not interleaved on the stream.
            /// </summary>
            private readonly object _lockSend = new object();
            /// <summary>
            /// The key is "row-column-layer" only, so mapping entries that differ in device or unit
            /// but share a place also share one throttle time.
            /// </summary>
            private readonly Dictionary<string, DateTime> _dicLastAlarm = new Dictionary<string, DateTime>();
            private TcpClient _tcpClient;
            private NetworkStream _stream;
            private Thread _threadConnect;
            /// <summary>
            /// It is volatile so that the connection thread sees a Close made on another thread at
            /// its next loop check.
            /// </summary>
            private volatile bool _bClosed;

            public FireAlarmBase(AutoLine autoLine)
            {
                _autoLine = autoLine;
                Config = autoLine.Config;
            }

            /// <summary>
            /// Whether the controller is connected.
            /// </summary>
            public bool Connected
            {
                // TcpClient.Connected reflects the last socket operation, so a link the peer has
                // dropped can still read as connected until a write fails and Send disconnects.
                get { return _tcpClient != null && _tcpClient.Connected && _stream != null; }
            }

            /// <summary>
            /// Starts the connection thread (connect, reconnect, heartbeat).
            /// </summary>
            public void Start()
            {
                _bClosed = false;
                // A thread that is still alive is kept rather than a second one being made.
                // Because _bClosed is reset first, a thread still sleeping after a Close carries
                // on running.
                if (_threadConnect == null || !_threadConnect.IsAlive)
                {
                    _threadConnect = new Thread(new ThreadStart(RunConnectThread));
                    _threadConnect.IsBackground = true;
                    _threadConnect.Start();
                }
            }

            /// <summary>
            /// Ends the connection thread and closes the connection.
            /// </summary>
            public void Close()
            {
                // The flag is set before the lock is taken, so the loop stops at its next check.
                // Disconnect runs under the lock so that it cannot cut the stream in the middle of
                // a Send.
                _bClosed = true;
                lock (_lockSend)
                {
                    Disconnect();
                }
            }

            /// <summary>
            /// Sends the fire alarm of a fixture's protected channels (FireAlarmListPrtChl): one
            /// message a place of the location mapping (device, unit -> row, column, layer). A
            /// place alarmed less than FireAlarmIntervalTime seconds ago is not sent again; a
            /// channel with no place in the mapping is told and not sent.
            /// </summary>
            public void MonitorFireAlarm(FixtureStatus fix)
            {
                try
                {
                    List<Tuple<int, int, int, int, int>> listMapping = Config.FireAlarmTupleDeviceIDAndTupleLocationMapping;
                    List<Tuple<int, int, int, int, int>> listPlace = new List<Tuple<int, int, int, int, int>>();
                    // Each channel is looked up by device ID and displayed unit, and Find takes
                    // the first matching entry. When several channels resolve to the same entry,
                    // that entry is added to listPlace only once.
                    foreach (Channel chl in fix.FireAlarmListPrtChl)
                    {
                        // The mapping is (unit, row, column, layer, device ID), the unit as shown (1-based).
                        Tuple<int, int, int, int, int> place = listMapping.Find(m => m.Item5 == chl.DevID && m.Item1 == chl.UnitIDDisplay);
                        if (place == null)
                        {
                            _autoLine.LogFireAlarmTipHit(fix.FixtureID, Leaver.Warn, string.Format("Fire alarm: channel {0} has no place in the location mapping, no alarm sent", chl.ToString()));
                            continue;
                        }
                        if (!listPlace.Contains(place))
                        {
                            listPlace.Add(place);
                        }
                    }
                    foreach (Tuple<int, int, int, int, int> place in listPlace)
                    {
                        // For example, the entry (unit 2, row 3, column 1, layer 4, device 7)
                        // gives the key "3-1-4".
                        string strPlace = string.Format("{0}-{1}-{2}", place.Item2, place.Item3, place.Item4);
                        DateTime dtLast;
                        // With FireAlarmIntervalTime set to 60, a place sent at t=0 is skipped at
                        // t=45 and sent again at t=60, since 60 is not below 60. A place that was
                        // never sent has no entry and always goes out.
                        if (_dicLastAlarm.TryGetValue(strPlace, out dtLast) && (DateTime.Now - dtLast).TotalSeconds < Config.FireAlarmIntervalTime)
                        {
                            continue;
                        }
                        var msg = new
                        {
                            Type = "FireAlarm",
                            Line = Config.FireAlarmAutoLineRemark,
                            LineNo = Config.FireAlarmLineNo,
                            PCNo = Config.FireAlarmPCNo,
                            FixID = fix.FixtureID,
                            DevID = place.Item5,
                            UnitID = place.Item1,
                            Row = place.Item2,
                            Column = place.Item3,
                            Layer = place.Item4,
                            AutoSpray = Config.FireAlarmIsAutoSpray,
                            Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        };
                        string strMsg = JsonConvert.SerializeObject(msg);
                        // The time is recorded only after a successful write, so a place whose
                        // send failed is tried again on the next call with no wait.
                        if (Send(strMsg))
                        {
                            _dicLastAlarm[strPlace] = DateTime.Now;
                            _autoLine.LogFireAlarmTipHit(fix.FixtureID, Leaver.Warn, "Fire alarm sent: " + strMsg);
                        }
                        else
                        {
                            _autoLine.LogFireAlarmTipHit(fix.FixtureID, Leaver.Error, "Fire alarm not sent (no connection): " + strMsg);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("MonitorFireAlarm: " + ex.ToString());
                }
            }

            /// <summary>
            /// Sends one message line; connects first when the link is down. False when the
            /// controller cannot be reached.
            /// </summary>
            private bool Send(string strMsg)
            {
                lock (_lockSend)
                {
                    // When the link is down the sending thread reconnects itself, holding the lock
                    // for up to ConnectTimeoutMs, so the connection thread and other senders wait
                    // during that time.
                    if (!Connected && !Connect())
                    {
                        return false;
                    }
                    try
                    {
                        // Each message is UTF-8 text ended by CRLF, which is how the controller
                        // can split the stream into separate JSON lines.
                        byte[] data = Encoding.UTF8.GetBytes(strMsg + "\r\n");
                        _stream.Write(data, 0, data.Length);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr("Fire alarm send: " + ex.Message);
                        // Dropping the client after a failed write makes Connected false, so the
                        // next Send or the connection thread's next pass opens a fresh link.
                        Disconnect();
                        return false;
                    }
                }
            }

            private bool Connect()
            {
                // Any old client is dropped first, so a failed try leaves both fields null rather
                // than holding a dead socket.
                Disconnect();
                int nPort;
                if (!int.TryParse(Config.FireAlarmPort, out nPort))
                {
                    return false;
                }
                TcpClient client = new TcpClient();
                try
                {
                    IAsyncResult ar = client.BeginConnect(Config.FireAlarmIP, nPort, null, null);
                    // Both a timeout and a refusal end here. A refused connection still signals
                    // the wait handle, so client.Connected is what separates it from success.
                    if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeoutMs) || !client.Connected)
                    {
                        client.Close();
                        return false;
                    }
                    // EndConnect completes the asynchronous call and throws if the connect failed;
                    // the catch below turns that into false.
                    client.EndConnect(ar);
                    _tcpClient = client;
                    _stream = client.GetStream();
                    _autoLine.LogFireAlarmTipHit(0, Leaver.Info, string.Format("Fire alarm controller {0}:{1} connected", Config.FireAlarmIP, nPort));
                    return true;
                }
                catch (Exception ex)
                {
                    client.Close();
                    LogFile.LogErr(string.Format("Fire alarm connect {0}:{1}: {2}", Config.FireAlarmIP, nPort, ex.Message));
                    return false;
                }
            }

            /// <summary>
            /// It can be called when nothing is open. Either way both fields end up null, which is
            /// what Connected tests.
            /// </summary>
            private void Disconnect()
            {
                if (_tcpClient != null)
                {
                    _tcpClient.Close();
                }
                _tcpClient = null;
                _stream = null;
            }

            /// <summary>
            /// Keeps the link up (a try every ReconnectWaitMs while it is down) and sends the
            /// heartbeat when FireAlarmIsUseHeartBeat is set.
            /// </summary>
            private void RunConnectThread()
            {
                // Starting at MinValue makes the first connected pass send a heartbeat at once.
                DateTime dtLastHeartBeat = DateTime.MinValue;
                bool bWasConnected = false;
                try
                {
                    while (!_bClosed)
                    {
                        bool bConnected;
                        lock (_lockSend)
                        {
                            // Connect is tried only when the link reads as down, and it runs under
                            // the same lock as Send.
                            bConnected = Connected || Connect();
                        }
                        if (!bConnected)
                        {
                            // The disconnect is logged once, on the change from up to down, and
                            // not on every retry made every ReconnectWaitMs.
                            if (bWasConnected)
                            {
                                _autoLine.LogFireAlarmTipHit(0, Leaver.Error, string.Format("Fire alarm controller {0}:{1} disconnected", Config.FireAlarmIP, Config.FireAlarmPort));
                            }
                            bWasConnected = false;
                            Thread.Sleep(ReconnectWaitMs);
                            continue;
                        }
                        bWasConnected = true;
                        // The cycle is read from the config on every pass. With a 30 s cycle and
                        // the 1 s sleep below, the heartbeat goes out on the first pass at least
                        // 30 s after the last one, so roughly every 30 to 31 s.
                        if (Config.FireAlarmIsUseHeartBeat && (DateTime.Now - dtLastHeartBeat).TotalSeconds >= Config.FireAlarmHeartBeatCycle)
                        {
                            var msg = new
                            {
                                Type = "HeartBeat",
                                Line = Config.FireAlarmAutoLineRemark,
                                LineNo = Config.FireAlarmLineNo,
                                PCNo = Config.FireAlarmPCNo,
                                Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            };
                            string strMsg = JsonConvert.SerializeObject(msg);
                            bool bSent = Send(strMsg);
                            // The time is set even when Send failed, so a missed heartbeat waits a
                            // full cycle instead of being retried every second.
                            dtLastHeartBeat = DateTime.Now;
                            if (Config.FireAlarmIsDetailsLog)
                            {
                                _autoLine.LogFireAlarmTipHit(0, Leaver.Info, (bSent ? "Fire alarm heartbeat: " : "Fire alarm heartbeat not sent: ") + strMsg, false);
                            }
                        }
                        // While connected, this one-second sleep also limits how long the loop
                        // takes to notice _bClosed.
                        Thread.Sleep(1000);
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex)
                {
                    // Any other exception ends the thread for good, and a new loop starts only
                    // when Start is called again.
                    LogFile.LogErr("Fire alarm connection thread: " + ex.ToString());
                }
            }
        }
    }
}
