/*
 * Builds and parses "goto" packets, each naming channels with a target step and a flag. The goto
 * nodes hold ip, devtype, devid, subdevid, chlid and step values, which map to SvrIP, DevType,
 * DevID, UnitID, ChlID and StepID of Channel, and their inner text holds the flag as "true" or
 * "false". To send, use the parameterless constructor, which sets Cmd to "goto", fill ListChl,
 * then call Encode. To read, wrap a received packet and call Decode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 发送设备工步跳转指令
    /// 对 运行状态的通道 下发工步跳转命令
    /// </summary>
    public class PacketJump : PacketBase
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
        /// The list starts empty rather than null, so encoding before filling writes count 0.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();

        public PacketJump(PacketBase cmd)
        {
            // This constructor does not set Cmd; only the parameterless one does.
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketJump()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "goto";
        }

        public void Decode()
        {
            // The list is cleared so repeated Decode calls do not pile up entries. A missing root
            // or list node leaves it empty.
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
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    // chlid is narrowed to int unchecked, so values past the int range wrap.
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");
                    // The target step is cast from a signed 64-bit value to uint unchecked, so -1
                    // becomes 4294967295.
                    chlItem.StepID = (uint)InnerTextInt64(node, "step");

                    // Only inner text exactly "true" yields true; anything else, including "ok",
                    // is false.
                    bool currentEndValue = node.InnerXml == "true" ? true : false;

                    _listChl.Add(new Tuple<Channel, bool>(chlItem, currentEndValue));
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
                    // The count is written from the list size; Decode counts goto nodes instead.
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
                            // StepID is written along with the channel, the value Decode reads
                            // back from "step".
                            SetAttribute(_xmlDoc, nodeChl, "step", item.Item1.StepID.ToString());

                            // Written as "true" or "false" to match Decode's exact comparison.
                            nodeChl.InnerXml = item.Item2 ? "true" : "false";
                        }

                    }
                }
            }

            // This runs once the list is complete, so the base sees every node.
            return base.Encode();
        }


    }
}
