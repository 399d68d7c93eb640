/*
 * Exercises three settings pages without showing them. The first sets the Excel row limit and
 * thread count on ConfigDownload2, saves the whole SysConfigParam to a temporary .iconf and loads
 * it into a second page. The second applies download naming by test ID with no custom file-name
 * field checked. The third checks how AtlFlowSet turns its text boxes back into flow lists.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BTS.MenuBarView.Config;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class FrameSettingsTests
    {
        /// <summary>
        /// Reads a private field; a wrong name makes GetField return null, and the call then
        /// throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ExcelExportSettingSavedIsReadBackAtTheNextStart()
        {
            string path = Path.Combine(Path.GetTempPath(), "bts-download2-" + Guid.NewGuid().ToString("N") + ".iconf");
            try
            {
                SysConfigParam config = new SysConfigParam();
                using (ConfigDownload2 page = new ConfigDownload2())
                {
                    // The page works on both objects: SysDa is given before display and copied
                    // back into config after GetConfigFromDisplay, so both parts reach the saved
                    // file.
                    page.SysDa = config.SysDA;
                    page.SetConfigToDisplay(config.sysSet);
                    Field<NumericUpDown>(page, "numExcelMaxRow").Value = 5000;
                    Field<NumericUpDown>(page, "numExcelThreadCount").Value = 3;
                    page.GetConfigFromDisplay(config.sysSet);
                    config.SysDA = page.SysDa;
                }
                SysConfigParam.SaveSysConfig(config, path);

                // Loads from the temporary path with null as the first argument, as a fresh start
                // would, then fills a new page from the loaded settings.
                SysConfigParam next = SysConfigParam.LoadConfigByIni(null, path);
                using (ConfigDownload2 page = new ConfigDownload2())
                {
                    page.SysDa = next.SysDA;
                    page.SetConfigToDisplay(next.sysSet);
                    // NumericUpDown.Value is a decimal, hence 5000m and 3m.
                    Assert.Equal(5000m, Field<NumericUpDown>(page, "numExcelMaxRow").Value);
                    Assert.Equal(3m, Field<NumericUpDown>(page, "numExcelThreadCount").Value);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DownloadNamedByTestIDIsAppliedWithNoCustomFieldChecked()
        {
            SystemSet set = new SystemSet();
            set.SaveAsNdaTypee = SystemSet.SaveAsNdaType.TestID;
            // With test-ID naming, an empty custom field list must still be accepted; any message
            // box OnApply raises is answered with OK, and OnApply must return true.
            set.SelectCustomFileNameType.Clear();
            using (ConfigDownload page = new ConfigDownload())
            {
                page.SetConfigToDisplay(set);
                bool applied = false;
                Modal.Answer(() => applied = page.OnApply(), f => Modal.Reply(f, DialogResult.OK));
                Assert.True(applied);
            }
        }

        [Fact]
        public void FlowNamesEditedAreTakenBackWithoutBlankLines()
        {
            using (AtlFlowSet flowSet = new AtlFlowSet(SystemSet.StartMode.UnKnown_None))
            {
                flowSet.ListFormFlow.Add("F1");
                // From F1, a blank line and "  F2 ", ApplyDisplay drops the blank and trims the
                // spaces. The F1 already in the list is not doubled, so the list is replaced
                // rather than appended to.
                Field<TextBox>(flowSet, "txtFormFlow").Lines = new[] { "F1", "", "  F2 " };
                Field<TextBox>(flowSet, "txtCapFlow").Lines = new[] { "C1" };
                flowSet.ApplyDisplay();
                Assert.Equal(new[] { "F1", "F2" }, flowSet.ListFormFlow);
                Assert.Equal(new[] { "C1" }, flowSet.ListCapFlow);
                // ListCapNewFlow gets nothing, as its box was not filled here.
                Assert.Empty(flowSet.ListCapNewFlow);
            }
        }
    }
}
