/*
 * Decodes a request for channel status. It collects one entry per status node under list. Each
 * entry holds a Channel built from the node's address values and a flag that is true only when the
 * node's text is exactly "true".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
	    <cmd>getchlstatus</cmd>
	    <list>
		    <status ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1">true</status>
            <status ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1">true</status>
	    </list>
    </bts>*/
    /// <summary>
    /// 获取通道状态
    /// </summary>
    public class PacketGetChlStatus : PacketBase
    {
        public PacketGetChlStatus(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetChlStatus()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "getchlstatus";
        }
        List<Tuple<Channel//通道信息
            , Boolean//是否保留Pause状态
            >> _listChl = new List<Tuple<Channel, bool>>();
        /// <summary>
        /// Each tuple holds the channel and its reserve-pause flag, as parsed by Decode.
        /// </summary>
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
        public void Decode()
        {
            // The list is cleared first, so decoding again replaces entries instead of adding to
            // them.
            _listChl.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeList = FirstChlNode(nodeRoot, "list");
                if (nodeList != null)
                {
                    for (XmlNode node = FirstChlNode(nodeList, "status"); node != null; node = NextNode(node, "status"))
                    {
                        // The comparison is exact and case-sensitive, so "True", "1" or empty text
                        // all give false.
                        Boolean bReservePause = (node.InnerXml == "true");
                        Channel chlInfo = new Channel();
                        chlInfo.SvrIP = InnerTextStr(node, "ip");
                        chlInfo.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                        chlInfo.DevID = (UInt16)InnerTextInt64(node, "devid");
                        // The low byte of subdevid is kept, so 257 becomes 1. devid keeps its low
                        // 16 bits, so 65537 becomes 1.
                        chlInfo.SetDisplayUnitChl((Int32)(Byte)InnerTextInt64(node, "subdevid"), (Int32)InnerTextInt64(node, "chlid"));
                        _listChl.Add(new Tuple<Channel, bool>(chlInfo, bReservePause));
                    }
                }
            }
        }
    }//end class
}//end namespace
