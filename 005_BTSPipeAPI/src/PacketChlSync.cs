/*
 * Builds and parses the XML command packets for a set of channel and device operations: jumping to
 * a step, querying guide-file channels, downloading logs, setting or releasing parallel channels,
 * querying parallel state, resetting alarms, clearing channel flags and resetting a device. Each
 * operation has a request class with Decode and a reply class whose Encode override fills the
 * document and then returns base.Encode(). Every class has two constructors. One takes the
 * document of a packet already received, for decoding. The other starts a new document and sets
 * the command name, for building. Decode reads Channel or Device values from attributes or child
 * text through the base-class helpers. Encode writes the same fields back as attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 跳转步序数据包
    /// </summary>
    public class PacketJump : PacketBase
    {
        /// <summary>
        /// Each entry pairs a channel with the flag read from its goto element. Decode calls Clear
        /// on the current list object, so a reference to it taken earlier through the getter is
        /// emptied as well.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// Reuses the document of a packet that has already been received, so Decode reads that
        /// packet's content. Cmd is not assigned here.
        /// </summary>
        public PacketJump(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Starts an empty document for an outgoing packet and names its command goto.
        /// </summary>
        public PacketJump()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "goto";
        }

        /// <summary>
        /// Rebuilds ListChl from root/list/goto elements, in document order. The list is cleared
        /// before the root check, so a document with no root, or with no list element, leaves
        /// ListChl empty rather than keeping old entries.
        /// </summary>
        public void Decode()
        {
            ListChl.Clear();

            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (nodeList != null)
            {
                for (XmlNode nodeChl = FirstChlNode(nodeList, "goto"); nodeChl != null; nodeChl = NextNode(nodeChl, "goto"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(nodeChl, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                    // Values are narrowed without a range check in the default unchecked context.
                    // A devid of 65537 becomes 1, and a step above UInt32.MaxValue wraps the same
                    // way.
                    chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                    // subdevid passes through byte before being widened back to int, so 257
                    // becomes 1. Both numbers are display numbers, which the reply encoders read
                    // back through UnitIDDisplay and ChlIDDisplay.
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"), (int)InnerTextInt64(nodeChl, "chlid"));
                    chl.StepID = (UInt32)InnerTextInt64(nodeChl, "step");
                    // The flag is true only when the element's entire inner XML is exactly "true".
                    // "True", "ok", surrounding whitespace or an empty element all give false.
                    bool isJump = nodeChl.InnerXml == "true" ? true : false;
                    ListChl.Add(new Tuple<Channel, bool>(chl, isJump));
                }
            }
        }
    }

    /// <summary>
    /// 跳转步序确认数据包
    /// </summary>
    public class PacketJumpResp : PacketBase
    {
        /// <summary>
        /// Each entry is a channel and whether its jump succeeded. Encode writes one goto element
        /// per entry, in list order.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketJumpResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketJumpResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "goto_resp";
        }

        /// <summary>
        /// Adds a list element under the root, sets its count to the number of entries, then adds
        /// one goto child per channel with its address attributes and the result as element text.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();

            if (nodeRoot != null)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);

                if (nodeList != null)
                {
                    // count is the list size: three channels give count="3" and three goto
                    // children. An empty list gives count="0".
                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString(), false);
                    foreach (Tuple<Channel, bool> tup in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "goto", false, true);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", tup.Item1.SvrIP, false);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)tup.Item1.DevType).ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "devid", tup.Item1.DevID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", tup.Item1.UnitIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "chlid", tup.Item1.ChlIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "step", tup.Item1.StepID.ToString(), false);
                            // Success is written as "ok" rather than "true", so whoever reads this
                            // reply has to test for "ok".
                            nodeChl.InnerXml = tup.Item2 ? "ok" : "false";
                        }
                    }
                }
            }

            // base.Encode is called only after the elements above are in place, so its result
            // includes them.
            return base.Encode();
        }
    }
    /// <summary>
    /// 查询向导文件通道查询数据包
    /// </summary>
    public class PacketInquiredf : PacketBase
    {
        /// <summary>
        /// Channels being asked about. Each one carries its test id, and its address is not taken
        /// from the message.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketInquiredf(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketInquiredf()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquiredf";
        }

        /// <summary>
        /// Clears ListChl, then turns each root/list/chl element into a Channel with unit, channel
        /// and test id.
        /// </summary>
        public void Decode()
        {
            ListChl.Clear();

            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (nodeList != null)
            {
                for (XmlNode nodeChl = FirstChlNode(nodeList, "chl"); nodeChl != null; nodeChl = NextNode(nodeChl, "chl"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = "127.0.0.1";
                    chl.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                    chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"), (int)InnerTextInt64(nodeChl, "chlid"));
                    chl.TestID = (UInt32)InnerTextInt64(nodeChl, "testid");
                    ListChl.Add(chl);
                }
            }
        }
    }
    /// <summary>
    /// 查询向导文件通道查询确认数据包
    /// </summary>
    public class PacketInquiredfResp : PacketBase
    {
        /// <summary>
        /// Encode writes Item2 as the count attribute and Item3 as the element text.
        /// </summary>
        private List<Tuple<Channel, UInt32, bool>> _listChl = new List<Tuple<Channel, UInt32, bool>>();
        /// <summary>
        /// 数据对列为 通道 数量 结果
        /// </summary>
        public List<Tuple<Channel, UInt32, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketInquiredfResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketInquiredfResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquiredf_resp";
        }

        /// <summary>
        /// Same layout as the jump reply, using chl elements and no ip attribute. Each element adds
        /// testid and the per-channel count, and its result text is "true" or "false" rather than
        /// "ok".
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();

            if (nodeRoot != null)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);

                if (nodeList != null)
                {
                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString(), false);
                    foreach (Tuple<Channel, UInt32, bool> tup in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "chl", false, true);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)tup.Item1.DevType).ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "devid", tup.Item1.DevID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", tup.Item1.UnitIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "chlid", tup.Item1.ChlIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "testid", tup.Item1.TestID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "count", tup.Item2.ToString(), false);
                            nodeChl.InnerXml = tup.Item3?"true":"false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }
    /// <summary>
    /// 下载日志数据包
    /// </summary>
    public class PacketDownloadLog : PacketBase
    {
        /// <summary>
        /// Starts as a default channel with level 0, so Chl has a value before Decode runs. Item2
        /// holds the log_lever number.
        /// </summary>
        private Tuple<Channel, int> _channel = new Tuple<Channel, int>(new Channel(), 0);
        public Tuple<Channel, int> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }
        public PacketDownloadLog(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownloadLog()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "downloadlog";
        }

        /// <summary>
        /// Reads the single root/download element. With no root it returns early and keeps the
        /// previous Chl. With a root but no download element, it still replaces Chl with a fresh
        /// default channel and level 0.
        /// </summary>
        public void Decode()
        {
            Channel chl = new Channel();
            int logLever = 0;
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            XmlNode nodeChl = FirstChlNode(nodeRoot, "download");
            if(nodeChl != null)
            {
                // The address is fixed to loopback, as in PacketInquiredf, not read from the
                // element.
                chl.SvrIP = "127.0.0.1";
                chl.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"), (int)InnerTextInt64(nodeChl, "chlid"));
                chl.TestID = (UInt32)InnerTextInt64(nodeChl, "testid");
                logLever = (int)InnerTextInt64(nodeChl, "log_lever");
            }
            _channel = new Tuple<Channel, int>(chl, logLever);
        }
    }
    /// <summary>
    /// 下载日志确认数据包
    /// </summary>
    public class PacketDownloadLogResp : PacketBase
    {
        /// <summary>
        /// The channel and level echoed in the reply; Encode writes them as attributes of the
        /// download element.
        /// </summary>
        private Tuple<Channel, int> _channel = new Tuple<Channel, int>(new Channel(), 0);
        public Tuple<Channel, int> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// Log records to send back. Each becomes one data element under list, in list order.
        /// </summary>
        private List<DfData> _listDf = new List<DfData>();
        public List<DfData> ListDf
        {
            get { return _listDf; }
            set { _listDf = value; }
        }

        public PacketDownloadLogResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownloadLogResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "donwloadlog_resp";
        }

        /// <summary>
        /// Writes two root children. The first is download, carrying the channel's identity, test
        /// id and level, and it is written even if Chl still holds its default. The second is list,
        /// carrying a count and one data element per record.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();

            if (nodeRoot != null)
            {
                XmlNode nodeChl = GetChlNode(_xmlDoc, nodeRoot, "download", true, true);

                if (nodeChl != null)
                {
                    SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)_channel.Item1.DevType).ToString(), false);
                    SetAttribute(_xmlDoc, nodeChl, "devid", _channel.Item1.DevID.ToString(), false);
                    SetAttribute(_xmlDoc, nodeChl, "subdevid", _channel.Item1.UnitIDDisplay.ToString(), false);
                    SetAttribute(_xmlDoc, nodeChl, "chlid", _channel.Item1.ChlIDDisplay.ToString(), false);
                    SetAttribute(_xmlDoc, nodeChl, "testid", _channel.Item1.TestID.ToString(), false);
                    SetAttribute(_xmlDoc, nodeChl, "log_lever", _channel.Item2.ToString(), false);
                }

                // When ListDf is empty, list still gets count="0" and has no data children.
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);

                if (nodeList != null)
                {
                    SetAttribute(_xmlDoc, nodeList, "count", _listDf.Count.ToString(), false);
                    foreach (DfData tup in _listDf)
                    {
                        XmlNode nodeData = GetChlNode(_xmlDoc, nodeList, "data", false, true);
                        if (nodeData != null)
                        {
                            SetAttribute(_xmlDoc, nodeData, "seqid", tup.SeqID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeData, "log_code", tup.LogCode.ToString(), false);
                            SetAttribute(_xmlDoc, nodeData, "atime", tup.ATime, false);
                        }
                    }
                }
            }

            return base.Encode();
        }

        /// <summary>
        /// One log record in the reply. SeqID and LogCode are written as decimal text; ATime is
        /// already a string and is written to atime unchanged.
        /// </summary>
        public class DfData
        {
            public UInt32 SeqID { get; set; }
            public int    LogCode { get; set; }
            public string ATime { get; set; }

            public int    LogLever { get; set; }
            public DfData()
            {

            }
        }
    }
    /// <summary>
    /// 设置通道为并联或解除并联数据包
    /// </summary>
    public class PacketParallel : PacketBase
    {
        /// <summary>
        /// SetParal is a second name for the value 0, so FreeParall is 1. The two names cannot
        /// appear as separate cases in one switch.
        /// </summary>
        public enum ParallCmdType
        {
            SetParall = 0,
            SetParal = SetParall,
            FreeParall,
        }

        private List<ParallelChl> _listChl = new List<ParallelChl>();
        public List<ParallelChl> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketParallel(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketParallel()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "parallel";
        }
        /// <summary>
        /// 并联类型枚举转文本
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string EnumToText(ParallCmdType t)
        {
            string str = string.Empty;
            switch (t)
            {
                case ParallCmdType.SetParall:
                    {
                        str = "设置并联";
                        break;
                    }
                case ParallCmdType.FreeParall:
                    {
                        str = "解除并联";
                        break;
                    }
            }
            return str;
        }

        /// <summary>
        /// Each root-level list element is one group: its paralleltype becomes ParallType and its
        /// parallel children become the group's channels. A group with no parallel child is
        /// dropped. ListChl is not cleared first, so a second call appends the same groups again.
        /// </summary>
        public void Decode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            for (XmlNode node = FirstChlNode(nodeRoot, "list"); node != null; node = NextNode(node, "list"))
            {
                ParallelChl parall = new ParallelChl();

                // The number is cast straight to the enum, so an unlisted value such as 5 is kept
                // as an unnamed enum value rather than rejected.
                ParallCmdType pcType = (ParallCmdType)InnerTextInt64(node, "paralleltype");
                parall.ParallType = pcType;
                for (XmlNode nodeChl = FirstChlNode(node, "parallel"); nodeChl != null; nodeChl = NextNode(nodeChl, "parallel"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(nodeChl, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                    chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"), (int)InnerTextInt64(nodeChl, "chlid"));
                    parall.ListChl.Add(chl);
                }
                if (parall.ListChl.Count > 0)
                {
                    _listChl.Add(parall);
                }
            }
        }
        /// <summary>
        /// One requested group: its channels, whether to set or release them, and IsExecute.
        /// IsExecute starts true and is not read from the message by Decode.
        /// </summary>
        public class ParallelChl
        {
            public ParallelChl()
            {
                _listChl = new List<Channel>();
                _parallType = ParallCmdType.SetParall;
                _isExecute = true;
            }

            private List<Channel> _listChl = new List<Channel>();
            ParallCmdType _parallType;
            bool _isExecute = true;

            public List<Channel> ListChl
            {
                get { return _listChl; }
                set { _listChl = value; }
            }
            public ParallCmdType ParallType
            {
                get { return _parallType; }
                set { _parallType = value; }
            }
            public bool IsExecute
            {
                get { return _isExecute; }
                set { _isExecute = value; }
            }
        }
    }

    /// <summary>
    /// Reply to a parallel request. ListChl holds one group per list element to write, each with a
    /// result for every channel.
    /// </summary>
    public class PacketParallelResp : PacketBase
    {
        private List<ParalleRespChl> _listChl = new List<ParalleRespChl>();
        public List<ParalleRespChl> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketParallelResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketParallelResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "parallel_resp";
        }

        /// <summary>
        /// Each group writes count (its channel count), paralleltype (its numeric type) and one
        /// parallel element per channel, with "ok" or "false" as text. The first group uses the
        /// list node fetched before the loop; each later group uses the node fetched at the end of
        /// the previous pass.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();

            if (nodeRoot != null)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
                foreach (ParalleRespChl parall in _listChl)
                {
                    if (nodeList != null)
                    {
                        SetAttribute(_xmlDoc, nodeList, "count", parall.ListChl.Count.ToString(), false); //标注为并联状态包中有多少个通道
                        SetAttribute(_xmlDoc, nodeList, "paralleltype", ((int)parall.ParallType).ToString(), false);
                        foreach (Tuple<Channel, bool> tup in parall.ListChl)
                        {
                            XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "parallel", false, true);
                            if (nodeChl != null)
                            {
                                SetAttribute(_xmlDoc, nodeChl, "ip", tup.Item1.SvrIP, false);
                                SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)tup.Item1.DevType).ToString(), false);
                                SetAttribute(_xmlDoc, nodeChl, "devid", tup.Item1.DevID.ToString(), false);
                                SetAttribute(_xmlDoc, nodeChl, "subdevid", tup.Item1.UnitIDDisplay.ToString(), false);
                                SetAttribute(_xmlDoc, nodeChl, "chlid", tup.Item1.ChlIDDisplay.ToString(), false);
                                nodeChl.InnerXml = tup.Item2 ? "ok" : "false";
                            }
                        }
                    }
                    // Fetched after each group so that the next group's attributes and children go
                    // on this node. The call also runs once after the last group.
                    nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", false, true);
                }
            }

            return base.Encode();
        }
        /// <summary>
        /// One group in the reply: per-channel result pairs, plus the set or release type written
        /// as paralleltype.
        /// </summary>
        public class ParalleRespChl
        {
            public ParalleRespChl()
            {
                _listChl = new List<Tuple<Channel, bool>>();
            }

            List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
            PacketParallel.ParallCmdType _parallType;

            public List<Tuple<Channel, bool>> ListChl
            {
                get { return _listChl; }
                set { _listChl = value; }
            }
            public PacketParallel.ParallCmdType ParallType
            {
                get { return _parallType; }
                set { _parallType = value; }
            }
        }
    }
    /// <summary>
    /// 查询并联数据包
    /// </summary>
    public class PacketGetParallel : PacketBase
    {
        private List<Device> _listDev = new List<Device>();
        /// <summary>
        /// 总 装置
        /// </summary>
        public List<Device> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        public PacketGetParallel(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetParallel()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getparallel";
        }

        /// <summary>
        /// Clears ListDev, then turns each root/list/getparallel element into a Device with only
        /// ip, devtype and devid. No unit or channel numbers are read.
        /// </summary>
        public void Decode()
        {
            _listDev.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (nodeList != null)
            {
                for (XmlNode nodeChl = FirstChlNode(nodeList, "getparallel"); nodeChl != null; nodeChl = NextNode(nodeChl, "getparallel"))
                {
                    Device dev = new Device();
                    dev.SvrIP = InnerTextStr(nodeChl, "ip");
                    dev.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                    dev.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                    _listDev.Add(dev);
                }
            }
        }
    }
    /// <summary>
    /// 通道并联确认数据包
    /// </summary>
    public class PacketGetParallelResp : PacketBase
    {
        /// <summary>
        /// Result for one device: the device, an overall flag that starts false, and DicChl, which
        /// maps a unit id to that unit's parallel channels.
        /// </summary>
        public class GetParallelDev
        {
            public GetParallelDev()
            {
                _dicChl = new Dictionary<int, List<Channel>>();
                _dev = new Device();
                _result = false;
            }
            /// <summary>
            /// key 单元ID
            /// 通道
            /// </summary>
            Dictionary<int, List<Channel>> _dicChl = new Dictionary<int, List<Channel>>();
            Device _dev = new Device();
            bool _result;
            /// <summary>
            /// key 单元ID
            /// 通道
            /// </summary>
            public Dictionary<int, List<Channel>> DicChl
            {
                get { return _dicChl; }
                set { _dicChl = value; }
            }
            public Device Dev
            {
                get { return _dev; }
                set { _dev = value; }
            }
            public bool Result
            {
                get { return _result; }
                set { _result = value; }
            }
        }

        private List<GetParallelDev> _listParallDev = new List<GetParallelDev>();
        /// <summary>
        /// 查询通道是否并联参数
        /// <para>总查询结果列表</para>
        /// </summary>
        public List<GetParallelDev> ListParallDev
        {
            get { return _listParallDev; }
            set { _listParallDev = value; }
        }
        public PacketGetParallelResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetParallelResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getparallel_resp";
        }

        /// <summary>
        /// Writes one list element per device, with no count on the root. Under each, it writes one
        /// getparallel element per DicChl entry and one chl element per channel. The unit id keys
        /// are not written, and units appear in the dictionary's enumeration order.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                //遍历装置
                foreach (GetParallelDev resultDev in _listParallDev)
                {
                    XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", false, true);
                    if (nodeList != null)
                    {
                        SetAttribute(_xmlDoc, nodeList, "ip", resultDev.Dev.SvrIP.ToString(), false);
                        // devtype is cast to byte here, where the channel replies cast to int. A
                        // type value of 256 would be written as 0.
                        SetAttribute(_xmlDoc, nodeList, "devtype", ((byte)resultDev.Dev.DevType).ToString(), false);
                        SetAttribute(_xmlDoc, nodeList, "devid", resultDev.Dev.DevID.ToString(), false);
                        SetAttribute(_xmlDoc, nodeList, "result", resultDev.Result ? "true" : "false", false);
                        // count is the number of units, not channels. For example, units 1 and 2
                        // holding 2 and 3 channels give count="2" here, getparallel counts of 2
                        // and 3, and five chl elements.
                        SetAttribute(_xmlDoc, nodeList, "count", resultDev.DicChl.Count.ToString(), false);

                        foreach (KeyValuePair<int, List<Channel>> listResult in resultDev.DicChl)
                        {
                            XmlNode nodeGetParallel = GetChlNode(_xmlDoc, nodeList, "getparallel", false, true);
                            if (nodeGetParallel != null)
                            {
                                SetAttribute(_xmlDoc, nodeGetParallel, "count", listResult.Value.Count.ToString(), false);
                                foreach (Channel chl in listResult.Value)
                                {
                                    XmlNode nodeChl = GetChlNode(_xmlDoc, nodeGetParallel, "chl", false, true);
                                    if (nodeChl != null)
                                    {
                                        SetAttribute(_xmlDoc, nodeChl, "ip", chl.SvrIP, false);
                                        SetAttribute(_xmlDoc, nodeChl, "devtype", ((byte)chl.DevType).ToString(), false);
                                        SetAttribute(_xmlDoc, nodeChl, "devid", chl.DevID.ToString(), false);
                                        SetAttribute(_xmlDoc, nodeChl, "subdevid", chl.UnitIDDisplay.ToString(), false);
                                        SetAttribute(_xmlDoc, nodeChl, "chlid", chl.ChlIDDisplay.ToString(), false);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return base.Encode();
        }
    }
    public class PacketResetAlarm : PacketBase
    {
        private List<Tuple<Device, bool>> _listDev = new List<Tuple<Device, bool>>();
        /// <summary>
        /// 装置及结果,装置,结果
        /// </summary>
        public List<Tuple<Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }

        public PacketResetAlarm(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketResetAlarm()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "resetalarm";
        }

        /// <summary>
        /// Clears ListDev and reads each root/list/resetalarm element as a device plus a flag. The
        /// flag is true only when the element's inner XML is exactly "true".
        /// </summary>
        public void Decode()
        {
            _listDev.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (nodeList != null)
            {
                for (XmlNode nodeChl = FirstChlNode(nodeList, "resetalarm"); nodeChl != null; nodeChl = NextNode(nodeChl, "resetalarm"))
                {
                    Device dev = new Device();
                    dev.SvrIP = InnerTextStr(nodeChl, "ip");
                    dev.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                    dev.DevID = (ushort)InnerTextInt64(nodeChl, "devid");
                    bool isReset = nodeChl.InnerXml == "true" ? true : false;
                    _listDev.Add(new Tuple<Device, bool>(dev,isReset));
                }
            }
        }
    }

    public class PacketResetAlarmResp : PacketBase
    {
        private List<Tuple<Device, bool>> _listDev = new List<Tuple<Device, bool>>();
        /// <summary>
        /// 装置及结果,装置,结果
        /// </summary>
        public List<Tuple<Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        public PacketResetAlarmResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketResetAlarmResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "resetalarm_resp";
        }

        /// <summary>
        /// Writes a counted list with one resetalarm element per device, carrying only the device
        /// address. Unlike the channel replies, the result text is "true" or "false" and devtype is
        /// cast to byte.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();

            if (nodeRoot != null)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);

                if (nodeList != null)
                {
                    SetAttribute(_xmlDoc, nodeList, "count", _listDev.Count.ToString(), false);
                    foreach (Tuple<Device, bool> tup in _listDev)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "resetalarm", false, true);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", tup.Item1.SvrIP, false);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((byte)tup.Item1.DevType).ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "devid", tup.Item1.DevID.ToString(), false);
                            nodeChl.InnerXml = tup.Item2 ? "true" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// 清除通道标志数据包
    /// </summary>
    public class PacketClearFlag : PacketBase
    {
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketClearFlag(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketClearFlag()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "clearflag";
        }

        /// <summary>
        /// Clears ListChl and decodes each root/list/clearflag element into a channel plus flag,
        /// with the same narrowing and the same exact "true" test as PacketJump.Decode.
        /// </summary>
        public void Decode()
        {
            _listChl.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (nodeList != null)
            {
                for (XmlNode nodeChl = FirstChlNode(nodeList, "clearflag"); nodeChl != null; nodeChl = NextNode(nodeChl, "clearflag"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(nodeChl, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                    chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"), (int)InnerTextInt64(nodeChl, "chlid"));
                    bool isClearFlag = nodeChl.InnerXml == "true" ? true : false;
                    ListChl.Add(new Tuple<Channel, bool>(chl, isClearFlag));
                }
            }
        }
    }

    /// <summary>
    /// 清除通道标志确认数据包
    /// </summary>
    public class PacketClearFlagResp : PacketBase
    {
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketClearFlagResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketClearFlagResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "clearflag_resp";
        }

        /// <summary>
        /// Mirrors the jump reply using clearflag elements and no step attribute. Success is again
        /// written as "ok".
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();

            if (nodeRoot != null)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);

                if (nodeList != null)
                {
                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString(), false);
                    foreach (Tuple<Channel, bool> tup in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "clearflag", false, true);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", tup.Item1.SvrIP, false);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)tup.Item1.DevType).ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "devid", tup.Item1.DevID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", tup.Item1.UnitIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, nodeChl, "chlid", tup.Item1.ChlIDDisplay.ToString(), false);
                            nodeChl.InnerXml = tup.Item2 ? "ok" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }
    /// <summary>
    /// 复位装置数据包
    /// </summary>
    public class PacketReset : PacketBase
    {
        /// <summary>
        /// Stays null until Decode finds a reset element, so Chl returns null on a packet built
        /// with the parameterless constructor or one without that element.
        /// </summary>
        private Tuple<Channel, string> _channel;
        public Tuple<Channel, string> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        string _canID = string.Empty;
        public string CanID
        {
            get { return _canID; }
            set { _canID = value; }
        }
        public PacketReset(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketReset()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "reset";
        }

        /// <summary>
        /// Reads only the first reset element under the root. With no reset element, Chl and CanID
        /// keep their previous values.
        /// </summary>
        public void Decode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null) return;
            XmlNode nodeChl = FirstChlNode(nodeRoot, "reset");
            if (nodeChl != null)
            {
                Channel chl = new Channel();
                chl.SvrIP = InnerTextStr(nodeChl, "ip");
                chl.DevType = (DevType.type)InnerTextInt64(nodeChl, "devtype");
                chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"), (int)InnerTextInt64(nodeChl, "chlid"));
                // Item2 keeps the element's raw inner XML as a string, with no true or false test
                // applied.
                _channel = new Tuple<Channel, string>(chl, nodeChl.InnerXml);
                // DBC_CAN is looked up on the root, beside reset rather than inside it, and is
                // read only when a reset element exists.
                _canID = InnerTextStr(nodeRoot, "DBC_CAN");
            }
        }
    }
}
