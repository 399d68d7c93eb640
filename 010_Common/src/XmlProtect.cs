using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// The ATL protection files: a pair of StepAtlPrt (the formation one and the capacity one)
    /// kept as XML, one file for all devices or one per device, and one more pair for the retest
    /// pass. An exported file holds both pairs.
    /// </summary>
    public class XmlProtect
    {
        private const string NodeRoot = "AtlPrt";
        private const string NodeForm = "Form";
        private const string NodeCap = "Cap";
        private const string NodeFormRetest = "FormRetest";
        private const string NodeCapRetest = "CapRetest";

        /// <summary>
        /// Why the last load or save failed.
        /// </summary>
        public static string ErrCode { get; private set; } = string.Empty;

        /// <summary>
        /// The file of the protection pair, where the protection window saves it: AdvancedProtect\
        /// BramedorProtectFiles.xml (BramedorProtectFiles_R.xml) in the config folder for all
        /// devices, BramedorProtectFiles&lt;device&gt;.xml (&lt;device&gt;_R.xml) for one.
        /// </summary>
        public static string GetPath(bool bApplyToAll, string strDevID, bool bRetestPrt)
        {
            string name = "BramedorProtectFiles" + (bApplyToAll ? "" : strDevID) + (bRetestPrt ? "_R" : "");
            return Path.Combine(Path.Combine(BTS.ConfigDir(), "AdvancedProtect"), name + ".xml");
        }

        /// <summary>
        /// Loads the protection pair of the device (or of all devices); strPath is the file read.
        /// A missing or unreadable file gives false, with ErrCode saying why.
        /// </summary>
        public static bool LoadAtlPrt(bool bApplyToAll, string strDevID, out StepAtlPrt prtForm, out StepAtlPrt prtCap, out string strPath, bool bRetestPrt)
        {
            strPath = GetPath(bApplyToAll, strDevID, bRetestPrt);
            return LoadAtlPrt(out prtForm, out prtCap, strPath);
        }

        /// <summary>
        /// Loads the protection pair from the file strPath (a path the user chose). A missing or
        /// unreadable file gives false, with ErrCode saying why.
        /// </summary>
        public static bool LoadAtlPrt(out StepAtlPrt prtForm, out StepAtlPrt prtCap, string strPath)
        {
            prtForm = null;
            prtCap = null;
            ErrCode = string.Empty;
            try
            {
                if (!File.Exists(strPath))
                {
                    ErrCode = string.Format(Resource.Resource1.loadFileFailed, strPath);
                    return false;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strPath);
                prtForm = Read(doc, NodeForm);
                prtCap = Read(doc, NodeCap);
                if (prtForm == null || prtCap == null)
                {
                    ErrCode = string.Format(Resource.Resource1.loadFileFailed, strPath);
                    return false;
                }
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
        /// Saves the protection pair to the file.
        /// </summary>
        public bool SaveFile(string strPath, StepAtlPrt prtForm, StepAtlPrt prtCap)
        {
            return Save(strPath, prtForm, prtCap, null, null);
        }

        /// <summary>
        /// Saves the protection pair and the retest pair to one file (an export).
        /// </summary>
        public bool SaveFile(string strPath, StepAtlPrt prtForm, StepAtlPrt prtCap, StepAtlPrt prtFormRetest, StepAtlPrt prtCapRetest)
        {
            return Save(strPath, prtForm, prtCap, prtFormRetest, prtCapRetest);
        }

        private static bool Save(string strPath, StepAtlPrt prtForm, StepAtlPrt prtCap, StepAtlPrt prtFormRetest, StepAtlPrt prtCapRetest)
        {
            ErrCode = string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement root = doc.CreateElement(NodeRoot);
                doc.AppendChild(root);
                Write(doc, root, NodeForm, prtForm);
                Write(doc, root, NodeCap, prtCap);
                Write(doc, root, NodeFormRetest, prtFormRetest);
                Write(doc, root, NodeCapRetest, prtCapRetest);
                string dir = Path.GetDirectoryName(Path.GetFullPath(strPath));
                Directory.CreateDirectory(dir);
                doc.Save(strPath);
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        private static void Write(XmlDocument doc, XmlElement root, string name, StepAtlPrt prt)
        {
            if (prt == null)
            {
                return;
            }
            XmlElement node = doc.CreateElement(name);
            XmlSerializer serializer = new XmlSerializer(typeof(StepAtlPrt));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, prt);
                XmlDocument part = new XmlDocument();
                part.LoadXml(writer.ToString());
                node.AppendChild(doc.ImportNode(part.DocumentElement, true));
            }
            root.AppendChild(node);
        }

        private static StepAtlPrt Read(XmlDocument doc, string name)
        {
            XmlNode node = doc.SelectSingleNode("/" + NodeRoot + "/" + name);
            if (node == null || node.FirstChild == null)
            {
                return null;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(StepAtlPrt));
            using (XmlNodeReader reader = new XmlNodeReader(node.FirstChild))
            {
                return (StepAtlPrt)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Reads an exported file (as SaveFile writes it): the protection pair and, where the file
        /// holds it, the retest pair; a pair the file lacks leaves what was passed. False, with
        /// ErrCode saying why, when the file is missing, unreadable or holds no protection pair.
        /// </summary>
        public bool LoadFile(string strPath, ref StepAtlPrt prtForm, ref StepAtlPrt prtCap, ref StepAtlPrt prtFormRetest, ref StepAtlPrt prtCapRetest)
        {
            ErrCode = string.Empty;
            try
            {
                if (!File.Exists(strPath))
                {
                    ErrCode = string.Format(Resource.Resource1.loadFileFailed, strPath);
                    return false;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strPath);
                StepAtlPrt form = Read(doc, NodeForm);
                StepAtlPrt cap = Read(doc, NodeCap);
                if (form == null || cap == null)
                {
                    ErrCode = string.Format(Resource.Resource1.loadFileFailed, strPath);
                    return false;
                }
                prtForm = form;
                prtCap = cap;
                StepAtlPrt formRetest = Read(doc, NodeFormRetest);
                StepAtlPrt capRetest = Read(doc, NodeCapRetest);
                if (formRetest != null)
                {
                    prtFormRetest = formRetest;
                }
                if (capRetest != null)
                {
                    prtCapRetest = capRetest;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
