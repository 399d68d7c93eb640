using System;
using System.Collections.Generic;

namespace NwCali.ClientConn
{
    /// <summary>
    /// One calibration task: the fixture it is for, the mid-level machine (by IP) and device that
    /// hold the fixture's channels, the channels, and where the task stands.
    /// </summary>
    public class CaliDevComposition
    {
        /// <summary>
        /// Where a task stands; the tips of a task carry it.
        /// </summary>
        public enum eCaliStatus
        {
            Wait = 0,
            Connect = 1,
            Caliing = 2,
            Check = 3,
            Finish = 4,
            Error = 5,
            Free = 6,
        }

        public CaliDevComposition(int fixtureID, string midIP)
        {
            FixtureID = fixtureID;
            MidIP = midIP ?? string.Empty;
            Status = eCaliStatus.Wait;
            CreateTime = DateTime.Now;
        }

        public int FixtureID { get; private set; }

        /// <summary>
        /// The IP of the mid-level machine the fixture's device hangs on.
        /// </summary>
        public string MidIP { get; private set; }

        public int DevID { get; set; }

        public List<int> ListChl { get; } = new List<int>();

        public eCaliStatus Status { get; set; }

        public DateTime CreateTime { get; private set; }

        public override string ToString()
        {
            return string.Format("fixture {0} ({1}, device {2}): {3}", FixtureID, MidIP, DevID, Status);
        }
    }
}
