using System;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// Turns texts, byte buffers and their encodings into one another: the devices and the
    /// server's database keep texts as bytes (GBK, UTF-8 or ANSI), the database driver hands
    /// those bytes over one character a byte (Latin-1), and step data travel URL-encoded.
    /// </summary>
    public static class StrChg
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private static Encoding Gbk
        {
            get
            {
                try
                {
                    return Encoding.GetEncoding(936);
                }
                catch (Exception)
                {
                    return Encoding.Default;
                }
            }
        }

        /// <summary>
        /// A byte buffer as text: URL-encoded (every byte that is not a letter, digit or one of
        /// "-_.~" as %XX) when urlEncode is set, so that any bytes survive; else the ANSI text up
        /// to the first zero byte.
        /// </summary>
        public static string ByteToStr(byte[] buf, bool urlEncode = false)
        {
            if (null == buf)
            {
                return string.Empty;
            }
            if (urlEncode)
            {
                StringBuilder sb = new StringBuilder(buf.Length * 3);
                foreach (byte b in buf)
                {
                    char c = (char)b;
                    if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~')
                    {
                        sb.Append(c);
                    }
                    else
                    {
                        sb.Append('%').Append(b.ToString("X2"));
                    }
                }
                return sb.ToString();
            }
            int len = Array.IndexOf(buf, (byte)0);
            return Encoding.Default.GetString(buf, 0, len < 0 ? buf.Length : len);
        }

        /// <summary>
        /// A text as ANSI bytes.
        /// </summary>
        public static byte[] StrToByte(string str)
        {
            return string.IsNullOrEmpty(str) ? new byte[0] : Encoding.Default.GetBytes(str);
        }

        /// <summary>
        /// A byte buffer in hexadecimal, two digits a byte, with a space between bytes when
        /// space is set.
        /// </summary>
        public static string BufToStr16(byte[] buf, bool space = true)
        {
            if (null == buf)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(buf.Length * 3);
            for (int i = 0; i < buf.Length; i++)
            {
                if (space && i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(buf[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The bytes of a hexadecimal text (BufToStr16's form, with or without spaces); a digit
        /// left over at the end is dropped.
        /// </summary>
        public static List<byte> Str16ToBuf(string str)
        {
            List<byte> list = new List<byte>();
            if (string.IsNullOrEmpty(str))
            {
                return list;
            }
            StringBuilder digits = new StringBuilder();
            foreach (char c in str)
            {
                if (Uri.IsHexDigit(c))
                {
                    digits.Append(c);
                }
            }
            for (int i = 0; i + 1 < digits.Length; i += 2)
            {
                list.Add(Convert.ToByte(digits.ToString(i, 2), 16));
            }
            return list;
        }

        /// <summary>
        /// A text the driver handed over a byte a character, whose bytes are GBK.
        /// </summary>
        public static string GbkToUnicode(string str)
        {
            return string.IsNullOrEmpty(str) ? string.Empty : Gbk.GetString(Latin1.GetBytes(str));
        }

        /// <summary>
        /// A text the driver handed over a byte a character, whose bytes are UTF-8.
        /// </summary>
        public static string Utf8ToUnicode(string str)
        {
            return string.IsNullOrEmpty(str) ? string.Empty : Encoding.UTF8.GetString(Latin1.GetBytes(str));
        }

        /// <summary>
        /// A text as UTF-8 bytes.
        /// </summary>
        public static byte[] UnicodeToUtf8(string str)
        {
            return string.IsNullOrEmpty(str) ? new byte[0] : Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// A text as its UTF-8 bytes a byte a character, as the database keeps it (the converse of
        /// Utf8ToUnicode).
        /// </summary>
        public static string UnicodeToUtf8Str(string str)
        {
            return string.IsNullOrEmpty(str) ? string.Empty : Latin1.GetString(Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// A barcode as the database hands it over: its bytes read as UTF-8 where they are UTF-8
        /// (a barcode of plain letters and digits stays as it is, so a second pass changes
        /// nothing).
        /// </summary>
        public static string ChangeBarcode(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            foreach (char c in str)
            {
                if (c > 0xFF)
                {
                    return str;
                }
            }
            try
            {
                return new UTF8Encoding(false, true).GetString(Latin1.GetBytes(str));
            }
            catch (DecoderFallbackException)
            {
                return str;
            }
        }
    }
}
