using Common;
using System;
using System.Threading;

namespace Interface.LeakRate
{
    /// <summary>
    /// Block-up test (测堵) of a fixture: the high vacuum is opened for BlockUpTime seconds and
    /// closed, the pressure settles for BlockUpSteadyTime seconds, and then it must be at or below
    /// BlockUpValue (kPa): a higher pressure means the vacuum did not reach the cells.
    /// </summary>
    public class BlockUp : PressTestWnd
    {
        public BlockUp(SystemSet.StartMode startMode)
            : base(startMode, "测堵")
        {
        }

        public int fixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }

        public Common.AutoLinePlusConfig.FixMode.Mode modee { get; set; }

        /// <summary>
        /// Raised when a run passed (a test started by floor goes on with the leak-rate test).
        /// </summary>
        public event Action layerTestBlockUpEvent;

        protected override void Run(ManualResetEvent stop)
        {
            double vacuumTime = Num(leakRateConfig.BlockUpTime);
            double steadyTime = Num(leakRateConfig.BlockUpSteadyTime);
            double limit = Num(leakRateConfig.BlockUpValue);
            if (vacuumTime <= 0)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsBlockTimeErr, N2Define.Text(N2Define.FloorState.fsBlockTimeErr));
                return;
            }
            if (curClient == null)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsClientNoExist, N2Define.Text(N2Define.FloorState.fsClientNoExist));
                return;
            }

            Tip(string.Format("开始测堵 {0}, 打开高真空 {1}s", FormationName, vacuumTime), false);
            SetValve(PlcStatus.CtrlType.HIGH, true);
            if (!Wait(stop, vacuumTime))
            {
                return;
            }
            SetValve(PlcStatus.CtrlType.HIGH, false);

            if (!SetProgress(stop, LeakRateProgress.Progress.Steady) || !Wait(stop, steadyTime))
            {
                return;
            }
            double? press = ReadPress();
            if (press == null)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsBedConnectErr, "读取压力失败");
                return;
            }
            if (press.Value > limit)
            {
                End(stop, LeakRateProgress.Progress.Fail, N2Define.FloorState.fsBlockErr,
                    string.Format("{0}: 压力{1}kPa > {2}kPa", N2Define.Text(N2Define.FloorState.fsBlockErr), press.Value, limit));
                return;
            }
            Tip(string.Format("测堵压力{0}kPa <= {1}kPa", press.Value, limit), false);
            if (End(stop, LeakRateProgress.Progress.Finish, N2Define.FloorState.fsUndefine, string.Empty))
            {
                layerTestBlockUpEvent?.Invoke();
            }
        }
    }
}
