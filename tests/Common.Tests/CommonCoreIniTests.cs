/*
 * Exercises IniFile reads and writes and the ComSaveIni and SysConfigParam save path, using files
 * in a per-test temp folder that Dispose deletes. The tests pin down case-insensitive lookup,
 * defaults and lenient number parsing. They also cover in-place key edits that keep comments and
 * order, failure on a missing folder, and a saved list that shrinks cleanly.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Common.Tests
{
    public class CommonCoreIniTests : IDisposable
    {
        private readonly string _dir;

        public CommonCoreIniTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "CommonCoreIni_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void WrittenValueIsReadBack()
        {
            string file = Path.Combine(_dir, "Version.ini");

            Assert.True(IniFile.Write(file, "BTSClient", "EnableCutoffVoltBuildTest", "1"));
            Assert.True(IniFile.Write(file, "BTSClient", "Version", "8.0.1"));

            // Write creates the file when it is absent. Section and key names are then matched
            // without regard to case, as the mixed-case read of Version shows.
            Assert.Equal(1, IniFile.ReadInt(file, "BTSClient", "EnableCutoffVoltBuildTest", "0"));
            Assert.Equal("8.0.1", IniFile.Read(file, "btsclient", "VERSION", "null"));
        }

        [Fact]
        public void MissingKeyGivesDefaultAndNonNumberGivesZero()
        {
            string file = Path.Combine(_dir, "a.ini");
            File.WriteAllText(file, "[BTS]\r\nSendTime(ms)=abc\r\nLog= 12ms \r\n", Encoding.UTF8);

            // When the key is absent, the default text is parsed like a stored value. A non-number
            // reads as 0 rather than the default, and " 12ms " reads as 12, so spaces and trailing
            // letters are dropped. A missing file also yields the default text.
            Assert.Equal(60000, IniFile.ReadInt(file, "BTS", "Missing", "60000"));
            Assert.Equal(0, IniFile.ReadInt(file, "BTS", "SendTime(ms)", "60000"));
            Assert.Equal(12, IniFile.ReadInt(file, "BTS", "Log", "0"));
            Assert.Equal("de", IniFile.Read(Path.Combine(_dir, "none.ini"), "BTS", "x", "de"));
        }

        [Fact]
        public void WriteReplacesKeyAndKeepsOtherLines()
        {
            string file = Path.Combine(_dir, "b.ini");
            File.WriteAllText(file, "; comment\r\n[A]\r\nx=1\r\ny=2\r\n\r\n[B]\r\nx=3\r\n", Encoding.UTF8);

            // X matches the existing x and keeps its original spelling. z is added at the end of
            // [A], before the blank line. The null value removes B's x but keeps the [B] header,
            // and the leading comment survives.
            IniFile.Write(file, "A", "X", "10");
            IniFile.Write(file, "A", "z", "4");
            IniFile.Write(file, "B", "x", null);

            Assert.Equal(new[] { "; comment", "[A]", "x=10", "y=2", "z=4", "", "[B]" }, File.ReadAllLines(file));
            Assert.Equal(new[] { "x", "y", "z" }, IniFile.ReadAllKeys(file, "A"));
        }

        [Fact]
        public void WriteFailsWhenTheFolderIsMissing()
        {
            // A missing folder makes Write return false instead of throwing.
            Assert.False(IniFile.Write(Path.Combine(_dir, "no", "c.ini"), "A", "x", "1"));
        }

        [Fact]
        public void SysConfigParamSavedIsLoadedBack()
        {
            string file = Path.Combine(_dir, "SysConfigParam.iconf");
            SysConfigParam config = new SysConfigParam();
            config.Language = SysConfigParam.Language_Tpye.Korean;
            config.sysSet.StartModee = SystemSet.StartMode.MM352_CAPI;
            config.sysSet.ListViewType.Remove(SysConfigParam.View_Type.Grad);
            config.SysUnit.Curr = 4;
            config.sysSet.DicStepColor[StepType.type.CC] = System.Drawing.Color.FromArgb(10, 20, 30);
            config.sysSet.ChlColorInfo.DicChlColor[ChlColor.type.Protect].BlackColor = System.Drawing.Color.Blue;

            // Enum, list, number and colour settings in nested objects all survive a save and
            // LoadConfigByIni. Colours are compared by ARGB because Color equality also compares
            // names.
            SysConfigParam.SaveSysConfig(config, file);
            SysConfigParam loaded = SysConfigParam.LoadConfigByIni(null, file);

            Assert.Equal(SysConfigParam.Language_Tpye.Korean, loaded.Language);
            Assert.Equal(SystemSet.StartMode.MM352_CAPI, loaded.sysSet.StartModee);
            Assert.DoesNotContain(SysConfigParam.View_Type.Grad, loaded.sysSet.ListViewType);
            Assert.Equal(4, loaded.SysUnit.Curr);
            Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30).ToArgb(), loaded.sysSet.DicStepColor[StepType.type.CC].ToArgb());
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), loaded.sysSet.ChlColorInfo.GetColor(ChlColor.type.Protect, true).ToArgb());
        }

        [Fact]
        public void SavedListIsDroppedWhenItShrinks()
        {
            string file = Path.Combine(_dir, "list.iconf");
            ComSaveIni.WriteIniToDic(file, "Items_0", "a", "1");
            ComSaveIni.WriteIniToDic(file, "Items_1", "a", "2");
            // ListDic maps the list Items to the section names holding its entries, separated by
            // <<#<.
            ComSaveIni.WriteIniToDic(file, "ListDic", "Items", "Items_0<<#<Items_1");
            ComSaveIni.SaveIni(file);

            ComSaveIni.WriteIniToDic(file, "Items_0", "a", "5");
            ComSaveIni.WriteIniToDic(file, "ListDic", "Items", "Items_0");
            // Saving again with Items named in the list argument drops the Items_1 section that
            // the shorter list no longer names, while the edit of a to 5 is still written.
            ComSaveIni.SaveIni(file, new System.Collections.Generic.List<string> { "Items" });

            Assert.Equal(new[] { "Items_0" }, IniAttribute.GetListDicSection(file, "Items"));
            Assert.Equal(new[] { "ListDic", "Items_0" }, IniFile.ReadSections(file));
            Assert.Equal("5", IniFile.Read(file, "Items_0", "a"));
        }
    }
}
