using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Collects the values IniAttribute saves, per file, section and key, and writes them into the
    /// files in one go (SaveIni). Lines of the file that were not collected stay as they were.
    /// </summary>
    public static class ComSaveIni
    {
        /// <summary>
        /// file -> section -> key -> value, waiting for SaveIni.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, string>>> dicPathAndContent =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// file -> sections to be written anew (their old keys dropped).
        /// </summary>
        private static readonly Dictionary<string, HashSet<string>> _dicClearedSection =
            new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        private static readonly object _lock = new object();

        public static void WriteIniToDic(string strPath, string strSection, string strKey, string strValue)
        {
            lock (_lock)
            {
                Dictionary<string, Dictionary<string, string>> sections;
                if (!dicPathAndContent.TryGetValue(strPath, out sections))
                {
                    sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
                    dicPathAndContent.Add(strPath, sections);
                }
                Dictionary<string, string> keys;
                if (!sections.TryGetValue(strSection, out keys))
                {
                    keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    sections.Add(strSection, keys);
                }
                keys[strKey] = strValue ?? string.Empty;
            }
        }

        /// <summary>
        /// The section is written anew: what was collected for it so far and, at SaveIni, the keys
        /// the file holds in it are dropped.
        /// </summary>
        public static void Clear(string strPath, string strSection)
        {
            lock (_lock)
            {
                Dictionary<string, Dictionary<string, string>> sections;
                if (dicPathAndContent.TryGetValue(strPath, out sections))
                {
                    sections.Remove(strSection);
                }
                HashSet<string> cleared;
                if (!_dicClearedSection.TryGetValue(strPath, out cleared))
                {
                    cleared = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    _dicClearedSection.Add(strPath, cleared);
                }
                cleared.Add(strSection);
            }
        }

        /// <summary>
        /// Writes what was collected for the file into it. Each name in listRemove drops the
        /// sections of a saved list (the name and "name_0", "name_1" ...) before the write, so items
        /// no longer in the list leave the file.
        /// </summary>
        public static void SaveIni(string strPath, List<string> listRemove = null)
        {
            lock (_lock)
            {
                Dictionary<string, Dictionary<string, string>> sections;
                dicPathAndContent.TryGetValue(strPath, out sections);
                HashSet<string> cleared;
                _dicClearedSection.TryGetValue(strPath, out cleared);

                lock (IniFile._lock)
                {
                    IniDocument doc = IniDocument.LoadOrNew(strPath);
                    if (null != listRemove)
                    {
                        foreach (string section in doc.GetSections())
                        {
                            foreach (string name in listRemove)
                            {
                                if (string.Equals(section, name, StringComparison.OrdinalIgnoreCase)
                                    || section.StartsWith(name + "_", StringComparison.OrdinalIgnoreCase))
                                {
                                    doc.RemoveSection(section);
                                }
                            }
                        }
                    }
                    if (null != cleared)
                    {
                        foreach (string section in cleared)
                        {
                            doc.RemoveSection(section);
                        }
                    }
                    if (null != sections)
                    {
                        foreach (KeyValuePair<string, Dictionary<string, string>> section in sections)
                        {
                            foreach (KeyValuePair<string, string> key in section.Value)
                            {
                                doc.SetValue(section.Key, key.Key, key.Value);
                            }
                        }
                    }
                    doc.Save(strPath);
                }
                dicPathAndContent.Remove(strPath);
                _dicClearedSection.Remove(strPath);
            }
        }
    }
}
