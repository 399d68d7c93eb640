/*
 * Wraps one pipe protocol message as an XmlDocument with a bts root element whose cmd child names
 * the command. Decode(string) parses received text into _xmlDoc, and Cmd reads the command in
 * lower case. Each derived packet has a constructor taking a PacketBase that reuses that same
 * document, and a parameterless constructor that builds a fresh document and sets Cmd for outgoing
 * messages. Derived Encode overrides add their nodes, and the base Encode turns the document into
 * text followed by two newlines. GetWorkType and GetStepType map status and step enums to the
 * words written into packets.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using Common;
using BTS.PipeAPI;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 链接通讯命令解释类
    /// </summary>
    public class PacketBase : XmlBts
    {
        /// <summary>
        /// The document every accessor reads and writes. Derived constructors may replace it with
        /// another packet's instance, and then both objects share one tree.
        /// </summary>
        protected XmlDocument _xmlDoc = null;
        public XmlDocument XmlDoc
        {
            get
            {
                return _xmlDoc;
            }
        }

        /// <summary>
        /// 指令名称
        /// </summary>
        public string Cmd
        {
            // Reads the first cmd child of the bts root as lower case, so "Start" and "start"
            // compare equal. It returns an empty string when there is no bts root or no cmd child.
            get
            {
                XmlNode nodeRoot = GetRootNode();
                if (nodeRoot != null)
                {
                    XmlNode cmdNode = FirstChlNode(nodeRoot, "cmd");
                    if (cmdNode != null)
                    {
                        return cmdNode.InnerXml.ToLower();
                    }
                }
                return string.Empty;
            }
            // The setter creates the cmd node if it is missing and writes the value as given,
            // without lowering its case. Because it assigns InnerXml, the value is parsed as
            // markup.
            set
            {
                XmlNode nodeRoot = GetRootNode();
                if (nodeRoot != null)
                {
                    XmlNode cmdNode = GetChlNode(_xmlDoc, nodeRoot, "cmd", true, true);
                    if (cmdNode != null)
                    {
                        cmdNode.InnerXml = value;
                    }
                }
            }
        }

        /// <summary>
        /// Every derived constructor runs this first. Those that adopt another packet's document
        /// overwrite the new document straight away.
        /// </summary>
        public PacketBase()
        {
            _xmlDoc = NewXmlDoc();
        }

        protected override XmlDocument NewXmlDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The bts root is needed here, since GetRootNode, Cmd and every Encode override look
            // it up by that name and do nothing when it is absent.
            xmlDoc.InnerXml = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><bts version=\"1.0\"></bts>" + "\n" + "\n";
            return xmlDoc;
        }
        /// <summary>
        /// 解释数据包
        /// </summary>
        /// <param name="str"></param>
        public void Decode(String str)
        {
            // The document is parsed into a local variable first. If LoadXml throws on malformed
            // text, _xmlDoc keeps its previous content. A null str throws at Trim.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(str.Trim());
            _xmlDoc = xmlDoc;
        }
        /// <summary>
        /// 编码数据包
        /// </summary>
        /// <returns></returns>
        public virtual String Encode()
        {
            // Subclasses call this last, after adding their own nodes, so the text reflects
            // everything set on the document.
            MemoryStream ms = new MemoryStream();
            _xmlDoc.Save(ms);
            StreamReader sr = new StreamReader(ms, Encoding.Default);
            // Save leaves the stream position at the end, so without this rewind ReadToEnd would
            // return an empty string.
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            return sr.ReadToEnd() + "\n" + "\n";
        }

        /// <summary>
        /// Returns the first child named bts, or null if it is absent. Every reader and writer in
        /// the packet classes checks that null before touching the document.
        /// </summary>
        protected XmlNode GetRootNode()
        {
            return FirstChlNode(_xmlDoc, "bts");
        }

        /// <summary>
        /// Returns the inner markup of the first matching child rather than its plain text, so
        /// nested tags stay in the result. A missing child gives "".
        /// </summary>
        override protected String InnerChlText(XmlNode node, String strChlName)
        {
            XmlNode nodeChl = FirstChlNode(node, strChlName);
            if (nodeChl != null)
            {
                return nodeChl.InnerXml;
            }
            return "";
        }

        /// <summary>
        /// Creates the child if it is missing, then assigns strValue as InnerXml. The value is
        /// parsed as markup, so text with a bare &lt; or &amp; throws an XmlException.
        /// </summary>
        protected void SetInnerText(XmlNode node, string strChlName, string strValue)
        {
            XmlNode nodeChl = GetChlNode(_xmlDoc, node, strChlName, true, true);
            if (nodeChl != null)
            {
                nodeChl.InnerXml = strValue;
            }
        }

        /// <summary>
        /// Each if tests a single enum value, so at most one branch sets the result. Values with no
        /// branch keep "--".
        /// </summary>
        protected String GetWorkType(WorkType.type t)
        {
            String strValue = "--";
            if (t == WorkType.type.working)
            {
                strValue = "working";
            }
            if (t == WorkType.type.stop)
            {
                strValue = "stop";
            }
            if (t == WorkType.type.finish)
            {
                strValue = "finish";
            }
            // Several states share one word. protect and offline both give "protect", and syncOn
            // below also gives "protect".
            if (t == WorkType.type.protect || t == WorkType.type.offline)
            {
                strValue = "protect";
            }
            // running is reported as "pause", the same word as pause.
            if (t == WorkType.type.pause || t == WorkType.type.running)
            {
                strValue = "pause";
            }
            if (t == WorkType.type.syncOn)
            {
                strValue = "protect";
            }
            if (t == WorkType.type.synCtrl)
            {
                strValue = "synCtrl";
            }
            if (t == WorkType.type.occXwj)
            {
                strValue = "occXwj";
            }
            if (t == WorkType.type.ligth)
            {
                strValue = "ligth";
            }
            if (t == WorkType.type.vacuum)
            {
                strValue = "vacuum";
            }
            if (t == WorkType.type.release)
            {
                strValue = "release";
            }
            if (t == WorkType.type.leakageRate)
            {
                strValue = "leakageRate";
            }
            if (t == WorkType.type.jam)
            {
                strValue = "jam";
            }
            if (t == WorkType.type.waitTimeOut)
            {
                strValue = "waitTimeOut";
            }
            if (t == WorkType.type.waitStart)
            {
                strValue = "waitStart";
            }
            return strValue;
        }

        /// <summary>
        /// Most step types map to their enum name in lower case, for example CCCV gives "cccv".
        /// Types with no case return "--".
        /// </summary>
        protected String GetStepType(StepType.type t)
        {
            String strValue = "--";
            switch (t)
            {
                case StepType.type.CC:
                    strValue = "cc";
                    break;
                case StepType.type.DC:
                    strValue = "dc";
                    break;
                case StepType.type.CV:
                    strValue = "cv";
                    break;
                case StepType.type.rest:
                    strValue = "rest";
                    break;
                case StepType.type.cycle:
                    strValue = "cycle";
                    break;
                case StepType.type.end:
                    strValue = "end";
                    break;
                case StepType.type.CCCV:
                    strValue = "cccv";
                    break;
                case StepType.type.DP:
                    strValue = "dp";
                    break;
                case StepType.type.CP:
                    strValue = "cp";
                    break;
                case StepType.type.DR:
                    strValue = "dr";
                    break;
                case StepType.type.CR:
                    strValue = "cr";
                    break;
                // The running step type is written as "pause", not "running".
                case StepType.type.running:
                    strValue = "pause";
                    break;
                case StepType.type.sim:
                    strValue = "sim";
                    break;
                case StepType.type.PCCCV:
                    strValue = "pcccv";
                    break;
                case StepType.type.DV:
                    strValue = "dv";
                    break;
                case StepType.type.CCCD:
                    strValue = "cccd";
                    break;
                case StepType.type.control:
                    strValue = "control";
                    break;
                case StepType.type.pulse:
                    strValue = "pulse";
                    break;
                case StepType.type.slope:
                    strValue = "slope";
                    break;
                case StepType.type.CPCV:
                    strValue = "cpcv";
                    break;
                case StepType.type.DPDV:
                    strValue = "dpdv";
                    break;
                case StepType.type.CRCV:
                    strValue = "crcv";
                    break;
                case StepType.type.DRDV:
                    strValue = "drdv";
                    break;
            }
            return strValue;
        }
    }//end class
}//end namespace
