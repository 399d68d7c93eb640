/*
 * Runs one calibration from the window's settings on a background thread. StartCali copies the
 * controls into a CaliRequest on the window's thread. RunCali waits for the server's client and
 * the device, reads the box under test and the tool box, and runs EquipAdjust and then CaliAccu
 * with the chosen multimeter. It then shows the accuracy points in the grid and exports both
 * results. StopCali stops both steps and aborts the thread. ReadBox is shared with AutoCaliRun.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.Log;
using DorveMex.BLL;
using DorveMex.BLL.Export;

namespace NwCaliUI
{
    /// <summary>
    /// The calibration run of the window: a client of the server given, the box and channels given,
    /// the multimeter given, and 023's equipment adjustment (samples, KB, writing KB) and accuracy
    /// check (CaliAccu), exported to Excel, on a thread of its own.
    /// </summary>
    public partial class NwCaliUI
    {
        /// <summary>
        /// One client per server IP, created on first use by LookForClient and kept for later runs;
        /// the whole list goes to CaliFunction, EquipAdjust and CaliAccu.
        /// </summary>
        private readonly List<Network.Client> _listClient = new List<Network.Client>();
        private readonly CaliSystemConfig _configCali = new CaliSystemConfig();
        private Thread _threadCali;
        /// <summary>
        /// Set on the calibration thread and read by StopCali on the window's thread; both objects
        /// are kept after the run ends.
        /// </summary>
        private EquipAdjust _equipAdjust;
        private CaliAccu _caliAccu;
        /// <summary>
        /// Raised by one at the start of each run in RunCali (1, 2, ...), and the same ID goes to
        /// that run's steps.
        /// </summary>
        private int _nTaskID;

        /// <summary>
        /// What the user set in the window, read on the window's thread.
        /// </summary>
        private class CaliRequest
        {
            /// <summary>
            /// Filled in full before the thread starts, so the run never touches a control.
            /// </summary>
            public string ServerIP;
            public DevType.type DevType;
            public ushort DevID;
            public int BoxIndex;
            public List<int> Chls = new List<int>();
            public int ToolBoxIndex;
            public string MultIP;
            public string Meter;
            public string ExportPath;
        }

        partial void StartCali()
        {
            // Only one run at a time; a Start while the thread is alive only warns.
            if (_threadCali != null && _threadCali.IsAlive)
            {
                SendTip(Leaver.Warn, "a calibration is running");
                return;
            }
            CaliRequest request = new CaliRequest();
            request.ServerIP = txtServerIP.Text.Trim();
            // With nothing selected, or an item of another type, the device type becomes INVALID.
            request.DevType = cmbDevType.SelectedItem is DevType.type ? (DevType.type)cmbDevType.SelectedItem : DevType.type.INVALID;
            // The designer limits numDevID to 0..65535, so the cast to ushort always fits.
            request.DevID = (ushort)numDevID.Value;
            request.BoxIndex = (int)numBox.Value;
            request.ToolBoxIndex = (int)numToolBox.Value;
            request.MultIP = txtMultIP.Text.Trim();
            request.Meter = Convert.ToString(cmbMeter.SelectedItem);
            request.ExportPath = txtExport.Text.Trim();
            // Splits on commas and spaces and drops empty entries, so "1, 3 5" gives 1, 3 and 5;
            // duplicates are kept. Empty text gives no channels and the run still starts.
            foreach (string item in txtChls.Text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int nChl;
                // One entry that is not a number, or is below 1, cancels the whole start.
                if (!int.TryParse(item, out nChl) || nChl < 1)
                {
                    SendTip(Leaver.Error, "not a channel number: " + item);
                    return;
                }
                request.Chls.Add(nChl);
            }

            // Clears the previous run's points before the new run.
            gridResult.DataSource = null;
            _threadCali = new Thread(() => RunCali(request));
            // A background thread does not keep the process alive after the window closes.
            _threadCali.IsBackground = true;
            _threadCali.Start();
        }

        partial void StopCali()
        {
            // The two steps are stopped first, then the thread is aborted; RunCali swallows the
            // abort.
            if (_equipAdjust != null)
            {
                _equipAdjust.Stop();
            }
            if (_caliAccu != null)
            {
                _caliAccu.Stop();
            }
            if (_threadCali != null && _threadCali.IsAlive)
            {
                _threadCali.Abort();
            }
        }

        private Network.Client LookForClient(string strIP)
        {
            foreach (Network.Client client in _listClient)
            {
                if (client.SvrIP == strIP)
                {
                    return client;
                }
            }
            Network.Client newClient = new Network.Client(strIP, this);
            _listClient.Add(newClient);
            return newClient;
        }

        /// <summary>
        /// The box's base information, the limits of each of its voltage and current ranges (the
        /// segment points and the tool's modes are taken from them) and its calibration information.
        /// </summary>
        internal static bool ReadBox(CaliFunction caliFunction, CailBox box)
        {
            // Returns false at the first request that gets no answer; nothing after it is read.
            if (!caliFunction.GetBoxBaseInfo(box))
            {
                return false;
            }
            // Voltage ranges are numbered 0 to VoltRangeNum - 1; each current range needs both its
            // charge and discharge limits.
            for (byte i = 0; i < box.VoltRangeNum; i++)
            {
                if (!caliFunction.GetBoxVoltBaseInfo(box, i))
                {
                    return false;
                }
            }
            for (byte i = 0; i < box.CurrRangeNum; i++)
            {
                if (!caliFunction.GetBoxChgCurrBaseInfo(box, i) || !caliFunction.GetBoxDisChgCurrBaseInfo(box, i))
                {
                    return false;
                }
            }
            // Its calibration information (time, versions, person), which the run writes back.
            return caliFunction.GetCaliInfo(box);
        }

        private void RunCali(CaliRequest request)
        {
            try
            {
                Network.Client client = LookForClient(request.ServerIP);
                // Polls every 100 ms, at most 100 times (about 10 s), until the client is
                // connected and the device is found.
                for (int i = 0; i < 100 && (!client.Connected || client.LookForDev(request.DevType, request.DevID) == null); i++)
                {
                    Thread.Sleep(100);
                }
                // Checked again, because the loop also ends when its tries run out.
                if (client.LookForDev(request.DevType, request.DevID) == null)
                {
                    SendTip(Leaver.Error, string.Format("device {0}-{1} not found on {2}", request.DevType, request.DevID, request.ServerIP));
                    return;
                }

                CaliFunction caliFunction = new CaliFunction(_listClient, ++_nTaskID);
                CailBox box = client.GetCailBox(request.DevType, request.DevID, request.BoxIndex);
                CailBox toolBox = client.GetCailBox(request.DevType, request.DevID, request.ToolBoxIndex);
                // The tool's shunt too: the meter reads a current as the shunt's voltage (its range
                // is chosen from it, and the reading is divided by it).
                if (!ReadBox(caliFunction, box) || !ReadBox(caliFunction, toolBox) || !caliFunction.GetBoxResisValue(toolBox, 0))
                {
                    SendTip(Leaver.Error, "the boxes do not answer");
                    return;
                }
                // The multimeter's IP goes on the tool box, not on the box under test.
                toolBox.conMultIP = request.MultIP;

                // The user types 1-based channels, and GetCailChannel takes 0-based ones, so "3"
                // becomes index 2.
                List<CaliChannel> listCaliChl = request.Chls.Select(nChl => client.GetCailChannel(box, nChl - 1)).ToList();
                Dictionary<string, CailBox> dicToolBox = new Dictionary<string, CailBox>();
                // Only the box under test is mapped, by its ToString, to the tool box.
                dicToolBox[box.ToString()] = toolBox;

                MultimeterImp multimeter;
                // Only the exact text "3458A" picks that meter; anything else, including no
                // selection (Convert.ToString gives an empty string), gets the 34461A.
                if (request.Meter == "3458A")
                {
                    multimeter = new MultKeySight_3458A(_configCali, caliFunction, this);
                }
                else
                {
                    multimeter = new MultKeySight_34461A(_configCali, caliFunction, this);
                }

                _equipAdjust = new EquipAdjust(_listClient, _configCali, _nTaskID, caliFunction, multimeter, this);
                _equipAdjust.StartEquipAdjust(listCaliChl, dicToolBox, toolBox);

                // The adjustment's points are read as soon as StartEquipAdjust returns; only their
                // counts are reported.
                List<CaliGridDate> listAdjust = _equipAdjust.listCaliGridDate.ToList();
                SendTip(Leaver.Info, string.Format("adjustment: {0} points, {1} out of tolerance", listAdjust.Count, listAdjust.Count(f => f.bError)));

                // Then the accuracy check of the channels with their new K/B.
                _caliAccu = new CaliAccu(_listClient, _configCali, _nTaskID, caliFunction, multimeter, this);
                _caliAccu.StartPrecisCali(listCaliChl, dicToolBox, toolBox);
                List<CaliGridDate> listResult = _caliAccu.listCaliGridDate.ToList();
                // The grid belongs to the window's thread, so it is set there through BeginInvoke.
                BeginInvoke(new Action(() => gridResult.DataSource = listResult));
                // Fail level when any accuracy point is out of tolerance, Info otherwise.
                SendTip(listResult.Any(f => f.bError) ? Leaver.Fail : Leaver.Info, string.Format("accuracy: {0} points, {1} out of tolerance", listResult.Count, listResult.Count(f => f.bError)));

                // The adjustment goes to the file given, the accuracy check beside it ("..._Accuracy").
                if (!string.IsNullOrEmpty(request.ExportPath))
                {
                    string strError;
                    // A failed adjustment export is reported, and the accuracy export is still
                    // tried.
                    if (!_equipAdjust.ExportCaliDate(request.ExportPath, CailEnum.eExportType.excel, out strError))
                    {
                        SendTip(Leaver.Error, strError);
                    }
                    // For "out\run.xls" this gives "<full path of out>\run_Accuracy.xlsx": a
                    // relative path is resolved against the current folder, and the extension is
                    // always xlsx.
                    string strAccuPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(request.ExportPath)), Path.GetFileNameWithoutExtension(request.ExportPath) + "_Accuracy.xlsx");
                    if (new ExpStability(_configCali, this).ExportPrecisDate(listResult, strAccuPath, out strError))
                    {
                        // The path is recorded only when the export succeeds.
                        _caliAccu.CaliAccuExportPath = strAccuPath;
                    }
                    else
                    {
                        SendTip(Leaver.Error, strError);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Other exceptions are logged in full, and only their message is shown.
                LogFile.LogErr("NwCaliUI.RunCali:" + ex.ToString());
                SendTip(Leaver.Error, ex.Message);
            }
        }
    }
}
