/*
 * Checks that AutoLineConfigPlus keeps its barcode-entry, fixture and custom-export settings
 * through SaveConfigByini and LoadConfigByIni on a temporary file. It also checks that
 * EditFileNameReplace fills an export file name pattern from its fields. In that pattern the
 * variable names come from CustomReportEnum.ExportEditVariableNameText, so the test does not
 * depend on their text.
 */
using System.Drawing;
using System.IO;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line's settings file: what the barcode-entry and export dialogs set is read back.
    /// </summary>
    public class PlusConfigTests
    {
        [Fact]
        public void BarcodeEntryAndExportSettingsSurviveSaveAndLoad()
        {
            AutoLineConfigPlus cfg = new AutoLineConfigPlus();
            cfg.IsFullMode = true;
            cfg.meb_Length = 24;
            cfg.meb_Error = Color.Red;
            cfg.meb_StoreDir = @"D:\barcode\#Platform#";
            // The default barcode columns are cleared so the loaded list must match exactly the
            // two added here.
            cfg.listBarCsv.Clear();
            cfg.listBarCsv.Add(mebPlusEnum.BarCsv.barcode);
            cfg.listBarCsv.Add(mebPlusEnum.BarCsv.index);
            cfg.DicPercentageBarCsv[mebPlusEnum.BarCsv.barcode] = 3;
            cfg.ListFixtureConfig.Add(new FixtureConfig { DevID = 2, UnitID = 1, ChlID = 5, Index = 0, FixID = 1, Remark = "1-5" });
            CustomExportData export = new CustomExportData { FileType = CustomReportEnum.ReportFileType.Excel };
            export.ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.stepType);
            export.ctReportConfig.DicStepDisplayTitle[CustomReportEnum.StepInfo.Capacity] = "Cap(mAh)";
            cfg.listCustomExportData.Add(export);

            // A random temporary file name keeps parallel runs from sharing the file. It is
            // removed in the finally block even when an assert fails.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".iconf");
            try
            {
                AutoLineConfigPlus.SaveConfigByini(cfg, path);
                AutoLineConfigPlus back = AutoLineConfigPlus.LoadConfigByIni(path);

                Assert.True(back.IsFullMode);
                Assert.Equal(24, back.meb_Length);
                // Colors are compared by ARGB value, since a loaded Color need not equal a named
                // Color.Red in every other property.
                Assert.Equal(Color.Red.ToArgb(), back.meb_Error.ToArgb());
                Assert.Equal(@"D:\barcode\#Platform#", back.meb_StoreDir);
                // Comparing arrays also checks that the column order survives the round trip.
                Assert.Equal(new[] { mebPlusEnum.BarCsv.barcode, mebPlusEnum.BarCsv.index }, back.listBarCsv.ToArray());
                Assert.Equal(3, back.DicPercentageBarCsv[mebPlusEnum.BarCsv.barcode]);
                // The fixture added with Index 0 is looked up by that index, and its remark must
                // come back.
                Assert.Equal("1-5", back.GetChlConfig(0)[0].Remark);
                CtReportConfig template = back.listCustomExportData[0].ctReportConfig;
                Assert.Equal(CustomReportEnum.ReportFileType.Excel, back.listCustomExportData[0].FileType);
                // The check only requires StepInfo to be among the loaded report-set types; other
                // entries in the list do not matter.
                Assert.Contains(CustomReportEnum.reportSetType.StepInfo, template.listreportSetType);
                Assert.Equal("Cap(mAh)", template.DicStepDisplayTitle[CustomReportEnum.StepInfo.Capacity]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ExportNamePatternTakesTheFixtureDeviceAndChannel()
        {
            EditFileNameReplace edit = new EditFileNameReplace();
            edit.fixID = "3";
            edit.devIDRename = "Cab2";
            edit.barCode = "BC0001";
            string fix = CustomReportEnum.ExportEditVariableNameText(CustomReportEnum.ExportEditVariableName.Platform);
            string dev = CustomReportEnum.ExportEditVariableNameText(CustomReportEnum.ExportEditVariableName.Productionlbw);
            string bar = CustomReportEnum.ExportEditVariableNameText(CustomReportEnum.ExportEditVariableName.testBoardName);

            // Worked example: the three known variables become "3", "Cab2" and "BC0001" with their
            // # markers removed. "#unknown#" matches no variable and stays as it is, giving
            // "F3_Cab2_BC0001_#unknown#".
            string name = edit.Replace(string.Format("F#{0}#_#{1}#_#{2}#_#unknown#", fix, dev, bar));

            Assert.Equal("F3_Cab2_BC0001_#unknown#", name);
        }
    }
}
