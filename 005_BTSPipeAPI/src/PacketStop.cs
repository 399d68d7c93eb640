/*
 * Decodes a stop command. Each stop node under list becomes a Channel built from its address
 * values, paired with a reserve-pause flag. The flag is true only when the node's text is exactly
 * "true". Decode reads the document this packet holds, so that document must be filled first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
	    <cmd>stop</cmd>
	    <list>
		    <stop ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1">ok</stop>
           <stop ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1">false</stop>
	    </list>
    </bts>*/
    public class PacketStop : PacketBase
    {
        /// <summary>
        /// Shares the parsed document with cmd, so changes made through either object are seen by
        /// the other.
        /// </summary>
        public PacketStop(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStop()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "stop";
        }

        List<Tuple<Channel//通道信息
            , Boolean//是否保留Pause状态
            >> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }
        /// <summary>
        /// Clears earlier entries, then appends one tuple per stop node in document order.
        /// </summary>
        public void Decode()
        {
            _listChl.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeList = FirstChlNode(nodeRoot, "list");
                if (nodeList != null)
                {
                    for (XmlNode node = FirstChlNode(nodeList, "stop"); node != null; node = NextNode(node, "stop"))
                    {
                        Channel chlInfo = new Channel();
                        chlInfo.SvrIP = InnerTextStr(node, "ip");
                        chlInfo.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                        chlInfo.DevID = (UInt16)InnerTextInt64(node, "devid");
                        chlInfo.SetDisplayUnitChl((Int32)(Byte)InnerTextInt64(node, "subdevid"), (Int32)InnerTextInt64(node, "chlid"));
                        // Texts such as "ok", "false" or "True" all give false. Only the exact
                        // text "true" keeps the pause state.
                        Boolean bReservePause = (node.InnerXml == "true");

                        _listChl.Add(new Tuple<Channel, bool>(chlInfo, bReservePause));
                    }
                }
            }
        }
    }//end class
}//end namespace
