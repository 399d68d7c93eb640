using System;

namespace Common.CommonRecData
{
    /// <summary>
    /// The line's control settings that MergeCtrl.MergeCtrlStep writes into a step file's control
    /// steps: the synchronous wait time, the pressure deviation and its switch delay, the release /
    /// high / low vacuum differences, the control time-out and the vacuum windows.
    /// </summary>
    public class MergeCtrlParameter
    {
        /// <summary>
        /// Whether the control steps get nCtrlWaitTime as their wait time (同步等待延时).
        /// </summary>
        public bool IsSetCtrlWait { get; set; }

        /// <summary>
        /// Whether the control steps get the pressure deviation (dPreDeviation, dPressPrtDelayTime).
        /// </summary>
        public bool IsSetCtrlPress { get; set; }

        public uint nCtrlWaitTime { get; set; }

        public double dPreDeviation { get; set; }

        public double dPressPrtDelayTime { get; set; }

        public double dPressDRelease { get; set; }

        public double dPressDHigh { get; set; }

        public double dPressDLow { get; set; }

        public double dTimeOut { get; set; }

        public string SlightH { get; set; } = "";

        public string LowVacummL { get; set; } = "";

        public string LowVacummH { get; set; } = "";

        public string HighVacummL { get; set; } = "";

        public string HighVacummH { get; set; } = "";
    }
}
