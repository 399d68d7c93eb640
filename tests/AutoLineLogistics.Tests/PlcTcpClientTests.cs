/*
 * Drives the docking PLC path end to end against a local MC protocol server. The constructor
 * starts the server and points the shared ConfigVariable singleton at it, with a GZgyy PLC type
 * and one fixture holding device 1. It also empties the heat status table; Dispose stops the
 * client's receive thread and the server. Every test changes that singleton, so the constructor
 * must run before each test, which xUnit ensures by building a fresh instance per test. The first
 * test ticks the PLC timer until the polled words appear decoded in row 0 of the heat table, then
 * writes a register back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AutoLineLogistics.Offer.Plc;
using AutoLineLogistics.Offer.Plc.MitsubiShiPLC;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using PlcServer;
using Xunit;

namespace AutoLineLogisticsTests
{
    /// <summary>
    /// The Plus line's docking PLC path: PlcTcpClient's timer connects to the MC-3E PLC stand-in
    /// on 127.0.0.1, PlcState polls D700.. and decodes the words into the fixture's status row,
    /// and a state write lands in the PLC's D register.
    /// </summary>
    public class PlcTcpClientTests : IDisposable
    {
        private readonly McServer _plc = new McServer(0);
        /// <summary>
        /// Unique per instance so repeated runs do not share a config file; Dispose deletes it.
        /// </summary>
        private readonly string _configFile = Path.Combine(Path.GetTempPath(), "o-plc-" + Guid.NewGuid().ToString("N") + ".xml");

        public PlcTcpClientTests()
        {
            _plc.Start();
            ConfigVariable.Instance.ConfigFileName = _configFile;
            ConfigVariable.Instance.ConfigPlus = new AutoLineConfigPlus
            {
                devPlcType = Device.PlcType.plcGZgyy,
                plcTcpClientIp = "127.0.0.1",
                plcTcpClientProt = _plc.Port,
            };
            FixStatusPlus fix = new FixStatusPlus { FixtureID = 1 };
            fix.ListDevID.Add(1);
            ConfigVariable.Instance.ListFixStatusPlus = new List<FixStatusPlus> { fix };
            ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.Clear();
        }

        public void Dispose()
        {
            // If a client was set up during the test, its receive thread is stopped and the
            // reference cleared, so the next test starts without a live link.
            if (ConfigVariable.Instance.TcpClient != null)
            {
                ConfigVariable.Instance.TcpClient.StopRecvThread();
                ConfigVariable.Instance.TcpClient = null;
            }
            _plc.Stop();
            File.Delete(_configFile);
        }

        /// <summary>
        /// Returns the status value in row 0 for the given field, or -1 while the poll has not yet
        /// filled that row or field.
        /// </summary>
        private static int HeatStatus(PlcStatus.type t)
        {
            Dictionary<PlcStatus.type, int> row;
            int value;
            if (ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.TryGetValue(0, out row) && row.TryGetValue(t, out value))
            {
                return value;
            }
            return -1;
        }

        [Fact]
        public void TimerPollsThePlcStatusAndAStateWriteReachesTheDRegister()
        {
            // D702 is the baking word, D736/D737 the first start barcode (low word first).
            _plc.SetWord((int)PLCDeviceType.D, 702, 1);
            _plc.SetWord((int)PLCDeviceType.D, 736, 0x0001);
            _plc.SetWord((int)PLCDeviceType.D, 737, 0x0002);

            DateTime until = DateTime.Now.AddSeconds(10);
            // Each pass hands the timer a tick two higher than the last and sleeps 50 ms, until
            // the D702 status reads 1 or 10 s have passed.
            for (int tick = 0; HeatStatus(PlcStatus.type.AllReady烘烤中) != 1 && DateTime.Now < until; tick += 2)
            {
                PlcTcpClient.PlcCommunication_OnTimer(tick);
                Thread.Sleep(50);
            }

            Assert.Equal(1, HeatStatus(PlcStatus.type.AllReady烘烤中));
            // The two words join low word first: 0x0001 + (0x0002 << 16) = 0x00020001 = 131073.
            Assert.Equal(0x00020001, HeatStatus(PlcStatus.type.Barcode起始烘烤条码1));
            FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[0];
            // Index 1 is the device ID the constructor gave the fixture.
            Assert.True(fix.PlcState.bPlcConnection[1]);

            // The test cannot see when the write lands, so register D720 is polled for up to 5 s
            // before the check.
            PlcState.plcGZgyy_WritePlcState(fix, 720, 5);
            until = DateTime.Now.AddSeconds(5);
            while (_plc.GetWord((int)PLCDeviceType.D, 720) != 5 && DateTime.Now < until)
            {
                Thread.Sleep(20);
            }
            Assert.Equal((ushort)5, _plc.GetWord((int)PLCDeviceType.D, 720));
        }

        /// <summary>
        /// Results for the GZgyy PLC while no PLC link is up are not reported as sent: the send
        /// fails and no CellResult.txt is written.
        /// </summary>
        [Fact]
        public void ResultsAreNotReportedSentWhileThePlcIsNotConnected()
        {
            string formDir = Path.Combine(Path.GetTempPath(), "o-form-" + Guid.NewGuid().ToString("N"));
            string kept = ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath;
            // Plc_GZGyy is a different PlcType member from the constructor's plcGZgyy, and no PLC
            // client is connected in this test, so the send must fail.
            ConfigVariable.Instance.ConfigPlus.devPlcType = Device.PlcType.Plc_GZGyy;
            // With this root and formation F1, a result file would appear at
            // formDir/F1/CellResult.txt, which the test requires to be absent.
            ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath = formDir + "/";
            FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[0];
            fix.FormationName = "F1";
            try
            {
                Assert.False(AutoLineLogistics.Process.SendResult.SendResult.Send(fix));
                Assert.False(File.Exists(Path.Combine(formDir, "F1", "CellResult.txt")));
            }
            finally
            {
                // The form path lives on the shared singleton, so it is put back here; the PLC
                // type is reset by the next constructor.
                ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath = kept;
                if (Directory.Exists(formDir))
                {
                    Directory.Delete(formDir, true);
                }
            }
        }
    }
}
