using System;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// A test's step file as it was started (the step_data of its 85 step table, a step file's
    /// XML): the step file, and the adapter parts such a file may carry (an AdapterInfo element
    /// and an AdapterDf element under its root).
    /// </summary>
    public class StepStartXmlInfo
    {
        public string StepXml { get; set; } = string.Empty;

        public int ModifyIndex { get; set; }

        XElement Root()
        {
            if (string.IsNullOrWhiteSpace(StepXml))
            {
                return null;
            }
            try
            {
                return XElement.Parse(StepXml.Trim('\0', ' ', '\r', '\n'));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("StepStartXmlInfo: {0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// The step file (null when the text is no step file).
        /// </summary>
        public Step GetStep()
        {
            XElement root = Root();
            if (root == null || root.Name.LocalName != XmlStep.RootName)
            {
                return null;
            }
            return Common.StepXml.FromElement<Step>(root);
        }

        /// <summary>
        /// The adapter the file names (null: none).
        /// </summary>
        public AdapterInfo GetAdapterInfo()
        {
            XElement root = Root();
            XElement e = root == null ? null : root.Element("AdapterInfo");
            return e == null ? null : Common.StepXml.FromElement<AdapterInfo>(e);
        }

        /// <summary>
        /// The adapter's data items the file names, as XML text (empty: none).
        /// </summary>
        public string GetAdapterDf()
        {
            XElement root = Root();
            XElement e = root == null ? null : root.Element("AdapterDf");
            return e == null ? string.Empty : e.ToString();
        }
    }
}
