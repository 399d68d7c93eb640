using System;
using System.Windows.Forms;
using Common.Helper;
using NwCali.BaseManager;
using NwCali.ClientConn;

namespace NwCali
{
    /// <summary>
    /// The auto line's calibration client (WX start mode): it holds the calibration tasks in
    /// CaliTaskManager, shows them in its window and tells the line through its events how a task
    /// goes (tips), its result, the file it exported and when the calibration side has ended.
    /// </summary>
    public class NwCali
    {
        public delegate void NotifyCaliInfomat(CaliDevComposition.eCaliStatus status, string msg, int fixtureID);

        public delegate void NotifyCaliResult(bool bIsSuccess, string msg, int fixtureID);

        public delegate void NotifyCaliFilePath(string filePath, int fixtureID);

        public delegate void NotifyCaliFinish(string msg);

        public event NotifyCaliInfomat CaliStatusTips;

        public event NotifyCaliResult CaliStatusResult;

        public event NotifyCaliFilePath CaliFilePath;

        public event NotifyCaliFinish CaliStatusFinish;

        private NwCaliWnd _wnd;

        private CaliTaskManager Tasks
        {
            get { return Singleton<CaliTaskManager>.Ins; }
        }

        /// <summary>
        /// Shows the window of the calibration tasks (made on first call).
        /// </summary>
        public void ShowWin()
        {
            if (_wnd == null || _wnd.IsDisposed)
            {
                _wnd = new NwCaliWnd(Tasks);
            }
            _wnd.RefreshTasks();
            _wnd.Show();
            _wnd.Activate();
        }

        /// <summary>
        /// Ends the calibration side: every task is freed, then the line is told it has ended (it
        /// answers with CloseApp and ResetCaliEvent).
        /// </summary>
        public void FreeCali()
        {
            foreach (CaliDevComposition comp in Tasks.GetAllTask())
            {
                FreeATask(comp);
            }
            CaliStatusFinish?.Invoke("calibration ended, its tasks freed");
        }

        /// <summary>
        /// Frees one task: it leaves the task list, so its mid-level machine can be loaded again.
        /// </summary>
        public void FreeATask(CaliDevComposition comp)
        {
            if (comp == null)
            {
                return;
            }
            Tasks.DeleteCaliTask(comp.FixtureID);
            comp.Status = CaliDevComposition.eCaliStatus.Free;
            CaliStatusTips?.Invoke(comp.Status, string.Format("calibration task of fixture {0} on {1} freed", comp.FixtureID, comp.MidIP), comp.FixtureID);
            RefreshWnd();
        }

        /// <summary>
        /// Closes the window for good.
        /// </summary>
        public void CloseApp()
        {
            if (_wnd != null && !_wnd.IsDisposed)
            {
                if (_wnd.InvokeRequired)
                {
                    _wnd.Invoke(new Action(_wnd.Close));
                }
                else
                {
                    _wnd.Close();
                }
            }
            _wnd = null;
        }

        /// <summary>
        /// Drops every handler of the events, so the next subscriber starts afresh.
        /// </summary>
        public void ResetCaliEvent()
        {
            CaliStatusTips = null;
            CaliStatusResult = null;
            CaliFilePath = null;
            CaliStatusFinish = null;
        }

        private void RefreshWnd()
        {
            if (_wnd == null || _wnd.IsDisposed || !_wnd.IsHandleCreated)
            {
                return;
            }
            _wnd.BeginInvoke(new Action(_wnd.RefreshTasks));
        }
    }
}
