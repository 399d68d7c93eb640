/*
 * Builds the reply to a channel status request. Encode writes a list node with a count attribute
 * and one status node per entry of ListChl. Each status node carries the channel's address values
 * and a reservepause flag. Its text is a work-state word from GetWorkType, or "false" when
 * reserve-pause is off.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
	    <cmd>getchlstatus_resp</cmd>
	    <list>
		    <status ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1" reservepause="0">working</status>
            <status ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1" reservepause="1">pause</status>
	    </list>
    </bts>*/
    /// <summary>
    /// 获取通道状态响应
    /// </summary>
    public class PacketGetChlStatusResp : PacketBase
    {
        public PacketGetChlStatusResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetChlStatusResp()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "getchlstatus_resp";
        }
        List<Tuple<Channel,//通道信息
            WorkType.type,//通道状态
            Boolean, //是否保留Pause状态
            Boolean // 是否配方升级通道
            >> _listChl = new List<Tuple<Channel, WorkType.type, Boolean, Boolean>>();
        public List<Tuple<Channel, WorkType.type, Boolean, Boolean>> ListChl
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
        /// Fill ListChl before calling this. The nodes are added to _xmlDoc, and the base Encode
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
                    // The count is the number of entries in ListChl. An empty list still produces
                    // a list node, with count "0" and no status nodes.
                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        var statusNode = GetChlNode(_xmlDoc, nodeList, "status", false, true);
                        if (statusNode != null)
                        {
                            SetAttribute(_xmlDoc, statusNode, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, statusNode, "devtype", ((Int32)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, statusNode, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, statusNode, "subdevid", item.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, statusNode, "chlid", item.Item1.ChlIDDisplay.ToString());
                            SetAttribute(_xmlDoc, statusNode, "reservepause", item.Item3 ? "1" : "0");
							// The state word is written only when the reserve-pause flag is set.
							// For example, an entry with state working and flag false gives
							// reservepause "0" and text "false". An entry with state pause and
							// flag true gives "1" and "pause".
							String strText = "false";
                            if (item.Item3)
                            {
                                strText = GetWorkType(item.Item2);
                            }
                            statusNode.InnerXml = strText;
                        }
                    }
                }
            }
            return base.Encode();
        }
    }//end class
}//end namespace
