// Stand-in for BTSZip.SevenZipCompressor (SevenZipSharp's SevenZipCompressor): packs the files under a folder
// (paths relative to it, empty folders left out, as SevenZipSharp does by default) into a 7z archive. The files
// go into one solid LZMA stream made by the served SharpCompress package (level None stores them with the Copy
// coder); the 7z signature header, stream info, CRCs, names, times and attributes are written here as the 7z
// format lays them out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SharpCompress.Compressors.LZMA;

namespace BTSZip
{
    public class SevenZipCompressor
    {
        private string _root;

        public SevenZipCompressor()
        {
            CompressionLevel = CompressionLevel.Normal;
        }

        public CompressionLevel CompressionLevel { get; set; }

        /// <summary>Packs every file under directory into the 7z archive archiveName (made anew).</summary>
        public void CompressDirectory(string directory, string archiveName)
        {
            string root = Path.GetFullPath(directory);
            if (!Directory.Exists(root))
            {
                throw new DirectoryNotFoundException("The folder to compress does not exist: " + directory);
            }
            _root = root;
            string target = Path.GetFullPath(archiveName);
            List<FileInfo> files = new DirectoryInfo(root).GetFiles("*", SearchOption.AllDirectories)
                .Where(f => !string.Equals(f.FullName, target, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f.FullName, StringComparer.Ordinal)
                .ToList();
            string dir = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);

            List<FileInfo> withData = files.Where(f => f.Length > 0).ToList();
            long unpackSize = withData.Sum(f => f.Length);
            uint[] crcs = new uint[withData.Count];
            byte[] coderProps = null;
            long packSize;
            using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.ReadWrite))
            {
                output.Write(new byte[32], 0, 32);
                if (withData.Count > 0)
                {
                    if (CompressionLevel == CompressionLevel.None)
                    {
                        CopyFiles(withData, output, crcs);
                    }
                    else
                    {
                        int dictionary = (int)Math.Min(DictionarySize(CompressionLevel), Math.Max(unpackSize, 1 << 16));
                        LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(false, dictionary), false, new KeepOpenStream(output));
                        coderProps = lzma.Properties;
                        CopyFiles(withData, lzma, crcs);
                        lzma.Dispose();
                    }
                }
                packSize = output.Position - 32;

                // The header is written as it is, not packed; 7-Zip by default compresses the
                // header into a packed stream.
                byte[] header = Header(files, withData, crcs, unpackSize, packSize, coderProps);
                output.Write(header, 0, header.Length);

