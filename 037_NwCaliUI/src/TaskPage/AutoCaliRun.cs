/*
 * Runs one auto-line fixture's calibration on a background thread. Start launches Run, which calls
 * RunCali and sets caliCode to error on a false result or an exception, then raises actEnd with
 * the fixture ID. RunCali waits for the first channel's device, reads the tool box and every box
 * of the channels, runs EquipAdjust and CaliAccu with a 34461A, and exports the accuracy points to
 * a timestamped file. The client list and lookup come from the caller, so clients are shared
 * across runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Cail;
using Common.Log;
using DorveMex.BLL;
using DorveMex.BLL.Export;

namespace NwCaliUI.TaskPage
{
    /// <summary>
    /// The run of one auto-line calibration task, on a thread of its own: the fixture's channels
    /// are calibrated with 023's equipment adjustment (samples, KB, writing KB) against the
    /// calibration tool and multimeter the line names, their accuracy is checked (CaliAccu) and
    /// exported; caliCode and autoCaliAccu then hold the result for the line.
    /// </summary>
    public class AutoCaliRun
    {
        private readonly AutoLineInfo _info;
        private readonly List<Network.Client> _listClient;
        /// <summary>
        /// Gives the client for a server IP; the caller decides whether clients are made or reused.
        /// </summary>
        private readonly Func<string, Network.Client> _lookForClient;
        private readonly CaliSystemConfig _configCali;
        private readonly int _nTaskID;
        private readonly ITipLog _log;
        private readonly string _strExportDir;
        private Thread _thread;
        private EquipAdjust _equipAdjust;

        /// <summary>
        /// Raised with the fixture ID when the run has ended (well or not).
        /// </summary>
        public event Action<int> actEnd;

        public AutoCaliRun(AutoLineInfo info, List<Network.Client> listClient, Func<string, Network.Client> lookForClient, CaliSystemConfig configCali, int nTaskID, string strExportDir, ITipLog log)
        {
            _info = info;
            _listClient = listClient;
            _lookForClient = lookForClient;
            _configCali = configCali;
            _nTaskID = nTaskID;
            _strExportDir = strExportDir;
            _log = log;
            // Only Run changes it afterwards, and only to error.
            caliCode = CailEnum.autolineCaliCode.NO_ERROR;
        }

        /// <summary>
        /// How the task ended: NO_ERROR, or error when it could not run or a point is out of
        /// tolerance.
        /// </summary>
        public CailEnum.autolineCaliCode caliCode { get; private set; }

        /// <summary>
        /// The accuracy check of the run: its points, times and export path.
        /// </summary>
        public CaliAccu autoCaliAccu { get; private set; }

        public bool IsRunning
        {
            get { return _thread != null && _thread.IsAlive; }
        }

        public void Start()
        {
            // A Start while the thread is alive is ignored.
            if (IsRunning)
            {
                return;
            }
            _thread = new Thread(Run);
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void Stop()
        {
            // The steps are stopped before the thread is aborted; an aborted run sets error and
            // raises no actEnd.
            if (_equipAdjust != null)
            {
                _equipAdjust.Stop();
            }
            if (autoCaliAccu != null)
            {
                autoCaliAccu.Stop();
            }
            if (IsRunning)
            {
                _thread.Abort();
            }
        }

        private void Tip(Leaver leaver, string strMsg)
        {
            // Every message carries the fixture ID, so the messages of runs that share one log
            // stay apart.
            _log.SendTip(leaver, string.Format("fixture {0}: {1}", _info.FixID, strMsg));
        }

        private void Run()
        {
            try
            {
                if (!RunCali())
                {
                    caliCode = CailEnum.autolineCaliCode.error;
                }
            }
            catch (ThreadAbortException)
            {
                // The return skips actEnd, so an aborted run never reports its end.
                caliCode = CailEnum.autolineCaliCode.error;
                return;
            }
            catch (Exception ex)
            {
                caliCode = CailEnum.autolineCaliCode.error;
                LogFile.LogErr("AutoCaliRun.Run:" + ex.ToString());
                Tip(Leaver.Error, ex.Message);
            }
            // Raised on the run's own thread, not a UI thread, after a normal end or an ordinary
            // exception; with no handlers nothing happens.
            actEnd?.Invoke(_info.FixID);
        }

        private bool RunCali()
        {
            if (_info.listChannel == null || _info.listChannel.Count == 0)
            {
                Tip(Leaver.Error, "no channel to calibrate");
                return false;
            }
            // The first channel alone decides the server and the device to wait for, with the same
            // 10 s wait as the window.
            Channel first = _info.listChannel[0];
            Network.Client client = _lookForClient(first.SvrIP);
            for (int i = 0; i < 100 && (!client.Connected || client.LookForDev(first.DevType, first.DevID) == null); i++)
            {
                Thread.Sleep(100);
            }
            if (client.LookForDev(first.DevType, first.DevID) == null)
            {
                Tip(Leaver.Error, string.Format("device {0} ({1}) not found on {2}", first.DevID, _info.strDevIP, first.SvrIP));
                return false;
            }

            // The calibration tool: the device with the tool's IP (else the channels' own device)
            // and its lower machine (1-based number).
            Device toolDev = client.LookForAllDev(0).FirstOrDefault(d => !string.IsNullOrWhiteSpace(_info.strToolIP) && d.IP == _info.strToolIP)
                ?? client.LookForDev(first.DevType, first.DevID);
            // The line gives a 1-based lower machine, so 3 becomes index 2; a missing or empty
            // list, or a value of 0 or below, gives 0.
            int nToolXwj = (_info.ListToolwjID != null && _info.ListToolwjID.Count > 0 && _info.ListToolwjID[0] > 0) ? _info.ListToolwjID[0] - 1 : 0;
            CaliFunction caliFunction = new CaliFunction(_listClient, _nTaskID);
            CailBox toolBox = client.GetCailBox(toolDev.DevType, toolDev.DevID, nToolXwj);
            // With its shunt, as the window reads it.
            if (!NwCaliUI.ReadBox(caliFunction, toolBox) || !caliFunction.GetBoxResisValue(toolBox, 0))
            {
                Tip(Leaver.Error, string.Format("the calibration tool {0} (lower machine {1}) does not answer", _info.strToolIP, nToolXwj + 1));
                return false;
            }
            toolBox.conMultIP = _info.multimIP;

            // Unlike the window, the channels may lie in several boxes, each found by its device
            // and RealChlID.
            List<CaliChannel> listCaliChl = _info.listChannel.Select(ch => client.GetCailChannel(ch.DevType, ch.DevID, ch.RealChlID)).ToList();
            Dictionary<string, CailBox> dicToolBox = new Dictionary<string, CailBox>();
            // Each distinct box is read once, and all of them map to the same tool box.
            foreach (CailBox box in listCaliChl.Select(c => c.Box).Distinct())
            {
                if (!NwCaliUI.ReadBox(caliFunction, box))
                {
                    Tip(Leaver.Error, string.Format("box {0} does not answer", box));
                    return false;
                }
                dicToolBox[box.ToString()] = toolBox;
            }

            // Always a 34461A here; the line cannot choose another meter.
            MultimeterImp multimeter = new MultKeySight_34461A(_configCali, caliFunction, _log);

            Tip(Leaver.Info, string.Format("calibrating {0} channels of {1}, tool {2}, multimeter {3}", listCaliChl.Count, _info.strDevIP, _info.strToolIP, _info.multimIP));
            _equipAdjust = new EquipAdjust(_listClient, _configCali, _nTaskID, caliFunction, multimeter, _log);
            _equipAdjust.StartEquipAdjust(listCaliChl, dicToolBox, toolBox);

            autoCaliAccu = new CaliAccu(_listClient, _configCali, _nTaskID, caliFunction, multimeter, _log);
            autoCaliAccu.StartPrecisCali(listCaliChl, dicToolBox, toolBox);

            List<CaliGridDate> listResult = autoCaliAccu.listCaliGridDate.ToList();
            int nErr = listResult.Count(f => f.bError);
            Tip(nErr > 0 ? Leaver.Fail : Leaver.Info, string.Format("{0} points, {1} out of tolerance", listResult.Count, nErr));

            // For fixture 5 the name is Fix5_ followed by the local time as 14 digits
            // (yyyyMMddHHmmss), so runs do not overwrite each other's files.
            string strPath = Path.Combine(_strExportDir, string.Format("Fix{0}_{1:yyyyMMddHHmmss}.xlsx", _info.FixID, DateTime.Now));
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(_strExportDir);
            string strError;
            if (new ExpStability(_configCali, _log).ExportPrecisDate(listResult, strPath, out strError))
            {
                autoCaliAccu.CaliAccuExportPath = strPath;
            }
            else
            {
                Tip(Leaver.Error, strError);
            }
            // Success needs at least one point and none out of tolerance; a failed export alone
            // does not make the run fail.
            return listResult.Count > 0 && nErr == 0;
        }
    }
}
