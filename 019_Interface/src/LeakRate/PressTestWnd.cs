using Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Interface.LeakRate
{
    /// <summary>
    /// What the block-up and leak-rate testers of a fixture share: the fixture's settings, the
    /// run thread with its progress and error, the pressure read from the fixture's PLC and the
    /// vacuum valves of its floor, and a window that lists what the run did.
    /// </summary>
    public class PressTestWnd : Form
    {
        private readonly object _sync = new object();
        private ManualResetEvent _stop = new ManualResetEvent(true);
        private Thread _thread;
        private readonly ListBox _listLog = new ListBox();
        private readonly Label _lblProgress = new Label();

        protected readonly SystemSet.StartMode _startMode;
        protected int _fixID;

        private readonly string _title;

        public PressTestWnd(SystemSet.StartMode startMode, string title)
        {
            _startMode = startMode;
            _title = title;
            Text = title;
            Size = new Size(520, 360);
            StartPosition = FormStartPosition.CenterScreen;
            _lblProgress.Dock = DockStyle.Top;
            _lblProgress.Height = 24;
            _listLog.Dock = DockStyle.Fill;
            _listLog.HorizontalScrollbar = true;
            Controls.Add(_listLog);
            Controls.Add(_lblProgress);
            // The window belongs to its fixture and is shown again later: closing only hides it.
            FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        #region settings
        public int devID { get; set; }

        /// <summary>
        /// 0-based index of the fixture in its device; its floor is this plus 1.
        /// </summary>
        public int fixIndexInDev { get; set; }

        public DevType.type deviceType { get; set; }

        public SysConfigParam sysConfig { get; set; }

        public LeakRateConfig leakRateConfig { get; set; } = new LeakRateConfig();

        public string FormationName { get; set; } = string.Empty;

        public List<Channel> listChl { get; set; } = new List<Channel>();

        public Network.Client curClient { get; set; }
        #endregion

        #region state
        private LeakRateProgress.Progress _currProgress = LeakRateProgress.Progress.Undefine;

        public LeakRateProgress.Progress currProgress
        {
            get { return _currProgress; }
            set
            {
                _currProgress = value;
                ShowProgress();
            }
        }

        public string errCode { get; set; } = string.Empty;

        public N2Define.FloorState errFloorState { get; set; } = N2Define.FloorState.fsUndefine;

        public event Action<object, EventTip> actTip;

        public bool IsRunning
        {
            get
            {
                Thread t = _thread;
                return t != null && t.IsAlive;
            }
        }
        #endregion

        /// <summary>
        /// Starts a run on its own thread unless one is running.
        /// </summary>
        public void Start()
        {
            lock (_sync)
            {
                if (IsRunning)
                {
                    return;
                }
                ManualResetEvent stop = new ManualResetEvent(false);
                _stop = stop;
                errCode = string.Empty;
                errFloorState = N2Define.FloorState.fsUndefine;
                currProgress = LeakRateProgress.Progress.Vacuum;
                _thread = new Thread(() => RunThread(stop));
                _thread.IsBackground = true;
                _thread.Start();
            }
        }

        /// <summary>
        /// Stops the run: it closes the valves and leaves progress and error to the caller.
        /// </summary>
        public void Stop()
        {
            lock (_sync)
            {
                _stop.Set();
            }
        }

        private void RunThread(ManualResetEvent stop)
        {
            try
            {
                Run(stop);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("{0} fixture {1}: {2}", GetType().Name, _fixID, ex));
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsStartTestFailed, ex.Message);
            }
            finally
            {
                SetValve(PlcStatus.CtrlType.HIGH, false);
            }
        }

        /// <summary>
        /// The run's steps; each class gives its own.
        /// </summary>
        protected virtual void Run(ManualResetEvent stop)
        {
        }

        #region helpers of a run
        /// <summary>
        /// Sets the progress unless the run was stopped.
        /// </summary>
        protected bool SetProgress(ManualResetEvent stop, LeakRateProgress.Progress progress)
        {
            lock (_sync)
            {
                if (stop.WaitOne(0))
                {
                    return false;
                }
                currProgress = progress;
                return true;
            }
        }

        /// <summary>
        /// Ends the run with a result, an error state and its text (empty when it passed).
        /// </summary>
        protected bool End(ManualResetEvent stop, LeakRateProgress.Progress progress, N2Define.FloorState floorState, string err)
        {
            lock (_sync)
            {
                if (stop.WaitOne(0))
                {
                    return false;
                }
                errFloorState = floorState;
                errCode = err;
                currProgress = progress;
            }
            Tip(string.IsNullOrEmpty(err) ? progress.ToString() : err, !string.IsNullOrEmpty(err));
            return true;
        }

        /// <summary>
        /// Waits the given seconds; false when the run was stopped meanwhile.
        /// </summary>
        protected static bool Wait(ManualResetEvent stop, double seconds)
        {
            int ms = (int)Math.Max(0, Math.Min(int.MaxValue, seconds * 1000));
            return !stop.WaitOne(ms);
        }

        /// <summary>
        /// A config value as a number (empty or unreadable gives 0).
        /// </summary>
        protected static double Num(string value)
        {
            double d;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            return 0;
        }

        /// <summary>
        /// The fixture's pressure (kPa) as its device's PLC reports it, null when no device or
        /// no reading for this fixture.
        /// </summary>
        protected double? ReadPress()
        {
            Device dev = null;
            if (listChl != null && listChl.Count > 0)
            {
                dev = listChl[0].Dev;
            }
            if (dev == null && curClient != null)
            {
                dev = curClient.LookForDev(deviceType, (ushort)devID);
            }
            if (dev == null)
            {
                return null;
            }
            if (SystemSet.IsLY3PtProj(_startMode))
            {
                if (fixIndexInDev < 0 || fixIndexInDev >= dev.Plc3PT.ListStatus.Count)
                {
                    return null;
                }
                return dev.Plc3PT.ListStatus[fixIndexInDev].AirPressure;
            }
            if (fixIndexInDev < 0 || fixIndexInDev >= dev.PlcStatusN2.Press.Length)
            {
                return null;
            }
            return dev.PlcStatusN2.Press[fixIndexInDev];
        }

        /// <summary>
        /// Opens or closes a valve of the fixture's floor through the server.
        /// </summary>
        protected void SetValve(PlcStatus.CtrlType t, bool bOpen)
        {
            if (curClient == null)
            {
                return;
            }
            curClient.SendBedCtrl(deviceType, (ushort)devID, (byte)(fixIndexInDev + 1), t, bOpen);
        }

        protected void Tip(string tip, bool isWarning)
        {
            AddLog(tip);
            actTip?.Invoke(this, new EventTip(_fixID, tip, isWarning));
        }
        #endregion

        #region window
        private void AddLog(string text)
        {
            string line = string.Format("{0:HH:mm:ss} {1}", DateTime.Now, text);
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => _listLog.Items.Add(line)));
            }
            else
            {
                _listLog.Items.Add(line);
            }
        }

        private void ShowProgress()
        {
            string text = string.Format("{0} {1}: {2} {3}", _title, _fixID, _currProgress, errCode);
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => _lblProgress.Text = text));
            }
            else
            {
                _lblProgress.Text = text;
            }
        }
        #endregion
    }
}
