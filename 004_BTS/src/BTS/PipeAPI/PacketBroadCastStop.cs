/*
 * Converts between a list of device and flag pairs and the XML document of a "broadcaststop"
 * packet. To send one, use the parameterless constructor, which starts a fresh document stamped
 * with that command, then fill ListDev and call Encode. To read one, use the other constructor,
 * which takes the document of an already received packet, then call Decode to rebuild ListDev.
 * Both directions use one layout: a list node with a count, and one stop node per device holding
 * ip, devtype and devid values, with the flag as inner text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 向设备发送停止广播指令
    /// 这时设备为按设备标题停止设备
    /// </summary>
    public class PacketBroadCastStop : PacketBase
    {
        /// <summary>
        /// {Tuple<Device, bool>} bool表示要不要启动本盘位的截止电流 失效了
        /// </summary>
        public List<Tuple<Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so Encode on a new packet writes a list with
        /// count 0, and Decode can clear it without a null check.
        /// </summary>
        private List<Tuple<Device, bool>> _listDev = new List<Tuple<Device, bool>>();

        public PacketBroadCastStop(PacketBase cmd)
        {
            // Cmd is not assigned here, unlike in the parameterless constructor.
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketBroadCastStop()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "broadcaststop";
        }

        public void Decode()
        {
            // The list is cleared first so decoding twice does not append duplicates. A document
            // with no root or list node leaves the list empty.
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
                    devItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    // The value arrives as a 64-bit number and is narrowed with no range check. In
                    // the default unchecked context, 70000 becomes 70000 - 65536 = 4464.
                    devItem.DevID = (ushort)InnerTextInt64(node, "devid");

                    // Only inner XML exactly equal to "true" gives true. "True", surrounding
                    // whitespace or any child markup all read as false.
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
                    // The count comes from the list size, but Decode ignores it and walks the stop
                    // nodes instead.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listDev.Count.ToString());

                    foreach (Tuple<Device, bool> item in _listDev)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "stop", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            // DevType is written as its byte value, so an enum value above 255
                            // keeps only its low byte.
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((byte)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());

                            nodeChl.InnerXml = item.Item2 ? "true" : "false";
                        }
                    }
                }
            }

            // This runs after the list is written, so the base class sees the finished document.
            return base.Encode();
        }


    }
}
