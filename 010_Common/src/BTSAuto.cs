using System.Drawing;

namespace Common
{
    /// <summary>
    /// The client's remembered window layout and view choices (window state and size, dock sizes,
    /// hidden columns, last folders ...): one value a key, kept in BTS.ini under the user's
    /// documents, section "BTSAuto". Sizes are stored as "width, height".
    /// </summary>
    public static class BTSAuto
    {
        private const string FileName = "BTS.ini";
        private const string Section = "BTSAuto";

        public static string Read(string strKey, string strDefault = "", int nSize = 1024)
        {
            return Read(Section, strKey, strDefault, nSize);
        }

        public static int ReadInt(string strKey, string strDefault = "0")
        {
            return ReadInt(Section, strKey, strDefault);
        }

        /// <summary>
        /// A size written by WriteSize; an empty or unreadable value gives the default, and an empty
        /// default gives Size.Empty (the caller then keeps its own size).
        /// </summary>
        public static Size ReadSize(string strKey, string strDefault)
        {
            return ReadSize(Section, strKey, strDefault);
        }

        public static bool Write(string strKey, string strValue)
        {
            return Write(Section, strKey, strValue);
        }

        public static bool WriteSize(string strKey, Size size)
        {
            return WriteSize(Section, strKey, size);
        }

        // The same, in a section of BTS.ini given by the caller (BTSAuto81 keeps its own).
        internal static string Read(string strSection, string strKey, string strDefault, int nSize)
        {
            return IniFile.ReadDocuments(FileName, strSection, strKey, strDefault, nSize);
        }

        internal static int ReadInt(string strSection, string strKey, string strDefault)
        {
            int value;
            if (int.TryParse(Read(strSection, strKey, strDefault, 1024), out value))
            {
                return value;
            }
            int.TryParse(strDefault, out value);
            return value;
        }

        internal static Size ReadSize(string strSection, string strKey, string strDefault)
        {
            Size size;
            if (TryParseSize(Read(strSection, strKey, strDefault, 1024), out size))
            {
                return size;
            }
            return TryParseSize(strDefault, out size) ? size : Size.Empty;
        }

        internal static bool Write(string strSection, string strKey, string strValue)
        {
            return IniFile.WriteDocuments(FileName, strSection, strKey, strValue ?? "");
        }

        internal static bool WriteSize(string strSection, string strKey, Size size)
        {
            return Write(strSection, strKey, string.Format("{0}, {1}", size.Width, size.Height));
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
