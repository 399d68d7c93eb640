/*
 * Builds and parses XML packets rooted at a bts element for the pipe API, exchanged as text.
 * PacketBase owns one XmlDocument: Decode(string) parses incoming text into it, the Cmd property
 * reads or writes its cmd child, and Encode serialises it back with two newlines appended. Each
 * subclass sets its own cmd in its parameterless constructor, copies its fields into child
 * elements before calling base Encode, and reads them back in Decode(). The constructors that take
 * a PacketBase share that packet's document instead of parsing again, so a packet decoded first as
 * a generic one can then be reread as a specific type.
 */
using Common;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketBase : XmlBts
    {
        /// <summary>
        /// The document that every member reads and writes. The constructors set it, and
        /// Decode(string) replaces it wholesale, so a reference taken earlier through XmlDoc still
        /// points at the old document.
        /// </summary>
        protected XmlDocument _xmlDoc;
        public XmlDocument XmlDoc
        {
            get { return _xmlDoc; }
        }

        /// <summary>
        /// 指令
        /// </summary>
        public string Cmd
        {
            get
            {
                XmlNode nodePack = GetRootNode();
                if (null == nodePack)
                {
                    return string.Empty;
                }

                XmlNode nodeCmd = FirstChlNode(nodePack, "cmd");
                if (nodeCmd != null)
                {
                    // The command is read through InnerXml and lowered, so a cmd written as
                    // Connect reads back as connect, while the setter stores the value unchanged.
                    return nodeCmd.InnerXml.ToLower();
                }
                return string.Empty;
            }
            set
            {
                // Without a bts root the setter writes nothing.
                XmlNode nodePack = GetRootNode();
                if (nodePack != null)
                {
                    XmlNode nodeCmd = GetChlNode(_xmlDoc, nodePack, "cmd", true);
                    if (nodeCmd != null)
                    {
                        nodeCmd.InnerXml = value;
                    }
                }
            }
        }

        public PacketBase()
        {
            _xmlDoc = NewXmlDoc();
        }

        protected override XmlDocument NewXmlDoc()
        {
            XmlDocument doc = new XmlDocument();
            // Every new document is an empty bts root element with version 1.0, ready for a cmd
            // child and field elements.
            doc.InnerXml = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" + "<bts version=\"1.0\">" + "</bts>" + "\n\n";
            return doc;
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="str"></param>
        public void Decode(string str)
        {
            XmlDocument doc = new XmlDocument();
            // Trim removes surrounding whitespace, including the two newlines that Encode appends,
            // before parsing. LoadXml throws on malformed text, and because the field is assigned
            // only after it succeeds, the previous document is kept in that case.
            doc.LoadXml(str.Trim());
            _xmlDoc = doc;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <returns></returns>
        public virtual string Encode()
        {
            MemoryStream stream = new MemoryStream();
            _xmlDoc.Save(stream);

            StreamReader read = new StreamReader(stream, Encoding.Default);
            // The stream is rewound to its start after Save, so the reader gets every byte that
            // was written.
            read.BaseStream.Seek(0, SeekOrigin.Begin);
            // Every encoded packet ends with two newlines after the XML text.
            return read.ReadToEnd() + "\n\n";
        }

        /// <summary>
        /// Subclasses treat a null result as a packet without a bts root and then skip their reads
        /// and writes.
        /// </summary>
        protected XmlNode GetRootNode()
        {
            return FirstChlNode(_xmlDoc, "bts");
        }

        /// <summary>
        /// Returns the child's InnerXml, or an empty string when the child is absent, so a missing
        /// field decodes as empty. Because SetInnerText escapes its value, a value written as
        /// a&amp;b reads back here as a&amp;amp;b.
        /// </summary>
        protected override string InnerText(XmlNode node, string strChlName)
        {
            XmlNode chlNode = FirstChlNode(node, strChlName);
            if (null != chlNode)
            {
                return chlNode.InnerXml;
            }
            return "";
        }

        /// <summary>
        /// Looks up the named child under node through GetChlNode on the shared document, and
        /// writes the value only when a node comes back.
        /// </summary>
        protected void SetInnerText(XmlNode node, string strChlName, string strValue)
        {
            XmlNode chlNode = GetChlNode(_xmlDoc, node, strChlName, true);
            if (null != chlNode)
            {
                // The value is assigned as plain text, so any '<' or '&' is escaped.
                chlNode.InnerText = strValue;
            }
        }

        /// <summary>
        /// Maps a work state to its protocol word through a chain of independent if tests. Each
        /// enum value matches at most one test, and any value not listed keeps the default --.
        /// Several states share a word: protect and safety both give protect, pause and
        /// pause_single both give pause, and idle gives finish.
        /// </summary>
        protected string GetWorkType(Common.WorkType.type t)
        {
            string strType = "--";
            if (t == Common.WorkType.type.work)
            {
                strType = "working";
            }
            if (t == Common.WorkType.type.stop)
            {
                strType = "stop";
            }
            if (t == Common.WorkType.type.idle)
            {
                strType = "finish";
            }
            if (t == Common.WorkType.type.protect)
            {
                strType = "protect";
            }
            if (t == Common.WorkType.type.pause || t == Common.WorkType.type.pause_single)
            {
                strType = "pause";
            }
            // 添加其他
            if (t == Common.WorkType.type.safety)
            {
                strType = "protect";
            }
            if (t == Common.WorkType.type.aging_auto)
            {
                strType = "synCtrl";
            }
            if (t == Common.WorkType.type.occ_xwj)
            {
                strType = "occXwj";
            }
            if (t == Common.WorkType.type.lighting)
            {
                strType = "ligth";
            }
            if (t == Common.WorkType.type.vacuum_machine)
            {
                strType = "vacuum";
            }
            if (t == Common.WorkType.type.release)
            {
                strType = "release";
            }
            if (t == Common.WorkType.type.leakage_rate)
            {
                strType = "leakageRate";
            }
            if (t == Common.WorkType.type.jam)
            {
                strType = "jam";
            }
            if (t == Common.WorkType.type.wait_time_out)
            {
                strType = "waitTimeOut";
            }
            if (t == Common.WorkType.type.wait_start)
            {
                strType = "waitStart";
            }

            return strType;
        }

        /// <summary>
        /// Maps a step type to its protocol word. Most names pass through as written, PowerControl
        /// becomes control, and any type without a case yields --.
        /// </summary>
        protected string GetStepType(Common.StepType.type t)
        {
            string strType = "--";
            switch (t)
            {
                case StepType.type.cc:
                    strType = "cc";
                    break;
                case StepType.type.dc:
                    strType = "dc";
                    break;
                case StepType.type.cv:
                    strType = "cv";
                    break;
                case StepType.type.rest:
                    strType = "rest";
                    break;
                case StepType.type.cycle:
                    strType = "cycle";
                    break;
                case StepType.type.end:
                    strType = "end";
                    break;
                case StepType.type.cccv:
                    strType = "cccv";
                    break;
                case StepType.type.dp:
                    strType = "dp";
                    break;
                case StepType.type.cp:
                    strType = "cp";
                    break;
                case StepType.type.dr:
                    strType = "dr";
                    break;
                case StepType.type.cr:
                    strType = "cr";
                    break;
                case StepType.type.pause:
                    strType = "pause";
                    break;
                case StepType.type.sim:
                    strType = "sim";
                    break;
                case StepType.type.pcccv:
                    strType = "pcccv";
                    break;
                case StepType.type.dv:
                    strType = "dv";
                    break;
                case StepType.type.cccd:
                    strType = "cccd";
                    break;
                case StepType.type.PowerControl:
                    strType = "control";
                    break;
                case StepType.type.pulse:
                    strType = "pulse";
                    break;
                case StepType.type.slope:
                    strType = "slope";
                    break;
            }

            return strType;
        }
    }

    /// <summary>
    /// Login request with cmd connect, carrying username, password and type as child elements of
    /// the root.
    /// </summary>
    public class PacketConnect : PacketBase
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }
        /// <summary>
        /// 类型 basic  高级
        /// </summary>
        public string T { get; set; }

        /// <summary>
        /// Shares the given packet's document, so Decode() reads fields already parsed by that
        /// packet's Decode(string) without parsing again.
        /// </summary>
        public PacketConnect(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketConnect()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "connect";
        }

        /// <summary>
        /// Reads the three fields from the current document. A missing child sets its property to
        /// an empty string, and without a bts root the properties keep their prior values.
        /// </summary>
        public void Decode()
        {
            XmlNode nodePack = GetRootNode();
            if (null == nodePack)
            {
                return;
            }
            // 用户名
            UserName = InnerText(nodePack, "username");
            Pwd = InnerText(nodePack, "password");
            T = InnerText(nodePack, "type");
        }

        /// <summary>
        /// Writes the properties into child elements just before serialising, so changes made after
        /// construction reach the output.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodePack = GetRootNode();
            if (nodePack != null)
            {
                SetInnerText(nodePack, "username", UserName);
                SetInnerText(nodePack, "password", Pwd);
                SetInnerText(nodePack, "type", T);
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Reply to connect, with cmd connect_resp and a single result field.
    /// </summary>
    public class PacketConnectResp : PacketBase
    {
        public bool Result { get; set; }

        /// <summary>
        /// Shares the given packet's document, as in PacketConnect.
        /// </summary>
        public PacketConnectResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketConnectResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "connect_resp";
        }

        public void Decode()
        {
            XmlNode nodePack = GetRootNode();
            if (null == nodePack)
            {
                return;
            }

            //结果
            string strResult = InnerText(nodePack, "result");
            // Only the exact lowercase text ok counts as success. The text fail, a missing field
            // or any other text gives false.
            Result = (strResult == "ok");
        }

        public override string Encode()
        {
            XmlNode nodePack = GetRootNode();
            if (nodePack != null)
            {
                // Result is written as ok or fail, so a packet encoded here decodes back to the
                // same Result.
                SetInnerText(nodePack, "result", Result ? "ok" : "fail");
            }

            return base.Encode();
        }

    }

    /// <summary>
    /// Request with cmd getdevinfo and no fields. Decode has nothing to read, and Encode sends the
    /// document as it stands.
    /// </summary>
    public class PacketGetDevInfo : PacketBase
    {
        public PacketGetDevInfo(PacketBase cmd)
        {
            this._xmlDoc = cmd.XmlDoc;
        }

        public PacketGetDevInfo()
        {
            this._xmlDoc = this.NewXmlDoc();
            this.Cmd = "getdevinfo";
        }

        public void Decode()
        {
            XmlNode nodePack = GetRootNode();
            if (null == nodePack)
            {
                return;
            }
        }

        public override string Encode()
        {
            XmlNode nodePack = GetRootNode();

            return base.Encode();
        }

    }
}
