/*
 * Turns an "inquiredf" packet document into a list of channels and back. Each chl node carries
 * devtype, devid, subdevid, chlid and testid values, which map to DevType, DevID, UnitID, ChlID
 * and TestID of Channel. Unlike the other channel packets here, it carries no ip and no inner
 * text. A new request is made with the parameterless constructor, filled through ListChl and
 * written by Encode. A received one is wrapped with the PacketBase constructor and read by Decode.
 */
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 获取设备指定通道的正在记录的零时段数据
    /// </summary>
    public class PacketInquiredf : PacketBase
    {
        /// <summary>
        /// 通道列表
        /// { Channel }
        ///     期待Channel-->
        ///      自己输入为
        ///       DevTpe = 设备类型
        ///       DevID = 设备ID
        ///       UnitID = 设备层ID
        ///       ChlID = 设备通道ID
        ///       TestID = 通道的TestID
        /// </summary>
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so encoding an unfilled request writes count 0.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();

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
        /// 解析报文试为xml_doc
        /// </summary>
        public void Decode()
        {
            // The list is cleared first so decoding twice does not duplicate entries. A missing
            // root or list node leaves it empty.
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
                    // The packet carries no ip: Decode always sets the loopback address and Encode
                    // writes none, so decoded channels never keep the sender's address.
                    chlItem.SvrIP = "127.0.0.1";
                    chlItem.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    // Narrowed to byte unchecked; 300 becomes 44.
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");
                    // TestID is cast from a signed 64-bit value unchecked, so -1 becomes
                    // 4294967295.
                    chlItem.TestID = (uint)InnerTextInt64(node, "testid");

                    _listChl.Add(chlItem);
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
                    // The count mirrors the list size; Decode ignores it.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listChl.Count.ToString());

                    foreach (Channel item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "chl", false);
                        if (nodeChl != null)
                        {
                            // Only attributes are set, and the node gets no inner text, so SvrIP
                            // is not encoded.
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.ChlID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "testid", item.TestID.ToString());
                        }

                    }
                }
            }

            // This runs after all chl nodes are written, so the base sees the whole list.
            return base.Encode();
        }


    }
}
