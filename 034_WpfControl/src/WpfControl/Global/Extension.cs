using System;
using System.IO;
using System.Xml.Serialization;

namespace WpfControl.Global
{
    /// <summary>
    /// Small helpers of the views: a path check for export folders and a deep copy of a settings
    /// object (so a dialog edits a copy, not the object in use).
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// True for a full (rooted) path without characters a path cannot hold.
        /// </summary>
        public static bool IsLegalPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }
            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }
            try
            {
                if (!Path.IsPathRooted(path))
                {
                    return false;
                }
                Path.GetFullPath(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A copy of the object with copies of everything it holds (through its XML form); null
        /// gives null.
        /// </summary>
        public static T DeepCopy<T>(T obj)
        {
            if (obj == null)
            {
                return default(T);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, obj);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
