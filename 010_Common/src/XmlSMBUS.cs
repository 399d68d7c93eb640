using System;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// SMBus chip/register files: an SMBUS saved as XML under an "SMBUS" root that records the
    /// program version that saved it and the file kind. A failed load returns null and leaves the
    /// reason in ErrCode.
    /// </summary>
    public class XmlSMBUS
    {
        public const string RootName = "SMBUS";

        public static string ErrCode { get; set; } = "";

        /// <summary>
        /// Saves the bus to its own Path.
        /// </summary>
        public static bool SaveFile(SMBUS smbus, string version, int nFileType)
        {
            try
            {
                if (null == smbus || string.IsNullOrWhiteSpace(smbus.Path))
                {
                    ErrCode = "no file";
                    return false;
                }
                XElement root = StepXml.ToElement(RootName, smbus);
                root.SetAttributeValue("Version", version ?? "");
                root.SetAttributeValue("FileType", nFileType);
                string dir = System.IO.Path.GetDirectoryName(smbus.Path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                new XDocument(root).Save(smbus.Path);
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
        /// Reads a bus file; its path becomes the bus's Path.
        /// </summary>
        public static SMBUS LoadFile(string path)
        {
            try
            {
                XElement root = XDocument.Load(path).Root;
                if (null == root || root.Name != RootName)
                {
                    ErrCode = "not an SMBUS file";
                    return null;
                }
                SMBUS smbus = StepXml.FromElement<SMBUS>(root);
                smbus.Path = path;
                ErrCode = "";
                return smbus;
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