                byte[] start = new byte[20];
                BitConverter.GetBytes((ulong)packSize).CopyTo(start, 0);
                BitConverter.GetBytes((ulong)header.Length).CopyTo(start, 8);
                BitConverter.GetBytes(Crc32.Compute(header, 0, header.Length)).CopyTo(start, 16);
                byte[] signature = new byte[32];
                new byte[] { (byte)'7', (byte)'z', 0xBC, 0xAF, 0x27, 0x1C, 0, 4 }.CopyTo(signature, 0);
                BitConverter.GetBytes(Crc32.Compute(start, 0, start.Length)).CopyTo(signature, 8);
                start.CopyTo(signature, 12);
                output.Position = 0;
                output.Write(signature, 0, signature.Length);
            }
        }

        private static long DictionarySize(CompressionLevel level)
        {
            switch (level)
            {
                case CompressionLevel.Fast: return 1 << 16;
                case CompressionLevel.Low: return 1 << 20;
                case CompressionLevel.High: return 1 << 25;
                case CompressionLevel.Ultra: return 1 << 26;
                default: return 1 << 24;
            }
        }

        private static void CopyFiles(List<FileInfo> files, Stream output, uint[] crcs)
        {
            byte[] buffer = new byte[81920];
            for (int i = 0; i < files.Count; i++)
            {
                uint crc = Crc32.Start;
                using (FileStream input = new FileStream(files[i].FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        crc = Crc32.Update(crc, buffer, 0, n);
                        output.Write(buffer, 0, n);
                    }
                }
                crcs[i] = Crc32.Finish(crc);
            }
        }

        private byte[] Header(List<FileInfo> files, List<FileInfo> withData, uint[] crcs, long unpackSize, long packSize, byte[] coderProps)
        {
            MemoryStream h = new MemoryStream();
            h.WriteByte(0x01);
            if (withData.Count > 0)
            {
                h.WriteByte(0x04);
                h.WriteByte(0x06);
                WriteNumber(h, 0);
                WriteNumber(h, 1);
                h.WriteByte(0x09);
                WriteNumber(h, (ulong)packSize);
                h.WriteByte(0x00);

                h.WriteByte(0x07);
                h.WriteByte(0x0B);
                WriteNumber(h, 1);
                h.WriteByte(0x00);
                WriteNumber(h, 1);
                if (coderProps == null)
                {
                    h.WriteByte(0x01);
                    h.WriteByte(0x00);
                }
                else
                {
                    h.WriteByte(0x23);
                    h.Write(new byte[] { 0x03, 0x01, 0x01 }, 0, 3);
                    WriteNumber(h, (ulong)coderProps.Length);
                    h.Write(coderProps, 0, coderProps.Length);
                }
                h.WriteByte(0x0C);
                WriteNumber(h, (ulong)unpackSize);
                h.WriteByte(0x00);

                h.WriteByte(0x08);
                h.WriteByte(0x0D);
                WriteNumber(h, (ulong)withData.Count);
                if (withData.Count > 1)
                {
                    h.WriteByte(0x09);
                    for (int i = 0; i < withData.Count - 1; i++)
                    {
                        WriteNumber(h, (ulong)withData[i].Length);
                    }
                }
                h.WriteByte(0x0A);
                h.WriteByte(0x01);
                foreach (uint crc in crcs)
                {
                    h.Write(BitConverter.GetBytes(crc), 0, 4);
                }
                h.WriteByte(0x00);
                h.WriteByte(0x00);
            }

            if (files.Count > 0)
            {
                h.WriteByte(0x05);
                WriteNumber(h, (ulong)files.Count);
                if (withData.Count < files.Count)
                {
                    bool[] empty = files.Select(f => f.Length == 0).ToArray();
                    byte[] emptyBits = Bits(empty);
                    h.WriteByte(0x0E);
                    WriteNumber(h, (ulong)emptyBits.Length);
                    h.Write(emptyBits, 0, emptyBits.Length);
                    byte[] emptyFileBits = Bits(Enumerable.Repeat(true, empty.Count(e => e)).ToArray());
                    h.WriteByte(0x0F);
                    WriteNumber(h, (ulong)emptyFileBits.Length);
                    h.Write(emptyFileBits, 0, emptyFileBits.Length);
                }

                MemoryStream names = new MemoryStream();
                names.WriteByte(0x00);
                foreach (FileInfo f in files)
                {
                    byte[] name = Encoding.Unicode.GetBytes(RelativeName(f) + "\0");
                    names.Write(name, 0, name.Length);
                }
                h.WriteByte(0x11);
                WriteNumber(h, (ulong)names.Length);
                names.WriteTo(h);

                h.WriteByte(0x14);
                WriteNumber(h, (ulong)(2 + 8 * files.Count));
                h.WriteByte(0x01);
                h.WriteByte(0x00);
                foreach (FileInfo f in files)
                {
                    h.Write(BitConverter.GetBytes(f.LastWriteTimeUtc.ToFileTimeUtc()), 0, 8);
                }

                h.WriteByte(0x15);
                WriteNumber(h, (ulong)(2 + 4 * files.Count));
                h.WriteByte(0x01);
                h.WriteByte(0x00);
                foreach (FileInfo f in files)
                {
                    // Every file gets the same fixed attribute value whatever its real attributes,
                    // whereas 7-Zip stores each file's own attributes.
                    h.Write(BitConverter.GetBytes((uint)0x20), 0, 4);
                }
                h.WriteByte(0x00);
            }
            h.WriteByte(0x00);
            return h.ToArray();
        }

        private string RelativeName(FileInfo f)
        {
            return f.FullName.Substring(_root.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Replace('\\', '/');
        }

        private static byte[] Bits(bool[] values)
        {
            byte[] bytes = new byte[(values.Length + 7) / 8];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i]) bytes[i / 8] |= (byte)(0x80 >> (i % 8));
            }
            return bytes;
        }

        /// <summary>A number in the 7z format's variable length (the first byte's high bits count the bytes that follow).</summary>
        private static void WriteNumber(Stream s, ulong value)
        {
            byte first = 0;
            byte mask = 0x80;
            int i;
            for (i = 0; i < 8; i++)
            {
                if (value < (1UL << (7 * (i + 1))))
                {
                    first |= (byte)(value >> (8 * i));
                    break;
                }
                first |= mask;
                mask >>= 1;
            }
            s.WriteByte(first);
            for (; i > 0; i--)
            {
                s.WriteByte((byte)value);
                value >>= 8;
            }
        }

        /// <summary>Passes writes on to the archive file and leaves it open when the LZMA stream is closed.</summary>
        private class KeepOpenStream : Stream
        {
            private readonly Stream _inner;

            public KeepOpenStream(Stream inner)
            {
                _inner = inner;
            }

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { return _inner.Length; } }
            public override long Position { get { return _inner.Position; } set { throw new NotSupportedException(); } }
            public override void Flush() { _inner.Flush(); }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { _inner.Write(buffer, offset, count); }
        }

        private static class Crc32
        {
            private static readonly uint[] Table = MakeTable();

            public const uint Start = 0xFFFFFFFF;

            public static uint Update(uint crc, byte[] data, int offset, int count)
            {
                for (int i = offset; i < offset + count; i++)
                {
                    crc = Table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
                }
                return crc;
            }

            public static uint Finish(uint crc)
            {
                return crc ^ 0xFFFFFFFF;
            }

            public static uint Compute(byte[] data, int offset, int count)
            {
                return Finish(Update(Start, data, offset, count));
            }

            private static uint[] MakeTable()
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                    }
                    table[n] = c;
                }
                return table;
            }
        }
    }
}
