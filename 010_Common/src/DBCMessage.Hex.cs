using System.Collections.Generic;

namespace Common
{
    public partial class DBCMessage
    {
        /// <summary>
        /// Bytes as hex text, two upper-case digits a byte: with one space between bytes when
        /// bSpace (as the byte boxes show them, "1A 2B"), else run together ("1A2B").
        /// </summary>
        public static string GetHexStr(List<byte> listData, bool bSpace)
        {
            List<string> list = new List<string>();
            foreach (byte b in listData ?? new List<byte>())
            {
                list.Add(b.ToString("X2"));
            }
            return string.Join(bSpace ? " " : string.Empty, list);
        }
    }
}
