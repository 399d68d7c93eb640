// Stand-in for BTSZip.SevenZipCompressor (SevenZipSharp's SevenZipCompressor): packs a folder into one archive,
// keeping the files' paths below it. SharpCompress writes no 7z, so the archive is written in zip format
// (deflate) whatever its name; SevenZipExtractor here reads it back, as SharpCompress tells formats apart.
using System.IO;
using SharpCompress.Common;
using SharpCompress.Writers;
using SharpCompress.Writers.Zip;

namespace BTSZip
{
    public class SevenZipCompressor
    {
        public CompressionLevel CompressionLevel { get; set; } = CompressionLevel.Normal;

        public void CompressDirectory(string directory, string archiveName)
        {
            ZipWriterOptions options = new ZipWriterOptions(CompressionType.Deflate);
            options.DeflateCompressionLevel = ToDeflateLevel(CompressionLevel);
            using (Stream stream = File.Create(archiveName))
            using (IWriter writer = WriterFactory.Open(stream, ArchiveType.Zip, options))
            {
                writer.WriteAll(directory, "*", SearchOption.AllDirectories);
            }
        }

        private static SharpCompress.Compressors.Deflate.CompressionLevel ToDeflateLevel(CompressionLevel level)
        {
            switch (level)
            {
                case CompressionLevel.None:
                    return SharpCompress.Compressors.Deflate.CompressionLevel.None;
                case CompressionLevel.Fast:
                case CompressionLevel.Low:
                    return SharpCompress.Compressors.Deflate.CompressionLevel.BestSpeed;
                case CompressionLevel.High:
                case CompressionLevel.Ultra:
                    return SharpCompress.Compressors.Deflate.CompressionLevel.BestCompression;
                default:
                    return SharpCompress.Compressors.Deflate.CompressionLevel.Default;
            }
        }
    }
}
