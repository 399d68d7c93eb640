/*
 * Runs one leak-rate hold on a LeakRate window with no PLC or network, and checks the rate it
 * computes and the verdict it reaches. RunWithRise sets pressure slot 1 of a device to 10 and
 * stubs the window's callbacks. The tip callback raises that slot by the given rise once the hold
 * has begun, so the start and end readings differ by exactly that rise. It then starts the run and
 * blocks until the window posts its data event for fixture 6. The test calls it twice: once with a
 * rise that must fail and once with no rise.
 */
using System.Collections.Generic;
using System.Threading;
using Common;
using Interface.LeakRate;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// A leak-rate run holds the fixture's vacuum: the pressure rise over the hold time, per
    /// minute, is its leak rate, and a rate past the limit fails the run.
    /// </summary>
    public class LeakRateRunTests
    {
        /// <summary>
        /// The progress is read only after the data event for fixture 6 has fired, so it is the
        /// state the run ended in. The window and the list of ini writes go back through out
        /// parameters so the caller can check the rate fields and what was stored.
        /// </summary>
        private static LeakRateProgress.Progress RunWithRise(short rise, out LeakRate wnd, out List<string> ini)
        {
            Device dev = new Device();
            dev.PlcStatusN2.Press[1] = 10;
            // The client is only assigned to curClient; Start is never called on it here, so no
            // connection is made.
            Network.Client client = new Network.Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
            wnd = new LeakRate(SystemSet.StartMode.N2Normal);
            wnd.FixID = 6;
            wnd.devID = 2;
            wnd.fixIndexInDev = 1;
            wnd.curClient = client;
            // The window's only channel wraps the device above, so the pressure slot the tip
            // callback changes is the one the window reads.
            wnd.listChl = new List<Channel> { new Channel { Dev = dev } };
            // Hold for 0.6 s (0.01 min); the rate may reach 50 kPa/min.
            wnd.leakRateConfig = new LeakRateConfig
            {
                LeakRateVacuumTime = "0", LeakRateSteadyTime = "0", LeakRateDelayTime = "0", LeakRateMaintainTime = "0.6",
                HighVacummL = "0", HighVacummH = "20", LeakRatePressL = "0", LeakRatePressH = "20", LeakRateValue = "50",
            };
            List<string> written = new List<string>();
            // ini and the callback share the same list, so the caller sees every actWriteIni call
            // in the order it was made.
            ini = written;
            ManualResetEvent posted = new ManualResetEvent(false);
            // Every progress-condition query reports material present, so the run never stops for
            // want of a tray.
            wnd.funcGetPlcProgressCnd += id => new PlcProgressCnd { bHaveMaterial = true };
            wnd.actWriteIni += (k, v) => written.Add(k + "=" + v);
            // The event is set only for id 6, which matches FixID, so posts for any other fixture
            // would not end the wait.
            wnd.actPostDateEvent += id => { if (id == 6) posted.Set(); };
            // The tip that the hold began comes after its start pressure is read.
            wnd.actTip += (s, e) => { if (e.Tip.StartsWith("保压开始")) dev.PlcStatusN2.Press[1] = (short)(10 + rise); };

            // The run is put in Ready before Start so it begins from the first stage.
            wnd.currProgress = LeakRateProgress.Progress.Ready;
            wnd.Start();
            // If no post arrives within 10 s the assert fails here and the progress is never
            // returned.
            Assert.True(posted.WaitOne(10000));
            return wnd.currProgress;
        }

        [Fact]
        public void ThePressureRiseOverTheHoldIsTheLeakRateAndFailsPastTheLimit()
        {
            LeakRate wnd;
            List<string> ini;
            // Worked example: start 10, end 11, so the rise is 1 over a hold of 0.6 s = 0.01 min,
            // giving 1 / 0.01 = 100 per minute, past the limit of 50, so the run fails.
            Assert.Equal(LeakRateProgress.Progress.Fail, RunWithRise(1, out wnd, out ini));
            Assert.Equal(10, wnd.dStartMaintainingPress);
            Assert.Equal(11, wnd.dEndMaintainingPress);
            Assert.Equal(100, double.Parse(wnd.strLeakRate, System.Globalization.CultureInfo.InvariantCulture), 3);
            Assert.Equal(N2Define.FloorState.fsLeakageRageErr, wnd.errFloorState);
            // Exactly one ini write is expected: the fixture's rate under a key built from FixID
            // 6.
            Assert.Equal(new List<string> { "Fixture6LeakRate=" + wnd.strLeakRate }, ini);

            // With no rise the rate is 0, under the limit, so the run finishes, leaves no error
            // code and formats the rate as plain "0".
            Assert.Equal(LeakRateProgress.Progress.Finish, RunWithRise(0, out wnd, out ini));
            Assert.Equal("0", wnd.strLeakRate);
            Assert.Equal(string.Empty, wnd.errCode);
        }
    }
}
