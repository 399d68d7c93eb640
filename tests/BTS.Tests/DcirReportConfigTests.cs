/*
 * Saves the DCIR report configuration to its per-user file and reads it back into fresh instances.
 * One grade band and a two-column export list must come back unchanged. An export list saved empty
 * must come back as DcirReportParam.AllType.
 */
using System.IO;
using System.Linq;
using BTS.CurrentView;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class DcirReportConfigTests
    {
        [Fact]
        public void TheDcirReportKeepsItsGradesAndColumnsAndAnEmptyColumnListTakesEveryColumn()
        {
            string file = Path.Combine(Common.BTS.CurrUserConfigDir(), "DCIRReport.iconf");
            // Deleting the file first means the only saved state is what this test writes, and the
            // finally block removes it again for later runs.
            File.Delete(file);
            try
            {
                DCIRReportConfig config = new DCIRReportConfig();
                config.ListDcirGradeParam.Add(new DCIRGradeParam { Lower = 1.5, Upper = 2.5, Grade = "A", GradeColor = -16711936 });
                // Clearing drops the columns a new instance starts with, so the saved list holds
                // exactly chlID and ir, in that order.
                config.ListDcirExportMode.Clear();
                config.ListDcirExportMode.Add(DcirReportParam.type.chlID);
                config.ListDcirExportMode.Add(DcirReportParam.type.ir);
                config.Save();

                DCIRReportConfig loaded = new DCIRReportConfig();
                loaded.Load();
                DCIRGradeParam grade = loaded.ListDcirGradeParam.Single();
                Assert.Equal(new object[] { 1.5, 2.5, "A", -16711936 }, new object[] { grade.Lower, grade.Upper, grade.Grade, grade.GradeColor });
                Assert.Equal(new[] { DcirReportParam.type.chlID, DcirReportParam.type.ir }, loaded.ListDcirExportMode.ToArray());

                loaded.ListDcirExportMode.Clear();
                loaded.Save();
                DCIRReportConfig reloaded = new DCIRReportConfig();
                reloaded.Load();
                // An empty column list is not read back as empty: loading it yields every column
                // type.
                Assert.Equal(DcirReportParam.AllType, reloaded.ListDcirExportMode);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
