using System;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// GARRAVEX package files (.garravex and the binary-frame files): a package saved as XML under
    /// a "GARRAVEX" root that records the program version that saved it and the file kind. A
    /// failed load returns null and leaves the reason in ErrCode.
    /// </summary>
    public class XmlGARRAVEX
    {
        public const string RootName = "GARRAVEX";

        /// <summary>
        /// Why the last save or load failed.
        /// </summary>
        public static string ErrCode { get; set; } = "";

        /// <summary>
        /// Saves the package to its own path (GARRAVEXFilePath).
        /// </summary>
        public static bool SaveFile(GARRAVEX garravex, string version, int nFileType)
        {
            try
            {
                if (null == garravex || string.IsNullOrWhiteSpace(garravex.GARRAVEXFilePath))
                {
                    ErrCode = "no file";
                    return false;
                }
                XElement root = StepXml.ToElement(RootName, garravex);
                root.SetAttributeValue("Version", version ?? "");
                root.SetAttributeValue("FileType", nFileType);
                string dir = Path.GetDirectoryName(garravex.GARRAVEXFilePath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                new XDocument(root).Save(garravex.GARRAVEXFilePath);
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
        /// Reads a package file; its path becomes the package's GARRAVEXFilePath.
        /// </summary>
        public static GARRAVEX LoadFile(string path)
        {
            try
            {
                XElement root = XDocument.Load(path).Root;
                if (null == root || root.Name != RootName)
                {
                    ErrCode = "not a GARRAVEX file";
                    return null;
                }
                GARRAVEX garravex = StepXml.FromElement<GARRAVEX>(root);
                garravex.GARRAVEXFilePath = path;
                ErrCode = "";
                return garravex;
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
