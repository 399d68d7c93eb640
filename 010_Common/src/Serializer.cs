using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// Saves objects to files and reads them back: binary (BinaryFormatter) for the old .config
    /// files, XML (XmlSerializer) for the .xml ones.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Writes obj to the file in the binary format (the encoding is that of the file's name
        /// only: binary data has none). Returns false, and logs why, when it cannot.
        /// </summary>
        public static bool SerializeBinary<T>(T obj, string strFile, Encoding encoding = null)
        {
            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    new BinaryFormatter().Serialize(fs, obj);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SerializeBinary {0} {1}", strFile, ex));
                return false;
            }
        }

        /// <summary>
        /// Reads an object of type T from a binary file; default(T) when the file is missing, cannot
        /// be read or holds another type (logged with the caller's name).
        /// </summary>
        public static T DeserializeBinary<T>(string strFile, Encoding encoding = null, string strCaller = "")
        {
            try
            {
                if (!File.Exists(strFile))
                {
                    return default(T);
                }
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    object obj = new BinaryFormatter().Deserialize(fs);
                    if (obj is T)
                    {
                        return (T)obj;
                    }
                    LogFile.LogErr(string.Format("{0} DeserializeBinary {1}: {2} is no {3}", strCaller, strFile, null == obj ? "null" : obj.GetType().FullName, typeof(T).FullName));
                    return default(T);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("{0} DeserializeBinary {1} {2}", strCaller, strFile, ex));
                return default(T);
            }
        }

        /// <summary>
        /// A deep copy of obj made through the binary format.
        /// </summary>
        public static T CloneObject<T>(T obj)
        {
            if (null == obj)
            {
                return default(T);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }

        public static bool SerializerXml<T>(T obj, string strFile, Encoding encoding)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(strFile, false, encoding ?? Encoding.UTF8))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, obj);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SerializerXml {0} {1}", strFile, ex));
                return false;
            }
        }

        public static T DeserializeXml<T>(string strFile, Encoding encoding)
        {
            try
            {
                if (!File.Exists(strFile))
                {
                    return default(T);
                }
                using (StreamReader reader = new StreamReader(strFile, encoding ?? Encoding.UTF8))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DeserializeXml {0} {1}", strFile, ex));
                return default(T);
            }
        }
    }
}
