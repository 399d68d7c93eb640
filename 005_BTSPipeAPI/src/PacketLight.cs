/*
 * Decodes a light command that names channels for a step light-up. Each light node under list
 * becomes a Channel paired with a flag. The flag is true only when the node's text is exactly
 * "true", and in that case the lit step differs from the database copy.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 点亮工步命令
    /// </summary>
    public class PacketLight : PacketBase
    {
        public PacketLight(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketLight()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "light";
        }
        List<Tuple<Channel,//通道信息
            Boolean//点亮的工步是否和数据库有差异 false 没有差异 true 有差异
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
        /// Reads from the document this packet holds. Decoding again first clears the earlier
        /// entries.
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
                    // Visits each light node under list in document order. Non-light siblings are
                    // skipped by name.
                    for (XmlNode node = FirstChlNode(nodeList, "light"); node != null; node = NextNode(node, "light"))
                    {
                        Channel chlInfo = new Channel();
                        chlInfo.SvrIP = InnerTextStr(node, "ip");
                        chlInfo.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                        chlInfo.DevID = (UInt16)InnerTextInt64(node, "devid");
                        chlInfo.SetDisplayUnitChl((Int32)(Byte)InnerTextInt64(node, "subdevid"), (Int32)InnerTextInt64(node, "chlid"));
                        // The comparison is case-sensitive, so "TRUE" or empty text counts as no
                        // difference.
                        Boolean bDifference = node.InnerXml == "true";
                        _listChl.Add(new Tuple<Channel, bool>(chlInfo, bDifference));
                    }
                }
            }
        }
    }

    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
	    <cmd>light</cmd>
	    <list count="2">
		    <light ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1">false</light>
            <light ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1">false</light>
	    </list>
    </bts>*/
}//end namespace
