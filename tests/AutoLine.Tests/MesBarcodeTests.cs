using System;
using System.IO;
using System.Linq;
using AutoLineLogistics.Process.GetBarcode;
using AutoLineLogistics.Static;
using Common.AutoLinePlusConfig;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line's MES barcode step: the tray's cells come from the MES (the BatMes stand-in),
    /// one a configured channel of the fixture, in channel order.
    /// </summary>
    [Collection("ConfigVariable")]
    public class MesBarcodeTests
    {
        [Fact]
        public void TheTraysCellsComeFromTheMesInChannelOrder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "trays"));
            File.WriteAllLines(Path.Combine(Path.Combine(dir, "trays"), "TRAY7.txt"), new[] { "CELL-A", "", "CELL-C" });
            Environment.SetEnvironmentVariable("BATMES_STANDIN_DIR", dir);
            try
            {
                AutoLineConfigPlus cfg = new AutoLineConfigPlus();
                cfg.currMesType = MethodOfObta.MESType.Restful;
                cfg.BarcodeCntDetect = true;
                for (int i = 0; i < 3; i++)
                {
                    cfg.ListFixtureConfig.Add(new FixtureConfig { DevID = 1, UnitID = 1, ChlID = i + 1, Index = i, FixID = 1, Remark = "1-" + (i + 1) });
                }
                ConfigVariable.Instance.ConfigFileName = "MesBarcodeTests";
                ConfigVariable.Instance.ConfigPlus = cfg;

                FixStatusPlus fix = new FixStatusPlus { FixtureID = 1, TrayCode = "TRAY7" };
                Assert.True(new MESBarcode().Run(fix));
                Assert.Equal(new[] { "CELL-A", "", "CELL-C" }, fix.ListBarcode.Select(b => b.Barcode).ToArray());
                // The empty place on the tray fails the barcode foolproof check that follows.
                Assert.False(BarCodeFoolproof.BarcodeCntDetect(fix));

                fix.TrayCode = "TRAY8";
                Assert.False(new MESBarcode().Run(fix));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BATMES_STANDIN_DIR", null);
                Directory.Delete(dir, true);
            }
        }
    }
}
