/*
 * Builds the reply to a device information request. Encode writes a client node with a version
 * string, then a serverip tree with one server node per ListSvr entry. Each server node holds a
 * dev node per Device, and each dev node holds an xwj node per entry of that device's DicXwjInfo.
 * It then writes a middle node listing ListChl channels, each with an availability flag. Callers
 * fill ListSvr and ListChl before calling Encode, which finishes by serializing through the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
        <cmd>getdevinfo_resp</cmd>

        <client version="BTS Client RN(R4) (32)" />
        <!--中间层服务器-->
        <serverip count="3">
            <server ip="192.168.1.38"  port ="82"  devCount="2" version="1.0.0.0">
                <dev ip="192.168.0.180"  devid="1"  zwjVersion="2.2.3.7" zwjGuid="{B155DCCF-871D-4c01-A086-613E20D0B0D4}">
                    <xwj id="0" xwjVersion="2.2.0.0" xwjGuid="{B155DCCF-871D-4c01-A086-613E20D0C0C0}"/>
                </dev>
                <dev ip="192.168.0.180"  devid="2"  zwjVersion="2.2.3.7" zwjGuid="{B155DCCF-871D-4c01-A086-613E20D0B0D4}">
                    <xwj id="0" xwjVersion="2.2.0.0" xwjGuid="{B155DCCF-871D-4c01-A086-613E20D0C0C0}"/>
                </dev>
            </server>
        </serverip>
        <middle count="4">
            <channel ip="192.168.0.38" devtype="0000" devid="1001" subdevid="1" channelid="1">-3823</channel>
        </middle>
    </bts>*/
    /// <summary>
    /// 获取设备列表命令响应
    /// </summary>
    public class PacketGetDevInfoResp : PacketBase
    {
        /// <summary>
        /// Takes over the document of an already parsed packet, so encoding adds the reply nodes to
        /// that same tree.
        /// </summary>
        public PacketGetDevInfoResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetDevInfoResp()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "getdevinfo_resp";
        }
        /// <summary>
        /// 中间层服务器下挂设备信息
        /// </summary>
        List<Tuple<String //IP
            , int //Pipe端口
            , String //软件版本
            , List<Device>>> _listSvr = new List<Tuple<string, int, string, List<Device>>>();
        /// <summary>
        /// Each tuple holds a middle-layer server's IP, its pipe port, its software version, and
        /// the devices attached to it.
        /// </summary>
        public List<Tuple<String, int, string, List<Device>>> ListSvr
        {
            get
            {
                return _listSvr;
            }
            set
            {
                _listSvr = value;
            }
        }
        /// <summary>
        /// 中间层服务器下挂上位机相关的通道
        /// </summary>
        List<Tuple<Channel//通道信息
            , Boolean//通道是否可用
            >> _listChl = new List<Tuple<Channel, bool>>();
        /// <summary>
        /// Each tuple pairs a channel with whether it is available.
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

        /// <summary>
        /// Each level is written with its count attribute first, then one child node per item.
        /// Empty lists give a count of "0" and no children.
        /// </summary>
        public override String Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode clientNode = GetChlNode(_xmlDoc, nodeRoot, "client", false, true);
                if (clientNode != null)
                {
                    // The version is "BTS Client", the build constant, "(R3)", and then 32 or 64
                    // in parentheses. IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one,
                    // so any size other than 4 is reported as 64.
                    string strVersion = string.Format("BTS Client {0}(R3) ({1})", AutoVersion.BUILD_DATA, IntPtr.Size == 4 ? "32" : "64");
                    SetAttribute(_xmlDoc, clientNode, "version", strVersion);
                }

                //Server
                XmlNode serverIpNode = GetChlNode(_xmlDoc, nodeRoot, "serverip", true, true);
                if (serverIpNode != null)
                {
                    // Counts the servers in ListSvr, not the devices. The per-server device count
                    // goes into each server node's devCount.
                    SetAttribute(_xmlDoc, serverIpNode, "count", _listSvr.Count.ToString());//下挂中间层总数
                    foreach (var svr in _listSvr)
                    {
                        XmlNode svrNode = GetChlNode(_xmlDoc, serverIpNode, "server", false, true);
                        if (svrNode != null)
                        {
                            SetAttribute(_xmlDoc, svrNode, "ip", svr.Item1);//中间层IP
                            SetAttribute(_xmlDoc, svrNode, "port", svr.Item2.ToString());//中间层PIPE端口
                            SetAttribute(_xmlDoc, svrNode, "version", svr.Item3.ToString());//中间层软件版本
                            SetAttribute(_xmlDoc, svrNode, "devCount", svr.Item4.Count().ToString());//下挂上位机总数
                        }
                        // The dev nodes are added under svrNode, which was created in this
                        // iteration, so each device ends up nested under its own server.
                        var dicDev = svr.Item4;
                        foreach (var pair in dicDev)
                        {
                            Device devInfo = pair;
                            Dictionary<int, Device.XwjInfo> devXwjInfo = devInfo.DicXwjInfo;//key：协议号/工步ID/辅助通道ID  value:协议相关信息
                            XmlNode devNode = GetChlNode(_xmlDoc, svrNode, "dev", false, true);
                            if (devNode != null)
                            {
                                SetAttribute(_xmlDoc, devNode, "ip", devInfo.IP);//上位机IP
                                SetAttribute(_xmlDoc, devNode, "devid", devInfo.DevID.ToString());//上位机ID
                                SetAttribute(_xmlDoc, devNode, "zwjVersion", devInfo.ZwjVer);//上位机工步版本
                                SetAttribute(_xmlDoc, devNode, "zwjGuid", devInfo.ZwjGuid);//上位机工步GUID
                                SetAttribute(_xmlDoc, devNode, "xwjCount", devXwjInfo.Count().ToString());//上位机协议数
                            }
                            // One xwj node is written per dictionary entry, with the key as its
                            // id.
                            foreach (var xwjInfo in devXwjInfo)
                            {
                                XmlNode xwjNode = GetChlNode(_xmlDoc, devNode, "xwj", false, true);
                                if (xwjNode != null)
                                {
                                    SetAttribute(_xmlDoc, xwjNode, "id", xwjInfo.Key.ToString());//协议ID 内定 0
                                    SetAttribute(_xmlDoc, xwjNode, "xwjVersion", xwjInfo.Value.Ver);//上位机协议版本
                                    SetAttribute(_xmlDoc, xwjNode, "xwjGuid", xwjInfo.Value.Guid);//上位机协议GUID
                                }
                            }
                        }
                    }
                }

                //Middle
                XmlNode middleNode = GetChlNode(_xmlDoc, nodeRoot, "middle", true, true);
                if (middleNode != null)
                {
                    // The count covers all entries in ListChl, both available and unavailable
                    // channels.
                    SetAttribute(_xmlDoc, middleNode, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode chlNode = GetChlNode(_xmlDoc, middleNode, "channel", false, true);
                        if (chlNode != null)
                        {
                            SetAttribute(_xmlDoc, chlNode, "ip", item.Item1.SvrIP);//服务器IP
                            SetAttribute(_xmlDoc, chlNode, "devtype", ((Int32)item.Item1.DevType).ToString());//设备类型
                            SetAttribute(_xmlDoc, chlNode, "devid", item.Item1.DevID.ToString());//设备ID
                            SetAttribute(_xmlDoc, chlNode, "subdevid", item.Item1.UnitIDDisplay.ToString());//下位机ID
                            // XML attribute names are case-sensitive, so this attribute appears
                            // exactly as Channelid. The other packets use chlid.
                            SetAttribute(_xmlDoc, chlNode, "Channelid", item.Item1.ChlIDDisplay.ToString());//通道ID
                            // Unlike the start, stop and light replies, availability is written as
                            // "true" or "false", not "ok".
                            chlNode.InnerXml = item.Item2 ? "true" : "false";//通道是否可用
                        }
                    }
                }
            }


            // Serializes the whole document, including the nodes added above.
            return base.Encode();
        }
    }//end class
}//end namespace
