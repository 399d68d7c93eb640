/*
 * Runs two multimeter driver classes against a Multimeter.Multimeter server on loopback port 5025,
 * which answers every reading with the value from its delegate. Each test connects, configures the
 * driver for a channel and a calibration type, starts measuring and waits for a nonzero reading.
 * It then checks the range and integration time the server was set to, and the value GetMultValues
 * derives. Both tests bind the same fixed port, and the Collection attribute keeps them from
 * running in parallel.
 */
using System;
using System.Net;
using System.Threading;
using Common;
using Common.Cail;
using Common.Log;
using DorveMex.BLL;
using Xunit;

namespace DorveMex.Tests
{
    /// <summary>
    /// The multimeter drivers against the multimeter stand-in (SCPI on TCP 5025): the meter is set
    /// to the range the reading needs, and its reading is turned into the channel's quantity.
    /// </summary>
    [Collection("Multimeter port 5025")]
    public class MultimeterTests
    {
        /// <summary>
        /// Tips are discarded.
        /// </summary>
        private class NoTip : ITipLog
        {
            public void SendTip(Leaver leaver, string strMsg)
            {
            }
        }

        // A channel of a box with a 5 V voltage range and a 10 A current range, a tool with a
        // 5 mOhm shunt, and the meter on 127.0.0.1.
        private static void MakeBoxes(out CaliChannel chl, out CailBox toolBox, out CailBox multiBox)
        {
            CailBox box = new CailBox(DevType.type.BTS, 1, 0, null);
            box.CVRangeHigh[0] = 5.0;
            box.CCRangeHigh[0] = 10.0;
            chl = new CaliChannel(DevType.type.BTS, 1, 0);
            chl.Box = box;
            toolBox = new CailBox(DevType.type.BTS, 2, 0, null);
            toolBox.SplitFlow = 0.005;
            multiBox = new CailBox(DevType.type.BTS, 3, 0, null);
            multiBox.conMultIP = "127.0.0.1";
        }

        /// <summary>
        /// Polls every 20 ms for up to 10 s until _dActualMultValue is nonzero; if no reading
        /// arrives, the value at the deadline is returned unchanged, which is zero.
        /// </summary>
        private static double WaitForReading(MultimeterImp meter)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (meter._dActualMultValue == 0 && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }
            return meter._dActualMultValue;
        }

        [Fact]
        public void ACurrentIsReadAsTheShuntVoltageOnTheSmallestRangeThatHoldsIt()
        {
            CaliChannel chl;
            CailBox toolBox, multiBox;
            MakeBoxes(out chl, out toolBox, out multiBox);
            // 5 A through the 5 mOhm shunt shows 25 mV; the range's full 10 A would show 50 mV.
            using (Multimeter.Multimeter dmm = new Multimeter.Multimeter(IPAddress.Loopback, 5025, () => 0.025))
            {
                dmm.Start();
                MultKeySight_34461A meter = new MultKeySight_34461A(new CaliSystemConfig(), null, new NoTip());
                try
                {
                    Assert.True(meter.Connect(multiBox));
                    meter.Config(chl, toolBox, multiBox, 0, CaliType.CHG_CURR, 0);
                    meter.StartMeasurement();
                    WaitForReading(meter);

                    // The server is expected to be set to the 0.1 range at an NPLC of 1.
                    Assert.Equal(0.1, dmm.Range);
                    Assert.Equal(1.0, dmm.Nplc);
                    // The shunt voltage divided by SplitFlow gives the current: 0.025 / 0.005 = 5
                    // A.
                    Assert.Equal(5.0, meter.GetMultValues(toolBox, multiBox, 0, CaliType.CHG_CURR), 6);
                }
                finally
                {
                    // Stop runs even when an assertion fails, before the server is disposed.
                    meter.Stop();
                }
            }
        }

        [Fact]
        public void TheVisaMeterReadsAVoltageOnTheRangeOfTheBoxsVoltage()
        {
            CaliChannel chl;
            CailBox toolBox, multiBox;
            MakeBoxes(out chl, out toolBox, out multiBox);
            // With DVPrecision set to M100ms, the server is expected to see an NPLC of 5.
            CaliSystemConfig config = new CaliSystemConfig { DVPrecision = CailEnum.MeterPrecision.M100ms };
            using (Multimeter.Multimeter dmm = new Multimeter.Multimeter(IPAddress.Loopback, 5025, () => 3.6))
            {
                dmm.Start();
                MultKeySight_3458A meter = new MultKeySight_3458A(config, null, new NoTip());
                try
                {
                    Assert.True(meter.Connect(multiBox));
                    meter.Config(chl, toolBox, multiBox, 0, CaliType.CHG_VOLT, 0);
                    meter.StartMeasurement();
                    WaitForReading(meter);

                    // A 5 V box range is expected to select the 10 V meter range, and the reading
                    // of 3.6 comes back unchanged as volts.
                    Assert.Equal(10.0, dmm.Range);
                    Assert.Equal(5.0, dmm.Nplc);
                    Assert.Equal(3.6, meter.GetMultValues(toolBox, multiBox, 0, CaliType.CHG_VOLT), 6);
                }
                finally
                {
                    meter.Stop();
                }
            }
        }
    }
}
