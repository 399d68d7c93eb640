/*
 * Round-trips records through DbfFile in a per-test temp folder, and checks how DbfRecord treats
 * numbers with more decimals than their column allows.
 */
using System;
using System.IO;
using System.Text;
using Common.DBF;
using Xunit;

namespace Common.Tests
{
    public class CommonDbfFileTests : IDisposable
    {
        private readonly string _dir;

        public CommonDbfFileTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "CommonDbf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void WrittenRecordsAreReadBackInOrder()
        {
            string path = Path.Combine(_dir, "cool.dbf");
            DbfFile dbf = new DbfFile(Encoding.Default);
            dbf.Open(path, FileMode.Create);
            dbf.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0));
            dbf.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 20, 2));
            DbfRecord rec = new DbfRecord(dbf.Header);
            // Without this, 0.125 in a two-decimal column would be refused, as the second test
            // shows. With it, the values are cut to 0.12, 1.12 and 2.12.
            rec.AllowDecimalTruncate = true;
            for (int i = 0; i < 3; i++)
            {
                rec[0] = "2026.12.13 10:00:0" + i;
                rec[1] = (i + 0.125).ToString(System.Globalization.CultureInfo.InvariantCulture);
                dbf.Write(rec, true);
            }
            dbf.Close();

            DbfFile read = new DbfFile(Encoding.Default);
            read.Open(path, FileMode.Open);
            Assert.Equal(2, read.Header.ColumnCount);
            int n = 0;
            for (DbfRecord r = read.ReadNext(); r != null; r = read.ReadNext())
            {
                // The character value is trimmed before comparing because it is shorter than the
                // 30-byte column width.
                Assert.Equal("2026.12.13 10:00:0" + n, r[0].Trim());
                Assert.Equal(n + ".12", r[1]);
                n++;
            }
            read.Close();
            Assert.Equal(3, n);
            // The dBase layout is a 32-byte header, 32 bytes per column and a terminator byte (2 ×
            // 32 + 33). Each record then takes one deletion flag plus 30 + 20 data bytes (51), and
            // one end-of-file byte follows: 251 bytes in all.
            Assert.Equal(2 * 32 + 33 + 3 * 51 + 1, new FileInfo(path).Length);
        }

        [Fact]
        public void ExtraDecimalsAreRefusedUnlessTruncateIsAllowed()
        {
            DbfHeader header = new DbfHeader(Encoding.Default);
            header.AddColumn(new DbfColumn("TEMP", DbfColumn.DbfColumnType.Number, 11, 2));
            DbfRecord rec = new DbfRecord(header);

            Assert.Throws<ArgumentException>(() => rec[0] = "25.125");
            rec.AllowDecimalTruncate = true;
            // Extra decimals are cut, not rounded: 25.129 becomes 25.12.
            rec[0] = "25.129";
            Assert.Equal("25.12", rec[0]);
        }
    }
}
