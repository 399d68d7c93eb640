/*
 * Maps an "inquiredf_resp" packet document to a list of triples (channel, count, flag) and back.
 * Each chl node holds devtype, devid, subdevid, chlid, testid and count values, and its inner text
 * holds the flag as "true" or "false". Like PacketInquiredf, it carries no ip, so decoded channels
 * get the loopback address. To build a reply, use the parameterless constructor, fill ListChl and
 * call Encode. To read one, wrap the received packet and call Decode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 获取设备指定通道的正在记录的零时段数据响应
    /// </summary>
    public class PacketInquiredfResp : PacketBase
    {
        /// <summary>
        /// 通道列表
        /// { Tuple < Channel, uint, bool >}
        ///     期待Channel-->
        ///       DevTpe = 设备类型
        ///       DevID = 设备ID
        ///       UnitID = 设备层ID
        ///       ChlID = 设备通道ID
        ///       TestID = 通道的TestID
        ///       
        ///     期待uint-->
        ///       正在记录的零时段记录数
        ///       
        ///     期待bool-->
        ///       true 返回成功
        ///       false 返回错误
        /// </summary>
        public List<Tuple<Channel, uint, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so Encode on an unfilled reply writes a list
        /// with count 0.
        /// </summary>
        private List<Tuple<Channel, uint, bool>> _listChl = new List<Tuple<Channel, uint, bool>>();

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
        /// 解析报文试为xml_doc
        /// </summary>
        public void Decode()
        {
            // The list is cleared before parsing, so only the current document's channels remain.
            // A document with no root or list node gives an empty list.
            _listChl.Clear();

            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null)
            {
                return;
            }

            XmlNode nodeListChl = FirstChlNode(nodeRoot, "list");
            if (nodeListChl != null)
            {
                //解析list结点应包含的所有结点
                for (XmlNode node = FirstChlNode(nodeListChl, "chl"); node != null; node = NextNode(node, "chl"))
                {
                    Channel chlItem = new Channel();
                    // No ip is carried, so SvrIP is always set to the loopback address; Encode
                    // does not write it.
                    chlItem.SvrIP = "127.0.0.1";
                    chlItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");
                    // Cast unchecked from a signed 64-bit value, so -1 becomes 4294967295.
                    chlItem.TestID = (uint)InnerTextInt64(node, "testid");

                    // The per-channel count is also cast unchecked to uint, so a negative value
                    // such as -2 becomes 4294967294. It is separate from the list node's count
                    // attribute.
                    uint count = (uint)InnerTextInt64(node, "count");

                    // Exact comparison: only "true" gives true, so "ok", "True" or empty text read
                    // as false.
                    bool borrver = node.InnerXml == "true" ? true : false;

                    _listChl.Add( new Tuple<Channel, uint, bool>(chlItem, count, borrver));
                }

            }

        }

        /// <summary>
        /// 从xmldoc中生成报文
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeListLog = GetChlNode(_xmlDoc, nodeRoot, "list", true);
                if (nodeListLog != null)
                {
                    // The list-level count is the number of triples; Decode does not read it.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listChl.Count.ToString());

                    foreach (Tuple<Channel, uint, bool> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "chl", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "testid", item.Item1.TestID.ToString());
                            // Item2 is written as a per-node count attribute, the value Decode
                            // reads into the tuple's second item.
                            SetAttribute(_xmlDoc, nodeChl, "count", item.Item2.ToString());

                            // The flag is written as "true" or "false", the pair Decode compares
                            // against.
                            nodeChl.InnerXml = item.Item3 ? "true" : "false";

                        }

                    }
                }
            }

            // This runs after all nodes are written, so the base sees the finished list.
            return base.Encode();
        }


    }
}
