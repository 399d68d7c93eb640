/*
 * Exports a check-adjust-check comparison to CSV through ExpMain and reads the file back. CaliAccu
 * holds the readings taken before the adjustment in lastListCaliGridDate and those taken after it
 * in listCaliGridDate. ExpMain writes a header followed by one row for each reading. Tips collects
 * failure messages, and the test requires that there are none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.Cail;
using Common.Log;
using DorveMex.BLL;
using DorveMex.BLL.Export;
using Xunit;

namespace DorveMex.Tests
{
    public class ExportMainTests
    {
        /// <summary>
        /// Only failure tips are kept; every other level is ignored.
        /// </summary>
        private class Tips : ITipLog
        {
            public List<string> Fails = new List<string>();

            public void SendTip(Leaver leaver, string strMsg)
            {
                if (leaver == Leaver.Fail)
                {
                    Fails.Add(strMsg);
                }
            }
        }

        private static CaliGridDate Point(CaliChannel chl, double setValue, double showValue, double meterValue)
        {
            return new CaliGridDate { caliChl = chl, byCaliType = CaliType.CHG_CURR, SetValue = setValue, ShowValue = showValue, MeterValue = meterValue };
        }

        [Fact]
        public void CheckAdjustCheckComparisonIsWrittenUnderTheEntrysNameWithThePointsBeforeAndAfter()
        {
            string dir = Path.Combine(Path.GetTempPath(), "expmain_" + Guid.NewGuid().ToString("N"));
            CaliSystemConfig config = new CaliSystemConfig();
            // With serial number SN42 and task ID 7, this template is expected to produce the file
            // Cmp_SN42_7.csv in dir.
            config.listExConfigpItem.Add(new ExConfigpItem { caliTestType = CailEnum.CaliTestType.CaliAdjustCali, exportType = CailEnum.eExportType.csv, dirName = dir, fileName = "Cmp_CV_SN_CV_TaskID" });
            CailBox box = new CailBox(DevType.type.BTS, 1, 0, null) { SerialNumber = "SN42" };
            box.CVRangeHigh[0] = 5.0;
            // The 10 A current range appears as the value 10 in each row's range column.
            box.CCRangeHigh[0] = 10.0;
            CaliChannel chl = new CaliChannel(DevType.type.BTS, 1, 0) { Box = box };
            Tips tips = new Tips();
            CaliAccu accu = new CaliAccu(new List<Network.Client>(), config, 7, null, null, tips);
            // The check before the adjustment read 2.02 A for 2 A; the one after it 2.001 A.
            accu.lastListCaliGridDate = new List<CaliGridDate> { Point(chl, 2.0, 2.02, 2.0) };
            accu.listCaliGridDate = new List<CaliGridDate> { Point(chl, 2.0, 2.001, 2.0) };
            ExpMain exp = new ExpMain(7, config, tips, null, accu) { listCaliChl = new List<CaliChannel> { chl } };
            try
            {
                exp.StartExport(CailEnum.CaliTestType.CaliAdjustCali);

                Assert.Empty(tips.Fails);
                // Three lines are expected: the header, the row from before the adjustment and the
                // row from after it.
                string[] lines = File.ReadAllLines(Path.Combine(dir, "Cmp_SN42_7.csv"));
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("Verify_Type,VoltsorAmps,Channel,", lines[0]);
                // Field by field: Amps for CHG_CURR, channel 1 for channel index 0, Charge, set
                // value 2.0000 to four places, shown value 2.020000 to six places, range 10, meter
                // value 2.000000.
                Assert.StartsWith("Pre-Calibration,Amps,1,Charge,1,1,2.0000,2.020000,10,2.000000,", lines[1]);
                Assert.StartsWith("Post-Calibration,Amps,1,Charge,1,1,2.0000,2.001000,10,2.000000,", lines[2]);
            }
            finally
            {
                // The temporary directory is removed even when an assertion fails.
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
