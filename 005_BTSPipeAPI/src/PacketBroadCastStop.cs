/*
 * Decodes three kinds of incoming XML request (broadcast stop, step continue and channel control)
 * into lists of device or channel tuples, and encodes the matching responses. Each request class
 * either wraps the XML document of a packet already received as a PacketBase, or starts a new
 * document with its command name. Its Decode then reads the root node, then the list element, then
 * each repeated item element. Each response class is filled through its list property, and Encode
 * then writes a list with a count attribute and one child per tuple before handing off to
 * base.Encode for the final string.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 广播停止请求
    /// </summary>
    public class PacketBroadCastStop : PacketBase
    {
        /// <summary>
        /// Pairs each device with its stop flag. Decode replaces the contents in place, while the
        /// setter swaps the whole list.
        /// </summary>
        public List<Tuple<Common.Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        private List<Tuple<Common.Device, bool>> _listDev = new List<Tuple<Common.Device, bool>>();

        /// <summary>
        /// Receiving side: takes the XML document of an already parsed packet so Decode can read
        /// it. Cmd is not set by this constructor.
        /// </summary>
        public PacketBroadCastStop(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Sending side: starts an empty document and sets the command name that identifies this
        /// request.
        /// </summary>
        public PacketBroadCastStop()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "broadcaststop";
        }

        /// <summary>
        /// The list is cleared first, so a missing root or list element leaves it empty instead of
        /// keeping entries from an earlier call.
        /// </summary>
        public void Decode()
        {
            _listDev.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (null == nodeRoot)
            {
                return;
            }
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (null != nodeList)
            {
                // Each element found by FirstChlNode and then NextNode with the name stop yields
                // one tuple, in document order, so repeated devices give repeated tuples.
                for (XmlNode nodeChl = FirstChlNode(nodeList, "stop");
                    nodeChl != null;
                    nodeChl = NextNode(nodeChl, "stop"))
                {
                    Common.Device dev = new Common.Device();
                    dev.SvrIP = InnerTextStr(nodeChl, "ip");
                    dev.DevType = (Common.DevType.type)InnerTextInt64(nodeChl, "devtype");
                    // The Int64 is narrowed without a range check, so in the default unchecked
                    // context 65537 becomes 1.
                    dev.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");    
                    // InnerXml is the element's content markup, so only the exact text true sets
                    // the flag. True, surrounding whitespace or any child markup gives false.
                    bool bStop = (nodeChl.InnerXml == "true") ? true : false;
                    _listDev.Add(new Tuple<Common.Device, bool>(dev, bStop));
                }
            }
        }
    }

    /// <summary>
    /// 广播停止响应
    /// </summary>
    public class PacketBroadCastStopResp : PacketBase
    {
        public List<Tuple<Common.Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        private List<Tuple<Common.Device, bool>> _listDev = new List<Tuple<Common.Device, bool>>();

        public PacketBroadCastStopResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketBroadCastStopResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "broadcaststop_resp";
        }

        /// <summary>
        /// Call after filling ListDev. Writes the count attribute, then one stop element per tuple
        /// with ip, devtype and devid attributes and the flag as element text, and returns
        /// base.Encode. If there is no root node nothing is added, but base.Encode still runs.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (null != nodeRoot)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
                if (null != nodeList)
                {

                    SetAttribute(_xmlDoc, nodeList, "count", _listDev.Count.ToString());

                    foreach (Tuple<Common.Device, bool> item in _listDev)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "stop", false, true);
                        if (null != nodeChl)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            // DevType is narrowed to byte here, whereas the two channel responses
                            // below write it as int.
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((byte)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            // Writes true or false, the same literal text the request's Decode
                            // compares against.
                            nodeChl.InnerXml = (item.Item2) ? "true" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }
    /// <summary>
    /// 允许,禁止通道工步继续
    /// </summary>
    public class PacketContinue : PacketBase
    {
        /// <summary>
        /// Pairs each channel with the boolean read from its continue element.
        /// </summary>
        public List<Tuple<Common.Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        private List<Tuple<Common.Channel, bool>> _listChl = new List<Tuple<Common.Channel, bool>>();

        public PacketContinue(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketContinue()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "continue";
        }

        /// <summary>
        /// Same traversal as the broadcast stop request but over continue elements. It also reads
        /// subdevid and chlid into the channel's display unit and channel numbers.
        /// </summary>
        public void Decode()
        {
            _listChl.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (null == nodeRoot)
            {
                return;
            }
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (null != nodeList)
            {
                for (XmlNode nodeChl = FirstChlNode(nodeList, "continue");
                    nodeChl != null;
                    nodeChl = NextNode(nodeChl, "continue"))
                {
                    Common.Channel chl = new Common.Channel();
                    chl.SvrIP = InnerTextStr(nodeChl, "ip");
                    chl.DevType = (Common.DevType.type)InnerTextInt64(nodeChl, "devtype");
                    chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                    // subdevid is narrowed to byte before widening to int, so 258 becomes 2. chlid
                    // is only narrowed from Int64 to int.
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"),
                         (int)InnerTextInt64(nodeChl, "chlid"));
                    // Only the exact text true gives a true entry; anything else, including ok,
                    // gives false.
                    bool bStop = (nodeChl.InnerXml == "true");
                    _listChl.Add(new Tuple<Common.Channel, bool>(chl, bStop));
                }
            }
        }
    }

    /// <summary>
    /// 允许,禁止通道工步继续响应
    /// </summary>
    public class PacketContinueResp : PacketBase
    {
        public List<Tuple<Common.Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        private List<Tuple<Common.Channel, bool>> _listChl = new List<Tuple<Common.Channel, bool>>();

        public PacketContinueResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketContinueResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "continue_resp";
        }

        /// <summary>
        /// Writes one continue element per tuple with the device identity plus the display unit and
        /// channel numbers. A true flag is written as ok rather than true.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (null != nodeRoot)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
                if (null != nodeList)
                {

                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());

                    foreach (Tuple<Common.Channel, bool> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "continue", false, true);
                        if (null != nodeChl)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlIDDisplay.ToString());
                            nodeChl.InnerXml = (item.Item2) ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }
    /// <summary>
    /// 通道启停机及程序脱机请求
    /// </summary>
    public class PacketChlCtrl : PacketBase
    {
        public List<Tuple<Common.Channel, int>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        private List<Tuple<Common.Channel, int>> _listChl = new List<Tuple<Common.Channel, int>>();

        public PacketChlCtrl(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketChlCtrl()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "chl_ctrl";
        }

        /// <summary>
        /// Same traversal and channel fields as the continue request, but the element text is
        /// parsed as an integer code instead of compared with true.
        /// </summary>
        public void Decode()
        {
            _listChl.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (null == nodeRoot)
            {
                return;
            }
            XmlNode nodeList = FirstChlNode(nodeRoot, "list");
            if (null != nodeList)
            {
                for (XmlNode nodeChl = FirstChlNode(nodeList, "chl_ctrl");
                    nodeChl != null;
                    nodeChl = NextNode(nodeChl, "chl_ctrl"))
                {
                    Common.Channel chl = new Common.Channel();
                    chl.SvrIP = InnerTextStr(nodeChl, "ip");
                    chl.DevType = (Common.DevType.type)InnerTextInt64(nodeChl, "devtype");
                    chl.DevID = (UInt16)InnerTextInt64(nodeChl, "devid");
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(nodeChl, "subdevid"),
                         (int)InnerTextInt64(nodeChl, "chlid"));
                    int bStop = 0;
                    // TryParse yields 0 when the text is not a plain integer, for example an empty
                    // element or a word, so such entries carry code 0.
                    int.TryParse(nodeChl.InnerXml, out bStop);
                    _listChl.Add(new Tuple<Common.Channel, int>(chl, bStop));
                }
            }
        }
    }
    /// <summary>
    /// 通道启停机及程序脱机响应
    /// </summary>
    public class PacketChlCtrlResp : PacketBase
    {
        /// <summary>
        /// The request carries integer codes, but the response carries one boolean result per
        /// channel.
        /// </summary>
        public List<Tuple<Common.Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        private List<Tuple<Common.Channel, bool>> _listChl = new List<Tuple<Common.Channel, bool>>();

        public PacketChlCtrlResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketChlCtrlResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "chl_ctrl_resp";
        }

        /// <summary>
        /// Same layout as the continue response but with chl_ctrl elements. A true result is
        /// written as ok and false as false.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (null != nodeRoot)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
                if (null != nodeList)
                {

                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());

                    foreach (Tuple<Common.Channel, bool> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "chl_ctrl", false, true);
                        if (null != nodeChl)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlIDDisplay.ToString());
                            nodeChl.InnerXml = (item.Item2) ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }
}
