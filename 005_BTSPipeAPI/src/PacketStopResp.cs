/*
 * Builds the reply to a stop command, with one stop node per entry of ListChl. Each node carries
 * the channel's address values, and its text is "ok" or "false". The list node's count attribute
 * equals the number of entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
	    <cmd>stop_resp</cmd>
	    <list count="2">
		    <stop ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1">ok</stop>
           <stop ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1">false</stop>
	    </list>
    </bts>*/
    /// <summary>
    /// 停止命令响应
    /// </summary>
    public class PacketStopResp : PacketBase
    {
        public PacketStopResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStopResp()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "stop_resp";
        }

        List<Tuple<Channel//通道信息
            , Boolean//启动是否成功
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
        /// Fill ListChl before calling. The nodes are added to _xmlDoc, and the base Encode then
        /// returns the text.
        /// </summary>
        public override String Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
                if (nodeList != null)
                {
                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode node = GetChlNode(_xmlDoc, nodeList, "stop", false, true);
                        if (node != null)
                        {
                            SetAttribute(_xmlDoc, node, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, node, "devtype", ((Int32)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, node, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, node, "subdevid", item.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, node, "chlid", item.Item1.ChlIDDisplay.ToString());
                            // A true entry gives "ok" and a false one gives "false", the same
                            // words the start and light replies use.
                            node.InnerXml = item.Item2 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }//end class
}//end namespace
