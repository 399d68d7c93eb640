/*
 * Builds the reply to a light command, with one light node per entry of ListChl. Each node carries
 * the channel's server IP, device type, device id, display unit id and display channel id. Its
 * text is "ok" for success and "false" otherwise. The list node's count attribute equals the
 * number of entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 点亮工步响应命令
    /// </summary>
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
	    <cmd>light_resp</cmd>
	    <list count="2">
		    <light ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1">ok</light>
            <light ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1">false</light>
	    </list>
    </bts>*/
    /// <summary>
    /// 点亮工步执行结果
    /// </summary>
    public class PacketLightResp : PacketBase
    {
        public PacketLightResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketLightResp()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "light_resp";
        }

        List<Tuple<Channel//通道信息
            , Boolean//点亮是否成功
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
        /// Fill ListChl before calling. The light nodes are added to _xmlDoc, and the base Encode
        /// then returns the full text.
        /// </summary>
        public override String Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
                if (nodeList != null)
                {
                    // Count is written before the loop from the list size, so it always equals the
                    // number of light nodes added below.
                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode node = GetChlNode(_xmlDoc, nodeList, "light", false, true);
                        if (node != null)
                        {
                            SetAttribute(_xmlDoc, node, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, node, "devtype", ((Int32)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, node, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, node, "subdevid", item.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, node, "chlid", item.Item1.ChlIDDisplay.ToString());
                            // Success is written as "ok" and failure as "false", not as
                            // true/false.
                            node.InnerXml = item.Item2 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }//end class
}//end namespace
