/*
 * Checks that CsvStreamWriter fills gaps between set cells, quotes a field holding a comma, and
 * writes into the caller's StreamWriter without closing it.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Common.Tests
{
    public class CommonCsvWriterTests
    {
        [Fact]
        public void TableGoesToTheCallersWriterWhichStaysOpen()
        {
            CsvStreamWriter csv = new CsvStreamWriter();
            csv[1, 1] = "Barcode";
            csv[1, 3] = "Result";
            csv[2, 1] = "A,1";
            csv[2, 3] = "NG";

            using (MemoryStream ms = new MemoryStream())
            using (StreamWriter sw = new StreamWriter(ms, Encoding.UTF8))
            {
                csv.Save(sw);
                sw.WriteLine("end");
                sw.Flush();
                // The UTF-8 preamble that StreamWriter emits is trimmed and line ends are
                // normalised; the final newline leaves an empty last entry.
                string[] lines = Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF').Replace("\r", "").Split('\n');
                Assert.Equal(new[] { "Barcode,,Result", "\"A,1\",,NG", "end", "" }, lines);
            }
        }
    }
}
