using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Checks and measures values the views show.
    /// </summary>
    public static partial class ValueValidate
    {
        /// <summary>
        /// The width in pixels of the text drawn in the default font at the given font height.
        /// </summary>
        public static int GetLength(string text, int fontHeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            using (var font = new Font(SystemFonts.DefaultFont.FontFamily, Math.Max(1, fontHeight), GraphicsUnit.Pixel))
            {
                return TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding).Width;
            }
        }

        /// <summary>
        /// A device's uid, the key the server's database files a device under (dev_uid): the
        /// device type times 10000 plus the device number, as the history queries take it apart
        /// (dev_uid / 10000, dev_uid % 10000) and DownloadTaskItem.DevUid builds it (the same key
        /// as Device.MakeDevUid).
        /// </summary>
        public static uint MakeDevUid(byte devType, int devID)
        {
            return (uint)devType * 10000 + (uint)devID;
        }

        /// <summary>
        /// The device number a device uid holds (dev_uid % 10000).
        /// </summary>
        public static ushort GetDevIDFromDevUid(uint devUid)
        {
            return (ushort)(devUid % 10000);
        }

        /// <summary>
        /// The device type a device uid holds (dev_uid / 10000).
        /// </summary>
        public static byte GetDevTypeFromDevUid(uint devUid)
        {
            return (byte)(devUid / 10000);
        }

        /// <summary>
        /// Two 16-bit values in one: high in the upper half, low in the lower (a unit and a
        /// channel as one key).
        /// </summary>
        public static uint MakeUint32(ushort high, ushort low)
        {
            return ((uint)high << 16) | low;
        }

        /// <summary>
        /// Two bytes in one 16-bit value: high in the upper byte, low in the lower.
        /// </summary>
        public static ushort MakeUint16(byte high, byte low)
        {
            return (ushort)((high << 8) | low);
        }

        /// <summary>
        /// A unit and a channel as one key: the unit in the upper 16 bits, the channel in the
        /// lower.
        /// </summary>
        public static uint MakeUnitChl(uint unitID, uint chlID)
        {
            return ((unitID & 0xFFFF) << 16) | (chlID & 0xFFFF);
        }

        /// <summary>
        /// Whether a text is a number (decimal point and sign allowed, in the invariant form).
        /// </summary>
        public static bool IsNumber(string text)
        {
            double value;
            return !string.IsNullOrWhiteSpace(text) && double.TryParse(text.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Whether a text is a number not below zero.
        /// </summary>
        public static bool IsUNumber(string text)
        {
            return IsNumber(text) && double.Parse(text.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture) >= 0;
        }

        /// <summary>
        /// Whether a text is a whole number (a sign allowed).
        /// </summary>
        public static bool IsInt(string text)
        {
            long value;
            return !string.IsNullOrWhiteSpace(text) && long.TryParse(text.Trim(), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Whether a text is a whole number without a sign.
        /// </summary>
        public static bool IsUInt(string text)
        {
            ulong value;
            return !string.IsNullOrWhiteSpace(text) && ulong.TryParse(text.Trim(), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Whether a text is an IPv4 address in dotted form (four numbers 0-255).
        /// </summary>
        public static bool IsIP(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string[] parts = text.Trim().Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                byte b;
                if (part.Length == 0 || part.Length > 3 || !IsUInt(part) || !byte.TryParse(part, out b))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether a dotted address is a subnet mask: ones from the top, then only zeros.
        /// </summary>
        public static bool IsSubNetMask(string text)
        {
            if (!IsIP(text))
            {
                return false;
            }
            uint mask = 0;
            foreach (string part in text.Trim().Split('.'))
            {
                mask = (mask << 8) | byte.Parse(part);
            }
            uint inverted = ~mask;
            return (inverted & (inverted + 1)) == 0;
        }

        /// <summary>
        /// Whether a file is held open by another program (it cannot be opened for sole use); a
        /// file that does not exist is not.
        /// </summary>
        public static bool IsFileUsed(string path)
        {
            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
            {
                return false;
            }
            try
            {
                using (new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                }
                return false;
            }
            catch (System.IO.IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        /// <summary>
        /// This computer's offset from UTC in whole hours.
        /// </summary>
        public static int GetCurrTimeZone()
        {
            return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalHours;
        }

        /// <summary>
        /// This computer's offset from UTC in minutes.
        /// </summary>
        public static int GetCurrTimeZoneMin()
        {
            return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes;
        }

        /// <summary>
        /// Whether two byte arrays hold the same bytes (two nulls are equal).
        /// </summary>
        public static bool ArrayEquals(byte[] a, byte[] b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (null == a || null == b || a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether two arrays hold equal elements in the same order (two nulls are equal).
        /// </summary>
        public static bool ArrayIsEquals<T>(T[] a, T[] b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (null == a || null == b || a.Length != b.Length)
            {
                return false;
            }
            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < a.Length; i++)
            {
                if (!comparer.Equals(a[i], b[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The number a loop step's cell holds: the cells read "start step:N" (index 1) and "cycle
        /// count:N" (index 2), as the step list writes them; the text after the colon (the whole
        /// text when it has none), trimmed.
        /// </summary>
        public static string GetCycleValue(string text, int index)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return string.Empty;
            }
            int colon = text.IndexOf(':');
            return (colon < 0 ? text : text.Substring(colon + 1)).Trim();
        }

        /// <summary>
        /// Whether a loop step's cell holds its label (start step for index 1, cycle count for
        /// index 2) and a whole number above zero.
        /// </summary>
        public static bool IsCycle(string text, int index)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string label = index == 1 ? Common.Resource.Resource.startStep : Common.Resource.Resource.cycleCount;
            uint value;
            return text.Trim().StartsWith(label + ":") && uint.TryParse(GetCycleValue(text, index), out value) && value > 0;
        }

        /// <summary>
        /// The whole number a text holds ("25℃" -> 25); false (and 0) when it holds none.
        /// </summary>
        public static bool GetNumber(string text, out int value)
        {
            return int.TryParse(System.Text.RegularExpressions.Regex.Match(text ?? string.Empty, @"-?\d+").Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// The whole number without a sign a text holds; value is kept when it holds none.
        /// </summary>
        public static bool GetNumber(string text, ref uint value)
        {
            uint parsed;
            if (uint.TryParse(System.Text.RegularExpressions.Regex.Match(text ?? string.Empty, @"\d+").Value, NumberStyles.None, CultureInfo.InvariantCulture, out parsed))
            {
                value = parsed;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The number a text holds ("DOD%:50%" -> 50); value is kept when it holds none.
        /// </summary>
        public static bool GetNumber(string text, ref double value)
        {
            double parsed;
            if (double.TryParse(System.Text.RegularExpressions.Regex.Match(text ?? string.Empty, @"-?\d+(\.\d+)?").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                value = parsed;
                return true;
            }
            return false;
        }

        public static uint MakeDevUid(DevType.type devType, int devID)
        {
            return MakeDevUid((byte)devType, devID);
        }
    }
}
