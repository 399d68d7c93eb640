using System;
using System.Xml;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
        <cmd>connect</cmd>
        <username></username>
        <password></password>
        <type></type>--uilive, chker, acim
    </bts>*/
    /// <summary>
    /// 接收链接命令
    /// </summary>
    public class PacketConnect : PacketBase
    {
        /// <summary>
        /// Wraps an already decoded packet and shares its document rather than copying it.
        /// </summary>
        public PacketConnect(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketConnect()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "connect";
        }

        /// <summary>
        /// Reads the login fields; each missing element leaves an empty string, and with no bts
        /// root the properties stay null.
        /// </summary>
        public void Decode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                UserName = InnerChlText(nodeRoot, "username");
                Pwd = InnerChlText(nodeRoot, "password");
                T = InnerChlText(nodeRoot, "type");
            }
        }

        /// <summary>
        /// 账户名
        /// </summary>
        public String UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public String Pwd { get; set; }
        /// <summary>
        /// 类型for异常范围演示用。
        /// </summary>
        public String T { get; set; }
    }//end class
}//end namespace
