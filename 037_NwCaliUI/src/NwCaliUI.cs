using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Log;

namespace NwCaliUI
{
    /// <summary>
    /// The calibration window the client opens from its calibration button: where the server, the
    /// device and box, the channels and the multimeter are, the run's tips and its results. The run
    /// itself is 023's (DorveMex.BLL): the window creates its classes and sets them going.
    /// </summary>
    public partial class NwCaliUI : Form, ITipLog
    {
        private SysConfigParam.Language_Tpye _language;
        private readonly string _title;

        /// <summary>
        /// Closing only hides the window until this is set (the client sets it before it disposes
        /// the window for good), so the same window and its last results can be shown again.
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// The window calibrates for the auto line (its fixtures) rather than for the user.
        /// </summary>
        public bool IsAutoLineCali { get; set; }

        /// <summary>
        /// For the auto line: each fixture as (device ID + 1, channel index, fixture ID).
        /// </summary>
        public List<Tuple<int, int, int>> ListDevToRealAndFix { get; } = new List<Tuple<int, int, int>>();

        public NwCaliUI(string title, SysConfigParam.Language_Tpye language)
        {
            _title = title;
            _language = language;
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Shows the texts in the client's language again when it has changed since the window
        /// was made.
        /// </summary>
        public void CheckLanguageChange(SysConfigParam.Language_Tpye language)
        {
            if (language != _language)
            {
                _language = language;
                RefreshLanguage();
            }
        }

        private void RefreshLanguage()
        {
            Common.BTS.RefreshLanguage(_language, null, true);
            Text = string.IsNullOrEmpty(_title) ? Common.Resource.Resource.CalibrationMode : _title + " - " + Common.Resource.Resource.CalibrationMode;
        }

        /// <summary>
        /// A tip of the calibration run, shown in the log list with its time (from any thread).
        /// </summary>
        public void SendTip(Leaver leaver, string strMsg)
        {
            string line = string.Format("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, leaver, strMsg);
            LogFile.LogHit(line);
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => AddTip(line)));
                return;
            }
            AddTip(line);
        }

        private void AddTip(string line)
        {
            lstLog.Items.Add(line);
            lstLog.TopIndex = lstLog.Items.Count - 1;
        }

        private void NwCaliUI_Load(object sender, EventArgs e)
        {
            if (cmbDevType.Items.Count == 0)
            {
                foreach (DevType.type t in Enum.GetValues(typeof(DevType.type)).Cast<DevType.type>().Distinct())
                {
                    if (t != DevType.type.INVALID)
                    {
                        cmbDevType.Items.Add(t);
                    }
                }
                cmbDevType.SelectedIndex = 0;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartCali();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopCali();
        }

        /// <summary>
        /// Sets the calibration going on the channels given (NwCaliUI.Run.cs).
        /// </summary>
        partial void StartCali();

        partial void StopCali();

        protected override void Dispose(bool disposing)
        {
            if (!AllowDispose)
            {
                Hide();
                return;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
