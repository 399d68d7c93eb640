/*
 * Maps a "broadcaststop_resp" packet document to a list of device and flag pairs, and back. A
 * received packet is wrapped with the PacketBase constructor and read by Decode. A reply is built
 * with the parameterless constructor, filled through ListDev and turned into text by Encode. The
 * XML shape matches the stop request (a list node with a count, and stop nodes with ip, devtype
 * and devid), and the flag travels as "true" or "false" inner text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 设备返回的按设备停止指令响应
    /// </summary>
    public class PacketBroadCastStopResp : PacketBase
    {
        /// <summary>
        /// { Tuple < Device, bool >}此设备是否停止成功,或者已经处于停止状态,不用理会
        /// </summary>
        public List<Tuple<Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so an unfilled reply encodes as a list with
        /// count 0.
        /// </summary>
        private List<Tuple<Device, bool>> _listDev = new List<Tuple<Device, bool>>();

        public PacketBroadCastStopResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketBroadCastStopResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "broadcaststop_resp";
        }

        public void Decode()
        {
            // The list is reset before parsing, so it reflects only the current document. A
            // missing root or list node returns with nothing added.
            _listDev.Clear();

            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null)
            {
                return;
            }

            XmlNode nodeListChl = FirstChlNode(nodeRoot, "list");
            if (nodeListChl != null)
            {
                //解析list结点应包含的所有结点
                for (XmlNode node = FirstChlNode(nodeListChl, "stop"); node != null; node = NextNode(node, "stop"))
                {
                    Device devItem = new Device();
                    devItem.SvrIP = InnerTextStr(node, "ip");
                    // Any number is accepted by the enum cast, even one with no named DevType
                    // member.
                    devItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    // Narrowed to ushort without a check; for example, 65537 decodes as 1.
                    devItem.DevID = (ushort)InnerTextInt64(node, "devid");

                    // Exact text comparison: only "true" is true, and an empty node or "1" gives
                    // false.
                    bool currentEndValue = (node.InnerXml == "true") ? true : false;

                    _listDev.Add(new Tuple<Device, bool>(devItem, currentEndValue));
                }
            }
        }

        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeListLog = GetChlNode(_xmlDoc, nodeRoot, "list", true);
                if (nodeListLog != null)
                {
                    // Decode never reads this count; it counts the stop nodes itself.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listDev.Count.ToString());

                    foreach (Tuple<Device, bool> item in _listDev)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "stop", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((byte)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());

                            // Decode treats only "true" as true, so a round trip keeps the flag.
                            nodeChl.InnerXml = item.Item2 ? "true" : "false";
                        }
                    }
                }
            }

            // This is called after the list and its nodes are added, so the base sees them.
            return base.Encode();
        }


    }
}
