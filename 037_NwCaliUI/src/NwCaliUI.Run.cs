using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.Log;
using DorveMex.BLL;

namespace NwCaliUI
{
    /// <summary>
    /// The calibration run of the window: a client of the server given, the box and channels given,
    /// the multimeter given, and 023's equipment adjustment (samples, KB, writing KB, accuracy check)
    /// on a thread of its own.
    /// </summary>
    public partial class NwCaliUI
    {
        private readonly List<Network.Client> _listClient = new List<Network.Client>();
        private readonly CaliSystemConfig _configCali = new CaliSystemConfig();
        private Thread _threadCali;
        private EquipAdjust _equipAdjust;
        private int _nTaskID;

        /// <summary>
        /// What the user set in the window, read on the window's thread.
        /// </summary>
        private class CaliRequest
        {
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
            if (_threadCali != null && _threadCali.IsAlive)
            {
                SendTip(Leaver.Warn, "a calibration is running");
                return;
            }
            CaliRequest request = new CaliRequest();
            request.ServerIP = txtServerIP.Text.Trim();
            request.DevType = cmbDevType.SelectedItem is DevType.type ? (DevType.type)cmbDevType.SelectedItem : DevType.type.INVALID;
            request.DevID = (ushort)numDevID.Value;
            request.BoxIndex = (int)numBox.Value;
            request.ToolBoxIndex = (int)numToolBox.Value;
            request.MultIP = txtMultIP.Text.Trim();
            request.Meter = Convert.ToString(cmbMeter.SelectedItem);
            request.ExportPath = txtExport.Text.Trim();
            foreach (string item in txtChls.Text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int nChl;
                if (!int.TryParse(item, out nChl) || nChl < 1)
                {
                    SendTip(Leaver.Error, "not a channel number: " + item);
                    return;
                }
                request.Chls.Add(nChl);
            }

            gridResult.DataSource = null;
            _threadCali = new Thread(() => RunCali(request));
            _threadCali.IsBackground = true;
            _threadCali.Start();
        }

        partial void StopCali()
        {
            if (_equipAdjust != null)
            {
                _equipAdjust.Stop();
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

        private void RunCali(CaliRequest request)
        {
            try
            {
                Network.Client client = LookForClient(request.ServerIP);
                for (int i = 0; i < 100 && (!client.Connected || client.LookForDev(request.DevType, request.DevID) == null); i++)
                {
                    Thread.Sleep(100);
                }
                if (client.LookForDev(request.DevType, request.DevID) == null)
                {
                    SendTip(Leaver.Error, string.Format("device {0}-{1} not found on {2}", request.DevType, request.DevID, request.ServerIP));
                    return;
                }

                CaliFunction caliFunction = new CaliFunction(_listClient, ++_nTaskID);
                CailBox box = client.GetCailBox(request.DevType, request.DevID, request.BoxIndex);
                CailBox toolBox = client.GetCailBox(request.DevType, request.DevID, request.ToolBoxIndex);
                if (!caliFunction.GetBoxBaseInfo(box) || !caliFunction.GetBoxBaseInfo(toolBox))
                {
                    SendTip(Leaver.Error, "the boxes do not answer");
                    return;
                }
                toolBox.conMultIP = request.MultIP;

                List<CaliChannel> listCaliChl = request.Chls.Select(nChl => client.GetCailChannel(box, nChl - 1)).ToList();
                Dictionary<string, CailBox> dicToolBox = new Dictionary<string, CailBox>();
                dicToolBox[box.ToString()] = toolBox;

                MultimeterImp multimeter;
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

                List<CaliGridDate> listResult = _equipAdjust.listCaliGridDate.ToList();
                BeginInvoke(new Action(() => gridResult.DataSource = listResult));
                SendTip(Leaver.Info, string.Format("{0} points, {1} out of tolerance", listResult.Count, listResult.Count(f => f.bError)));

                if (!string.IsNullOrEmpty(request.ExportPath))
                {
                    string strError;
                    if (!_equipAdjust.ExportCaliDate(request.ExportPath, CailEnum.eExportType.Excel, out strError))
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
                LogFile.LogErr("NwCaliUI.RunCali:" + ex.ToString());
                SendTip(Leaver.Error, ex.Message);
            }
        }
    }
}
