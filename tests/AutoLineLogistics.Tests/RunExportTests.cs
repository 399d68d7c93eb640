using System;
using System.Collections.Generic;
using AutoLineLogistics.Static;
using AutoLineLogistics.Way;
using Common.AutoLinePlusConfig;
using Common.Log;
using Xunit;

namespace AutoLineLogisticsTests
{
    /// <summary>
    /// The Plus line's export stage (StandardProcessApproach.RunExport through ExportData): a
    /// fixture whose line configures no export passes on to its next stage; a customer export
    /// with no export root configured holds the fixture in the stage with an error tip. And its
    /// temperature check stage (RunTempCheck), which passes once the PLC's temperatures are in
    /// range.
    /// </summary>
    public class RunExportTests
    {
        /// <summary>
        /// Keeps the level and text of each tip so a test can look for the error a stage sent;
        /// display messages are dropped.
        /// </summary>
        private class TipLog : ILogInfo
        {
            public readonly List<KeyValuePair<Leaver, string>> Tips = new List<KeyValuePair<Leaver, string>>();

            public void SendTip(int nFixID, Leaver leaver, string strMsg)
            {
                Tips.Add(new KeyValuePair<Leaver, string>(leaver, strMsg));
            }

            public void SendDpl(int nFixID, Leaver leaver, string strMsg)
            {
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so both lists start empty in every test.
        /// </summary>
        private readonly TipLog _log = new TipLog();
        private readonly List<FixStatusPlus> _advanced = new List<FixStatusPlus>();

        private bool Export(AutoLineConfigPlus config)
        {
            ConfigVariable.Instance.ConfigPlus = config;
            ConfigVariable.Instance.logInfo = _log;
            StandardProcessApproach way = new StandardProcessApproach();
            // The stage calls this only when it moves the fixture on; Export's result rests on it.
            way.actSaveProgress_AutoSwitch = f => _advanced.Add(f);
            FixStatusPlus fix = new FixStatusPlus { FixtureID = 1 };
            try
            {
                way.RunExport(fix);
            }
            finally
            {
                // Restored even when RunExport throws, so later users of the singleton don't write
                // into this test's list.
                ConfigVariable.Instance.logInfo = new DefaultAutoLogInfo();
            }
            // True only if this very fixture reached the callback.
            return _advanced.Contains(fix);
        }

        [Fact]
        public void NothingToExportPassesTheStage()
        {
            Assert.True(Export(new AutoLineConfigPlus()));
        }

        [Fact]
        public void CustomerExportWithoutExportRootHoldsTheStage()
        {
            // A blank export root together with a customer code should raise the not-configured
            // error and keep the fixture where it is.
            AutoLineConfigPlus config = new AutoLineConfigPlus { strExportPath = " " };
            config.listeCustomCodes.Add(eCustomCodes.cyrara);

            Assert.False(Export(config));
            Assert.Contains(_log.Tips, t => t.Key == Leaver.error && t.Value == Common.Resource.Resource.ExportPathIsEmptyNotConfigured);
        }

        [Fact]
        public void TemperatureCheckPassesOnTemperaturesInRangeWhateverTheHumidity()
        {
            // Limits 20 to 30 degrees, no stability time; the HR_TL PLC reads 25 degrees and 55 % humidity.
            AutoLineConfigPlus config = new AutoLineConfigPlus { devPlcType = Common.Device.PlcType.HR_TL, TempCheckL = 20, TempCheckH = 30, OutTime = 600000 };
            // The mapping ties fixture 1 to status-table row 0, which is filled below.
            config.listFixDeviceMapping.Add(new Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping { nIndex = 0, FixID = 1, DevID = 1 });
            ConfigVariable.Instance.ConfigPlus = config;
            ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.Clear();
            ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0] = new Dictionary<Common.PlcStatus.type, int>
            {
                { Common.PlcStatus.type.Temperature, 25 }, { Common.PlcStatus.type.Humidity, 55 },
            };
            StandardProcessApproach way = new StandardProcessApproach();
            way.actSaveProgress_AutoSwitch = f => _advanced.Add(f);
            // The stable point is already a second old and the timeout point is now, so the check
            // can pass on its first run.
            FixStatusPlus fix = new FixStatusPlus { FixtureID = 1, tempCheck_TimeoutRecordPoint = DateTime.Now, tempCheck_StableRecordPoint = DateTime.Now.AddSeconds(-1) };
            try
            {
                way.RunTempCheck(fix);
            }
            finally
            {
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.Clear();
            }
            // 25 lies inside 20 to 30, so the fixture moves on; no humidity limit is set.
            Assert.Contains(fix, _advanced);
        }
    }
}
