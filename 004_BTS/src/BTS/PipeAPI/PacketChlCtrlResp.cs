/*
 * Maps a "chl_ctrl_resp" packet document to a list of channels, each with a success flag, and
 * back. The node layout matches PacketChlCtrl: a list with a count, then chl_ctrl nodes carrying
 * ip, devtype, devid, subdevid and chlid. Only the inner text differs, holding "ok" for a true
 * flag and "false" otherwise. To read, wrap a received packet and call Decode. To write, use the
 * parameterless constructor, fill ListChl and call Encode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 发送设备通道气压控制指令响应
    /// </summary>
    public class PacketChlCtrlResp : PacketBase
    {
        /// <summary>
        /// 通道列表
        /// { Tuple < Channel, bool >} bool  表示是否设置成功
        /// </summary>
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so Encode without filling it writes count 0.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();

        public PacketChlCtrlResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketChlCtrlResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "chl_ctrl_resp";
        }

        public void Decode()
        {
            // The list is cleared so stale entries from an earlier Decode are dropped. A document
            // with no root or list node returns an empty list.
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
                for (XmlNode node = FirstChlNode(nodeListChl, "chl_ctrl"); node != null; node = NextNode(node, "chl_ctrl"))
                {
                    Channel chlItem = new Channel();
                    chlItem.SvrIP = InnerTextStr(node, "ip");
                    chlItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    // DevID is narrowed from a 64-bit value without a check; in the default
                    // unchecked context, 65536 becomes 0.
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    // Narrowed to byte; for example, 256 decodes as 0.
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");

                    // Only the exact text "ok" counts as success. "OK", "true" and empty text all
                    // give false.
                    bool errfile = node.InnerXml == "ok" ? true : false;

                    _listChl.Add(new Tuple<Channel,bool>(chlItem, errfile));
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
                    // The count mirrors the list size, but Decode does not read it.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listChl.Count.ToString());

                    foreach (Tuple<Channel, bool> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "chl_ctrl", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlID.ToString());

                            // Writes "ok" rather than "true", matching the single token Decode
                            // accepts.
                            nodeChl.InnerXml = item.Item2 ? "ok" : "false";
                        }

                    }
                }
            }

            // This runs last so the base sees the filled list.
            return base.Encode();
        }


    }
}
