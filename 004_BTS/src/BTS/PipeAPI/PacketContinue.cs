/*
 * Converts between a "continue" packet document and a list of channels, each paired with a flag.
 * Each continue node holds ip, devtype, devid, subdevid and chlid values that fill Channel's
 * SvrIP, DevType, DevID, UnitID and ChlID, and its inner text holds the flag as "true" or "false".
 * A new packet is made with the parameterless constructor, filled through ListChl and written by
 * Encode. A received one is wrapped with the PacketBase constructor and read back by Decode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 工步功能
    /// 发送设备工步继续命令
    /// 对 暂停状态的通道 下发继续工步命令
    /// </summary>
    public class PacketContinue : PacketBase
    {
        /// <summary>
        /// 通道列表
        /// { Tuple < Channel, bool >} 是否允许本通道上传零时段数据
        /// </summary>
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so encoding before filling writes a list with
        /// count 0.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();

        public PacketContinue(PacketBase cmd)
        {
            // Unlike the parameterless constructor, this one leaves Cmd unset.
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketContinue()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "continue";
        }

        public void Decode()
        {
            // The list is cleared first, so only nodes from the current document remain. A missing
            // root or list node returns an empty list.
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
                    // The enum cast accepts any number, including ones with no named DevType
                    // member.
                    chlItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    // chlid is narrowed from 64 bits to int without a check, so out-of-range
                    // values wrap.
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");

                    // Only exact "true" inner text gives true; "True", "1" or child markup read as
                    // false.
                    bool currentEndValue = node.InnerXml == "true" ? true : false;

                    _listChl.Add(new Tuple<Channel,bool>(chlItem, currentEndValue));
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
                    // The count is the list size; Decode ignores it and counts continue nodes.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listChl.Count.ToString());

                    foreach (Tuple<Channel,bool> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "continue", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlID.ToString());

                            // Written as "true" or "false", the pair Decode compares against.
                            nodeChl.InnerXml = item.Item2 ? "true" : "false";
                        }
                        
                    }
                }
            }

            // This is called after the list is built so the base sees it.
            return base.Encode();
        }


    }
}
