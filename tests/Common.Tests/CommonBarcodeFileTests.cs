/*
 * Feeds BarcodeFile.LoadBarcode small barcode files written to a per-test temp folder, which the
 * constructor creates and Dispose removes with its contents. One test covers plain lines spread
 * over units and channels; the other covers rows that name their unit and channel themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Common.Tests
{
    public class CommonBarcodeFileTests : IDisposable
    {
        private readonly string _dir;

        public CommonBarcodeFileTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "CommonBarcode_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void PlainBarcodesFillChannelsUnitByUnit()
        {
            File.WriteAllLines(Path.Combine(_dir, "Tray1.txt"), new[] { "A1", "A2", "A3", "", "A4" });

            // The blank line is dropped, leaving four barcodes. With 2 as the fourth argument they
            // fill two channels per unit in order, so A3 at index 2 opens unit 2 on channel 1.
            List<BarcodeDefine> list = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.Txt, _dir, "Tray1", 2, false);

            Assert.Equal(4, list.Count);
            Assert.Equal("A3", list[2].Barcode);
            Assert.Equal(2, list[2].UnitID);
            Assert.Equal(1, list[2].ChlID);
        }

        [Fact]
        public void RowsWithUnitAndChannelPlaceTheirBarcode()
        {
            // The columns are unit, channel, barcode and remark, in that order.
            File.WriteAllLines(Path.Combine(_dir, "Tray2.csv"), new[] { "3,5,B1,retest" });

            List<BarcodeDefine> list = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.CSV, _dir, "Tray2", 8, false);

            Assert.Single(list);
            Assert.Equal(3, list[0].UnitID);
            Assert.Equal(5, list[0].ChlID);
            Assert.Equal("B1", list[0].Barcode);
            Assert.Equal("retest", list[0].Remark);
            Assert.Empty(BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.CSV, _dir, "Missing", 8, false));
        }
    }
}
