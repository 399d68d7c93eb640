/*
 * Runs the Plus line's export stage on a fresh fixture under two configurations and reports
 * whether the stage moved the fixture on. Export installs the configuration and a recording logger
 * on the shared singleton. It captures advancement through the actSaveProgress_AutoSwitch
 * callback. It always restores a default logger afterwards, so other tests do not log into this
 * one's list.
 */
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
    /// with no export root configured holds the fixture in the stage with an error tip.
    /// </summary>
    public class RunExportTests
    {
        /// <summary>
        /// Keeps every tip with its level so a test can look for one specific error message;
        /// display lines are dropped.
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

        private readonly TipLog _log = new TipLog();
        private readonly List<FixStatusPlus> _advanced = new List<FixStatusPlus>();

        private bool Export(AutoLineConfigPlus config)
        {
            ConfigVariable.Instance.ConfigPlus = config;
            ConfigVariable.Instance.logInfo = _log;
            StandardProcessApproach way = new StandardProcessApproach();
            way.actSaveProgress_AutoSwitch = f => _advanced.Add(f);
            FixStatusPlus fix = new FixStatusPlus { FixtureID = 1 };
            try
            {
                way.RunExport(fix);
            }
            finally
            {
                ConfigVariable.Instance.logInfo = new DefaultAutoLogInfo();
            }
            // A fixture counts as passed only if the stage handed it to the progress callback
            // during RunExport.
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
            // A single space counts as no export root: the test expects the empty-path error, so a
            // blank path is handled like an empty one.
            AutoLineConfigPlus config = new AutoLineConfigPlus { strExportPath = " " };
            config.listeCustomCodes.Add(eCustomCodes.cyrara);

            Assert.False(Export(config));
            Assert.Contains(_log.Tips, t => t.Key == Leaver.error && t.Value == Common.Resource.Resource.ExportPathIsEmptyNotConfigured);
        }
    }
}
