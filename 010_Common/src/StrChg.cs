using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Common
{
    /// <summary>
    /// Text conversions between the client's strings and what the server and the devices keep:
    /// zero-ended byte buffers, hex text, UTF-8 text held in single-byte columns, IP numbers and times.
    /// </summary>
    public static partial class StrChg
    {
        // Chars 0-255 map to the bytes 0-255 one to one: a string of UTF-8 bytes read from a
        // single-byte column keeps its bytes.
        private static readonly Encoding ByteChars = Encoding.GetEncoding(28591);

        private static Encoding Gbk
        {
            get
            {
                try
                {
                    return Encoding.GetEncoding("GBK");
                }
                catch (ArgumentException)
                {
                    return Encoding.Default;
                }
            }
        }

        /// <summary>
        /// The text in a zero-ended buffer (UTF-8 when bUtf8, else the local code page).
        /// </summary>
        public static string ByteToStr(byte[] buf, bool bUtf8)
        {
            if (buf == null)
            {
                return string.Empty;
            }
            int nLen = Array.IndexOf(buf, (byte)0);
            if (nLen < 0)
            {
                nLen = buf.Length;
            }
            return (bUtf8 ? Encoding.UTF8 : Gbk).GetString(buf, 0, nLen);
        }

        public static string ByteToStr(byte[] buf)
        {
            return ByteToStr(buf, false);
        }

        /// <summary>
        /// The string's bytes (UTF-8) for a fixed buffer the caller copies them into.
        /// </summary>
        public static byte[] StrToByte(string str)
        {
            return Encoding.UTF8.GetBytes(str ?? string.Empty);
        }

        /// <summary>
        /// The buffer as hex text, two digits a byte; bSpace puts a space between bytes.
        /// </summary>
        public static string BufToStr16(this byte[] buf, bool bSpace)
        {
            if (buf == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(buf.Length * 3);
            for (int i = 0; i < buf.Length; i++)
            {
                if (bSpace && i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(buf[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The buffer as hex text with a space between bytes, as a packet is logged.
        /// </summary>
        public static string BufToStr16(byte[] buf)
        {
            return BufToStr16(buf, true);
        }

        public static string BufToStr16(List<byte> buf)
        {
            return BufToStr16(buf == null ? null : buf.ToArray(), true);
        }

        /// <summary>
        /// The bytes written as hex text (spaces and "-" between them allowed).
        /// </summary>
        public static List<byte> Str16ToBuf(string str)
        {
            List<byte> list = new List<byte>();
            if (string.IsNullOrEmpty(str))
            {
                return list;
            }
            string hex = str.Replace(" ", "").Replace("-", "").Trim();
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                list.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return list;
        }

        public static uint HexStrToUInt(string str)
        {
            string hex = str.Trim();
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                hex = hex.Substring(2);
            }
            return Convert.ToUInt32(hex, 16);
        }

        public static byte[] UnicodeToUtf8(string str)
        {
            return Encoding.UTF8.GetBytes(str ?? string.Empty);
        }

        /// <summary>
        /// The string's UTF-8 bytes as chars, the form the server's single-byte columns keep.
        /// </summary>
        public static string UnicodeToUtf8Str(string str)
        {
            return ByteChars.GetString(UnicodeToUtf8(str));
        }

        /// <summary>
        /// Reverse of UnicodeToUtf8Str: chars that are UTF-8 bytes back to the text.
        /// </summary>
        public static string Utf8ToUnicode(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str ?? string.Empty;
            }
            foreach (char c in str)
            {
                if (c > 0xFF)
                {
                    // Already text: it cannot be UTF-8 bytes.
                    return str;
                }
            }
            return Encoding.UTF8.GetString(ByteChars.GetBytes(str));
        }

        public static string Utf8ToUnicode(byte[] buf)
        {
            return ByteToStr(buf, true);
        }

        /// <summary>
        /// Text kept in the local code page (GBK) as chars of its bytes, back to the text.
        /// </summary>
        public static string GbkToUnicode(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str ?? string.Empty;
            }
            foreach (char c in str)
            {
                if (c > 0xFF)
                {
                    return str;
                }
            }
            return Gbk.GetString(ByteChars.GetBytes(str));
        }

        /// <summary>
        /// The string's bytes in code page strFrom read again in code page strTo.
        /// </summary>
        public static string EncodingChange(string str, string strFrom, string strTo)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str ?? string.Empty;
            }
            return Encoding.GetEncoding(strTo).GetString(Encoding.GetEncoding(strFrom).GetBytes(str));
        }

        /// <summary>
        /// A barcode as it is shown: the zero padding of its fixed column cut off.
        /// </summary>
        public static string ChangeBarcode(string str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            return str.Trim('\0', ' ');
        }

        /// <summary>
        /// The characters a LIKE pattern gives a meaning (%, _, \, ') escaped.
        /// </summary>
        public static string ChgSymbol(string str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            return str.Replace("\\", "\\\\").Replace("'", "\\'").Replace("%", "\\%").Replace("_", "\\_");
        }

        /// <summary>
        /// A file name without the characters a path may not hold.
        /// </summary>
        public static string TrimPath(string str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(str.Length);
            char[] invalid = System.IO.Path.GetInvalidPathChars();
            foreach (char c in str.Trim('\0'))
            {
                if (Array.IndexOf(invalid, c) < 0)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// An IPv4 number (first octet in the low byte, as the packets carry it) as dotted text.
        /// </summary>
        public static string GetIpFromUint32(uint ip)
        {
            return new IPAddress(ip).ToString();
        }

        /// <summary>
        /// Dotted IPv4 text as the number the packets carry (first octet in the low byte); 0 when it is no address.
        /// </summary>
        public static uint GetIpFromStr(string str)
        {
            IPAddress addr;
            if (!IPAddress.TryParse((str ?? string.Empty).Trim(), out addr))
            {
                return 0;
            }
            byte[] b = addr.GetAddressBytes();
            if (b.Length != 4)
            {
                return 0;
            }
            return BitConverter.ToUInt32(b, 0);
        }

        /// <summary>
        /// The text of a byte buffer as the client keeps user names (UTF-8, up to the first zero).
        /// </summary>
        public static string StrFromByte(this byte[] buf)
        {
            return ByteToStr(buf, true);
        }
    }
}
