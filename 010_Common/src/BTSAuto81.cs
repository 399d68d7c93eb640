using System.Drawing;

namespace Common
{
    /// <summary>
    /// The WPF client's (8.1) remembered window layout and view choices, kept like BTSAuto's in
    /// BTS.ini under the user's documents, in their own section "BTSAuto81". Sizes are stored as
    /// "width, height".
    /// </summary>
    public static class BTSAuto81
    {
        private const string FileName = "BTS.ini";
        private const string Section = "BTSAuto81";

        public static string Read(string strKey, string strDefault = "", int nSize = 1024)
        {
            return IniFile.ReadDocuments(FileName, Section, strKey, strDefault, nSize);
        }

        public static int ReadInt(string strKey, string strDefault = "0")
        {
            int value;
            if (int.TryParse(Read(strKey, strDefault), out value))
            {
                return value;
            }
            int.TryParse(strDefault, out value);
            return value;
        }

        /// <summary>
        /// A size written by WriteSize; an empty or unreadable value gives the default, and an empty
        /// default gives Size.Empty.
        /// </summary>
        public static Size ReadSize(string strKey, string strDefault)
        {
            Size size;
            if (TryParseSize(Read(strKey, strDefault), out size))
            {
                return size;
            }
            return TryParseSize(strDefault, out size) ? size : Size.Empty;
        }

        public static bool Write(string strKey, string strValue)
        {
            return IniFile.WriteDocuments(FileName, Section, strKey, strValue ?? "");
        }

        public static bool WriteSize(string strKey, Size size)
        {
            return Write(strKey, string.Format("{0}, {1}", size.Width, size.Height));
        }

        private static bool TryParseSize(string str, out Size size)
        {
            size = Size.Empty;
            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }
            string[] parts = str.Split(',');
            int w, h;
            if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out w) || !int.TryParse(parts[1].Trim(), out h))
            {
                return false;
            }
            size = new Size(w, h);
            return true;
        }
    }
}
