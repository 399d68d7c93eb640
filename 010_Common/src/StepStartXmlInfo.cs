using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The 9-series form (Step_Start_Xml{yyyyMM}, MySqlHelper9): the step file's XML (the
        /// same text as StepXml), its advanced protection XML, its name, the server and client
        /// versions and the middle machine's versions it was started with, and the channels and
        /// tests it belongs to (middle machine NUID, unit, channel, test).
        /// </summary>
        public string StepXmlInfo
        {
            get { return StepXml; }
            set { StepXml = value; }
        }

        public string AdvancedPrtXmlInfo { get; set; } = string.Empty;

        public string StepName { get; set; } = string.Empty;

        public string SvrVersion { get; set; } = string.Empty;

        /// <summary>
        /// The client version.
        /// </summary>
        public string Version { get; set; } = string.Empty;

        public ushort HardwareVer { get; set; }

        public ushort FirewareVer { get; set; }

        public List<Tuple<uint, uint, int, uint>> ListChlTestID { get; set; }
    }
}
