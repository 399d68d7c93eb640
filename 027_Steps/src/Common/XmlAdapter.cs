using System;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// Adapter files (.xml): an AdapterInfo saved as XML under an "AdapterInfo" root that also
    /// records the program version that saved it and the form look (CommonCtrl.FormStyle) the
    /// adapter editor was in. It lives in the step editor's assembly, not in Common, because the
    /// form look is a CommonCtrl type and CommonCtrl builds on Common.
    /// </summary>
    public static class XmlAdapter
    {
        public const string RootName = "AdapterInfo";

        /// <summary>
        /// Saves the adapter; an error is logged and thrown on to the caller, which keeps the
        /// document marked as changed.
        /// </summary>
        public static void SaveFile(AdapterInfo info, string path, string version, CommonCtrl.FormStyle style)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            try
            {
                XElement root = StepXml.ToElement(RootName, info);
                root.SetAttributeValue("Version", version ?? "");
                root.SetAttributeValue("FormStyle", style.ToString());
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                new XDocument(root).Save(path);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Reads an adapter file; null when the file is missing, is not XML or holds no adapter.
        /// </summary>
        public static AdapterInfo LoadFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                XElement root = XElement.Load(path);
                if (root.Name.LocalName != RootName)
                {
                    return null;
                }
                return StepXml.FromElement<AdapterInfo>(root);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }
    }
}
