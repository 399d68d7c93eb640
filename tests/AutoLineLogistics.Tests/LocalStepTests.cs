using System;
using System.IO;
using System.Linq;
using AutoLineLogistics.Process.GetStep;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Xunit;

namespace AutoLineLogisticsTests
{
    /// <summary>
    /// The line's own step template: a CSV in the fixture's step folder, one step a row.
    /// </summary>
    public class LocalStepTests
    {
        [Fact]
        public void ARowsTimeIsReadInItsTimeUnit()
        {
            string dir = Path.Combine(Path.GetTempPath(), "csvstep-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A new line configuration, loaded as the line's start loads it.
            ConfigVariable.Instance.ConfigPlus = AutoLineConfigPlus.LoadConfig("csvstep-" + Guid.NewGuid().ToString("N") + ".ini");
            // The step takes the device's advanced protection, as saved in the settings.
            string prtPath = XmlProtect.GetPath(ConfigVariable.Instance.SysConfig.AtlPrtApplyToAll,
                ValueValidate.MakeDevUid((byte)ConfigVariable.Instance.devType, 1).ToString(), false);
            bool prtSaved = File.Exists(prtPath);
            if (!prtSaved)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(prtPath));
                Assert.True(new XmlProtect().SaveFile(prtPath, new StepAtlPrt(), new StepAtlPrt()));
            }
            try
            {
                File.WriteAllLines(Path.Combine(dir, "step.csv"), new[]
                {
                    "工步,工艺,设定电流,设定电压,截止电流,截止电压,截止容量,时间,时间单位,压力,温度,循环次数,温度上限,修改时间",
                    "1,静置,0,0,0,0,0,2,min,0,25,1,60,0",
                });
                FixStatusPlus fix = new FixStatusPlus { FixtureID = 1 };
                fix.ListDevID.Add(1);

                Step step = LocalStep.GetStep_DalronoCustomize(fix, dir);

                Assert.Equal("120", step.ListStep.First(s => s.StepTypee == StepType.type.Stay).Limit.limitTime);
            }
            finally
            {
                Directory.Delete(dir, true);
                if (!prtSaved)
                {
                    File.Delete(prtPath);
                }
            }
        }
    }
}
