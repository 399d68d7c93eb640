using System;
using System.Collections.Generic;
using System.Linq;
using NwCali.ClientConn;

namespace NwCali.BaseManager
{
    /// <summary>
    /// The calibration tasks of the process (one per fixture), shared through
    /// Common.Helper.Singleton: a fixture whose mid-level machine has a task running must not be
    /// loaded, and a task is deleted when its result has come or it is freed.
    /// </summary>
    public class CaliTaskManager
    {
        private readonly object _lock = new object();
        private readonly List<CaliDevComposition> _tasks = new List<CaliDevComposition>();

        /// <summary>
        /// Adds the task; false when the fixture has one already.
        /// </summary>
        public bool AddCaliTask(CaliDevComposition comp)
        {
            lock (_lock)
            {
                if (_tasks.Any(t => t.FixtureID == comp.FixtureID))
                {
                    return false;
                }
                _tasks.Add(comp);
                return true;
            }
        }

        public void DeleteCaliTask(int fixtureID)
        {
            lock (_lock)
            {
                _tasks.RemoveAll(t => t.FixtureID == fixtureID);
            }
        }

        public bool ContainsFixture(int fixtureID)
        {
            lock (_lock)
            {
                return _tasks.Any(t => t.FixtureID == fixtureID);
            }
        }

        public CaliDevComposition FindCompByFix(int fixtureID)
        {
            lock (_lock)
            {
                return _tasks.FirstOrDefault(t => t.FixtureID == fixtureID);
            }
        }

        /// <summary>
        /// The fixtures that have a task on the mid-level machine with this IP.
        /// </summary>
        public List<int> FindFixListByMidIP(string midIP)
        {
            lock (_lock)
            {
                return _tasks.Where(t => string.Equals(t.MidIP, midIP, StringComparison.OrdinalIgnoreCase))
                    .Select(t => t.FixtureID).ToList();
            }
        }

        public List<CaliDevComposition> GetAllTask()
        {
            lock (_lock)
            {
                return new List<CaliDevComposition>(_tasks);
            }
        }
    }
}
