/*
 * Maps a "goto_resp" packet document to a list of channels, each with a success flag, and back.
 * The layout matches PacketJump: a list node with a count and goto nodes carrying ip, devtype,
 * devid, subdevid, chlid and step. The flag is the inner text, written as "ok" for true and
 * "false" otherwise. A received reply is wrapped with the PacketBase constructor and read by
 * Decode. An outgoing one is created with the parameterless constructor, filled through ListChl
 * and serialized by Encode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 发送设备工步跳转指令响应命令
    /// </summary>
    public class PacketJumpResp : PacketBase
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
        /// The list starts empty rather than null, so an unfilled reply encodes as a list with
        /// count 0.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();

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
        /// 解析报文试为xml_doc
        /// </summary>
        public void Decode()
        {
            // The list is reset so only this document's entries remain. No root or no list node
            // returns with it empty.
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
                for (XmlNode node = FirstChlNode(nodeListChl, "goto"); node != null; node = NextNode(node, "goto"))
                {
                    Channel chlItem = new Channel();
                    chlItem.SvrIP = InnerTextStr(node, "ip");
                    chlItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    // DevID is narrowed to ushort unchecked; 65540 decodes as 4.
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    // UnitID is narrowed to byte unchecked; 511 decodes as 255.
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");
                    // The step is cast to uint unchecked, so a negative value such as -3 becomes
                    // 4294967293.
                    chlItem.StepID = (uint)InnerTextInt64(node, "step");

                    // Success needs inner text exactly "ok"; "true", as used by PacketJump, reads
                    // as false here.
                    bool errfile = node.InnerXml == "ok" ? true : false;

                    _listChl.Add(new Tuple<Channel, bool>(chlItem, errfile));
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
                    // Written from the list size for the receiver; Decode here walks the goto
                    // nodes and ignores it.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listChl.Count.ToString());

                    foreach (Tuple<Channel, bool> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "goto", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "step", item.Item1.StepID.ToString());

                            // Writes "ok" for success, the only text Decode accepts as true.
                            nodeChl.InnerXml = item.Item2 ? "ok" : "false";
                        }

                    }
                }
            }

            // This is called after all goto nodes are written, so the base sees the full reply.
            return base.Encode();
        }


    }
}
