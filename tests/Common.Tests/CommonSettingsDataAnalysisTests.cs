/*
 * Saves the data-analysis settings to an ini file and reads them back, checks the order in which a
 * cycle mode is chosen, and checks how a saved column order is merged with the current columns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Nda;
using Xunit;

namespace Common.Tests
{
    public class CommonSettingsDataAnalysisTests : IDisposable
    {
        private readonly string _dir;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty folder, which
        /// Dispose removes with its contents.
        /// </summary>
        public CommonSettingsDataAnalysisTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "CommonSettingsDA_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void AnalysisSettingsAreSavedAndReadBack()
        {
            string file = Path.Combine(_dir, "BTSDA.ini");
            SysConfigParam config = new SysConfigParam();
            config.SysDA.CycleMode.CycleMode = Curve.CycleMode.ChgFirst;
            config.SysDA.AttCycleID = 3;
            // The per-device-type table is keyed by DevTypeKey, here for the default device type.
            config.SysDA.DicCycleMode[SystemDA.DevTypeKey(default(DevType.type))] = new SysCycleMode { CycleMode = Curve.CycleMode.DChgFirst, AttCycleID = 2 };
            config.SysDA.ListHideSmbusData.Add(new[] { "Pack", "SOC" });
            config.SysDA.PlatVolt = 3.65;
            config.SysDA.DisplayFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 12f);
            SysConfigParam.SaveSysConfig(config, file);

            SysConfigParam read = SysConfigParam.LoadConfigByIni(null, file);

            Assert.Equal(Curve.CycleMode.ChgFirst, read.SysDA.CycleMode.CycleMode);
            Assert.Equal(3, read.SysDA.AttCycleID);
            Assert.True(read.SysDA.DicCycleMode[SystemDA.DevTypeKey(default(DevType.type))].Equal(new SysCycleMode { CycleMode = Curve.CycleMode.DChgFirst, AttCycleID = 2 }));
            // The saved hidden entry holds two names, yet a query for just its first name is
            // found.
            Assert.True(SystemDA.Contains(read.SysDA.ListHideSmbusData, new[] { "Pack" }));
            Assert.Equal(3.65, read.SysDA.PlatVolt);
            Assert.Equal(12f, read.SysDA.DisplayFont.Size);
        }

        [Fact]
        public void FileSettingGoesBeforeDeviceTypeBeforeSystemCycleMode()
        {
            SystemDA da = new SystemDA();
            da.CycleMode.CycleMode = Curve.CycleMode.ChgFirst;
            da.AttCycleID = 4;
            Channel chl = new Channel();

            // With no device-type entry and no file settings, the system-wide mode and attached
            // cycle are returned.
            Assert.True(da.GetCycleMode(chl, null).Equal(new SysCycleMode { CycleMode = Curve.CycleMode.ChgFirst, AttCycleID = 4 }));

            da.DicCycleMode[SystemDA.DevTypeKey(chl.DevType)] = new SysCycleMode { CycleMode = Curve.CycleMode.DChgFirst, AttCycleID = 2 };
            // A device-type entry overrides the system-wide one.
            Assert.Equal(Curve.CycleMode.DChgFirst, da.GetCycleMode(chl, null).CycleMode);

            // File settings win over both, even with CycleMode None: None is returned as the mode,
            // not treated as unset.
            XmlNdaxConfig fileConfig = new XmlNdaxConfig { CycleMode = Curve.CycleMode.None, AttCycleID = 5 };
            Assert.True(da.GetCycleMode(chl, fileConfig).Equal(new SysCycleMode { CycleMode = Curve.CycleMode.None, AttCycleID = 5 }));
        }

        [Fact]
        public void SavedColumnOrderIsKeptAndNewColumnsFollow()
        {
            List<Curve.AxisType> all = new List<Curve.AxisType> { Curve.AxisType.None, (Curve.AxisType)1, (Curve.AxisType)2 };
            List<Curve.AxisType> saved = new List<Curve.AxisType> { (Curve.AxisType)2, (Curve.AxisType)77, Curve.AxisType.None };

            // The saved order is kept, the unknown 77 is dropped and column 1, which the saved
            // list lacks, is appended: saved [2, 77, None] with all [None, 1, 2] gives [2, None,
            // 1].
            Assert.Equal(new List<Curve.AxisType> { (Curve.AxisType)2, Curve.AxisType.None, (Curve.AxisType)1 }, SystemDA.GetAllAxis(saved, all));
        }
    }
}
