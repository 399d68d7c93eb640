using System;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// 9S step files (.xmlx): a Step9 saved as XML under a "Step9" root that records the version
    /// of the editor that saved it. A failed save or load returns false or null and leaves the
    /// reason in ErrCode.
    /// </summary>
    public class XmlStep9
    {
        public const string RootName = "Step9";

        public string ErrCode { get; set; } = "";

        /// <summary>
        /// The version the last loaded file was saved by.
        /// </summary>
        public string Version { get; private set; } = "";

        public bool SaveStep(string path, Step9 step, string version)
        {
            try
            {
                if (step == null)
                {
                    ErrCode = "no step";
                    return false;
                }
                XElement root = StepXml.ToElement(RootName, step);
                root.SetAttributeValue("Version", version ?? "");
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                new XDocument(root).Save(path);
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

        public Step9 LoadStep(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    ErrCode = "file not found: " + path;
                    return null;
                }
                XElement root = XDocument.Load(path).Root;
                if (root == null || root.Name.LocalName != RootName)
                {
                    ErrCode = "not a 9S step file: " + path;
                    return null;
                }
                Version = (string)root.Attribute("Version") ?? "";
                Step9 step = StepXml.FromElement<Step9>(root);
                ErrCode = "";
                return step;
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
