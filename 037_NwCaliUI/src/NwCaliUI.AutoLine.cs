using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.Cail;
using NwCaliUI.TaskPage;

namespace NwCaliUI
{
    /// <summary>
    /// The auto line's side of the window: one calibration task per fixture, made from what the
    /// line hands over (CreateFixTask), set going (StartFixTask), asked after (QueryExistenceTask,
    /// GetCaliInfo) and released when the line is done with it (ReleaseFixTask). When a task's run
    /// ends, actAutoLineEnd tells the line the fixture.
    /// </summary>
    public partial class NwCaliUI
    {
        private readonly object _lockAutoTask = new object();
        private readonly Dictionary<int, DorveMexTaskPage> _dicAutoTask = new Dictionary<int, DorveMexTaskPage>();

        /// <summary>
        /// A fixture's calibration task has ended (the fixture ID).
        /// </summary>
        public event Action<int> actAutoLineEnd;

        /// <summary>
        /// Whether the fixture has a task (running or ended, not yet released).
        /// </summary>
        public bool QueryExistenceTask(int fixID)
        {
            lock (_lockAutoTask)
            {
                return _dicAutoTask.ContainsKey(fixID);
            }
        }

        /// <summary>
        /// Makes the fixture's task; a task the fixture still has is stopped and replaced.
        /// </summary>
        public void CreateFixTask(AutoLineInfo info)
        {
            string strExportDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaliData");
            AutoCaliRun run;
            lock (_lockAutoTask)
            {
                ReleaseFixTaskLocked(info.FixID);
                run = new AutoCaliRun(info, _listClient, LookForClientLocked, _configCali, ++_nTaskID, strExportDir, this);
                run.actEnd += fixID => actAutoLineEnd?.Invoke(fixID);
                _dicAutoTask[info.FixID] = new DorveMexTaskPage(info, run);
            }
            SendTip(Common.Log.Leaver.Info, string.Format("fixture {0}: calibration task made ({1} channels of {2})", info.FixID, info.listChannel == null ? 0 : info.listChannel.Count, info.strDevIP));
        }

        /// <summary>
        /// Sets the fixture's task going (nothing when it has none or it runs already).
        /// </summary>
        public void StartFixTask(int fixID)
        {
            DorveMexTaskPage page = GetCaliInfo(fixID);
            if (page == null)
            {
                SendTip(Common.Log.Leaver.Warn, string.Format("fixture {0}: no calibration task to start", fixID));
                return;
            }
            page.AutoWnd.Start();
        }

        /// <summary>
        /// Stops the fixture's task if it still runs and drops it.
        /// </summary>
        public void ReleaseFixTask(int fixID)
        {
            lock (_lockAutoTask)
            {
                ReleaseFixTaskLocked(fixID);
            }
        }

        /// <summary>
        /// The fixture's task, or null when it has none.
        /// </summary>
        public DorveMexTaskPage GetCaliInfo(int fixID)
        {
            lock (_lockAutoTask)
            {
                DorveMexTaskPage page;
                return _dicAutoTask.TryGetValue(fixID, out page) ? page : null;
            }
        }

        private void ReleaseFixTaskLocked(int fixID)
        {
            DorveMexTaskPage page;
            if (_dicAutoTask.TryGetValue(fixID, out page))
            {
                page.AutoWnd.Stop();
                _dicAutoTask.Remove(fixID);
            }
        }

        private Network.Client LookForClientLocked(string strIP)
        {
            lock (_listClient)
            {
                return LookForClient(strIP);
            }
        }
    }
}
