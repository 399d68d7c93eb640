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
        private const string Section = "BTSAuto81";

        public static string Read(string strKey, string strDefault = "", int nSize = 1024)
        {
            return BTSAuto.Read(Section, strKey, strDefault, nSize);
        }

        public static int ReadInt(string strKey, string strDefault = "0")
        {
            return BTSAuto.ReadInt(Section, strKey, strDefault);
        }

        /// <summary>
        /// A size written by WriteSize; an empty or unreadable value gives the default, and an empty
        /// default gives Size.Empty.
        /// </summary>
        public static Size ReadSize(string strKey, string strDefault)
        {
            return BTSAuto.ReadSize(Section, strKey, strDefault);
        }

        public static bool Write(string strKey, string strValue)
        {
            return BTSAuto.Write(Section, strKey, strValue);
        }

        public static bool WriteSize(string strKey, Size size)
        {
            return BTSAuto.WriteSize(Section, strKey, size);
        }
    }
}
