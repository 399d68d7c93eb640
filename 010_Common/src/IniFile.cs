using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// Reads and writes .ini files the way the Windows profile functions do (GetPrivateProfileString,
    /// GetPrivateProfileInt, WritePrivateProfileString): section and key names match without regard
    /// to case, values are trimmed and lose surrounding quotes, a missing file or key gives the
    /// default, and a write keeps the rest of the file as it was.
    /// "Local" files lie in the config folder (BTS.ConfigDir), "Documents" files in the user's folder
    /// (BTS.DocumentsDir).
    /// </summary>
    public partial class IniFile
    {
        internal static readonly object _lock = new object();

        public static string Read(string strFile, string strSection, string strKey, string strDefault = "", int nSize = 1024)
        {
            string value;
            lock (_lock)
            {
                IniDocument doc = IniDocument.Load(strFile);
                value = null == doc ? null : doc.GetValue(strSection, strKey);
            }
            if (null == value)
            {
                value = (strDefault ?? string.Empty).TrimEnd();
            }
            if (nSize > 0 && value.Length > nSize - 1)
            {
                value = value.Substring(0, Math.Max(0, nSize - 1));
            }
            return value;
        }

        /// <summary>
        /// The leading whole number of the value (as GetPrivateProfileInt reads it); a value with no
        /// number gives 0, a missing key the number of strDefault.
        /// </summary>
        public static int ReadInt(string strFile, string strSection, string strKey, string strDefault = "0")
        {
            return ParseLeadingInt(Read(strFile, strSection, strKey, strDefault));
        }

        /// <summary>
        /// Writes key=value into the section, adding the section or key where missing. A null value
        /// removes the key, a null key the whole section. Fails (false) when the folder is missing.
        /// </summary>
        public static bool Write(string strFile, string strSection, string strKey, string strValue)
        {
            if (string.IsNullOrEmpty(strFile) || null == strSection)
            {
                return false;
            }
            try
            {
                lock (_lock)
                {
                    string dir = Path.GetDirectoryName(Path.GetFullPath(strFile));
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        return false;
                    }
                    IniDocument doc = IniDocument.LoadOrNew(strFile);
                    if (null == strKey)
                    {
                        doc.RemoveSection(strSection);
                    }
                    else
                    {
                        doc.SetValue(strSection, strKey, strValue);
                    }
                    doc.Save(strFile);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// The keys of a section, in file order (empty when the section or the file is missing).
        /// </summary>
        public static string[] ReadAllKeys(string strFile, string strSection)
        {
            lock (_lock)
            {
                IniDocument doc = IniDocument.Load(strFile);
                return null == doc || null == strSection ? new string[0] : doc.GetKeys(strSection).ToArray();
            }
        }

        /// <summary>
        /// The section names of the file, in file order.
        /// </summary>
        public static string[] ReadSections(string strFile)
        {
            lock (_lock)
            {
                IniDocument doc = IniDocument.Load(strFile);
                return null == doc ? new string[0] : doc.GetSections().ToArray();
            }
        }

        public static string ReadLocal(string strFile, string strSection, string strKey, string strDefault = "", int nSize = 1024)
        {
            return Read(LocalPath(strFile), strSection, strKey, strDefault, nSize);
        }

        public static int ReadLocalInt(string strFile, string strSection, string strKey, string strDefault = "0")
        {
            return ReadInt(LocalPath(strFile), strSection, strKey, strDefault);
        }

        public static bool WriteLocal(string strFile, string strSection, string strKey, string strValue)
        {
            return Write(LocalPath(strFile), strSection, strKey, strValue);
        }

        public static string ReadDocuments(string strFile, string strSection, string strKey, string strDefault = "", int nSize = 1024)
        {
            return Read(DocumentsPath(strFile), strSection, strKey, strDefault, nSize);
        }

        public static bool WriteDocuments(string strFile, string strSection, string strKey, string strValue)
        {
            return Write(DocumentsPath(strFile), strSection, strKey, strValue);
        }

        private static string LocalPath(string strFile)
        {
            return Path.Combine(BTS.ConfigDir(), strFile);
        }

        private static string DocumentsPath(string strFile)
        {
            return Path.Combine(BTS.DocumentsDir(), strFile);
        }

        internal static int ParseLeadingInt(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return 0;
            }
            s = s.Trim();
            int i = 0;
            bool negative = false;
            if (i < s.Length && (s[i] == '-' || s[i] == '+'))
            {
                negative = s[i] == '-';
                i++;
            }
            long value = 0;
            int start = i;
            while (i < s.Length && s[i] >= '0' && s[i] <= '9')
            {
                value = value * 10 + (s[i] - '0');
                if (value > uint.MaxValue)
                {
                    break;
                }
                i++;
            }
            if (i == start)
            {
                return 0;
            }
            return unchecked((int)(negative ? -value : value));
        }
    }
}
