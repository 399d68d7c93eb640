using System;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// Conversions of adapter frames between bytes and the text the adapter windows show: hex text
    /// ("01 A2 FF": byte pairs, upper case, one space between pairs) or ASCII text.
    /// </summary>
    public static class AdapterConvert
    {
        /// <summary>
        /// Whether a content format enters bytes as hex pairs (otherwise as ASCII characters).
        /// </summary>
        public static bool IsHexContent(AdapterEnum.DataContentTypes t)
        {
            return t == AdapterEnum.DataContentTypes.Binary || t == AdapterEnum.DataContentTypes.Hex
                || t == AdapterEnum.DataContentTypes.HEX;
        }

        /// <summary>
        /// Hex text as the windows show it while it is typed: whitespace dropped, upper case, a space
        /// after every two digits except at the end ("a2ff1" gives "A2 FF 1").
        /// </summary>
        public static string HexStrEmptyFormat(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
            {
                if (!char.IsWhiteSpace(c))
                {
                    digits.Append(char.ToUpperInvariant(c));
                }
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < digits.Length; i++)
            {
                if (i > 0 && i % 2 == 0)
                {
                    sb.Append(' ');
                }
                sb.Append(digits[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The bytes a text stands for: hex pairs for a hex content format (a last lone digit is the
        /// low half of a byte; anything not hex throws FormatException), else the text's ASCII codes.
        /// </summary>
        public static List<byte> HexStrToBytes(string text, AdapterEnum.DataContentTypes contentType, AdapterEnum.InputTypes inputType)
        {
            List<byte> bytes = new List<byte>();
            if (string.IsNullOrEmpty(text))
            {
                return bytes;
            }
            if (!IsHexContent(contentType))
            {
                bytes.AddRange(Encoding.ASCII.GetBytes(text));
                return bytes;
            }
            string digits = HexStrEmptyFormat(text).Replace(" ", "");
            for (int i = 0; i < digits.Length; i += 2)
            {
                string pair = digits.Substring(i, Math.Min(2, digits.Length - i));
                bytes.Add(Convert.ToByte(pair, 16));
            }
            return bytes;
        }

        /// <summary>
        /// The text of bytes in a content format: hex pairs (with a space between them when
        /// withEmpty) or the ASCII characters.
        /// </summary>
        public static string BytesToHexStr(List<byte> bytes, bool withEmpty, AdapterEnum.DataContentTypes contentType, AdapterEnum.InputTypes inputType)
        {
            if (bytes == null || bytes.Count == 0)
            {
                return string.Empty;
            }
            if (!IsHexContent(contentType))
            {
                return Encoding.ASCII.GetString(bytes.ToArray());
            }
            string text = ListByteToHexStr(bytes);
            return withEmpty ? text : text.Replace(" ", "");
        }

        /// <summary>
        /// Bytes as hex pairs with a space between them ("01 A2 FF").
        /// </summary>
        public static string ListByteToHexStr(List<byte> bytes)
        {
            if (bytes == null || bytes.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                if (sb.Length > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
