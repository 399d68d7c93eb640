/*
 * Reads and writes "continue_resp" packet documents as a list of channels, each with a success
 * flag. The layout matches PacketContinue: a list node with a count and one continue node per
 * channel carrying ip, devtype, devid, subdevid and chlid. The flag is the node's inner text,
 * written as "ok" for true and "false" otherwise. A received packet goes through the PacketBase
 * constructor and then Decode. An outgoing one starts with the parameterless constructor, gets
 * ListChl filled and is turned into text by Encode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 工步功能
    /// 发送设备工步继续命令响应命令
    /// </summary>
    public class PacketContinueResp : PacketBase
    {
        /// <summary>
        /// 通道列表
        /// { Tuple < Channel, bool >} bool 表示当前通道成功失败
        /// </summary>
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so Encode on an unfilled reply writes count 0.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();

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
        /// 解析报文试为xml_doc
        /// </summary>
        public void Decode()
        {
            // The list is cleared so each Decode reflects one document only. No root or no list
            // node leaves it empty.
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
                for (XmlNode node = FirstChlNode(nodeListChl, "continue"); node != null; node = NextNode(node, "continue"))
                {
                    Channel chlItem = new Channel();
                    chlItem.SvrIP = InnerTextStr(node, "ip");
                    chlItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    // DevID is narrowed to ushort unchecked; for example, 70000 decodes as 4464.
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    // UnitID is narrowed to byte unchecked; 257 decodes as 1.
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");

                    // Success needs inner text exactly "ok"; "true", "OK" or empty text all give
                    // false.
                    bool errfile = node.InnerXml == "ok" ? true : false;

                    _listChl.Add(new Tuple<Channel,bool>(chlItem, errfile));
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
                    // This count is written for the receiver; Decode here does not read it and
                    // walks the nodes instead.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listChl.Count.ToString());

                    foreach (Tuple<Channel, bool> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "continue", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlID.ToString());

                            // Writes "ok" for success so that Decode, which accepts only "ok",
                            // reads it back as true.
                            nodeChl.InnerXml = item.Item2 ? "ok" : "false";
                        }

                    }
                }
            }

            // This runs after every channel node is added, so the base sees the full list.
            return base.Encode();
        }


    }
}
