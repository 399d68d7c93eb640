/*
 * Binds one ini file path and one section name so callers pass only a key; each method forwards to
 * the static Read, ReadInt and Write with the stored file and section.
 */
namespace Common
{
    public partial class IniFile
    {
        private readonly string _file;

        private readonly string _section;

        /// <summary>
        /// One section of one ini file, read and written key by key.
        /// </summary>
        public IniFile(string strFile, string strSection)
        {
            _file = strFile;
            _section = strSection;
        }

        public string ReadLine(string strKey, string strDefault = "")
        {
            return Read(_file, _section, strKey, strDefault);
        }

        public int ReadLineInt(string strKey, string strDefault = "0")
        {
            // The default is passed as text to ReadInt, which receives it together with the key.
            return ReadInt(_file, _section, strKey, strDefault);
        }

        public bool WriteLine(string strKey, string strValue)
        {
            return Write(_file, _section, strKey, strValue);
        }
    }
}
