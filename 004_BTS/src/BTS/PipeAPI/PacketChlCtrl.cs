/*
 * Builds and parses "chl_ctrl" packets, which address single channels, each paired with an integer
 * setting. A channel is given by ip, devtype, devid, subdevid and chlid, which map to SvrIP,
 * DevType, DevID, UnitID and ChlID of Channel. The integer is the inner text of the chl_ctrl node.
 * To send, use the parameterless constructor, fill ListChl, then call Encode. To read, wrap a
 * received packet and call Decode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 发送设备通道气压控制指令
    /// </summary>
    public class PacketChlCtrl : PacketBase
    {
        /// <summary>
        /// 通道列表
        /// { Tuple < Channel, int >} int  1 打开 0 关闭
        /// </summary>
        public List<Tuple<Channel, int>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// The integer is written as given, so Encode accepts any value; the 1 and 0 named in the
        /// summary are not enforced.
        /// </summary>
        private List<Tuple<Channel, int>> _listChl = new List<Tuple<Channel, int>>();

        public PacketChlCtrl(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketChlCtrl()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "chl_ctrl";
        }

        public void Decode()
        {
            // The list is cleared so repeated Decode calls do not accumulate. With no root or list
            // node, the list stays empty.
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
                    chlItem.DevID = (ushort)InnerTextInt64(node, "devid");
                    // Narrowed to byte without a check, so in the default unchecked context 300
                    // decodes as 44.
                    chlItem.UnitID = (byte)InnerTextInt64(node, "subdevid");
                    // Values outside the int range wrap rather than fail.
                    chlItem.ChlID = (int)InnerTextInt64(node, "chlid");

                    int currentValue = 0;
                    // A failed parse leaves currentValue at 0, so empty or non-numeric text such
                    // as "on" decodes the same as 0. int.TryParse allows leading and trailing
                    // whitespace, so " 1 " gives 1.
                    int.TryParse(node.InnerXml, out currentValue);

                    _listChl.Add(new Tuple<Channel,int>(chlItem, currentValue));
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
                    // The count comes from the list size and is not checked by Decode, which walks
                    // the chl_ctrl nodes.
                    SetAttribute(_xmlDoc, nodeListLog, "count", _listChl.Count.ToString());

                    foreach (Tuple<Channel,int> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeListLog, "chl_ctrl", false);
                        if (nodeChl != null)
                        {
                            SetAttribute(_xmlDoc, nodeChl, "ip", item.Item1.SvrIP);
                            // DevType is written as an int here, while the broadcast stop packets
                            // write it as a byte.
                            SetAttribute(_xmlDoc, nodeChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeChl, "chlid", item.Item1.ChlID.ToString());

                            // The integer becomes the node's inner text, which Decode reads back
                            // with int.TryParse.
                            nodeChl.InnerXml = item.Item2.ToString();
                        }

                    }
                }
            }

            // This runs after all channel nodes are written, so the base sees the complete list.
            return base.Encode();
        }


    }
}
