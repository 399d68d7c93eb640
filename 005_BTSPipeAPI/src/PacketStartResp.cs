/*
 * Builds the reply to a start command, with one start node per entry of ListChl. Each node carries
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
	    <cmd>start_resp</cmd>
	    <list count="2">
		    <start ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1">ok</start>
            <start ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1">false</start>
	    </list>
    </bts>*/
    /// <summary>
    /// 启动命令响应
    /// </summary>
    public class PacketStartResp : PacketBase
    {
        public PacketStartResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStartResp()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "start_resp";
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
        /// Fill ListChl before calling. The nodes are written into _xmlDoc, and the base Encode
        /// then serializes the whole document.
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
                        XmlNode node = GetChlNode(_xmlDoc, nodeList, "start", false, true);
                        if (node != null)
                        {
                            SetAttribute(_xmlDoc, node, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, node, "devtype", ((Int32)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, node, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, node, "subdevid", item.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, node, "chlid", item.Item1.ChlIDDisplay.ToString());
                            // A started channel gives "ok" and a failed one gives "false". So a
                            // list with one success and one failure produces count "2", with one
                            // node of each.
                            node.InnerXml = item.Item2 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }//end class
}//end namespace
