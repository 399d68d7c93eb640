using System;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// Step files (.xml): a Step saved as XML under a "Step" root that also records the program
    /// version (or title) that saved it and, when given, the current range the steps were made
    /// for. A failed save or load returns false or null and leaves the reason in ErrCode.
    /// </summary>
    public class XmlStep
    {
        public const string RootName = "Step";

        /// <summary>
        /// Why the last save or load failed.
        /// </summary>
        public static string ErrCode { get; set; } = "";

        public static bool SaveStepFile(string path, Step step, string version)
        {
            return SaveStepFile(path, step, version, 0f);
        }

        public static bool SaveStepFile(string path, Step step, string version, float currRange)
        {
            return Save(path, step, version, currRange, null);
        }

        /// <summary>
        /// Saves the step file as SaveStepFile, also recording the step file version and the
        /// start step mask (which step values the start takes) the file was made for.
        /// </summary>
        public static bool SaveStepFile(string path, Step step, string version, int nStepFileVersion, uint nStartStepMask)
        {
            return Save(path, step, version, 0f, root =>
            {
                root.SetAttributeValue("StepFileVersion", nStepFileVersion);
                root.SetAttributeValue("StartStepMask", nStartStepMask);
            });
        }

        private static bool Save(string path, Step step, string version, float currRange, Action<XElement> setAttributes)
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
                if (currRange != 0)
                    root.SetAttributeValue("CurrRange", currRange.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (setAttributes != null)
                    setAttributes(root);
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

        /// <summary>
        /// Reads a step file. byteCodePath is the folder the compiled condition expressions of
        /// the file are kept in.
        /// </summary>
        public static Step LoadStepFile(string path, string byteCodePath)
        {
            return new XmlStep().LoadFile(path, byteCodePath);
        }

        public static Step LoadStepFileForC_Lab(string path)
        {
            return LoadStepFile(path, "");
        }

        public Step LoadFile(string path, string byteCodePath)
        {
            return LoadFile(path, byteCodePath, null);
        }

        public Step LoadFile(string path, string byteCodePath, object owner)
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
                    ErrCode = "not a step file: " + path;
                    return null;
                }
                Step step = StepXml.FromElement<Step>(root);
                if (string.IsNullOrEmpty(step.StepFileName))
                    step.StepFileName = Path.GetFileName(path);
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
