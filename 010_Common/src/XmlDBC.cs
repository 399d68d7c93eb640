using System;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// DBC package files (.dbc and the binary-frame files): a package saved as XML under
    /// a "DBC" root that records the program version that saved it and the file kind. A
    /// failed load returns null and leaves the reason in ErrCode.
    /// </summary>
    public class XmlDBC
    {
        public const string RootName = "DBC";

        /// <summary>
        /// Why the last save or load failed.
        /// </summary>
        public static string ErrCode { get; set; } = "";

        /// <summary>
        /// Saves the package to its own path (DBCFilePath).
        /// </summary>
        public static bool SaveFile(DBC dbc, string version, int nFileType)
        {
            try
            {
                if (null == dbc || string.IsNullOrWhiteSpace(dbc.DBCFilePath))
                {
                    ErrCode = "no file";
                    return false;
                }
                XElement root = StepXml.ToElement(RootName, dbc);
                root.SetAttributeValue("Version", version ?? "");
                root.SetAttributeValue("FileType", nFileType);
                string dir = Path.GetDirectoryName(dbc.DBCFilePath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                new XDocument(root).Save(dbc.DBCFilePath);
                ErrCode = "";
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads a package file; its path becomes the package's DBCFilePath.
        /// </summary>
        public static DBC LoadFile(string path)
        {
            try
            {
                XElement root = XDocument.Load(path).Root;
                if (null == root || root.Name != RootName)
                {
                    ErrCode = "not a DBC file";
                    return null;
                }
                DBC dbc = StepXml.FromElement<DBC>(root);
                dbc.DBCFilePath = path;
                ErrCode = "";
                return dbc;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }
    }
}
