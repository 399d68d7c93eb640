using Common;
using System;
using System.Threading;

namespace Interface.LeakRate
{
    /// <summary>
    /// Leak-rate test (测漏) of a fixture. The PLC condition is asked before each step. The high
    /// vacuum is pumped for LeakRateVacuumTime seconds and the pressure must then lie in
    /// HighVacummL..HighVacummH; the valve closes after LeakRateSteadyTime more seconds; after
    /// LeakRateDelayTime seconds to settle the pressure is held for LeakRateMaintainTime seconds.
    /// The start pressure must lie in LeakRatePressL..LeakRatePressH, and the rise over the hold
    /// in kPa/min is the leak rate, which must not pass LeakRateValue.
    /// </summary>
    public class LeakRate : PressTestWnd
    {
        /// <summary>
        /// How long a step waits for the tray to be reported in place.
        /// </summary>
        private const double PlcWaitSeconds = 60;

        public LeakRate(SystemSet.StartMode startMode)
            : base(startMode, "测漏")
        {
        }

        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }

        public Common.AutoLinePlusConfig.FixMode.Mode Modee { get; set; }

        /// <summary>
        /// Writes a key of the line's ini (the fixture's last leak rate).
        /// </summary>
        public event Action<string, string> actWriteIni;

        /// <summary>
        /// Asks the PLC about the fixture (by fixture ID); null when it cannot say.
        /// </summary>
        public event Func<int, PlcProgressCnd> funcGetPlcProgressCnd;

        /// <summary>
        /// Raised with the fixture ID when a run has a result to post.
        /// </summary>
        public event Action<int> actPostDateEvent;

        /// <summary>
        /// Raised when a run passed (a test started by floor goes on with the formation).
        /// </summary>
        public event Action layerTestLeakRateEvent;

        /// <summary>
        /// Pressure (kPa) at the start of the hold.
        /// </summary>
        public double dStartMaintainingPress { get; set; }

        /// <summary>
        /// Pressure (kPa) at the end of the hold.
        /// </summary>
        public double dEndMaintainingPress { get; set; }

        /// <summary>
        /// The leak rate (kPa/min) of the last run, empty before one is measured.
        /// </summary>
        public string strLeakRate { get; set; } = string.Empty;

        /// <summary>
        /// When the hold began.
        /// </summary>
        public DateTime beginProgressTime { get; set; }

        /// <summary>
        /// The pressure rise over the hold time in kPa per minute.
        /// </summary>
        public static double CalcLeakRate(double startPress, double endPress, double maintainSeconds)
        {
            return (endPress - startPress) / (maintainSeconds / 60.0);
        }

        protected override void Run(ManualResetEvent stop)
        {
            LeakRateConfig cfg = leakRateConfig;
            double maintainTime = Num(cfg.LeakRateMaintainTime);
            strLeakRate = string.Empty;
            if (maintainTime <= 0)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsStartTestFailed, "保压测试时间设置异常");
                return;
            }
            if (curClient == null)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsClientNoExist, N2Define.Text(N2Define.FloorState.fsClientNoExist));
                return;
            }

            // Vacuum
            if (!CheckPlc(stop))
            {
                return;
            }
            Tip(string.Format("开始测漏 {0}, 抽真空 {1}s", FormationName, Num(cfg.LeakRateVacuumTime)), false);
            SetValve(PlcStatus.CtrlType.HIGH, true);
            if (!Wait(stop, Num(cfg.LeakRateVacuumTime)))
            {
                return;
            }
            double? press = ReadPress();
            if (press == null)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsBedConnectErr, "读取压力失败");
                return;
            }
            if (press.Value < Num(cfg.HighVacummL) || press.Value > Num(cfg.HighVacummH))
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsVacuumErr,
                    string.Format("{0}: 压力{1}kPa 不在 {2}~{3}kPa", N2Define.Text(N2Define.FloorState.fsVacuumErr), press.Value, cfg.HighVacummL, cfg.HighVacummH));
                PostData();
                return;
            }

            // Steady: the valve closes after the delay, then the pressure settles.
            if (!SetProgress(stop, LeakRateProgress.Progress.Steady) || !Wait(stop, Num(cfg.LeakRateSteadyTime)))
            {
                return;
            }
            SetValve(PlcStatus.CtrlType.HIGH, false);
            if (!Wait(stop, Num(cfg.LeakRateDelayTime)))
            {
                return;
            }

            // Hold
            if (!CheckPlc(stop) || !SetProgress(stop, LeakRateProgress.Progress.Maintain))
            {
                return;
            }
            press = ReadPress();
            if (press == null)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsBedConnectErr, "读取压力失败");
                return;
            }
            dStartMaintainingPress = press.Value;
            beginProgressTime = DateTime.Now;
            Tip(string.Format("保压开始, 压力{0}kPa, 保压{1}s", dStartMaintainingPress, maintainTime), false);
            if (dStartMaintainingPress < Num(cfg.LeakRatePressL) || dStartMaintainingPress > Num(cfg.LeakRatePressH))
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsVacuumErr,
                    string.Format("初检压力{0}kPa 不在 {1}~{2}kPa", dStartMaintainingPress, cfg.LeakRatePressL, cfg.LeakRatePressH));
                PostData();
                return;
            }
            if (!Wait(stop, maintainTime))
            {
                return;
            }
            press = ReadPress();
            if (press == null)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsBedConnectErr, "读取压力失败");
                return;
            }
            dEndMaintainingPress = press.Value;
            double rate = CalcLeakRate(dStartMaintainingPress, dEndMaintainingPress, maintainTime);
            strLeakRate = rate.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture);
            actWriteIni?.Invoke(string.Format("Fixture{0}LeakRate", _fixID), strLeakRate);
            Tip(string.Format("保压结束, 压力{0}kPa -> {1}kPa, 漏率{2}kPa/min", dStartMaintainingPress, dEndMaintainingPress, strLeakRate), false);

            double limit = Num(cfg.LeakRateValue);
            if (rate > limit)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsLeakageRageErr,
                    string.Format("{0}: {1}kPa/min > {2}kPa/min", N2Define.Text(N2Define.FloorState.fsLeakageRageErr), strLeakRate, limit));
                PostData();
                return;
            }
            if (End(stop, LeakRateProgress.Progress.Finish, N2Define.FloorState.fsUndefine, string.Empty))
            {
                PostData();
                layerTestLeakRateEvent?.Invoke();
            }
        }

        /// <summary>
        /// Asks the PLC before a step: no tray fails the run, a tray not yet in place is asked
        /// again each second until PlcWaitSeconds pass. No answer lets the step go on.
        /// </summary>
        private bool CheckPlc(ManualResetEvent stop)
        {
            DateTime begin = DateTime.Now;
            while (true)
            {
                PlcProgressCnd cnd = funcGetPlcProgressCnd?.Invoke(_fixID);
                if (cnd == null)
                {
                    return true;
                }
                if (!cnd.bHaveMaterial)
                {
                    End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsNoTrayErr, N2Define.Text(N2Define.FloorState.fsNoTrayErr));
                    return false;
                }
                if (cnd.bInplace)
                {
                    return true;
                }
                if ((DateTime.Now - begin).TotalSeconds >= PlcWaitSeconds)
                {
                    End(stop, LeakRateProgress.Progress.OvertimeExit, N2Define.FloorState.fsTrayNotInPlace, N2Define.Text(N2Define.FloorState.fsTrayNotInPlace));
                    return false;
                }
                if (!Wait(stop, 1))
                {
                    return false;
                }
            }
        }

        private void PostData()
        {
            actPostDateEvent?.Invoke(_fixID);
        }
    }
}
