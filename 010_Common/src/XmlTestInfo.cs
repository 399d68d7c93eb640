using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// The test's saved state beside a data file (TestInfo.xml, in the folder of the main data
    /// file): the channel the test ran on (its device key, unit, channel, current range and aux
    /// channels), the test number, when it started and the test's GUID, which a history continue
    /// checks against the database row of the same test. Layout:
    /// &lt;TestInfo&gt;&lt;Chl DevUid="" UnitID="" ChlID="" ChgCurrRange=""&gt;&lt;AuxChl AuxID="" TypeID="" /&gt;...&lt;/Chl&gt;
    /// &lt;TestID/&gt;&lt;StartTime/&gt;&lt;TestGuid/&gt;&lt;/TestInfo&gt;.
    /// </summary>
    public class XmlTestInfo
    {
        public const string RootName = "TestInfo";

        public Channel Chl { get; set; } = new Channel();

        public uint TestID { get; set; }

        public string StartTime { get; set; } = "";

        public string TestGuid { get; set; } = "";

        /// <summary>
        /// Why the last load failed.
        /// </summary>
        public string ErrCode { get; set; } = "";

        /// <summary>
        /// Reads the file; false (reason in ErrCode) when it is missing or not a test info file.
        /// </summary>
        public bool LoadFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    ErrCode = "file not found: " + path;
                    return false;
                }
                XElement root = XDocument.Load(path).Root;
                if (root == null || root.Name.LocalName != RootName)
                {
                    ErrCode = "not a test info file: " + path;
                    return false;
                }
                XElement chl = root.Element("Chl");
                if (chl == null)
                {
                    ErrCode = "no channel in " + path;
                    return false;
                }
                Channel c = new Channel();
                c.DevUid = uint.Parse((string)chl.Attribute("DevUid"), CultureInfo.InvariantCulture);
                c.UnitID = byte.Parse((string)chl.Attribute("UnitID"), CultureInfo.InvariantCulture);
                c.ChlID = int.Parse((string)chl.Attribute("ChlID"), CultureInfo.InvariantCulture);
                c.ChgCurrRange = float.Parse((string)chl.Attribute("ChgCurrRange") ?? "0", CultureInfo.InvariantCulture);
                foreach (XElement aux in chl.Elements("AuxChl"))
                {
                    AuxChl a = new AuxChl();
                    a.AuxID = int.Parse((string)aux.Attribute("AuxID") ?? "0", CultureInfo.InvariantCulture);
                    a.TypeID = uint.Parse((string)aux.Attribute("TypeID") ?? "0", CultureInfo.InvariantCulture);
                    c.ListAuxChl.Add(a);
                }
                Chl = c;
                TestID = uint.Parse(((string)root.Element("TestID") ?? "0").Trim(), CultureInfo.InvariantCulture);
                StartTime = (string)root.Element("StartTime") ?? "";
                TestGuid = (string)root.Element("TestGuid") ?? "";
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
    }
}
