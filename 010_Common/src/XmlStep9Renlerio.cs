using System;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// A 9S step file in the plain XML form (.xml): a "root" element with a "Version" child and
    /// the step file's parts as children named as Step9 names them (TestName, ListStep ...,
    /// written as StepXml writes them). Parts the file has no element for keep their value.
    /// </summary>
    public class XmlStep9Renlerio
    {
        private readonly XmlDocument _doc;

        public XmlStep9Renlerio(XmlDocument doc)
        {
            _doc = doc;
        }

        /// <summary>The Version element's text ("" none).</summary>
        public string Version { get; private set; } = "";

        /// <summary>
        /// Reads the file into step; false when the document has no root element.
        /// </summary>
        public bool loadXmlStep(Step9 step)
        {
            if (_doc == null || _doc.DocumentElement == null || step == null)
                return false;
            XElement root = XElement.Parse(_doc.DocumentElement.OuterXml);
            XElement version = root.Element("Version");
            Version = version == null ? "" : version.Value;
            Step9 read = StepXml.FromElement<Step9>(root);
            foreach (PropertyInfo p in typeof(Step9).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && root.Element(p.Name) != null)
                    p.SetValue(step, p.GetValue(read, null), null);
            }
            return true;
        }
    }
}
